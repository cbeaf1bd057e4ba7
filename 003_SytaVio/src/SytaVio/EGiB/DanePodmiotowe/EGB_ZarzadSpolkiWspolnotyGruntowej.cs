using SytaVio.EGiB.Adres;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.DanePodmiotowe
{
    /// <summary>
    /// EGB_ZarządSpółkiWspólnotyGruntowej to cecha spółki prawa handlowego,
    /// rejestrowanej w Krajowym Rejestrze Sądowym,
    /// powołanego do zarządzania wspólną własnością w formie wspólnoty gruntowej
    /// i jej majątkiem, a także reprezentowania wspólnoty w sprawach gruntowych.
    /// </summary>
    public class EGB_ZarzadSpolkiWspolnotyGruntowej : EGB_OgolnyObiekt
    {
        ///<summary require="true">
        ///nazwa SpółkiPowołanejDoZarządzaniaWspólnotąGruntową
        ///</summary>
        public string NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa {
            get {
                return nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa;
            }
            set {
                nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = value;
            }
        }
        private string nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa;

        ///<summary require="false">
        ///AdresZarządu bądź oddziału SpółkiPowołanejDoZarządzaniaWspólnotąGruntową
        ///</summary>
        public SytaVio.EGiB.Adres.EGB_Adres AdresZarzWspolGr {
            get {
                return adresZarzWspolGr;
            }
            set {
                adresZarzWspolGr = value;
            }
        }
        private SytaVio.EGiB.Adres.EGB_Adres adresZarzWspolGr;

        ///<summary require="false">
        ///Relacja asocjacyjna do [EGB_Adres].
        ///</summary>
        public Relation AdresZarzWspolGr_relation {
            get {
                return adresZarzWspolGrRelation;
            }
            set {
                adresZarzWspolGrRelation = value;
            }
        }
        private Relation adresZarzWspolGrRelation;

        ///<summary require="false">
        ///AdresDoKorespondencjiZarząduBądźOddziałuSpółkiPowołanejDoZarządzaniaWspólnotąGruntową
        ///</summary>
        public SytaVio.EGiB.Adres.EGB_Adres AdresDoKoresZarzWspolGr {
            get {
                return adresDoKoresZarzWspolGr;
            }
            set {
                adresDoKoresZarzWspolGr = value;
            }
        }
        private SytaVio.EGiB.Adres.EGB_Adres adresDoKoresZarzWspolGr;

        ///<summary require="false">
        ///Relacja asocjacyjna do [EGB_Adres].
        ///</summary>
        public Relation AdresDoKoresZarzWspolGr_relation {
            get {
                return adresDoKoresZarzWspolGrRelation;
            }
            set {
                adresDoKoresZarzWspolGrRelation = value;
            }
        }
        private Relation adresDoKoresZarzWspolGrRelation;

        ///<summary require="true">
        ///wspólnotaGruntowa
        ///</summary>
        public EGB_Instytucja WspolnotaGruntowa {
            get {
                return wspolnotaGruntowa;
            }
            set {
                wspolnotaGruntowa = value;
            }
        }
        private EGB_Instytucja wspolnotaGruntowa;

        ///<summary require="false">
        ///Relacja asocjacyjna do [EGB_Instytucja].
        ///</summary>
        public Relation WspolnotaGruntowa_relation {
            get {
                return wspolnotaGruntowaRelation;
            }
            set {
                wspolnotaGruntowaRelation = value;
            }
        }
        private Relation wspolnotaGruntowaRelation;

        ///<summary require="true">
        ///Osoba fizyczna działająca w imieniu spółki powołanej do zarządzania wspólnotą gruntową jako jej przedstawiciel
        ///</summary>
        public List<EGB_OsobaFizyczna> OsobaFizyczna1 {
            get {
                return osobaFizyczna1;
            }
            set {
                if (value == null) {
                    value = new List<EGB_OsobaFizyczna>();
                }
                osobaFizyczna1 = value;
            }
        }
        /// <summary>
        /// Initialised so that reads and Count never meet null, whether built from XML or in code.
        /// </summary>
        private List<EGB_OsobaFizyczna> osobaFizyczna1 = new List<EGB_OsobaFizyczna>();

        ///<summary require="false">
        ///Relacja asocjacyjna do [EGB_OsobaFizyczna].
        ///</summary>
        public List<Relation> OsobaFizyczna1_relation {
            get {
                return osobaFizyczna1Relation;
            }
            set {
                osobaFizyczna1Relation = value;
            }
        }
        private List<Relation> osobaFizyczna1Relation = new List<Relation>();


        /// <param name="gmlId">Pole jest obowiązkowe dla każdej klasy 
        /// dziedziczącej po EGB_Obiekcie i może zawierać wyłącznie znaki dozwolone w definicji typu xsd:ID. 
        /// Gwarantuje poprawność identyfikacji obiektów w ramach jednego operatu. W sytuacji przesyłania 
        /// danych z systemu EWOPD wartość atrybutu gml:id nie może być dłuższa niż 7 znaków i rozpoczynać się od znaku "X". 
        /// Tożsamość nadawana w ten sposób podlega stabilizacji - jej wartość jest utrwalana i używana jako klucz w bazie PODGiK</param>
        /// <param name="identifier">Unikalny w skali świata identyfikator obiektu 
        /// przestrzennego nadany przez system referencyjny</param>
        /// <param name="idIIP">Identyfikator w ramach jednego operatu</param>
        /// <param name="startObiekt">Data i czas kiedy przedstawiony na mapie obiekt 
        /// pojawił się w rzeczywistości geodezyjnej. Atrybut ustawiany przez geodetów</param>
        /// <param name="startWersjaObiekt">Pole może zawierać sam atrybut lub atrybut z klasą dziedziczącą, np EGB_OperatTechniczny. 
        /// Jest to data i czas, kiedy biurowo obiekt pojawił się w systemie informatycznym. jest ustawiany automatycznie na 
        /// podstawie czasu serwera</param>
        /// <param name="koniecObiekt">Data i czas kiedy przedstawiony na mapie obiekt  
        /// przestał istnieć w rzeczywistości geodezyjnej. Atrybut ustawiany przez geodetów </param>
        /// <param name="koniecWersjaObiekt">Pole będące datą i czasem kiedy obiekt zostanie zakończony w celu zapisu nowej wersji. Pole może zawierać sam atrybut lub atrybut z klasą dziedziczącą, np EGB_OperatTechniczny</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">Atrybut opisuje przepis prawny, na podstawie którego następuje zdarzenie, 
        /// dzięki któremu powstaje nowa wersja obiektu. Obywatel może ubiegać się o załatwienie swojej 
        /// sprawy wyłącznie w ramach obowiązujących przepisów prawnych. Dzięki temu atrybutowi będzie 
        /// wiadomo kiedy został utworzony nowy obiekt (obiekt stanie się sprawą pozytywnie załatwioną</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">Atrybut opisuje przepis prawny, na podstawie którego następuje zdarzenie, 
        /// dzięki któremu powstaje nowa wersja obiektu. Obywatel może ubiegać się o załatwienie swojej 
        /// sprawy wyłącznie w ramach obowiązujących przepisów prawnych. Dzięki temu atrybutowi będzie 
        /// wiadomo kiedy został utworzony nowy obiekt (obiekt stanie się sprawą pozytywnie załatwioną</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">Atrybut opisuje przepis prawny, na podstawie którego następuje 
        /// zdarzenie, w wyniku którego dotychczasowa wersja obiektu przestaje obowiązywać</param>
        /// <param name="dokument2">Załączniki</param>
        /// <param name="nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa">Atrybut: Pole 
        /// ‘nazwaSpółkiPowołanejDoZarządzaniaWspólnotąGruntową’</param>
        /// <param name="adresZarzWspolGr">Relacja wiodąca: [EGB_ZarządSpółkiWspólnotyGruntowej]->pomoc::Adres 
        /// ‘AdresZarzWspolGr’: AdresZarząduBądźOddziałuSpółkiPowołanejDoZarządzaniaWspólnotąGruntową</param>
        /// <param name="adresDoKoresZarzWspolGr">Relacja wiodąca: [EGB_ZarządSpółkiWspólnotyGruntowej]->pomoc::Adres 
        /// ‘AdresDoKoresZarzWspolGr’: AdresDoKorespondencjiZarząduBądźOddziałuSpółkiPowołanejDoZarządzaniaWspólnotąGruntową</param>
        /// <param name="wspolnotaGruntowa">Relacja wiodąca: [EGB_ZarządSpółkiWspólnotyGruntowej]->
        /// [EGB_Instytucja] ‘WspolnotaGruntowa’: Instytucja do zarządzania wspólną własnością w formie wspólnoty gruntowej</param>
        /// <param name="osobaFizyczna1">Relacja wiodąca: [EGB_ZarządSpółkiWspólnotyGruntowej]->[EGB_OsobaFizyczna] 
        /// ‘OsobaFizyczna1’: Osoba fizyczna działająca w imieniu spółki powołanej do zarządzania wspólną własnością w formie wspólnoty gruntowej jako jej przedstawiciel</param>
        public EGB_ZarzadSpolkiWspolnotyGruntowej(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa,
            EGB_Instytucja wspolnotaGruntowa,
            List<EGB_OsobaFizyczna> osobaFizyczna1,
            EGB_Adres adresZarzWspolGr = null,
            EGB_Adres adresDoKoresZarzWspolGr = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<BT_Dokument> dokument2 = null)
            : base(gmlId,
                  identifier,
                  idIIP,
                  startObiekt,
                  startWersjaObiekt,
                  koniecObiekt,
                  koniecWersjaObiekt,
                  podstawaPrawnaUtworzeniaWersjiObiektu,
                  podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                  podstawaPrawnaUsunieciaObiektu,
                  dokument2)
        {

            // wspolnotaGruntowa and the addresses are stored as given, including null. Only the
            // representatives list is replaced by an empty one when null.
            this.nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa;

            this.wspolnotaGruntowa = wspolnotaGruntowa;

            if (osobaFizyczna1 != null)
            {
                this.osobaFizyczna1 = osobaFizyczna1;
            }
            else
            {
                this.osobaFizyczna1 = new List<EGB_OsobaFizyczna>();
            }

            this.adresZarzWspolGr = adresZarzWspolGr;
            this.adresDoKoresZarzWspolGr = adresDoKoresZarzWspolGr;
        }
        /// <summary>
        /// Reads the entity from XML after the base constructor has handled the shared fields.
        /// Links are kept only as Relation values. The object properties stay null until something
        /// else resolves them. Parse problems go into bledy instead of throwing.
        /// </summary>
        public EGB_ZarzadSpolkiWspolnotyGruntowej(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;

            // Only element children are visited, so text, whitespace and comment nodes are
            // skipped.
            foreach (XmlNode xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                var child = xmlNode as XmlElement;

                switch (child.Name)
                {
                    case "EGB_ZarzadSpolkiWspolnotyGruntowej.nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa":
                        // nilReason is shared across this loop and is only passed into the call
                        // here, so it carries whatever the last read left in it.
                        nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = child.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "EGB_ZarzadSpolkiWspolnotyGruntowej.adresZarzWspolGr":
                        adresZarzWspolGrRelation = new Relation(child, ref bledy);
                        break;

                    case "EGB_ZarzadSpolkiWspolnotyGruntowej.adresDoKoresZarzWspolGr":
                        adresDoKoresZarzWspolGrRelation = new Relation(child, ref bledy);
                        break;

                    case "EGB_ZarzadSpolkiWspolnotyGruntowej.wspolnotaGruntowa":
                        wspolnotaGruntowaRelation = new Relation(child, ref bledy);
                        break;

                    case "EGB_ZarzadSpolkiWspolnotyGruntowej.osobaFizyczna1":
                        // osobaFizyczna1 can repeat, so every occurrence is appended. The other
                        // relations are single, and a repeat overwrites the earlier one.
                        osobaFizyczna1Relation.Add(new Relation(child, ref bledy));
                        break;

                    // An element that is neither one of this type's own children nor in the ignore
                    // list is reported as error 47004 with its name, and reading continues.
                    default:
                        if (IsIgnoredElement(child.Name))
                        {
                            break;
                        }
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(47004), this, StringTable.pQ(), child.Name));
                        break;
                }
            }

        }

        /// <summary>
        /// Names in this list are passed over here without an error, so elements handled elsewhere
        /// are not flagged as unknown.
        /// </summary>
        private static bool IsIgnoredElement(string name)
        {
            return name == StringTable.Hj()
                || name == StringTable.iT()
                || name == StringTable.JY()
                || name == StringTable.Jy()
                || name == StringTable.JZ()
                || name == StringTable.Jz()
                || name == StringTable.KR()
                || name == StringTable.Kr()
                || name == StringTable.KS();
        }

        /// <summary>
        /// Runs the base checks first, then relations, then the name rules. A null name yields
        /// 47000 only, and an empty one yields 47003 only, because the two checks exclude each
        /// other.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            CheckRelations(bledy, xml);
            CheckNazwaRequired(bledy);
            CheckNazwaNotEmpty(bledy);

            return bledy;
        }
        private Blad CheckNazwaNotEmpty(List<Blad> bledy)
        {
            Blad blad = null;

            // Only the exact empty string counts. Whitespace such as " " passes.
            if (nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa != null && nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(47003), this, StringTable.pq(), "");
                bledy?.Add(blad);
            }

            return blad;
        }
        private Blad CheckNazwaRequired(List<Blad> bledy)
        {
            Blad blad = null;

            if (nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(47000), this, StringTable.pR(), "");
                bledy?.Add(blad);
            }

            return blad;
        }
        /// <summary>
        /// Always checks every relation that was read, then checks the required links. With xml
        /// true they are checked on the Relation fields from parsing; otherwise on the object
        /// fields. An entity read from XML therefore reports missing community and representatives
        /// unless it is validated with xml true. The errors go into bledy when it is given and are
        /// returned either way.
        /// </summary>
        private List<Blad> CheckRelations(List<Blad> bledy = null, bool xml = false)
        {
            var bledyRelacji = new List<Blad>();
            if (adresZarzWspolGrRelation != null)
            {
                bledyRelacji.AddRange(adresZarzWspolGrRelation.CheckConstraints(xml));
            }
            if (adresDoKoresZarzWspolGrRelation != null)
            {
                bledyRelacji.AddRange(adresDoKoresZarzWspolGrRelation.CheckConstraints(xml));
            }
            if (wspolnotaGruntowaRelation != null)
            {
                bledyRelacji.AddRange(wspolnotaGruntowaRelation.CheckConstraints(xml));
            }
            if (osobaFizyczna1Relation != null)
            {
                foreach (var element in osobaFizyczna1Relation)
                {
                    bledyRelacji.AddRange(element.CheckConstraints(xml));
                }
            }

            if (xml)
            {
                if (wspolnotaGruntowaRelation == null)
                {
                    bledyRelacji.Add(new Blad(KatalogBledow.BladKatalogowy(47001), this, StringTable.pr(), ""));
                }
                // This list is never null unless a caller assigns null through
                // OsobaFizyczna1_relation, whose setter, unlike OsobaFizyczna1, does not replace
                // null.
                if (osobaFizyczna1Relation.Count == 0)
                {
                    bledyRelacji.Add(new Blad(KatalogBledow.BladKatalogowy(47002), this, StringTable.pS(), ""));
                }
            }
            else
            {
                if (wspolnotaGruntowa == null)
                {
                    bledyRelacji.Add(new Blad(KatalogBledow.BladKatalogowy(47001), this, StringTable.ps(), ""));
                }
                // OsobaFizyczna1 always holds a list because its setter and the constructor
                // replace null, so Count is reachable here. An empty list counts as missing.
                if (osobaFizyczna1.Count == 0)
                {
                    bledyRelacji.Add(new Blad(KatalogBledow.BladKatalogowy(47002), this, StringTable.pq(), ""));
                }
            }

            bledy?.AddRange(bledyRelacji);
            return bledyRelacji;
        }
        /// <summary>
        /// Writes through the base element and then adds this type's children. With migrateMode
        /// false, references come from the loaded objects as "#" plus their Id. With migrateMode
        /// true, they come from the stored Relation hrefs, so links read from XML can be written
        /// out without resolving the objects. Each relation needs a non-null source in the mode in
        /// use, or its element is dropped.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with this tag name that the base produced and moves it into
            // the "ewns" prefix namespace. RenameNode returns the new node, so parent must be
            // reassigned before children are added.
            XmlElement parent = (XmlElement)xmlElement.GetElementsByTagName("EGB_ZarzadSpolkiWspolnotyGruntowej")[0];
            parent = parent.RenameNode("ewns" + ":" + "EGB_ZarzadSpolkiWspolnotyGruntowej", StringTable.CachedString1());

            // The name is always written, even when null. The required check, not the writer,
            // enforces it.
            parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa", this.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa);

            if (!migrateMode)
            {
                if (WspolnotaGruntowa != null)
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "wspolnotaGruntowa", null, "xlink:href", "#" + WspolnotaGruntowa.Id);
                }
                // With no representatives, an empty osobaFizyczna1 element is still written, so
                // the required slot appears in the output.
                if (OsobaFizyczna1 != null && OsobaFizyczna1.Count > 0)
                {
                    foreach (var soci in OsobaFizyczna1)
                    {
                        parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "osobaFizyczna1", null, "xlink:href", "#" + soci.Id);
                    }
                }
                else
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "osobaFizyczna1");
                }
                // Both address elements are written after the community and the representatives,
                // in reverse order of the XML reading cases. Keep this order if the output must
                // match it.
                if (AdresDoKoresZarzWspolGr != null)
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "adresDoKoresZarzWspolGr", null, "xlink:href", "#" + AdresDoKoresZarzWspolGr.Id);
                }
                if (AdresZarzWspolGr != null)
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "adresZarzWspolGr", null, "xlink:href", "#" + AdresZarzWspolGr.Id);
                }



            }
            else
            {
                if (WspolnotaGruntowa_relation != null)
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "wspolnotaGruntowa", null, "xlink:href", WspolnotaGruntowa_relation.Href);
                }
                // The empty-element fallback mirrors the non-migrate branch, so both modes give
                // the same shape when there are no representatives.
                if (OsobaFizyczna1_relation != null && OsobaFizyczna1_relation.Count > 0)
                {
                    foreach (var soci in OsobaFizyczna1_relation)
                    {
                        parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "osobaFizyczna1", null, "xlink:href", soci.Href);
                    }
                }
                else
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "osobaFizyczna1");
                }

                if (AdresDoKoresZarzWspolGr_relation != null)
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "adresDoKoresZarzWspolGr", null, "xlink:href", AdresDoKoresZarzWspolGr_relation.Href);
                }
                if (AdresZarzWspolGr_relation != null)
                {
                    parent.AppendXmlElement("EGB_ZarzadSpolkiWspolnotyGruntowej" + "." + "adresZarzWspolGr", null, "xlink:href", AdresZarzWspolGr_relation.Href);
                }
            }

            return xmlElement;
        }
        public override string ToString()
        {
            // Null gives "" so callers always get a string.
            return NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa ?? "";
        }
    }
}
