/*
 * Holds the measurement-source attributes shared by every BDOT500 object on top of the versioned
 * base: source, measurement date with its nil reason, document kinds, material ids, free-text
 * notes and links to height points. The XML constructor runs after the base constructors have read
 * their own elements, and it picks out only the child elements it knows, appending problems to the
 * inherited bledy list. CheckConstraints collects the base errors first and then runs this level's
 * checks. ToXml takes the element built by the base, renames its property node and appends this
 * level's children in a fixed order.
 */
using SytaVio.BDOT500.RzezbaTerenu;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500
{
    /// <summary>
    /// Abstrakcyjna klasa bazowa dla wszystkich obiektów BDOT500
    /// </summary>
    public abstract partial class BDZ_ObiektBDOT500 : BDZ_ObiektWersjonowany
    {
        /// <summary>
        /// These setters store the given list as is, null included, while the constructor keeps the
        /// empty default when it is passed null.
        /// </summary>
        public List<string> Dokument { get => dokument; set => dokument = value; }
        public List<BT_IdMaterialu> IdMaterialu { get => idMaterialu; set => idMaterialu = value; }
        public List<string> Informacja { get => informacja; set => informacja = value; }

        public BDZ_Zrodlo? Zrodlo { get => zrodlo; set => zrodlo = value; }
        public DateTime? DataPomiaru { get => dataPomiaru; set => dataPomiaru = value; }
        public NilReason? DataPomiaru_nilReason { get => dataPomiaru_nilReason; set => dataPomiaru_nilReason = value; }
        /// <summary>
        /// Unlike the other list properties, this setter turns null into a new empty list, so a
        /// read after a set through this property returns a list.
        /// </summary>
        public List<BDZ_PunktOOkreslonejWysokosci> RodzajPunkt
        {
            get
            {
                return rodzajPunkt;
            }

            set
            {
                if (value == null)
                {
                    rodzajPunkt = new List<BDZ_PunktOOkreslonejWysokosci>();
                }
                else
                {
                    rodzajPunkt = value;
                }
            }
        }
        /// <summary>
        /// Relations hold the links read from GML. The XML constructor fills only this list and not
        /// rodzajPunkt, and ToXml writes from it only in migrate mode.
        /// </summary>
        public List<Relation> RodzajPunkt_relation { get => rodzajPunkt_relation; set => rodzajPunkt_relation = value; }

        /// <summary>
        /// Atrybut określający rodzaj dokumentu z wynikiem pomiaru stanowiącego podstawę do utworzenia obiektu
        /// </summary>
        protected List<string> dokument = new List<string>();

        /// <summary>
        /// Identyfikator stosowany przez producenta lub odbiorcę
        /// </summary>
        protected List<BT_IdMaterialu> idMaterialu = new List<BT_IdMaterialu>();

        /// <summary>
        /// Free-text notes. CheckErrorPusteInformacje checks each entry for being null or empty.
        /// </summary>
        protected List<string> informacja = new List<string>();

        /// <summary>
        /// Height-point objects this object links to. Outside migrate mode, ToXml writes one link
        /// for each of them, built from its Id.
        /// </summary>
        public List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = new List<BDZ_PunktOOkreslonejWysokosci>();

        public List<Relation> rodzajPunkt_relation = new List<Relation>();


        /// <summary>
        /// Określa źródło pomiaru stanowiącego podstawę do utworzenia obiektu
        /// </summary>
        protected BDZ_Zrodlo? zrodlo = null;

        /// <summary>
        /// Określa datę zakończenia procesu pomiarowego związanego z gromadzeniem informacji lub date utworzenia stanowiącego podstawę do utworzenia obiektu
        /// </summary>
        protected DateTime? dataPomiaru = null;

        /// <summary>
        /// Określa obecność daty zakończenia procesu pomiarowego związanego z gromadzeniem informacji lub date utworzenia stanowiącego podstawę do utworzenia obiektu
        /// </summary>
        protected NilReason? dataPomiaru_nilReason = null;

        /// <summary>
        /// Scalar values are stored directly, null included. Each list argument replaces the empty
        /// default only when it is not null, so passing null leaves an empty list rather than a
        /// null one.
        /// </summary>
        public BDZ_ObiektBDOT500(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu,  BDZ_Zrodlo? zrodlo = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, koniecObiekt)
        {
            this.zrodlo = zrodlo;
            this.dataPomiaru_nilReason = dataPomiaru_nilReason;
            this.dataPomiaru = dataPomiaru;
            if (dokument != null)
            {
                this.dokument = dokument;
            }
            if (idMaterialu != null)
            {
                this.idMaterialu = idMaterialu;
            }
            if (informacja != null)
            {
                this.informacja = informacja;
            }
            if (rodzajPunkt != null)
            {
                this.rodzajPunkt = rodzajPunkt;
            }
        }

        public BDZ_ObiektBDOT500(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared nil-reason holder for the string and source reads, and its value is not kept
            // after parsing. dataPomiaru instead reads into its own dataPomiaru_nilReason field.
            NilReason? nilReason = new NilReason?();
            // The base constructors have already walked these same children, so this loop acts
            // only on this level's element names and ignores the rest without an error.
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.Name)
                {
                    case (ConstValues.gml_dokument):
                        {
                            // Each repeated gml_dokument element adds one entry, in document
                            // order, and the same holds for idMaterialu and informacja.
                            dokument.Add(child.GetStringFromXml(ref nilReason, ref bledy));
                            break;
                        }
                    case (ConstValues.gml_idMaterialu):
                        {
                            idMaterialu.Add(new BT_IdMaterialu(child, ref bledy));
                            break;
                        }
                    case (ConstValues.gml_informacja):
                        {
                            informacja.Add(child.GetStringFromXml(ref nilReason, ref bledy));
                            break;
                        }
                    case (ConstValues.gml_dataPomiaru):
                        {
                            // A repeated gml_dataPomiaru element overwrites the earlier value and
                            // nil reason, so only the last one is kept.
                            dataPomiaru = child.GetDateTimeFromXml(ref dataPomiaru_nilReason, ref bledy);
                            break;
                        }
                    case (ConstValues.gml_zrodlo):
                        {
                            // Catalogue code 400001 and the zrodlo attribute name are passed to
                            // the enum reader for its error report.
                            zrodlo = child.GetEnumByNameFromXml<BDZ_Zrodlo>(ref nilReason, ref bledy, 400001, this, ConstValues.zrodlo);
                            break;
                        }
                    case (ConstValues.gml_rodzajPunkt):
                        {
                            // Only the link is stored here, as a Relation. The referenced point
                            // objects are not looked up, so rodzajPunkt stays as it was.
                            rodzajPunkt_relation.Add(new Relation(child, ref bledy));
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Base errors come first, then relation and idMaterialu errors, then this level's checks.
        /// The CheckError methods append to wynik through their parameter, and their return values are
        /// ignored.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();
            wynik.AddRange(base.CheckConstraints(xml));
            // Nested relation errors are added before idMaterialu errors, and null entries in
            // idMaterialu are skipped.
            if (rodzajPunkt_relation != null)
            {
                foreach (Relation rodzajPunkt_relation_i in rodzajPunkt_relation)
                {
                    wynik.AddRange(rodzajPunkt_relation_i.CheckConstraints(xml));
                }
            }
            if (idMaterialu != null)
            {
                foreach (var idMaterialu_i in idMaterialu)
                {
                    if (idMaterialu_i != null)
                    {
                        wynik.AddRange(idMaterialu_i.CheckConstraints(xml));
                    }
                }
            }
            // When zrodlo is null, CheckErrorPusteZrodlo adds 400002, and CheckErrorDataPomiaru
            // then cannot fire, because it needs zrodlo to equal pomiarNaOsnowe.
            CheckErrorPusteZrodlo(wynik);
            CheckErrorPusteDokumenty(wynik);
            CheckErrorPusteInformacje(wynik);
            CheckErrorDataPomiaru(wynik);
            return wynik;
        }

        /// <summary>
        /// Adds one 400004 error per null or empty note, so a list such as {"a", "", null} yields
        /// two errors. Each error goes both into the optional bledy list and into the returned
        /// list.
        /// </summary>
        protected List<Blad> CheckErrorPusteInformacje(List<Blad> bledy = null)
        {
            List<Blad> wynik = new List<Blad>();
            foreach (string informacji in informacja)
            {
                if (string.IsNullOrEmpty(informacji))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(400004), this, ConstValues.informacja, ConstValues.GmlId);
                    bledy?.Add(blad);
                    wynik.Add(blad);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Same pattern as the notes check, with code 400003 for each null or empty document entry.
        /// An empty list yields no errors.
        /// </summary>
        protected List<Blad> CheckErrorPusteDokumenty(List<Blad> bledy = null)
        {
            List<Blad> wynik = new List<Blad>();
            foreach (string dokumenty in dokument)
            {
                if (string.IsNullOrEmpty(dokumenty))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(400003), this, ConstValues.dokument, ConstValues.GmlId);
                    bledy?.Add(blad);
                    wynik.Add(blad);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Fires only when zrodlo equals pomiarNaOsnowe and there is no date. A nil reason alone
        /// does not satisfy the check, since only dataPomiaru is tested, and any other source, or a
        /// null one, returns null.
        /// </summary>
        protected Blad CheckErrorDataPomiaru(List<Blad> bledy = null)
        {
            if (zrodlo != null && zrodlo == BDZ_Zrodlo.pomiarNaOsnowe && dataPomiaru == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(400005), this, ConstValues.dataPomiaru, ConstValues.GmlId);
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Returns the new error as well as adding it to bledy, and a null result means a source is
        /// present.
        /// </summary>
        protected Blad CheckErrorPusteZrodlo(List<Blad> bledy = null)
        {
            if (zrodlo == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(400002), this, ConstValues.zrodlo, ConstValues.GmlId);
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            // The versioned base renamed its property node to ConstValues.CT, so this lookup
            // depends on that name. The node is then renamed to ConstValues.blokPodstawowy, which
            // is the name a subclass's ToXml searches for.
            XmlElement propertiesElement = (XmlElement)element.GetElementsByTagName(ConstValues.CT)[0];
            propertiesElement = propertiesElement.RenameNode(ConstValues.blokPodstawowy, ConstValues.member);
            // Children are appended in this order: source, material ids, measurement date,
            // documents, notes, then point links.
            if (zrodlo != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_zrodlo, zrodlo.GetName());
            }
            if (idMaterialu != null)
            {
                foreach (BT_IdMaterialu idMaterialu_i in idMaterialu)
                {
                    propertiesElement.AppendXmlElement(ConstValues.gml_idMaterialu, idMaterialu_i);
                }
            }
            // The date element is written when either the date or its nil reason is set, so a nil
            // reason alone still produces an element carrying that reason.
            if (dataPomiaru != null || dataPomiaru_nilReason != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_dataPomiaru, dataPomiaru.Krotka(), null, null, null, null, dataPomiaru_nilReason);
            }
            if (dokument != null)
            {
                foreach (string dokument_i in dokument)
                {
                    propertiesElement.AppendXmlElement(ConstValues.gml_dokument, dokument_i);
                }
            }
            if (informacja != null)
            {
                foreach (string informacja_i in informacja)
                {
                    propertiesElement.AppendXmlElement(ConstValues.gml_informacja, informacja_i);
                }
            }
            // Outside migrate mode, links come from each point object's Id. In migrate mode they
            // come from the Relation entries read from XML, so for an object parsed from XML whose
            // rodzajPunkt was never filled, only migrate mode writes the links.
            if (!migrateMode)
            {
                if (rodzajPunkt != null)
                {
                    foreach (var rodzajPunkt_i in rodzajPunkt)
                    {
                        propertiesElement.AppendXmlElement(ConstValues.gml_rodzajPunkt, attribute1Name: ConstValues.xlinkHref, attribute1Value: ConstValues.hashInLink + rodzajPunkt_i.Id);
                    }
                }
            }
            else
            {
                if (rodzajPunkt_relation != null)
                {
                    foreach (var rodzajPunkt_i in rodzajPunkt_relation)
                    {
                        propertiesElement.AppendXmlElement(ConstValues.gml_rodzajPunkt, attribute1Name: ConstValues.xlinkHref, attribute1Value: ConstValues.hashInLink + rodzajPunkt_i.Id);
                    }
                }
            }
            return element;
        }
    }
}
