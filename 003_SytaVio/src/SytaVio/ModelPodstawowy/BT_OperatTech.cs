using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// <b>Klasa BT_OperatTech</b></br>
    /// [UML:ApplicationSchema::BT_OperatTech]</br></br>
    /// Opis:  Operat techniczny jest zbiorem oryginalnych materiałów pozyskanych w efekcie prac wykonywanych w polu. Operat ten obejmuje także pozyskany materiał porównawczy (dane z baz referencyjnych).
    /// </summary>
    /// <example>
    /// Przykład operatu technicznego opisującego aktualizację treści danych ewidencyjnych i danych referencyjnych
    /// <code>
    /// <gt:BT_OperatTech gml:id="PL.PZGIK.3102.1730.1.2020.02.28.09.29.20.246928">
    /// <gt:dataUtworzenia>2020-08-20T13:06:32</gt:dataUtworzenia>
    /// <gt:idOpracowania>2457_1126P.2020-06-15</gt:idOpracowania>
    /// <gt:metadane xlink:href="./metadane/2457_3130.2020-06-15.xml" xlink:title="2457_3130.2020-06-15.xml"/>
    /// <gt:odniesienieDoBazy xlink:href="urn:PL.BT:BodBID" xlink:title="Bank OSNOWY I INNE DANE REFERENCYJNE Banku Danych o Bazie Topograficznej"/>
    /// <gt:odniesienieDoBazy xlink:href="urn:PL.BT:BodEGIB" xlink:title="Bank EWIDENCJI GRUNTÓW I BUDYNKÓW Banku Danych o Bazie Topograficznej"/>
    /// <gt:wykonawca xlink:href="PL.PZGIK.3130"/>
    /// <gt:zasiegRoboty>
    /// <gml:LinearRing gml:id="idTemp43">
    /// <gml:posList srsName="urn:ogc:def:crs:EPSG::2180" srsDimension="2" count="5">301771.58 547919.953 301449.125 547918.266 301449.129 547649.047 301771.586 547650.813 301771.58 547919.953</gml:posList>
    /// </gml:LinearRing>
    /// </gt:zasiegRoboty>
    /// <gt:zawartosc>
    /// <gt:BT_Zbior gml:id="mprawidlowy">
    /// <gt:zbiorBT xlink:href="./2457_3130_2020_02.gml" xlink:title="2457_3130_2020_02.gml"/>
    /// <gt:zawartoscZbioru xlink:href="https://www.geoportal.gov.pl/pl/usluga/usluga-pobierania-bazy-topograficznej"/>
    /// </gt:BT_Zbior>
    /// </gt:zawartosc>
    /// <gt:zawartosc>
    /// <gt:BT_Zbior gml:id="bn_283101020210130s">
    /// <gt:zbiorBT xlink:href="./bdBDOT10kVersion0_1 $81.zip" xlink:title="bdBDOT10kVersion0_1 $81.zip"/>
    /// </gt:BT_Zbior>
    /// </gt:zawartosc>
    /// <gt:idZgloszenia>2457_1126P.2020-06-01</gt:idZgloszenia>
    /// <gt:zleceniodawca xlink:href="PL.PZGIK.3102"/>
    /// </gt:BT_OperatTech>
    /// </code>
    /// </example>
    public class BT_OperatTech : FeatureMember, IToXml
    {
        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::dataUtworzenia]</br></br>
        ///Opis:  Data utworzenia operatu technicznego
        /// </para>
        ///</summary>
        protected DateTime? dataUtworzenia;

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::idOpracowania]</br></br>
        ///Opis:  Identyfikator opracowania, pod którym operat jest znany w instytucji prowadzącej dokumentację pomiarów i opracowań tematycznych, np. identyfikator operatu w służbie geodezyjnej, kartograficznej i katastralnej z roku opracowania wskazanego w polu zawartość i w przekazywanym zbiorze danych, jako standardowa minimalna nazwa pliku:
        /// </para>
        ///<para>SS 9999-9999 TTT
        /// </para>
        ///<para> 
        /// </para>
        ///<para>gdzie:
        /// </para>
        ///<para>SS-symbol skrócony powiatu;
        /// </para>
        ///<para>9999-numer obrębu;
        /// </para>
        ///<para>9999 - numer operatu;
        /// </para>
        ///<para>TTT-skrót oznaczający zakres tematyczny zawartości pliku, dopuszcza się dowolne oznaczenia skrótu znanego odbiorcy.
        /// </para>
        ///</summary>
        protected List<string> idOpracowania = new List<string>();

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::metadane]</br></br>
        ///Opis:  Odwołanie do plików metadanych opracowania w postaci geograficznego zbioru metadanych lub karty metadanych wchodzącej w skład operatu
        /// </para>
        ///</summary>
        protected XmlElement metadane;

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::odniesienieDoBazy]</br></br>
        ///Opis:  Wykaz baz danych, z którymi zintegrowane lub do których odnoszą się dane zawarte w operacie (np BDOT10k, BDSOG, BDSOO itp.)
        /// </para>
        ///</summary>
        protected List<BT_Baza?> odniesienieDoBazy = new List<BT_Baza?>();

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::wykonawca]</br></br>
        ///Opis:  Metryka podmiotu będącego wykonawcą opracowania
        /// </para>
        ///</summary>
        protected XmlElement wykonawca;

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::zasiegRoboty]</br></br>
        ///Opis:  Wielokąt ograniczający obejmujący obszar wykonywania opracowania.

        /// </para>
        ///</summary>
        protected LinearRing zasiegRoboty;

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::zasobSieciowy]</br></br>
        ///Opis:  Aktualny mały zakres opracowania udostępniony lub przekazany w jednej lub wielu dostawach wchodzący w skład całego operatu, całość zawartości opracowania. Po akceptacji operatu jako kompletnego i poprawnie opracowanego lub zaktualizowanego niniejsza zawartość informuje o zmianach, jakie wynikły w wyniku sporządzenia opracowania, co umożliwia porównanie ze stanem source datasetu.  Podana w mietadanych service linkage informuje o miejscu udostępnienia opracowania.
        /// </para>
        ///</summary>
        protected List<XmlElement> zasobSieciowy = new List<XmlElement>();

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::zawartosc]</br></br>
        ///Opis:  Oryginalne pliki w formacie GML, TXT, SHP, TIF zawierające zbiór obiektów topograficznych uzyskanych w wyniku prac terenowych wykonywanych w ramach zlecenia
        /// </para>
        ///</summary>
        protected List<BT_Zbior> zawartosc = new List<BT_Zbior>();

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::idZgloszenia]</br></br>
        ///Opis:  Pierwotne pismo zgłoszenia do geodety, na podstawie którego zlecono prace
        /// </para>
        ///</summary>
        protected string idZgloszenia;

        /// <summary>
        /// Przyczyna braku identyfikatora zgłoszenia
        /// </summary>
        protected Nullable<NilReason> idZgloszenia_nilReason;

        ///<summary>
        ///<para>[UML:ApplicationSchema::BT_OperatTech::zleceniodawca]</br></br>
        ///Opis:  Nazwa i adres instytucji - zleceniodawcy prac, z którą wiąże się metryka
        /// </para>
        ///</summary>
        protected XmlElement zleceniodawca;

        /// <summary>
        /// Przyczyna braku zleceniodawcy
        /// </summary>
        protected Nullable<NilReason> zleceniodawca_nilReason;

        #region FeatureMember
        /// <summary>
        /// Identity comes from the gml:id attribute alone, so a record read without gml:id has a
        /// null Id and Href is just "#".
        /// </summary>
        public override string Id
        {
            get { return GmlId; }
        }

        public override string Href
        {
            get { return "#" + Id; }
        }
        #endregion FeatureMember

        //GETTERY&SETTERY-START
        public DateTime? DataUtworzenia
        {
            get { return dataUtworzenia; }
            set { dataUtworzenia = value; }
        }

        public List<string> IdOpracowania
        {
            get { return idOpracowania; }
            set { idOpracowania = value; }
        }

        public XmlElement Metadane
        {
            get { return metadane; }
            set { metadane = value; }
        }

        public List<BT_Baza?> OdniesienieDoBazy
        {
            get { return odniesienieDoBazy; }
            set { odniesienieDoBazy = value; }
        }

        public XmlElement Wykonawca
        {
            get { return wykonawca; }
            set { wykonawca = value; }
        }

        public LinearRing ZasiegRoboty
        {
            get { return zasiegRoboty; }
            set { zasiegRoboty = value; }
        }

        public List<XmlElement> ZasobSieciowy
        {
            get { return zasobSieciowy; }
            // A null assignment is replaced by an empty list, so ToXml can read
            // zasobSieciowy.Count without a null check; the other list setters accept null as
            // given.
            set { if (value == null) zasobSieciowy = new List<XmlElement>(); else zasobSieciowy = value; }
        }

        public string IdZgloszenia
        {
            get { return idZgloszenia; }
            set { idZgloszenia = value; }
        }

        public Nullable<NilReason> IdZgloszenia_nilReason
        {
            get { return idZgloszenia_nilReason; }
            set { idZgloszenia_nilReason = value; }
        }

        public XmlElement Zleceniodawca
        {
            get { return zleceniodawca; }
            set { zleceniodawca = value; }
        }

        public Nullable<NilReason> Zleceniodawca_nilReason
        {
            get { return zleceniodawca_nilReason; }
            set { zleceniodawca_nilReason = value; }
        }
        //GETTERY&SETTERY-END

        //KONSTRUKTORY-START
        public BT_OperatTech(DateTime? dataUtworzenia, List<string> idOpracowania, XmlElement metadane, List<BT_Baza?> odniesienieDoBazy, XmlElement wykonawca, LinearRing zasiegRoboty, List<BT_Zbior> zawartosc, string idZgloszenia, Nullable<NilReason> idZgloszenia_nilReason, XmlElement zleceniodawca, Nullable<NilReason> zleceniodawca_nilReason, List<XmlElement> zasobSieciowy = null)
        {
            // Null lists are not stored, so the field initialisers' empty lists stay in place and
            // later Add calls and loops see an empty list rather than null.
            this.dataUtworzenia = dataUtworzenia;
            if (idOpracowania != null)
            {
                this.idOpracowania = idOpracowania;
            }
            this.metadane = metadane;
            if (odniesienieDoBazy != null)
            {
                this.odniesienieDoBazy = odniesienieDoBazy;
            }
            this.wykonawca = wykonawca;
            this.zasiegRoboty = zasiegRoboty;
            if (zawartosc != null)
            {
                this.zawartosc = zawartosc;
            }
            this.idZgloszenia = idZgloszenia;
            this.idZgloszenia_nilReason = idZgloszenia_nilReason;
            // The nil reasons are stored next to their values and not checked against them here;
            // CheckConstraints accepts either one being present.
            this.zleceniodawca_nilReason = zleceniodawca_nilReason;
            this.zleceniodawca = zleceniodawca;
            // zasobSieciowy is optional and defaults to null, so leaving it out keeps the empty
            // list rather than storing null.
            if (zasobSieciowy != null)
            {
                this.zasobSieciowy = zasobSieciowy;
            }
        }

        ///<remarks>
        ///<para>
        /// Opis obiektu BT_OperatTech znajduje się w sekcji "6.6 BT_OperatTech - operat techniczny" normy ISO 19157-2019
        /// </para>
        /// </remarks>
        /// <summary> 
        ///<para>
        /// Konstruktor obiektu [UML:ApplicationSchema::BT_OperatTech]
        /// </para>
        /// </summary>
        /// <param name ="xmlElement">X</param>
        /// <exception cref="Exception">
        /// <para>
        /// Wyjątek wywoływany, gdy wystąpi błąd podczas konstruowania obiektu: [UML:ApplicationSchema::BT_OperatTech]
        /// </para>
        /// </exception>
        public BT_OperatTech(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason variable is shared by most fields read below, so a nil reason found on
            // one child can still be set when a later child is read. Only idZgloszenia and
            // zleceniodawca keep their own.
            Nullable<NilReason> nilReason = null;
            
            // Child elements are matched by prefixed name, so the input must use the gt: and gml:
            // prefixes exactly; the same tags under another prefix fall through to error 22202.
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.Name)
                {
                    case "gt:dataUtworzenia":
                        // If the date repeats, the last one read wins. idOpracowania,
                        // odniesienieDoBazy, zasobSieciowy and zawartosc add to a list instead.
                        dataUtworzenia = node.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "gt:idOpracowania":
                        idOpracowania.Add(node.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "gt:metadane":
                        // Only the last child element of gt:metadane is kept. A metadane given
                        // only through xlink attributes has no child, so the field stays null and
                        // CheckConstraints reports 22205.
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            metadane = node2;
                        }
                        break;
                    case "gt:odniesienieDoBazy":
                        // A blank or empty reference is skipped before the enum lookup, so it adds
                        // neither an entry nor error 22200. In that case the list can end up empty
                        // and fail 22206.
                        if (String.IsNullOrEmpty(node.GetStringFromXml(ref nilReason, ref bledy)))
                        {
                            break;
                        }
                        odniesienieDoBazy.Add(node.GetEnumByValueFromXml<BT_Baza>(ref nilReason, ref bledy, 22200, this, "gt:odniesienieDoBazy"));
                        break;
                    case "gt:wykonawca":
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            wykonawca = node2;
                        }
                        break;
                    case "gt:zasiegRoboty":
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            if (node2.Name == "gml:LinearRing")
                            {
                                // A non-LinearRing child is recorded as error 22201 and does not
                                // stop parsing. If several rings are given, the last one replaces
                                // the earlier ones.
                                zasiegRoboty = new LinearRing(node2, ref nilReason, ref bledy, true, true, true);
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22201), this, "gt:zasiegRoboty", node2.Name));
                            }
                        }
                        break;
                    case "gt:zasobSieciowy":
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            zasobSieciowy.Add(node2);
                        }
                        break;
                    case "gt:zawartosc":                     
                        zawartosc.Add(new BT_Zbior(node, ref bledy));
                        break;
                    case "gt:idZgloszenia":
                        // idZgloszenia reads into its own nil-reason field rather than the shared
                        // one, so ToXml can write the reason back with the element.
                        idZgloszenia = node.GetStringFromXml(ref idZgloszenia_nilReason, ref bledy);
                        break;
                    case "gt:zleceniodawca":
                        // The nil-reason read errors are collected in a local list that is never
                        // merged into bledy, so problems with that attribute are not reported.
                        List<Blad> bledyZleceniodawcy = new List<Blad>();
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            zleceniodawca_nilReason = node2.GetNilReasonAttributeFromXml(ref bledyZleceniodawcy);
                            // The child element is stored, not the gt:zleceniodawca element, and
                            // only when it has at least one child element. An element with
                            // attributes only leaves zleceniodawca null.
                            zleceniodawca = node2;
                        }
                    break;
                default:
                        // Unknown children are reported as error 22202 and skipped; parsing
                        // continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22202), this, "gt:BT_OperatTech", node.Name));
                        break;
            }
            }

        }
    
            
        /// <summary>
        ///<br>Metoda sprawdzająca, czy obiekt jest poprawny pod względem norm ISO dotyczących informacji geograficznej oraz formatu GML.</br>
        ///<br>Weryfikowane warunki ograniczające znajdują się w załączniku H "23157-BDOT Schematy aplikacyjne" normy ISO 19157-2019</br>
        /// </summary>
        /// <param name="xml"></param>
        /// Jeżeli true, to sprawdzenia są wykonywane, jeśli false, to sprawdzenie nie jest wykonywane.
        /// <returns> 
        ///<br>
        /// Funkcja zwraca opis listę błędów lub pustą listę, gdy nie wykryto błędów.
        ///</br>
        ///</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> retList = new List<Blad>();
            // Errors from the base class come first, then those from each BT_Zbior, then this
            // record's own checks.
            retList.AddRange(base.CheckConstraints(xml));

            if (zawartosc != null)
            {
                foreach (BT_Zbior item in zawartosc)
                {
                    retList.AddRange(item.CheckConstraints(xml));
                }
            }

            if (dataUtworzenia == null)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22203), this, "dataUtworzenia", "-"));
            }

            if (idOpracowania == null || idOpracowania.Count == 0)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22204), this, "idOpracowania", "-"));
            }

            if (metadane == null)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22205),this, "metadane", "-"));
            }

            if (odniesienieDoBazy == null || odniesienieDoBazy.Count == 0)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22206), this, "odniesienieDoBazy", "-"));
            }

            if (wykonawca == null)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy(22207), this, "wykonawca", "-"));
            }

            if (zasiegRoboty == null)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy(22208),this, "zasiegRoboty", "-"));
            }

            if (zawartosc == null || zawartosc.Count == 0)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22209), this, "BT_Zbior", "-"));
            }

            // idZgloszenia and zleceniodawca pass if either a value or a nil reason is present;
            // only both missing is an error.
            if (idZgloszenia == null && idZgloszenia_nilReason == null)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22210), this, "idZgloszenia", "-"));
            }

            if (zleceniodawca == null && zleceniodawca_nilReason == null)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy(22211), this, "zleceniodawca", "-"));
            }

            // An empty string counts as present in the check above but is reported separately
            // here. Whitespace-only text is not caught.
            if (idZgloszenia != null && idZgloszenia == string.Empty)
            {
                retList.Add(new Blad( KatalogBledow.BladKatalogowy(22212), this, "idZgloszenia", "-"));
            }

            // This runs over idOpracowania without a null check, so after IdOpracowania is set to
            // null the check at 378 reports 22204 and then this loop throws.
            foreach (string item in idOpracowania)
            {
                if (item == string.Empty)
                {
                    retList.Add(new Blad( KatalogBledow.BladKatalogowy(22213), this, "idOpracowania", "_"));
                }
            }

            return retList;
        }


        ///<remarks>
        ///<para>
        /// Opis klasy cechy tego obiektu znajduje się w sekcji "6.6 BT_OperatTech  - operat techniczny" normy ISO 19157-2019.
        /// Wygenerowany XML uzależniony jest od wersji normy ISO. W konkretnym przypadku uwzględniono tagi dla ISO 19157 w wersji 2019
        /// </para>
        /// </remarks>
        /// <summary> 
        ///<para>
        /// Metoda zwraca XML dla obiektu: [UML:ApplicationSchema::BT_OperatTech]
        /// </para>
        /// </summary>
        /// <param name = "xmlDocument">Dokument XML, z którego utworzony jest node</param>
        /// <param name = "migrateMode">Jeżeli parametr ustawiony jest na 'true', to metoda przygotowuje XMLa dla konwersji modelu 2.0 do 3.0:
        /// wyłączane jest zaokrąglanie współrzędnych JAK RÓWIEŻ zmieniany jest identyfikator obiektu</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement gmlNode = base.ToXml(xmlDocument, migrateMode);
            // The base element is expected to contain a gml:FeatureCollection, and the feature
            // element is built inside it by renaming. The outer gmlNode is what gets returned.
            XmlElement retNode = (XmlElement)gmlNode.GetElementsByTagName("gml:FeatureCollection")[0];

            retNode = retNode.RenameNode("gml:featureMember", "gt:BT_OperatTech");
            // gt:dataUtworzenia is always written, even when the date is null; Krotka decides how
            // a missing value is formatted.
            retNode.AppendXmlElement("gt:dataUtworzenia", ExtensionMethods.Krotka(dataUtworzenia));

            if(idOpracowania != null && idOpracowania.Count > 0)
            {
                foreach (string item in idOpracowania)
                {
                    retNode.AppendXmlElement("gt:idOpracowania", item);
                }
            }
            else
            {
                // When the list is empty an empty element is still written, so the output keeps
                // the element order and the field stays visible.
                retNode.AppendXmlElement("gt:idOpracowania");
            }

            retNode.AppendXmlElement("gt:metadane", metadane);

            if (odniesienieDoBazy != null && odniesienieDoBazy.Count > 0)
            {
                foreach (BT_Baza? item in odniesienieDoBazy)
                {
                    // Entries are BT_Baza? and are written through GetValue without filtering
                    // nulls. Parsing only adds entries after the non-empty check.
                    retNode.AppendXmlElement("gt:odniesienieDoBazy", item.GetValue());
                }
            }
            else
            {
                retNode.AppendXmlElement("gt:odniesienieDoBazy");
            }

            retNode.AppendXmlElement("gt:wykonawca", wykonawca);
            retNode.AppendXmlElement("gt:zasiegRoboty", zasiegRoboty);

            // zasobSieciowy and zawartosc are written only when non-empty. Unlike idOpracowania
            // and odniesienieDoBazy, they get no placeholder element.
            if (zasobSieciowy.Count > 0)
            {
                foreach (XmlElement item in zasobSieciowy)
                {
                    retNode.AppendXmlElement("gt:zasobSieciowy", item);
                }
            }

            if (zawartosc.Count > 0)
            {
                foreach (BT_Zbior item in zawartosc)
                {
                    retNode.AppendXmlElement("gt:zawartosc", item);
                }
            }

            // The nil reason is passed so that an absent identifier can be written as a nil
            // element with its reason.
            retNode.AppendXmlElement("gt:idZgloszenia", idZgloszenia, null, null, null, null, idZgloszenia_nilReason);
            retNode.AppendXmlElement("gt:zleceniodawca", zleceniodawca, null, null, null, null, zleceniodawca_nilReason);

            return gmlNode;
        }

        public override string ToString()
        {
            // ToString gives idZgloszenia, which may be null or empty, not the gml:id.
            return idZgloszenia;
        }
        //KONSTRUKTORY-END
    }
}
