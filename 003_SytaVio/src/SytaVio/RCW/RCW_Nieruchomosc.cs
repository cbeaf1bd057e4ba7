/*
 * Models one property record (description, land area, kind, land use, price and encumbrances) and
 * links it to parcel, building and unit descriptions. It is built either from values, where the
 * linked objects arrive as lists, or from an XML element, where each link is kept only as a
 * Relation read from the child element. ToXml lets the base classes build the element tree and
 * name the object element first, then appends this type's children. Migrate mode decides whether
 * links are written from the linked objects' Ids or from the stored Relation hrefs. Fields with a
 * paired NilReason carry a reason that is passed along when the value is written.
 */
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.RCW
{
    public sealed class RCW_Nieruchomosc : RCW_OgolnyObiekt
    {

        /// <summary>
        /// Links read from XML, one Relation per OpisDzialki1, OpisBudynku1 or OpisLokalu1 child
        /// element; within this class only the XML constructor adds to them, and ToXml writes them
        /// back in migrate mode.
        /// </summary>
        public List<Relation> OpisDzialki1_relation { get { return opisDzialki1_r; } set { opisDzialki1_r = value; } }
        public List<Relation> OpisBudynku1_relation { get { return opisBudynku1_r; } set { opisBudynku1_r = value; } }
        public List<Relation> OpisLokalu1_relation { get { return opisLokalu1_r; } set { opisLokalu1_r = value; } }
        /// <summary>
        /// The linked description objects themselves; the value constructor stores them, and ToXml
        /// outside migrate mode writes one reference per item from its Id. The XML constructor
        /// leaves them empty.
        /// </summary>
        public List<RCW_OpisLokalu> OpisLokalu1 { get { return opisLokalu1; } set { opisLokalu1 = value; } }
        public List<RCW_OpisBudynku> OpisBudynku1 { get { return opisBudynku1; } set { opisBudynku1 = value; } }
        public List<RCW_OpisDzialki> OpisDzialki1 { get { return opisDzialki1; } set { opisDzialki1 = value; } }


        /// <summary>
        /// Initialised with null! although Opis is nullable; the constructors assign it, and ToXml
        /// writes the Opis element only when it is not null.
        /// </summary>
        string opis = null!;
        /// <summary>
        /// Opis dotyczący obiektu przestrzennego.
        /// </summary>
        public string? Opis
        {
            get { return opis; }
            set
            {
                opis = value;
            }
        }

        Area polePowierzchniNieruchomosciGruntowej = null!;

        /// <summary>
        /// Powierzchnia dzialki lub działek w zakresie danej nieruchomości.
        /// </summary>
        public Area? PolePowierzchniNieruchomosciGruntowej
        {
            get { return polePowierzchniNieruchomosciGruntowej; }
            set
            {
                polePowierzchniNieruchomosciGruntowej = value;
            }
        }

        /// <summary>
        /// Rodzaj nieruchomości.
        /// </summary>
        RCW_RodzajNieruchomosci? rodzajNieruchomosci;
        public RCW_RodzajNieruchomosci? RodzajNieruchomosci
        {
            get { return rodzajNieruchomosci; }
            set
            {
                rodzajNieruchomosci = value;
            }
        }
        RCW_RodzajUzytkuGruntowego? rodzajUzytkuGruntowego;
        public RCW_RodzajUzytkuGruntowego? RodzajUzytkuGruntowego
        {
            get { return rodzajUzytkuGruntowego; }
            set
            {
                rodzajUzytkuGruntowego = value;
            }
        }
        double? cenaNieruchomosci;
        public double? CenaNieruchomosci
        {
            get { return cenaNieruchomosci; }
            set
            {
                cenaNieruchomosci = value;
            }
        }
        /// <summary>
        /// Nil reason kept for the price; it is filled from the CenaNieruchomosci element when
        /// parsing and passed with the price on every ToXml call.
        /// </summary>
        NilReason? cenaNieruchomosci_nilreason;
        public NilReason? CenaNieruchomosci_nilreason { get { return cenaNieruchomosci_nilreason; } set { cenaNieruchomosci_nilreason = value; } }

        /// <summary>
        /// Starts as an empty list so the XML constructor can add one entry per RodzajObciazenia
        /// element; the value constructor swaps in an empty list when given null.
        /// </summary>
        List<RCW_RodzajObciazenia?> rodzajObciazenia = new List<RCW_RodzajObciazenia?>();
        public List<RCW_RodzajObciazenia?> RodzajObciazenia
        {
            get { return rodzajObciazenia; }
            set
            {
                rodzajObciazenia = value;
            }
        }
        NilReason? rodzajObciazenia_nilreason;
        public NilReason? RodzajObciazenia_nilreason { get { return rodzajObciazenia_nilreason; } set { rodzajObciazenia_nilreason = value; } }
        string szczegolyDotObciazenia;
        public string? SzczegolyDotObciazenia
        {
            get { return szczegolyDotObciazenia; }
            set
            {
                szczegolyDotObciazenia = value;
            }
        }
        NilReason? szczegolyDotObciazenia_nilreason;
        public NilReason? SzczegolyDotObciazenia_nilreason { get { return szczegolyDotObciazenia_nilreason; } set { szczegolyDotObciazenia_nilreason = value; } }

        /// <summary>
        /// Each linked object list has a Relation list beside it; the object list drives references
        /// outside migrate mode, and the Relation list drives them in migrate mode.
        /// </summary>
        List<RCW_OpisDzialki> opisDzialki1 = new List<RCW_OpisDzialki>();
        List<Relation> opisDzialki1_r = new List<Relation>();

        List<RCW_OpisBudynku> opisBudynku1 = new List<RCW_OpisBudynku>();
        List<Relation> opisBudynku1_r = new List<Relation>();

        List<RCW_OpisLokalu> opisLokalu1 = new List<RCW_OpisLokalu>();
        List<Relation> opisLokalu1_r = new List<Relation>();

        /// <summary>
        /// The base takes identity and lifecycle dates, and the rest are stored as given except the
        /// lists, where null becomes a new empty list so ToXml and C1 can iterate without a null
        /// check. The Relation lists stay empty here.
        /// </summary>
        public RCW_Nieruchomosc(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            string? opis, Area? polePowierzchniNieruchomosciGruntowej, RCW_RodzajNieruchomosci? rodzajNieruchomosci, RCW_RodzajUzytkuGruntowego? rodzajUzytkuGruntowego,
            List<RCW_OpisDzialki>? opisDzialki1, List<RCW_OpisBudynku>? opisBudynku1, List<RCW_OpisLokalu>? opisLokalu1,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, double? cenaNieruchomosci = null, NilReason? cenaNieruchomosci_nilreason = null, List<RCW_RodzajObciazenia?>? rodzajObciazenia = null, NilReason? rodzajObciazenia_nilreason = null,
            string? szczegolyDotObciazenia = null, NilReason? szczegolyDotObciazenia_nilreason = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            this.opis = opis;
            this.polePowierzchniNieruchomosciGruntowej = polePowierzchniNieruchomosciGruntowej;
            this.rodzajNieruchomosci = rodzajNieruchomosci;
            this.rodzajUzytkuGruntowego = rodzajUzytkuGruntowego;
            this.opisDzialki1 = opisDzialki1 == null ? new() : opisDzialki1;
            this.opisBudynku1 = opisBudynku1 == null ? new() : opisBudynku1;
            this.opisLokalu1 = opisLokalu1 == null ? new() : opisLokalu1;

            this.cenaNieruchomosci = cenaNieruchomosci;
            this.cenaNieruchomosci_nilreason = cenaNieruchomosci_nilreason;
            this.rodzajObciazenia = rodzajObciazenia == null ? new() : rodzajObciazenia;
            this.rodzajObciazenia_nilreason = rodzajObciazenia_nilreason;
            this.szczegolyDotObciazenia = szczegolyDotObciazenia;
            this.szczegolyDotObciazenia_nilreason = szczegolyDotObciazenia_nilreason;
        }

        /// <summary>
        /// After the base has read shared data, this walks the direct child elements once, in
        /// document order, and fills fields by element name. A later element for a single-valued
        /// field overwrites an earlier one, while list-valued elements accumulate.
        /// </summary>
        public RCW_Nieruchomosc(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared scratch nil reason for Opis, the area and the two enum kinds; whatever nil
            // reason these reads report is left here and not stored on the object.
            NilReason? nilreason = null;
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Element names come from StringTable calls, which are not constants, so each case
                // uses a when guard instead of a constant label; the first matching guard wins.
                switch (element.Name)
                {
                    // These six child names are passed over without setting anything and without
                    // reporting an error.
                    case var name when name == StringTable.Hj()://BT_Identyfikator
                        continue;
                    case var name when name == StringTable.ic()://CharacterString
                        continue;
                    case var name when name == StringTable.iW()://LokalnyIdObiektu_Type
                        continue;
                    case var name when name == StringTable.iw()://EGB_PrzestrzenNazw_Type
                        continue;
                    case var name when name == StringTable.iX()://Plain_Type
                        continue;
                    case var name when name == StringTable.ix()://Localised_Type
                        continue;
                    case var name when name == StringTable.kD()://Opis
                        opis = element.GetStringFromXml(ref nilreason, ref bledy);//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kd()://PolePowierzchniNieruchomosciGruntowej
                        polePowierzchniNieruchomosciGruntowej = new Area(element, ref nilreason, ref bledy);//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kE()://RodzajNieruchomosci
                        // Unlike CenaNieruchomosci, these reads use the shared scratch nil reason,
                        // so only the parsed value is kept.
                        rodzajNieruchomosci = element.GetEnumByValueFromXml<RCW_RodzajNieruchomosci>(ref nilreason, ref bledy, 601001, this, StringTable.kI());//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.ke()://RodzajUzytkuGruntowego
                        rodzajUzytkuGruntowego = element.GetEnumByValueFromXml<RCW_RodzajUzytkuGruntowego>(ref nilreason, ref bledy, 601002, this, StringTable.ki());//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kF()://OpisDzialki1
                        // Only the link is recorded here; the referenced parcel, building or unit
                        // description is not resolved, so opisDzialki1 and its siblings remain
                        // empty after parsing.
                        opisDzialki1_r.Add(new Relation(element, ref bledy));
                        continue;
                    case var name when name == StringTable.kf()://OpisBudynku1
                        opisBudynku1_r.Add(new Relation(element, ref bledy));
                        continue;
                    case var name when name == StringTable.kG()://OpisLokalu1
                        opisLokalu1_r.Add(new Relation(element, ref bledy));
                        continue;
                    case var name when name == StringTable.kg()://CenaNieruchomosci
                        // Reads straight into the field's own nil reason so ToXml can write it
                        // back.
                        cenaNieruchomosci = element.GetDoubleFromXml(ref cenaNieruchomosci_nilreason, ref bledy);
                        continue;
                    case var name when name == StringTable.kH()://RodzajObciazenia
                        // The text is read first, with the nil reason captured in
                        // rodzajObciazenia_nilreason; an empty element adds no list entry.
                        if (string.IsNullOrEmpty(element.GetStringFromXml(ref rodzajObciazenia_nilreason, ref bledy)))
                            continue;//powinienem dostac tutaj NIl, ale dostaję "", dlatego to tak wygląda.
                        // The type pattern drops a null result, so text that does not map to an
                        // enum value adds nothing. Each matching element appends one entry; for
                        // example, two valid RodzajObciazenia elements give a list of two.
                        if (element.GetEnumByValueFromXml<RCW_RodzajObciazenia>(ref rodzajObciazenia_nilreason, ref bledy, 601003, this, StringTable.kJ()) is RCW_RodzajObciazenia obciazenie) rodzajObciazenia.Add(obciazenie); //Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kh()://SzczegolyDotObciazenia
                        szczegolyDotObciazenia = element.GetStringFromXml(ref szczegolyDotObciazenia_nilreason, ref bledy);
                        continue;

                    default:
                        // Any other child name is recorded as catalogue error 601000 together with
                        // the element name; break then ends the switch, and the loop goes on to
                        // the next child.
                        bledy.Add(new(KatalogBledow.BladKatalogowy(601000), this, StringTable.kj(), element.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a fresh list holding only the base class's findings; this local list is separate
        /// from the bledy filled while parsing.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new();
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }

        /// <summary>
        /// Produces a Blad when any of the three linked description lists holds at least one item,
        /// with null and empty both counting as none. The Blad is also appended to bledy when a
        /// list is given. Example: one building description and no others gives a non-null result.
        /// </summary>
        Blad? C1(List<Blad>? bledy = null)
        {
            Blad? blad = null;
            if (opisDzialki1 != null && opisDzialki1.Count > 0 || opisBudynku1 != null && opisBudynku1.Count > 0 || opisLokalu1 != null && opisLokalu1.Count > 0)
            {
                blad = new();
                if (bledy != null) bledy.Add(blad);
            }
            return blad;
        }

        Blad? C2(List<Blad>? bledy = null)
        {
            Blad? blad = null;
            // A missing area passes; a set area passes only when its unit is UOM.ha, so an area in
            // any other unit yields a Blad.
            if (polePowierzchniNieruchomosciGruntowej != null && polePowierzchniNieruchomosciGruntowej.Uom != UOM.ha)
            {
                blad = new();
                if (bledy != null) bledy.Add(blad);
            }
            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base call must run first, because it builds the tree and names the object
            // element with the StringTable.ji() tag that the lookup below relies on.
            var base_element = base.ToXml(xmlDocument, migrateMode);

            // Takes the first element with that tag; RenameNode's return value replaces the
            // reference, and every child below goes onto the renamed node.
            var element = (XmlElement)base_element.GetElementsByTagName(StringTable.ji())[0];
            element = element.RenameNode(StringTable.CachedString153(), StringTable.CachedString11());

            // Child order is fixed here: kind, area, land use, description, price, encumbrances,
            // encumbrance details, then links. Kind, price and details are appended even when
            // null, the last two together with their nil reasons.
            element.AppendXmlElement(StringTable.kE(), rodzajNieruchomosci);
            if (polePowierzchniNieruchomosciGruntowej != null) element.AppendXmlElement(StringTable.kd(), polePowierzchniNieruchomosciGruntowej);
            if (rodzajUzytkuGruntowego != null) element.AppendXmlElement(StringTable.ke(), rodzajUzytkuGruntowego);
            if (opis != null) element.AppendXmlElement(StringTable.kD(), opis);
            element.AppendXmlElement(StringTable.kg(), cenaNieruchomosci, null, null, null, null, cenaNieruchomosci_nilreason);

            // Encumbrances always produce at least one element. The list gives one element per
            // entry when it has items; otherwise a single element carries the nil reason if set,
            // or else a single element has a null value.
            if (rodzajObciazenia != null && rodzajObciazenia.Count > 0)
                foreach (RCW_RodzajObciazenia v in rodzajObciazenia)
                    element.AppendXmlElement(StringTable.kH(), v);
            else if (rodzajObciazenia_nilreason != null)
                element.AppendXmlElement(StringTable.kH(), null, null, null, null, null, rodzajObciazenia_nilreason);
            else element.AppendXmlElement(StringTable.kH(), null);

            element.AppendXmlElement(StringTable.kh(), szczegolyDotObciazenia, null, null, null, null, szczegolyDotObciazenia_nilreason);

            //xlink do tablicy
            if (!migrateMode)
            {
                // Outside migrate mode each link is built by prefixing the linked object's Id.
                // Links go out as buildings, units, then parcels, regardless of the order they
                // were read in.
                if (opisBudynku1 != null)
                    foreach (RCW_OpisBudynku b in opisBudynku1)
                        element.AppendXmlElement(StringTable.kf(), null, StringTable.CachedString52(), StringTable.Dx() + b.Id);

                if (opisLokalu1 != null)
                    foreach (RCW_OpisLokalu l in opisLokalu1)
                        element.AppendXmlElement(StringTable.kG(), null, StringTable.CachedString52(), StringTable.Dx() + l.Id);

                if (opisDzialki1 != null)
                    foreach (RCW_OpisDzialki o in opisDzialki1)
                        element.AppendXmlElement(StringTable.kF(), null, StringTable.CachedString52(), StringTable.Dx() + o.Id);
            }
            else
            {
                // In migrate mode the hrefs read from XML are written back unchanged, so links
                // survive a round trip without the linked objects being loaded.
                if (opisBudynku1_r != null)
                    foreach (Relation r in opisBudynku1_r)
                        element.AppendXmlElement(StringTable.kf(), null, StringTable.CachedString52(), r.Href);

                if (opisLokalu1_r != null)
                    foreach (Relation r in opisLokalu1_r)
                        element.AppendXmlElement(StringTable.kG(), null, StringTable.CachedString52(), r.Href);

                if (opisDzialki1_r != null)
                    foreach (Relation r in opisDzialki1_r)
                        element.AppendXmlElement(StringTable.kF(), null, StringTable.CachedString52(), r.Href);
            }



            // Returns the root from the base call, not the renamed child.
            return base_element;
        }
    }
}
