using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Linq;

namespace SytaVio.RCW
{
    /// <summary>
    /// «AbstractFeature» > RCW_ObiektWersjonowany: Klasa obiektu, którego zmiana wymaga stworzenia nowej wersji obiektu. 
    ///     Konieczność wprowadzenia nowej wersji wynika ze zmiany wartości atrybutu, 
    ///     którego stan w chwili powstawania obiektu jest istotny z prawnego punktu widzenia.
    /// </summary>
    public class RCW_ObiektWersjonowany : RCW_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Zakres czasowy istnienia w rzeczywistości obiektu fizycznego lub prawnego reprezentowanego przez wskazany obiekt wersjonowany.
        /// </summary>
        protected DateTime? startObiekt;
        /// <summary>
        /// Moment likwidacji (wygaśnięcia) obiektu fizycznego lub przestania istnienia obiektu prawnego reprezentowanego przez wskazany obiekt wersjonowany w rzeczywistości uwzględnianej w ewidencji gruntów i budynków
        /// </summary>
        protected DateTime? koniecObiekt;
        /// <summary>
        /// Moment utraty ważności danych zawartych w danej wersji obiektu (utraty ważności informacji o obiekcie w systemie informatycznym)
        /// </summary>
        protected DateTime? koniecWersjaObiekt;
        /// <summary>
        /// Moment stwierdzenia ważności danych zawartych w danej wersji obiektu (wpisania danych do systemu informatycznego)
        /// </summary>
        protected DateTime? startWersjaObiekt;
        /// <summary>
        /// Określa czy obiekt stał sie archiwalny (czy istnieje choćby jeden wypełniony atrybut KoniecObiketu lub KoniecWersjaObiektu)
        /// </summary>
        public bool Archiwalny
        {
            // An object counts as archival as soon as either end date is set. The start dates play
            // no part in this.
            get
            {
                if (koniecObiekt.HasValue || koniecWersjaObiekt.HasValue)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Getter i setter dla StartObiekt.
        /// </summary>
        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }
        public DateTime? KoniecWersjaObiekt { get => koniecWersjaObiekt; set => koniecWersjaObiekt = value; }
        public DateTime? StartWersjaObiekt { get => startWersjaObiekt; set => startWersjaObiekt = value; }
        /// <summary>
        /// Klasa składająca się z atrybutów pozwalające na określenie bieżącego stanu (momentów rozpoczęcie i zakończenie istnienia ) dotyczących istnienia obiektu jak i jego wersji 
        /// w ewidencji gruntów i budynków.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia
        {
            get
            {
                return new BT_CyklZyciaInfo(startWersjaObiekt, koniecWersjaObiekt);
            }
            set
            {
                startWersjaObiekt = value.PoczatekWersjiObiektu;
                koniecWersjaObiekt = value.KoniecWersjiObiektu;
            }
        }

        /// <summary>
        /// Both end dates default to null, so a newly built object is current until an end is
        /// given.
        /// </summary>
        public RCW_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, 
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.startWersjaObiekt = startWersjaObiekt;
            this.koniecObiekt = koniecObiekt;
            this.koniecWersjaObiekt = koniecWersjaObiekt;
        }

