using System.Collections.Generic;
using SytaVio.ModelPodstawowy;
using System.Xml;
using System.Linq;

namespace SytaVio.AD_MUiA
{
    /// <summary>
    /// Opis: Adresy wszystkich budynków, mieszkań, lokali użytkowych, obiektów małej architektury i innych obiektów przestrzennych (również pod powierzchnią ziemi) w określonych danych miejscach (geometria adresowa: punkt, linia, wielokąt). Adresy są nadawane istniejącym lub planowanym przez urbanistę obiektom przestrzennym.
    /// </summary>
    public class AD_Adres : AD_ObiektWersjonowany
    {
        /// <summary>
        /// Nazwa jednostki podziału terytorialnego kraju na którym stoi budynek.
        /// </summary>
        private List<string> jednostkaAdministracyjna;

        /// <summary>
        /// Nazwa jednostki dodatkowego podziału miejscowości stanowiącej część miejscowości.
        /// </summary>
        private AD_JednostkaPomocnicza jednostkaPomocnicza;

        /// <summary>
        /// Numer poczty dla danej okolicy.
        /// </summary>
        private string kodPocztowy;
        /// <summary>
        /// Numer oznaczający miejsce i kolejność usytuowania lokalu w budynku.
        /// </summary>
        private string numerLokalu;
        /// <summary>
        /// Numer oznaczający lokalizację nieruchomości w miejscowości.
        /// </summary>
        private string numerPorzadkowy;
        public List<string> JednostkaAdministracyjna { get => jednostkaAdministracyjna; set => jednostkaAdministracyjna = value; }
        public AD_JednostkaPomocnicza JednostkaPomocnicza { get => jednostkaPomocnicza; set => jednostkaPomocnicza = value; }
        public string KodPocztowy { get => kodPocztowy; set => kodPocztowy = value; }
        public string NumerLokalu { get => numerLokalu; set => numerLokalu = value; }
        public string NumerPorzadkowy { get => numerPorzadkowy; set => numerPorzadkowy = value; }

