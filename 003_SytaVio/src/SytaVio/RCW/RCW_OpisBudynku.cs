/*
 * Describes one building within a property record: its identifier, main and other functions,
 * usable area from measurements, addresses, price, VAT rate, value and existing utilities. It is
 * built from values or from an XML element. When read from XML the addresses are kept only as
 * Relation links, while the value constructor takes address objects. ToXml relies on the base
 * classes having already built and named the object element, then appends this type's children,
 * writing address links from object Ids normally or from the stored hrefs in migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.RCW
{
    public sealed class RCW_OpisBudynku : RCW_OgolnyObiekt
    {
        string idBudynku;
        public string IdBudynku
        {
            get { return idBudynku; }
            set
            {
                idBudynku = value;
            }
        }
        /// <summary>
        /// Starts as an empty list that the XML constructor appends to, one entry per
        /// InnaFunkcjaBudynku element; entries are nullable and are stored as the reader returns
        /// them.
        /// </summary>
        List<EGB_FunkcjaBudynku?>? innaFunkcjaBudynku = new List<EGB_FunkcjaBudynku?>();
        public List<EGB_FunkcjaBudynku?>? InnaFunkcjaBudynku
        {
            get { return innaFunkcjaBudynku; }
            set
            {
                innaFunkcjaBudynku = value;
            }
        }
        Area? powierzchniaUzytkowaBudynkuZObmiarow ;
        public Area? PowierzchniaUzytkowaBudynkuZObmiarow
        {
            get { return powierzchniaUzytkowaBudynkuZObmiarow; }
            set
            {
                powierzchniaUzytkowaBudynkuZObmiarow = value;
            }
        }
        /// <summary>
        /// Address objects supplied to the value constructor; ToXml outside migrate mode writes one
        /// link per address from its Id.
        /// </summary>
        List<EGB_Adres> adresBudynku = new List<EGB_Adres>();
        public List<EGB_Adres> AdresBudynku
        {
            get { return adresBudynku; }
            set
            {
                adresBudynku = value;
            }
        }
        /// <summary>
        /// Address links read from XML, one per AdresBudynku element; migrate-mode ToXml writes
        /// their hrefs back unchanged.
        /// </summary>
        List<Relation> adresBudynku_r = new List<Relation>();
        public List<Relation> AdresBudynku_relation
        {
            get { return adresBudynku_r; }
            set
            {
                adresBudynku_r = value;
            }
        }

        double? cenaBudynku;
        public double? CenaBudynku
        {
            get { return cenaBudynku; }
            set { cenaBudynku = value; }
        }
        /// <summary>
        /// Each optional value below has a companion nil reason, filled by the matching XML read
        /// and passed to AppendXmlElement with the value.
        /// </summary>
        NilReason? cenaBudynku_nilreason;
        public NilReason? CenaBudynku_nilreason { get { return cenaBudynku_nilreason; } set { cenaBudynku_nilreason = value; } }

        EGB_FunkcjaBudynku? glownaFunkcjaBudynku;
        public EGB_FunkcjaBudynku? GlownaFunkcjaBudynku
        {
            get { return glownaFunkcjaBudynku; }
            set { glownaFunkcjaBudynku = value; }
        }
        NilReason? glownaFunkcjaBudynku_nilreason;
        public NilReason? GlownaFunkcjaBudynku_nilreason { get { return glownaFunkcjaBudynku_nilreason; } set { glownaFunkcjaBudynku_nilreason = value; } }


        double? stawkaPodatkuVat;
        public double? StawkaPodatkuVat
        {
            get { return stawkaPodatkuVat; }
            set { stawkaPodatkuVat = value; }
        }
        NilReason? stawkaPodatkuVat_nilreason;
        public NilReason? StawkaPodatkuVat_nilreason { get { return stawkaPodatkuVat_nilreason; } set { stawkaPodatkuVat_nilreason = value; } }

        /// <summary>
        /// Existing utilities; each entry comes from one UzbrojenieIstniejace element, and an empty
        /// list makes ToXml fall back to the nil reason or a null element.
        /// </summary>
        List<RCW_UzbrojenieBudynkuLokalu?>? uzbrojenieIstniejace = new List<RCW_UzbrojenieBudynkuLokalu?>();
        public List<RCW_UzbrojenieBudynkuLokalu?>? UzbrojenieIstniejace
        {
            get { return uzbrojenieIstniejace; }
            set { uzbrojenieIstniejace = value; }
        }
        NilReason? uzbrojenieIstniejace_nilreason;
        public NilReason? UzbrojenieIstniejace_nilreason { get { return uzbrojenieIstniejace_nilreason; } set { uzbrojenieIstniejace_nilreason = value;} }

        double? wartoscBudynku ;
        public double? WartoscBudynku
        {
            get { return wartoscBudynku; }
            set { wartoscBudynku = value;} 
        }
        NilReason? wartoscBudynku_nilreason;
        public NilReason? WartoscBudynku_nilreason { get { return wartoscBudynku_nilreason; } set { wartoscBudynku_nilreason = value; } }

        /// <summary>
        /// Walks the direct child elements once in document order; single-valued fields take the
        /// last matching element, and list fields collect every matching one.
        /// </summary>
        public RCW_OpisBudynku(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason for IdBudynku, InnaFunkcjaBudynku and the measured area; nil
            // reasons read for these are not kept on the object.
            NilReason? nilreason = null;

            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // StringTable values are not compile-time constants, so cases match through when
                // guards, and the first matching guard wins.
                switch (element.Name)
                {
                    // These six names are skipped without being reported as unknown.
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
                    case var name when name == StringTable.kK()://IdBudynku
                        idBudynku = element.GetStringFromXml(ref nilreason, ref bledy);//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kk()://InnaFunkcjaBudynku
                        // The enum reader's result is appended as is, so the list can hold null
                        // entries.
                        innaFunkcjaBudynku.Add(element.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref nilreason, ref bledy, 602001, this, StringTable.ko()));
                        continue;
                    case var name when name == StringTable.kL()://PowierzchniaUzytkowaBudynkuZObmiarow
                        powierzchniaUzytkowaBudynkuZObmiarow = new Area(element, ref nilreason, ref bledy);//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kl()://AdresBudynku
                        // Only the link is kept; adresBudynku stays empty after parsing.
                        adresBudynku_r.Add(new Relation(element, ref bledy));
                        continue;
                    case var name when name == StringTable.kM()://CenaBudynku
                        cenaBudynku = element.GetDoubleFromXml(ref cenaBudynku_nilreason, ref bledy);
                        continue;
                    case var name when name == StringTable.km()://GlownaFunkcjaBudynku
                        // Unlike InnaFunkcjaBudynku, the main function reads into its own nil
                        // reason so ToXml can write it back.
                        glownaFunkcjaBudynku = element.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref glownaFunkcjaBudynku_nilreason, ref bledy, 602002, this, StringTable.kP());//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kN()://StawkaPodatkuVat
                        stawkaPodatkuVat = element.GetDoubleFromXml(ref stawkaPodatkuVat_nilreason, ref bledy);
                        continue;
                    case var name when name == StringTable.kn()://UzbrojenieIstniejace
                        // Reading the text first stores the element's nil reason; an empty element
                        // adds no entry.
                        if (string.IsNullOrEmpty(element.GetStringFromXml(ref uzbrojenieIstniejace_nilreason, ref bledy)))
                            continue;//powinienem dostac tutaj NIl, ale dostaję "", dlatego to tak wygląda.
                        // Each non-empty element appends one entry, exactly as the reader returns
                        // it.
                        uzbrojenieIstniejace.Add(element.GetEnumByValueFromXml<RCW_UzbrojenieBudynkuLokalu>(ref uzbrojenieIstniejace_nilreason, ref bledy, 602003, this, StringTable.kp()));//Idemponetne z NIL
                        continue;
                    case var name when name == StringTable.kO()://WartoscBudynku
                        wartoscBudynku = element.GetDoubleFromXml(ref wartoscBudynku_nilreason, ref bledy);
                        continue;
                    default:
                        // Unknown child names become catalogue error 602000 together with the
                        // element name; the loop then continues with the next child.
                        bledy.Add(new(KatalogBledow.BladKatalogowy(602000), this, StringTable.kQ(), element.Name));
                        break;
                }
            }

        }

        /// <summary>
        /// Null lists for other functions, addresses and utilities become new empty lists.
        /// adresBudynku_r stays empty, so these addresses are written only by non-migrate ToXml.
        /// </summary>
        public RCW_OpisBudynku(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            string idBudynku, List<EGB_FunkcjaBudynku?>? innaFunkcjaBudynku, Area? powierzchniaUzytkowaBudynkuZObmiarow, List<EGB_Adres> adresBudynku,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, double? cenaBudynku = null, NilReason? cenaBudynku_nilreason = null, EGB_FunkcjaBudynku? glownaFunkcjaBudynku = null,
            NilReason? glownaFunkcjaBudynku_nilreason = null, double? stawkaPodatkuVat = null, NilReason? stawkaPodatkuVat_nilreason = null, List<RCW_UzbrojenieBudynkuLokalu?>? uzbrojenieIstniejace = null,
            NilReason? uzbrojenieIstniejace_nilreason = null, double? wartoscBudynku = null, NilReason? wartoscBudynku_nilreason = null) 
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            this.idBudynku = idBudynku;
            this.innaFunkcjaBudynku = innaFunkcjaBudynku==null? new() : innaFunkcjaBudynku;
            this.powierzchniaUzytkowaBudynkuZObmiarow = powierzchniaUzytkowaBudynkuZObmiarow;
            this.adresBudynku = adresBudynku == null ? new(): adresBudynku;
            this.cenaBudynku = cenaBudynku;
            this.cenaBudynku_nilreason = cenaBudynku_nilreason;
            this.glownaFunkcjaBudynku = glownaFunkcjaBudynku;
            this.glownaFunkcjaBudynku_nilreason = glownaFunkcjaBudynku_nilreason;
            this.stawkaPodatkuVat = stawkaPodatkuVat;
            this.stawkaPodatkuVat_nilreason = stawkaPodatkuVat_nilreason;
            this.uzbrojenieIstniejace =uzbrojenieIstniejace == null ? new() : uzbrojenieIstniejace;
            this.uzbrojenieIstniejace_nilreason = uzbrojenieIstniejace_nilreason;
            this.wartoscBudynku = wartoscBudynku;
            this.wartoscBudynku_nilreason = wartoscBudynku_nilreason;
        }

        /// <summary>
        /// Returns only the base class's findings in a new list, separate from the bledy filled
        /// while parsing.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new();

            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base call must come first, since the lookup below uses the element name that
            // RCW_OgolnyObiekt.ToXml gives the object element.
            var base_element = base.ToXml(xmlDocument, migrateMode);
            var element = (XmlElement)base_element.GetElementsByTagName(StringTable.ji())[0];
            element = element.RenameNode(StringTable.CachedString154(), StringTable.CachedString11());

            // Child order: id, other functions, main function, utilities, price, VAT rate, value,
            // area, then addresses; the id is appended even when null.
            element.AppendXmlElement(StringTable.kK(), idBudynku);

            if (innaFunkcjaBudynku != null)
                foreach (EGB_FunkcjaBudynku? v in innaFunkcjaBudynku)
                    element.AppendXmlElement(StringTable.kk(), v.GetValue());

            // The main function is always written, with its nil reason passed along.
            element.AppendXmlElement(StringTable.km(), glownaFunkcjaBudynku.GetValue(), null, null, null, null, glownaFunkcjaBudynku_nilreason);

            // Utilities yield at least one element: one per entry, else a single element with the
            // nil reason when set, else a single null element. Example: an empty list with a set
            // nil reason gives one element carrying that reason.
            if (uzbrojenieIstniejace != null && uzbrojenieIstniejace.Count > 0)
                foreach (var v in uzbrojenieIstniejace)
                    element.AppendXmlElement(StringTable.kn(), v.GetValue());
            else if (uzbrojenieIstniejace_nilreason != null)
                element.AppendXmlElement(StringTable.kn(), null, null, null, null, null, uzbrojenieIstniejace_nilreason);
            else element.AppendXmlElement(StringTable.kn(), null);

            // Price, VAT rate and value are each appended even when null, with their own nil
            // reasons.
            element.AppendXmlElement(StringTable.kM(), cenaBudynku, null, null, null, null, cenaBudynku_nilreason);
            element.AppendXmlElement(StringTable.kN(), stawkaPodatkuVat, null, null, null, null, stawkaPodatkuVat_nilreason);
            element.AppendXmlElement(StringTable.kO(), wartoscBudynku, null, null, null, null, wartoscBudynku_nilreason);


            // The measured area is the only child left out entirely when null.
            if (powierzchniaUzytkowaBudynkuZObmiarow != null)
                element.AppendXmlElement(StringTable.kL(), powierzchniaUzytkowaBudynkuZObmiarow);



            if (!migrateMode)
            {
                // With no address objects a single empty AdresBudynku element is still written, so
                // the output always holds at least one.
                if (adresBudynku != null && adresBudynku.Count > 0)
                {
                    foreach (EGB_Adres a in adresBudynku)
                        element.AppendXmlElement(StringTable.kl(), null, StringTable.CachedString52(), StringTable.Dx() + a.Id);
                }
                else
                    element.AppendXmlElement(StringTable.kl(), null);
            }
            else
            {
                // In migrate mode the hrefs read from XML are written unchanged; with none, one
                // empty element is written, as outside migrate mode.
                if (adresBudynku_r != null && adresBudynku_r.Count > 0)
                {
                    foreach (Relation r in adresBudynku_r)
                        element.AppendXmlElement(StringTable.kl(), null, StringTable.CachedString52(), r.Href);
                }
                else
                    element.AppendXmlElement(StringTable.kl(), null);

            }

            // Returns the root built by the base call, with this type's children added to its
            // renamed object element.
            return base_element;
        }
    }
}
