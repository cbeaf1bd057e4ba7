using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.RCW
{
    /// <summary>
    /// Transakcja
    /// </summary>
    public sealed class RCW_Transakcja : RCW_OgolnyObiekt
    {
        #region ================================================ Atrybuty
        //----------------------------------------------------------------

        /// <summary>
        /// Cena transakcji
        /// 
        /// Wartość pieniężna całej wymiany dokonanej na podstawie umowy.
        /// </summary>
        public double? CenaTransakcji { get; set; }

        /// <summary>
        /// Data zawarcia umowy
        /// 
        /// Data obowiązywania umowy określona w umowie jako data kiedy została ona zawarta zgodnie z prawem.
        /// </summary>
        public DateTime? DataZawarciaUmowy { get; set; }

        /// <summary>
        /// Identyfikator transakcji
        /// 
        /// Unikatowy identyfikator transakcji.
        /// </summary>
        public string IdTransakcji { get; set; }

        /// <summary>
        /// Rodzaj prawa będącego przedmiotem transakcji
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_RodzajPrawa
        /// </summary>
        public RCW_RodzajPrawa? RodzajPrawaBedacegoPrzedmiotemTransakcji { get; set; }

        /// <summary>
        /// Rodzaj rynku
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_RodzajRynku
        /// </summary>
        public RCW_RodzajRynku? RodzajRynku { get; set; }

        /// <summary>
        /// Rodzaj transakcji
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_RodzajTransakcji
        /// </summary>
        public RCW_RodzajTransakcji? RodzajTransacji { get; set; }

        /// <summary>
        /// Strona kupująca
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_StronaSprzedajacaKupujaca
        /// </summary>
        public RCW_StronaSprzedajacaKupujaca? StronaKupujaca { get; set; }

        /// <summary>
        /// Strona sprzedająca
        /// 
        /// Atrybut przyjmuje wartości pochodzące ze słownika dziedzinowego: RCW_StronaSprzedajacaKupujaca
        /// </summary>
        public RCW_StronaSprzedajacaKupujaca? StronaSprzedajaca { get; set; }

        /// <summary>
        /// Udział w prawie będącym przedmiotem transakcji
        /// 
        /// Udział właściciela w prawie będącym przedmiotem transakcji.
        /// </summary>
        public string UdzialWPrawieBedacymPrzedmiotemTransakcji { get; set; }

        /// <summary>
        /// Podstawa prawna (1)
        /// 
        /// Dokumenty opisujące, potwierdzające lub inaczej związane z transakcją, takie jak akt notarialny, umowa sprzedaży, umowa zamiany itd.
        /// </summary>
        public BT_Dokument PodstawaPrawna1 { get; set; }
        // Relation
        public Relation PodstawaPrawna1_relation { get; set; }

        /// <summary>
        /// Nieruchomość (1)
        /// 
        /// Nieruchomość, od danych o której zależy wartość transakcji.
        /// </summary>
        public List<RCW_Nieruchomosc> Nieruchomosc1 { get; set; } = new List<RCW_Nieruchomosc>();
        // Relation
        public List<Relation> Nieruchomosc1_relation { get; set; } = new List<Relation>();

        // 2.0.1
        /// <summary>
        /// Stawka podatku VAT
        /// 
        /// Stawka podatku VAT w [%] jaka jest naliczona dla transakcji, jeżeli nie jest ona zwolniona z podatku VAT. Jeżeli nie możliwe jest uzyskanie wartości, to należy wybrać wskaźnik braku danych - 'unknown'.
        /// </summary>
        public double? StawkaPodatkuVat { get; set; }
        // NilReason
        public NilReason? StawkaPodatkuVat_nilreason
        {
            // Plain backing field, so the XML constructor can pass it by ref into the reader; a
            // property cannot be passed by ref.
            get { return stawkaPodatkuVatNilReason; }
            set { stawkaPodatkuVatNilReason = value; }
        }
        /// <summary>
        /// Filled by the XML constructor through a ref argument, so a nil reason read from the file
        /// is kept per attribute instead of being lost in a shared local.
        /// </summary>
        private NilReason? stawkaPodatkuVatNilReason;
        //----------------------------------------------------------------
        #endregion

        // ---------------------------------------------------------
        #region ================================================ Konstruktory / Metody ogólne
        // ---------------------------------------------------------

        public RCW_Transakcja(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil reason is shared by every schema attribute read below, so whatever a reader
            // writes into it for one element is visible to the next and is never stored on the
            // object.
            NilReason? nilreason;
            nilreason = null;

            // Iteracja po wszystkich dzieciach
            foreach (XmlElement xmlElement_dziecko in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Pobranie elementu
                var element = xmlElement_dziecko.Name;

                // A switch on "case var _ when" is used because the element names come from method
                // calls, which cannot be constant case labels; the cases are tested top to bottom.
                switch (element)
                {
                    // Atrybuty zdefiniowane w schemacie
                    case var _ when element == StringTable.Hj(): break;
                    // These names are accepted and skipped here; the base constructor reads them
                    // from the same element.
                    case var _ when element == StringTable.ic(): break;
                    case var _ when element == StringTable.iW(): break;
                    case var _ when element == StringTable.iw(): break;
                    case var _ when element == StringTable.iX(): break;
                    case var _ when element == StringTable.ix(): break;

                    // Unlike the VAT rate, the price has no nil reason property, so a nil reason
                    // read for it is not kept.
                    case var _ when element == StringTable.LD(): CenaTransakcji = xmlElement_dziecko.GetDoubleFromXml(ref nilreason, ref bledy); break;
                    case var _ when element == StringTable.Ld(): DataZawarciaUmowy = xmlElement_dziecko.GetDateTimeFromXml(ref nilreason, ref bledy); break;
                    case var _ when element == StringTable.LE(): IdTransakcji = xmlElement_dziecko.GetStringFromXml(ref nilreason, ref bledy); break;
                    // The number is the catalogue error raised when the value is not in the enum;
                    // each enum attribute has its own code, 605001 to 605005.
                    case var _ when element == StringTable.Le(): RodzajPrawaBedacegoPrzedmiotemTransakcji = xmlElement_dziecko.GetEnumByValueFromXml<RCW_RodzajPrawa>(ref nilreason, ref bledy, 605001, this, StringTable.Li()); break;
                    case var _ when element == StringTable.LF(): RodzajRynku = xmlElement_dziecko.GetEnumByValueFromXml<RCW_RodzajRynku>(ref nilreason, ref bledy, 605002, this, StringTable.LJ()); break;
                    case var _ when element == StringTable.Lf(): RodzajTransacji = xmlElement_dziecko.GetEnumByValueFromXml<RCW_RodzajTransakcji>(ref nilreason, ref bledy, 605003, this, StringTable.Lj()); break;
                    case var _ when element == StringTable.LG(): StronaKupujaca = xmlElement_dziecko.GetEnumByValueFromXml<RCW_StronaSprzedajacaKupujaca>(ref nilreason, ref bledy, 605004, this, StringTable.LK()); break;
                    case var _ when element == StringTable.Lg(): StronaSprzedajaca = xmlElement_dziecko.GetEnumByValueFromXml<RCW_StronaSprzedajacaKupujaca>(ref nilreason, ref bledy, 605005, this, StringTable.Lk()); break;
                    case var _ when element == StringTable.LH(): UdzialWPrawieBedacymPrzedmiotemTransakcji = xmlElement_dziecko.GetStringFromXml(ref nilreason, ref bledy); break;
                    // Only the link is stored on reading; PodstawaPrawna1 itself stays null, so
                    // writing this object outside migration mode writes an empty link.
                    case var _ when element == StringTable.Lh(): PodstawaPrawna1_relation = new Relation(xmlElement_dziecko, ref bledy); break;
                    // Repeated elements each add a link, so the file order of properties is kept
                    // in this list.
                    case var _ when element == StringTable.LI(): Nieruchomosc1_relation.Add(new Relation(xmlElement_dziecko, ref bledy)); break;

                    // Atrybuty formalne
                    case var _ when element == StringTable.kN(): StawkaPodatkuVat = xmlElement_dziecko.GetDoubleFromXml(ref stawkaPodatkuVatNilReason, ref bledy); break;

                    // Brak elementu w schemacie
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(605000), this, StringTable.LL(), xmlElement_dziecko.Name)); break;
                }
            }
        }

        /// <summary>
        /// Builds an object in code; the relation properties stay null or empty, so it is meant to
        /// be written with migrateMode false.
        /// </summary>
        public RCW_Transakcja(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            double? cenaTransakcji, DateTime? dataZawarciaUmowy, string idTransakcji, RCW_RodzajPrawa? rodzajPrawaBedacegoPrzedmiotemTransakcji, RCW_RodzajRynku? rodzajRynku, RCW_RodzajTransakcji? rodzajTransacji, RCW_StronaSprzedajacaKupujaca? stronaKupujaca, RCW_StronaSprzedajacaKupujaca? stronaSprzedajaca, string udzialWPrawieBedacymPrzedmiotemTransakcji, BT_Dokument podstawaPrawna1, List<RCW_Nieruchomosc> nieruchomosc1, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, double? stawkaPodatkuVat = null, NilReason? stawkaPodatkuVat_nilreason = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            CenaTransakcji = cenaTransakcji;
            DataZawarciaUmowy = dataZawarciaUmowy;
            IdTransakcji = idTransakcji;
            RodzajPrawaBedacegoPrzedmiotemTransakcji = rodzajPrawaBedacegoPrzedmiotemTransakcji;
            RodzajRynku = rodzajRynku;
            RodzajTransacji = rodzajTransacji;
            StronaKupujaca = stronaKupujaca;
            StronaSprzedajaca = stronaSprzedajaca;
            UdzialWPrawieBedacymPrzedmiotemTransakcji = udzialWPrawieBedacymPrzedmiotemTransakcji;
            PodstawaPrawna1 = podstawaPrawna1;
            // A null list becomes empty, so ToXml can loop without a null check; ToXml still
            // checks for null because the setter is public.
            Nieruchomosc1 = nieruchomosc1 ?? new List<RCW_Nieruchomosc>();

            // 2.0.1
            StawkaPodatkuVat = stawkaPodatkuVat;
            // A nil reason without a rate lets the writer emit an element marked nil instead of
            // leaving it out.
            StawkaPodatkuVat_nilreason = stawkaPodatkuVat_nilreason;
        }

        /// <summary>
        /// No rules of its own yet; it returns only what the base class reports.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();

            // ----------------
            // Parent
            wynik.AddRange(base.CheckConstraints(xml));

            return wynik;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Pobranie XmlElementu
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);


            // Pobranie wszystkich elementów
            XmlElement xmlElement_obiektWersja;

            // Takes the first element with this tag that the base class built; it throws if the
            // base writes none.
            xmlElement_obiektWersja = (XmlElement)xmlElement.GetElementsByTagName(StringTable.ji())[0];

            // The version element is renamed to the element type of this class, and the fields
            // below go into the renamed node.
            xmlElement_obiektWersja = xmlElement_obiektWersja.RenameNode(StringTable.CachedString157(), StringTable.CachedString11());

            // Dodanie Objektu do RCW

            xmlElement_obiektWersja.AppendXmlElement(StringTable.LD(), CenaTransakcji);
            // The date is written in short form, as in the Wycena writer.
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Ld(), DataZawarciaUmowy.Krotka());
            xmlElement_obiektWersja.AppendXmlElement(StringTable.LE(), IdTransakcji);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Le(), RodzajPrawaBedacegoPrzedmiotemTransakcji);
            // The market type is the only attribute written only when set; the other attributes
            // are passed on even when null.
            if (RodzajRynku != null)
                xmlElement_obiektWersja.AppendXmlElement(StringTable.LF(), RodzajRynku);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Lf(), RodzajTransacji);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.LG(), StronaKupujaca);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.Lg(), StronaSprzedajaca);
            xmlElement_obiektWersja.AppendXmlElement(StringTable.LH(), UdzialWPrawieBedacymPrzedmiotemTransakcji);

            // Only the VAT rate carries a nil reason when written; the extra nulls fill the
            // writer's parameters in between.
            xmlElement_obiektWersja.AppendXmlElement(StringTable.kN(), StawkaPodatkuVat, null, null, null, null, StawkaPodatkuVat_nilreason);

            // Outside migration mode the links point at the objects themselves, built from a
            // prefix plus the object Id; in migration mode the links read from the file are
            // written back as they were.
            if (!migrateMode)
            {
                // Nieruchomosc1
                if (Nieruchomosc1 != null && Nieruchomosc1.Count > 0)
                {
                    foreach (var Nieruchomosc1_item in Nieruchomosc1)
                    {
                        // Tutaj nagranie obiektu pod linkiem. W tym przypadku użytkownik podlinkowuje powstałą z obiektu encję ze wszystkimi jej właściwościami.
                        xmlElement_obiektWersja.AppendXmlElement(StringTable.LI(), null, StringTable.CachedString52(), StringTable.Dx() + Nieruchomosc1_item.Id);
                    }
                }
                else
                {
                    // With no properties, one empty link element is still written, so the element
                    // is present in both modes.
                    xmlElement_obiektWersja.AppendXmlElement(StringTable.LI());
                }

                if (PodstawaPrawna1 != null)
                {
                    // Tutaj nagranie obiektu pod linkiem. W tym przypadku użytkownik podlinkowuje powstałą z obiektu encję ze wszystkimi jej właściwościami.
                    xmlElement_obiektWersja.AppendXmlElement(StringTable.Lh(), null, StringTable.CachedString52(), PodstawaPrawna1.Href);
                }
                else
                {
                    // A missing document still gives an empty element instead of leaving it out.
                    xmlElement_obiektWersja.AppendXmlElement(StringTable.Lh());
                }
            }
            // This is the complement of the branch above, so exactly one of the two runs.
            if (migrateMode)
            {
                // With an empty relation list, one empty element is written, as outside migration
                // mode.
                if (Nieruchomosc1_relation != null && Nieruchomosc1_relation.Count > 0)
                {
                    foreach (var Nieruchomosc1_item in Nieruchomosc1_relation)
                    {
                        // Tutaj nagranie obiektu pod linkiem. W tym przypadku użytkownik podlinkowuje powstałą z obiektu encję ze wszystkimi jej właściwościami.
                        xmlElement_obiektWersja.AppendXmlElement(StringTable.LI(), null, StringTable.CachedString52(), Nieruchomosc1_item.Href);
                    }
                }
                else
                {
                    xmlElement_obiektWersja.AppendXmlElement(StringTable.LI());
                }

                // Null when the source file had no such element or the object was built in code.
                if (PodstawaPrawna1_relation != null)
                {
                    // Tutaj nagranie obiektu pod linkiem. W tym przypadku użytkownik podlinkowuje powstałą z obiektu encję ze wszystkimi jej właściwościami.
                    xmlElement_obiektWersja.AppendXmlElement(StringTable.Lh(), null, StringTable.CachedString52(), PodstawaPrawna1_relation.Href);
                }
                else
                {
                    xmlElement_obiektWersja.AppendXmlElement(StringTable.Lh());
                }
            }

            // Returns the outer element from the base, not the renamed child, so the caller gets
            // the whole object.
            return xmlElement;
        }
        //----------------------------------------------------------------
        #endregion
    }
}
