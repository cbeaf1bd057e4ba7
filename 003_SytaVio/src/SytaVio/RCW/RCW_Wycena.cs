/*
 * Represents a valuation record that is read from GML/XML, built from values, checked and written
 * back to XML. The XML constructor walks the child elements once, fills the matching properties
 * and adds every parse problem or unknown element to the inherited bledy list. The link elements
 * are stored only as Relation objects, while the value constructor fills the object links
 * PodstawaPrawna2 and Nieruchomosc2 instead. ToXml reads one of these two link sets: object Ids in
 * normal mode, stored Relation hrefs in migrate mode. CheckConstraints adds one document-kind rule
 * on top of the base checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.RCW
{
    /// <summary>
    /// Wycena
    /// </summary>
    public sealed class RCW_Wycena : RCW_OgolnyObiekt
    {
        #region ================================================ Atrybuty
        //----------------------------------------------------------------    

        /// <summary>
        /// Data wyceny
        /// 
        /// Data, na którą sporządzo, wer
        /// syfikowany lub zaktualizowany operat szacunkowy.
        /// </summary>
        public DateTime? DataWyceny { get; set; }

        /// <summary>
        /// Identyfiaktor wyceny
        /// 
        /// Unikatowy identyfikator wyceny.
        /// </summary>

        public string IdWyceny { get; set; }

        /// <summary>
        /// Wartość nieruchomości
        /// 
        /// Wartość nieruchomości ustalona/wyceniona w wycenie.
        /// </summary>
        public double? WartoscNieruchomosci { get; set; }

        /// <summary>
        /// Podstawa prawna (2)
        /// 
        /// Dokumenty opisujące, potwierdzające lub inaczej związane z wyceną.
        /// </summary>
        public BT_Dokument PodstawaPrawna2 { get; set; }
        // Relation
        public Relation PodstawaPrawna2_relation { get; set; }

        /// <summary>
        /// Nieruchomość (2)
        /// 
        /// Nieruchomość, której dotyczy wycena.
        /// </summary>
        public RCW_Nieruchomosc Nieruchomosc2 { get; set; }
        // Relation
        public Relation Nieruchomosc2_relation { get; set; }


        // 2.0.1
        /// <summary>
        /// Cel wyceny
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_CelWyceny
        /// </summary>
        public RCW_CelWyceny? CelWyceny { get; set; }
        // NilReason
        public NilReason? CelWyceny_nilreason
        {
            get { return celWycenyNilReason; }
            set { celWycenyNilReason = value; }
        }
        /// <summary>
        /// This is a backing field rather than an auto-property so that the XML constructor can
        /// pass it by ref to the read helper, which writes the element's nil reason straight into
        /// it.
        /// </summary>
        private NilReason? celWycenyNilReason;

        /// <summary>
        /// Data stanu nieruchomości
        /// 
        /// Data określająca moment odniesienia, na który oszacowano cechy nieruchomości i zidentyfikowano strukturę popytu rynkowego. Data stanu nieruchomości jest tożsama z datą wyceny lub jest datą przyszłą.
        /// </summary>
        public DateTime? DataStanuNieruchomosci { get; set; }
        // NilReason
        public NilReason? DataStanuNieruchomosci_nilreason
        {
            get { return dataStanuNieruchomosciNilReason; }
            set { dataStanuNieruchomosciNilReason = value; }
        }
        /// <summary>
        /// This is a backing field for the same reason: GetDateTimeFromXml writes the nil reason of
        /// the state-date element here by ref.
        /// </summary>
        private NilReason? dataStanuNieruchomosciNilReason;

        /// <summary>
        /// Rodzaj wartości
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_RodzajWartosci
        /// </summary>
        public RCW_RodzajWartosci? RodzajWartosci { get; set; }
        // NilReason
        public NilReason? RodzajWartosci_nilreason
        {
            get { return rodzajWartosciNilReason; }
            set { rodzajWartosciNilReason = value; }
        }
        /// <summary>
        /// This backing field receives by ref the nil reason read together with RodzajWartosci.
        /// </summary>
        private NilReason? rodzajWartosciNilReason;

        /// <summary>
        /// Zastosowane podejście
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_ZastosowanePodejscie
        /// </summary>
        public RCW_ZastosowanePodejscie? ZastosowanePodejscie { get; set; }
        // NilReason
        public NilReason? ZastosowanePodejscie_nilreason
        {
            get { return zastosowanePodejscieNilReason; }
            set { zastosowanePodejscieNilReason = value; }
        }
        /// <summary>
        /// This backing field receives by ref the nil reason read together with
        /// ZastosowanePodejscie.
        /// </summary>
        private NilReason? zastosowanePodejscieNilReason;
        //----------------------------------------------------------------
        #endregion

        // ---------------------------------------------------------
        #region ================================================ Konstruktory / Metody ogólne
        // ---------------------------------------------------------

        public RCW_Wycena(XmlElement xmlElement) : base(xmlElement)
        {
            // One shared local receives the nil reason for every core attribute. Each read
            // overwrites it and it is never copied to a property, so nil reasons on these elements
            // are not kept.
            NilReason? nilreason;
            nilreason = null;

            // Iteracja po wszystkich dzieciach
            foreach (XmlElement xmlElement_dziecko in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Pobranie elementu
                var element = xmlElement_dziecko.Name;

                // The cases use when guards because the StringTable names are method results, not
                // constants. They are tried top to bottom and the first match wins.
                switch (element)
                {
                    // Atrybuty zdefiniowane w schemacie
                    case var _ when element == StringTable.Hj(): break;
                    // Children with these six names are accepted without any action in this class,
                    // so they do not fall through to the default error.
                    case var _ when element == StringTable.ic(): break;
                    case var _ when element == StringTable.iW(): break;
                    case var _ when element == StringTable.iw(): break;
                    case var _ when element == StringTable.iX(): break;
                    case var _ when element == StringTable.ix(): break;
                    // Parse failures are not thrown; the helper appends them to bledy through the
                    // ref argument and the property gets the helper's return value.
                    case var _ when element == StringTable.Ll(): DataWyceny = xmlElement_dziecko.GetDateTimeFromXml(ref nilreason, ref bledy); break;
                    case var _ when element == StringTable.LM(): IdWyceny = xmlElement_dziecko.GetStringFromXml(ref nilreason, ref bledy); break;
                    case var _ when element == StringTable.Lm(): WartoscNieruchomosci = xmlElement_dziecko.GetDoubleFromXml(ref nilreason, ref bledy); break;
                    // Only the Relation is stored here; PodstawaPrawna2 itself stays null after
                    // parsing, so a later normal-mode ToXml writes the fallback href for it.
                    case var _ when element == StringTable.LN(): PodstawaPrawna2_relation = new Relation(xmlElement_dziecko, ref bledy); break;
                    // The property link is likewise kept only as a Relation, and Nieruchomosc2
                    // stays null.
                    case var _ when element == StringTable.Ln(): Nieruchomosc2_relation = new Relation(xmlElement_dziecko, ref bledy); break;

                    // Atrybuty formalne
                    case var _ when element == StringTable.LO(): CelWyceny = xmlElement_dziecko.GetEnumByValueFromXml<RCW_CelWyceny>(ref celWycenyNilReason, ref bledy, 606001, this, StringTable.LQ()); break;
                    // The catalog code and the field name given here go into any error the helper
                    // adds for a value outside the RCW_ZastosowanePodejscie dictionary.
                    case var _ when element == StringTable.Lp(): ZastosowanePodejscie = xmlElement_dziecko.GetEnumByValueFromXml<RCW_ZastosowanePodejscie>(ref zastosowanePodejscieNilReason, ref bledy, 606003, this, StringTable.LR()); break;
                    case var _ when element == StringTable.LP(): RodzajWartosci = xmlElement_dziecko.GetEnumByValueFromXml<RCW_RodzajWartosci>(ref rodzajWartosciNilReason, ref bledy, 606002, this, StringTable.Lq()); break;
                    // Unlike the core dates above, the nil reason of this element is kept in its
                    // own backing field and written back by ToXml.
                    case var _ when element == StringTable.Lo(): DataStanuNieruchomosci = xmlElement_dziecko.GetDateTimeFromXml(ref dataStanuNieruchomosciNilReason, ref bledy); break;

                    // Brak elementu w schemacie
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(606000), this, StringTable.Lr(), xmlElement_dziecko.Name)); break;
                }
            }
        }

        /// <summary>
        /// This builds the object from values. It sets the object links but leaves both Relation
        /// properties null, so migrate-mode output writes null hrefs for them.
        /// </summary>
        public RCW_Wycena(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? dataWyceny, string idWyceny, double? wartoscNieruchomosci, BT_Dokument podstawaPrawna2, RCW_Nieruchomosc nieruchomosc2, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, RCW_CelWyceny? celWyceny = null, NilReason? celWyceny_nilreason = null, DateTime? dataStanuNieruchomosci = null, NilReason? dataStanuNieruchomosci_nilreason = null, RCW_RodzajWartosci? rodzajWartosci = null, NilReason? rodzajWartosci_nilreason = null, RCW_ZastosowanePodejscie? zastosowanePodejscie = null, NilReason? zastosowanePodejscie_nilreason = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            // Atrybuty specyficzne

            DataWyceny = dataWyceny;
            IdWyceny = idWyceny;
            WartoscNieruchomosci = wartoscNieruchomosci;
            PodstawaPrawna2 = podstawaPrawna2;
            Nieruchomosc2 = nieruchomosc2;

            // 2.0.1
            CelWyceny = celWyceny;
            // Each value and its nil reason are stored as given, and nothing here checks that they
            // agree.
            CelWyceny_nilreason = celWyceny_nilreason;
            DataStanuNieruchomosci = dataStanuNieruchomosci;
            DataStanuNieruchomosci_nilreason = dataStanuNieruchomosci_nilreason;
            RodzajWartosci = rodzajWartosci;
            RodzajWartosci_nilreason = rodzajWartosci_nilreason;
            ZastosowanePodejscie = zastosowanePodejscie;
            ZastosowanePodejscie_nilreason = zastosowanePodejscie_nilreason;
        }

        /// <summary>
        /// The base rules and the document type check below are checked here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // The constructor's parse errors in bledy are not added here; only rule checks are
            // collected.
            List<Blad> wynik = new List<Blad>();

            // ----------------
            // Parent
            wynik.AddRange(base.CheckConstraints(xml));

            // The returned Blad is ignored because the helper already adds it to wynik.
            __RCW_Wycena_CheckPodstawaPrawna2Constraints(wynik);

            return wynik;
        }

        /// <summary>
        /// This returns the single error or null. Passing no list lets a caller test the rule alone
        /// without collecting errors.
        /// </summary>
        private Blad __RCW_Wycena_CheckPodstawaPrawna2Constraints(List<Blad> wynik = null)
        {
            Blad blad = null;
            // A missing document passes the check. For example, a document whose RodzajDokumentu
            // is any value other than wyciagZOperatuSzacunkowego yields one catalog error 504001.
            if (PodstawaPrawna2 != null && PodstawaPrawna2.RodzajDokumentu != DC_RodzajDokumentu.wyciagZOperatuSzacunkowego)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504001), this, StringTable.LS(), StringTable.CachedString50());
                // The null-conditional call allows the list-less use described above.
                wynik?.Add(blad);
            }

            return blad;
        }



        /// <summary>
        /// This starts from the base element and appends this class's attributes to the version
        /// element found inside it. It returns the outer element.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Pobranie XmlElementu
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);


            // Pobranie wszystkich elementów
            XmlElement xmlElement_obiektWersja;

            // This takes the first descendant with that tag name, in document order.
            xmlElement_obiektWersja = (XmlElement)xmlElement.GetElementsByTagName(StringTable.ji())[0];

            // The variable is reassigned because all later appends must target the node that
            // RenameNode returns.
            xmlElement_obiektWersja = xmlElement_obiektWersja.RenameNode(StringTable.CachedString158(), StringTable.CachedString11());

            // Dodanie Objektu do RCW

            xmlElement_obiektWersja.AppendXmlElement(StringTable.LM(), IdWyceny);
            // Elements are written in a different order from the constructor's case list; reading
            // matches children by name, so that order does not affect parsing.
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Ll(), DataWyceny.Krotka());
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Lm(), WartoscNieruchomosci);
            // The nil reason is passed as the last argument next to the value, so the helper
            // receives both.
            xmlElement_obiektWersja.AppendXmlElement(StringTable.LO(), CelWyceny, null, null, null, null, CelWyceny_nilreason);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Lp(), ZastosowanePodejscie, null, null, null, null, ZastosowanePodejscie_nilreason);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.LP(), RodzajWartosci, null, null, null, null, RodzajWartosci_nilreason);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Lo(), DataStanuNieruchomosci.Krotka(), null, null, null, null, DataStanuNieruchomosci_nilreason);

            // Normal mode derives the links from the referenced objects' Ids.
            if (!migrateMode)
            {
                // The href is the Dx prefix joined to the document Id, so an Id "abc" gives Dx() +
                // "abc". With no document, the CachedString50 value is used instead.
                xmlElement_obiektWersja.AppendXmlElement(StringTable.LN(), null, StringTable.CachedString52(), PodstawaPrawna2 != null ? StringTable.Dx() + PodstawaPrawna2.Id : StringTable.CachedString50());

                xmlElement_obiektWersja.AppendXmlElement(StringTable.Ln(), null, StringTable.CachedString52(), Nieruchomosc2 != null ? StringTable.Dx() + Nieruchomosc2.Id : StringTable.CachedString50());
            }
            else
            {
                // Migrate mode writes back the hrefs read from the source XML; a missing Relation
                // gives a null href.
                xmlElement_obiektWersja.AppendXmlElement(StringTable.LN(), null, StringTable.CachedString52(), PodstawaPrawna2_relation?.Href);

                xmlElement_obiektWersja.AppendXmlElement(StringTable.Ln(), null, StringTable.CachedString52(), Nieruchomosc2_relation?.Href);
            }
            // The outer base element is returned, not the renamed version element it contains.
            return xmlElement;
        }
        //----------------------------------------------------------------
        #endregion
    }
}