        /// <summary>
        /// Only the four date children are read here. Any other child name falls through without an
        /// error, which leaves it to the base constructor.
        /// </summary>
        public RCW_ObiektWersjonowany(System.Xml.XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason is shared by all four reads, so a value set by one element is still
            // present when the next one is read.
            NilReason? nilReason = null;
            foreach (System.Xml.XmlElement element in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
            {
                switch (element.Name)
                {
                    case var someVal when someVal == StringTable.CachedString928():
                        startObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        // A parsed minimum date is treated as an unreadable start and reported as
                        // 10029. The value is still stored.
                        if (startObiekt == DateTime.MinValue)
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10029), this, StringTable.CachedString898(), StringTable.CachedString50()));
                        }
                        break;
                    case var someVal when someVal == StringTable.CachedString929():
                        startWersjaObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case var someVal when someVal == StringTable.CachedString930():
                        koniecObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case var someVal when someVal == StringTable.CachedString931():
                        koniecWersjaObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                }

            }
        }

        /// <summary>
        /// 1. Metoda sprawdza czy obiekt wypełnił wszystkie wymagane atrybuty.
        /// 2. Metoda sprawdza format i zakres wartości wpisanych do wszystkich atrybutów.
        /// 3. Metoda sprawdza czy obiekt sam w sobie nie narusza reguł logiki bezpośredniej zapisanej w diagramie w miejscu dziedziczenia atrybutów - nie dotyczą relacji.
        /// 4. Metoda sprawdza czy obiekt nie narusza reguł logiki pośredniej zapisanej w diagramie w bloku "Constraints" lub po prostu jako dopisek w bloku obiektu
        /// </summary>
        /// <returns>Lista wykrytych niezgodności</returns>
        public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
        {
            // Base errors come first, then the presence checks, then the ordering checks, and the
            // returned list keeps that order.
            System.Collections.Generic.List<Blad> l = new System.Collections.Generic.List<Blad>();

            l.AddRange(base.CheckConstraints(xml));

            StartObiekt_IstnienieAtrybutu(l);
            StartWersjaObiekt_IstnienieAtrybutu(l);
            StartObiekt_StartWersjaObiekt(l);
            StartWersjaObiekt_KoniecWersjaObiekt_StartObiekt(l);
            KoniecWersjaObiekt_KoniecObiekt(l);

            return l;
        }
        /// <summary>
        /// Metoda sprawdza czy KoniecObiekt i KoniecWersjaObiekt mają takie same wartości 
        /// </summary>
        private Blad KoniecWersjaObiekt_KoniecObiekt(System.Collections.Generic.List<Blad> l = null)
        {
            Blad b = null;
            // The ends are compared only when both are present. A missing end is not an error
            // here.
            if(koniecObiekt != null && koniecWersjaObiekt != null)
            {
                if(this.KoniecObiekt != koniecWersjaObiekt )
                {
                    b = new Blad(KatalogBledow.BladKatalogowy(10905), this, StringTable.CachedString932(), koniecWersjaObiekt.ToString());
                    l?.Add(b);
                }
            }
            return b;
        }
        /// <summary>
        /// Metoda sprawdza czy KoniecWersjaObiekt nie jest wcześniejszy niż StartWersjaObiekt
        /// </summary>
        private Blad StartWersjaObiekt_KoniecWersjaObiekt_StartObiekt(System.Collections.Generic.List<Blad> l = null)
        {
            Blad b = null;
            // All three dates must be set even though only two are compared, so a missing
            // startObiekt skips this check.
            if (koniecWersjaObiekt != null && startObiekt != null && startWersjaObiekt != null)
            {
                if (koniecWersjaObiekt < startWersjaObiekt)
                {
                    b = new Blad(KatalogBledow.BladKatalogowy(10904), this, StringTable.CachedString932(), koniecWersjaObiekt.ToString());
                    l?.Add(b);
                }
            }
            return b;
        }
        
        /// <summary>
        /// Metoda sprawdza czy StartWersjaObiektu nie jest mniejsze niz StartObiektu
        /// </summary>
        private Blad StartObiekt_StartWersjaObiekt(System.Collections.Generic.List<Blad> l = null)
        {
            Blad b = null;
            if (startWersjaObiekt != null && startObiekt != null)
            {
                // A minimum start version is taken as a failed read and is not compared.
                if (startWersjaObiekt != DateTime.MinValue)
                {
                    // Equal dates pass. For example, a start of 2020-01-02 against a version start
                    // of 2020-01-01 is reported as 10903.
                    if (startObiekt > startWersjaObiekt)
                    {
                        b = new Blad(KatalogBledow.BladKatalogowy(10903), this, StringTable.CachedString898(), startObiekt.ToString());
                        l?.Add(b);
                    }
                }
            }
            return b;
        }
        /// <summary>
        /// Metoda sprawdza czy StartObiekt istnieje - CME
        /// </summary>
        private Blad StartObiekt_IstnienieAtrybutu(System.Collections.Generic.List<Blad> l = null)
        {
            Blad b = null;
            if (startObiekt == null)
            {
                b = new Blad(KatalogBledow.BladKatalogowy(10032), this, StringTable.CachedString898(), StringTable.CachedString50());
                l?.Add(b);
            }
            return b;
        }
        /// <summary>
        /// Metoda sprawdza czy StartWersjaObiekt istnieje - CME
        /// </summary>
        private Blad StartWersjaObiekt_IstnienieAtrybutu(System.Collections.Generic.List<Blad> l = null)
        {
            Blad b = null;
            if (startWersjaObiekt == null)
            {
                b = new Blad(KatalogBledow.BladKatalogowy(10900), this, StringTable.CachedString933(), StringTable.CachedString50());
                l?.Add(b);
            }
            return b;
        }

        /// <summary>
        /// Renames the element the base produced and appends the dates to it. Both start dates are
        /// always written, even when null, while the end dates are written only when set.
        /// </summary>
        public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
        {
            System.Xml.XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            // Index [0] assumes the base output contains this element, and throws if it does not.
            System.Xml.XmlElement obiektXml = (System.Xml.XmlElement)xml.GetElementsByTagName(StringTable.CachedString890())[0];
            obiektXml = obiektXml.RenameNode(StringTable.CachedString934(), StringTable.CachedString11());
            
            obiektXml.AppendXmlElement(StringTable.CachedString928(), startObiekt);
            obiektXml.AppendXmlElement(StringTable.CachedString929(), startWersjaObiekt);
            if (koniecObiekt != null)
                obiektXml.AppendXmlElement(StringTable.CachedString930(), koniecObiekt);
            if (koniecWersjaObiekt != null)
                obiektXml.AppendXmlElement(StringTable.CachedString931(), koniecWersjaObiekt);
            return xml;
        }
    }
}