        /// <summary>
        /// Konstruktor klasy z atrybutami.
        /// </summary>
        /// <param name="gmlId">Atrybut, dziedziczony po GmlObject reprezentujący gml:ID.</param>
        /// <param name="identifier">Atrybut, dziedziczony po GmlObject reprezentujący identyfikator obiektu przestrzennego</param>
        /// <param name="idIIP">Unikalny, niezmienny w czasie i unikalny wewnątrz jednostki administracyjnej podziału terytorialnego Polski identyfikator obiektu ze wskazaniem, gdzie obiekt ten jest udostępniony.</param>
        /// <param name="cyklZycia">Cykl życia informacji o obiekcie</param>
        /// <param name="jednostkaAdministracyjna">Nazwa jednostki podziału terytorialnego kraju na którym stoi budynek.</param>
        /// <param name="kodPocztowy">Numer poczty dla danej okolicy.</param>
        /// <param name="numerPorzadkowy">Numer oznaczający lokalizację nieruchomości w miejscowości.</param>
        /// <param name="jednostkaPomocnicza">Nazwa jednostki dodatkowego podziału miejscowości stanowiącej część miejscowości.</param>
        /// <param name="numerLokalu">Numer oznaczający miejsce i kolejność usytuowania lokalu w budynku.</param>
        public AD_Adres(
            string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            BT_CyklZyciaInfo cyklZycia,
            List<string> jednostkaAdministracyjna,
            string kodPocztowy,
            string numerPorzadkowy,
            AD_JednostkaPomocnicza jednostkaPomocnicza = null,
            string numerLokalu = null
        ) : base(gmlId, identifier, idIIP, cyklZycia)
        {
            // A null list is replaced by an empty one, so the object-built path never holds a null
            // list and the missing-list check in CheckConstraints cannot fire for it.
            if (jednostkaAdministracyjna != null)
            {
                this.jednostkaAdministracyjna = jednostkaAdministracyjna;
            }
            else
            {
                this.jednostkaAdministracyjna = new List<string>();
            }
            this.kodPocztowy = kodPocztowy;
            this.numerPorzadkowy = numerPorzadkowy;
            this.jednostkaPomocnicza = jednostkaPomocnicza;
            this.numerLokalu = numerLokalu;


        }
        /// <summary>
        /// Konstruktor klasy z obiektu XMLa.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        public AD_Adres(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            var childElements = xmlElement.ChildNodes.OfType<XmlElement>().ToList();
            foreach (var element in childElements)
            {
                // Elements read by the base constructors are named here only so they fall through
                // silently instead of being reported as unknown by the default branch.
                switch (element.Name)
                {
                    case Names.gml_identifier:
                    case Names.AD_ReferencyjnyObiektPrzestrzenny_idIIP:
                    case Names.AD_Adres_cyklZycia:
                        {
                            break;
                        }
                    case Names.AD_Adres_jednostkaAdministracyjna:
                        {
                            // The XML constructor does not run the field initialisation of the
                            // other constructor, so the list is created lazily on the first
                            // matching element; with no such element it stays null and
                            // CheckConstraints reports it as missing.
                            if (jednostkaAdministracyjna == null)
                            {
                                jednostkaAdministracyjna = new List<string>();
                            }
                            // Each repeated element adds one entry, so three elements give a list
                            // of three names in document order; a nil element can add a null
                            // entry.
                            jednostkaAdministracyjna.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                            break;
                        }
                    case Names.AD_Adres_kodPocztowy:
                        {
                            // A repeated element overwrites the earlier value, so the last
                            // occurrence wins.
                            kodPocztowy = element.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Names.AD_Adres_numerPorzadkowy:
                        {
                            numerPorzadkowy = element.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Names.AD_Adres_jednostkaPomocnicza:
                        {
                            // Parse errors of the nested unit go into the same shared list through
                            // the ref parameter.
                            jednostkaPomocnicza = new AD_JednostkaPomocnicza(element, ref bledy);
                            break;
                        }
                    case Names.AD_Adres_numerLokalu:
                        {
                            numerLokalu = element.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    default:
                        {
                            // Blad zlej składni.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200000), this, Names.AD_Adres, element.Name));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Collects errors from the base chain and the nested unit first, then adds this class's
        /// own required-field and empty-string checks.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (this.jednostkaPomocnicza != null)
            {
                bledy.AddRange(this.jednostkaPomocnicza.CheckConstraints(xml));
            }
            if (this.jednostkaAdministracyjna == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200001), this, Names.Atr_jednostkaAdministracyjna, Names.Z));
            }
            if (this.kodPocztowy == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200002), this, Names.Atr_kodPocztowy, Names.Z));
            }
            if (this.numerPorzadkowy == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200003), this, Names.Atr_numerPorzadkowy, Names.Z));
            }
            // Null and empty are reported separately: null means missing, an empty string means
            // present but blank.
            if (this.kodPocztowy != null && this.kodPocztowy == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200004), this, Names.Atr_kodPocztowy, Names.Z));
            }
            if (this.numerLokalu != null && this.numerLokalu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200005), this, Names.Atr_numerLokalu, Names.Z));
            }
            if (this.numerPorzadkowy != null && this.numerPorzadkowy == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200006), this, Names.Atr_numerPorzadkowy, Names.Z));
            }
            if (this.jednostkaAdministracyjna != null)
            {
                foreach (var nazwaJednostki in this.jednostkaAdministracyjna)
                {
                    // Null entries in the list are not reported, only empty strings; each blank
                    // entry adds its own error.
                    if (nazwaJednostki != null && nazwaJednostki == string.Empty)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21003), this, Names.Atr_jednostkaAdministracyjna, Names.Z));
                    }
                }
            }
            return bledy;
        }
        /// <summary>
        /// Builds on the element produced by the base chain, renames it, and appends this class's
        /// children in the fixed order required by the output schema.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ado = base.ToXml(xmlDocument, migrateMode);
            // The base chain leaves an element with this tag name; taking the first match assumes
            // it exists, otherwise the cast or indexer fails.
            var AD_Adres = (XmlElement)ado.GetElementsByTagName(Names.aP_Obiekt)[0];
            AD_Adres = AD_Adres.RenameNode(Names.AD_Adres_element, Names.Pr_FSDanychPrzestrzennych);
            if (this.jednostkaAdministracyjna != null)
            {
                foreach (var jednostka in this.jednostkaAdministracyjna)
                {
                    AD_Adres.AppendXmlElement(Names.AD_Adres_jednostkaAdministracyjna, jednostka);
                }
            }
            // Required fields are written even when null, while optional ones are skipped when
            // null.
            AD_Adres.AppendXmlElement(Names.AD_Adres_numerPorzadkowy, numerPorzadkowy);
            if (this.numerLokalu != null)
            {
                AD_Adres.AppendXmlElement(Names.AD_Adres_numerLokalu, numerLokalu);
            }
            if (this.jednostkaPomocnicza != null)
            {
                AD_Adres.AppendXmlElement(Names.AD_Adres_jednostkaPomocnicza, this.jednostkaPomocnicza);
            }
            // The postal code goes last, after the optional unit, to keep the element order
            // expected in the output.
            AD_Adres.AppendXmlElement(Names.AD_Adres_kodPocztowy, kodPocztowy);
            return ado;
        }
    }
}
