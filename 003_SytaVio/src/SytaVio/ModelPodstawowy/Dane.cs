using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML.Geometry;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// (F.12). Zbiór danych
    /// </summary>
    /// <remarks>Definicja: 
    /// Informacje o jednym lub kilku zasobach stanowiących obiekt zainteresowania, zgrupowanych razem w logicznie spójny<br />
    /// konstrukcję.Przyk³ady: Mapa numeryczna o ró¿nych treoeciach i rozdzielczoeci, Model Terenu, Mapa topograficzna, et<br />
    /// c.
    /// lic.: ISO/TS 19139:2007</remarks>
    public class BT_Zbior : IToXml
    {
        /// <summary>
        /// (F.12.1). Autorzy
        /// </summary>
        /// <remarks>Definicja: 
        /// Organizacja odpowiedzialna za powstanie lub opublikowanie zasobu (F.12).Jest to konstrukcja dla elementu danych: CI_ResponsibleParty<br />
        /// .
        /// lic.: ISO 19115:2003</remarks>
        public List<XmlElement> Autor
        {
            get
            {
                return autor;
            }
            set
            {
                // Assigning null stores an empty list, so the getter never returns null for this
                // property.
                if (value == null)
                    value = new List<XmlElement>();
                autor = value;
            }
        }


        /// <summary>
        /// (F.12.2). Data aktualizacji
        /// </summary>
        /// <remarks>Definicja: 
        /// Data udostępnienia zasobu.lic.: ISO 19115:2003</remarks>
        public DateTime? DataAktualizacji
        {
            get
            {
                return dataAktualizacji;
            }

            set
            {
                dataAktualizacji = value;
            }
        }

        /// <summary>
        /// (F.12.11). Data utworzenia
        /// </summary>
        /// <remarks>Definicja: 
        /// Data utworzenia zasobu.Jest to konstrukcja dla elementu danych: date<br />
        /// -
        /// lic.: ISO 19115:2003</remarks>
        public DateTime? DataUtworzenia
        {
            get
            {
                return dataUtworzenia;
            }

            set
            {
                dataUtworzenia = value;
            }
        }

        /// <summary>
        /// (F.12.4). Opis
        /// </summary>
        /// <remarks>Definicja: 
        /// Streszczenie treści (F.12).lic.: ISO 19115:2003</remarks>
        public string Opis
        {
            get
            {
                return opis;
            }

            set
            {
                opis = value;
            }
        }
        /// <summary>
        /// (F.12.6). Postać elektroniczna
        /// </summary>
        /// <remarks>Definicja: 
        /// Zasób w postaci elektronicznej.Jest to konstrukcja dla elementu danych: boolean<br />
        /// -
        /// lic.: ISO 19115:2003</remarks>
        public bool? PostacElektroniczna
        {
            get
            {
                return postacElektroniczna;
            }

            set
            {
                postacElektroniczna = value;
            }
        }

        /// <summary>
        /// (F.12.7). Rodzaj zawartości
        /// </summary>
        /// <remarks>Definicja: 
        /// Rodzaj zawartości zasobu w kategoriach obiektu lub kodu.lic.: ISO 19115:2003</remarks>
        public List<BT_RodzajElementu?> RodzajZawartosci
        {
            get
            {
                return rodzajZawartosci;
            }
            set
            {
                rodzajZawartosci = value;
            }
        }


        /// <summary>
        /// (F.12.8). Rozszerzenie
        /// </summary>
        /// <remarks>Definicja: 
        /// Fragment zasobu, np. nazwa pliku lub adres URL wskazujący plik do którego będą się odnosiły łącza do zbioru<br />
        /// danych.
        /// lic.: ISO 19115:2003</remarks>
        public List<string> Rozszerzenie
        {
            get
            {
                return rozszerzenie;
            }

            set
            {
                rozszerzenie = value;
            }
        }

        /// <summary>
        /// (F.12.9). Tytuł
        /// </summary>
        /// <remarks>Definicja: 
        /// Nazwa, pod którą znany jest zasób.lic.: ISO 19115:2003</remarks>
        public string Tytul
        {
            get
            {
                return tytul;
            }

            set
            {
                tytul = value;
            }
        }

        /// <summary>
        /// (F.12.10). Zasób sieciowy
        /// </summary>
        /// <remarks>Definicja: 
        /// Organizacja, z którą należy się skontaktować by uzyskać dodatkowe informacje o zasobie lub uzyskać dostęp<br />
        /// do niego.Jest to konstrukcja dla elementu danych: CI_OnlineResource<br />
        /// .
        /// lic.: ISO 19115:2003</remarks>
        public List<XmlElement> ZasobSieciowy
        {
            get
            {
                return zasobSieciowy;
            }
            set
            {
                // Null is replaced by an empty list, as for Autor, so the serializer's loop over
                // ZasobSieciowy always has a list to iterate.
                if (value == null)
                    value = new List<XmlElement>();
                zasobSieciowy = value;
            }
        }

        public List<Blad> Bledy
        {
            get
            {
                return bledzi;
            }
        }



        private List<XmlElement> autor = new List<XmlElement>();
        private DateTime? dataAktualizacji;
        private DateTime? dataUtworzenia;
        private string opis;
        private bool? postacElektroniczna;
        private List<BT_RodzajElementu?> rodzajZawartosci = new List<BT_RodzajElementu?>();
        private List<string> rozszerzenie = new List<string>();
        private string tytul;
        private List<XmlElement> zasobSieciowy = new List<XmlElement>();
        private List<Blad> bledzi = new List<Blad>();
        /// <summary>
        /// Parameterless constructor. Use it in XmlSerializer or for manual creation of an object.
        /// </summary>
        public BT_Zbior()
        {

        }
        /// Constructor.
        /// Use it for manual creation of an object.<br />
        /// 
        /// For list attributes if there is no argument that will fit for all objects in a list then List<Object>() is required as an argument.
        /// <param name="autor">List of Autor</param>
        /// <param name="dataUtworzenia">DataUtworzenia</param>
        /// <param name="postacElektroniczna">PostacElektroniczna</param>
        /// <param name="rodzajZawartosci">List of RodzajZawartosci</param>
        /// <param name="tytul">Tytul</param>
        /// <param name="dataAktualizacji">DataAktualizacji</param>
        /// <param name="opis">Opis</param>
        /// <param name="rozszerzenie">List of Rozszerzenie</param>
        /// <param name="zasobSieciowy">List of ZasobSieciowy</param>
        public BT_Zbior(List<XmlElement> autor, DateTime? dataUtworzenia, bool? postacElektroniczna, List<BT_RodzajElementu?> rodzajZawartosci, string tytul, DateTime? dataAktualizacji = null, string opis = null, List<string> rozszerzenie = null, List<XmlElement> zasobSieciowy = null)
        {
            // A null argument keeps the empty list created at field initialisation. A non-null
            // list is stored as given, so later changes the caller makes to it are visible here.
            if (autor != null)
                this.autor = autor;
            this.dataUtworzenia = dataUtworzenia;
            this.postacElektroniczna = postacElektroniczna;
            if (rodzajZawartosci != null)
                this.rodzajZawartosci = rodzajZawartosci;
            this.tytul = tytul;
            this.dataAktualizacji = dataAktualizacji;
            this.opis = opis;
            if (rozszerzenie != null)
                this.rozszerzenie = rozszerzenie;
            if (zasobSieciowy != null)
                this.zasobSieciowy = zasobSieciowy;
        }
        /// Constructor with errors output. <br />
        /// If an error is encountered then a previously constructed object is returned<br />
        /// and error(s) is added to ref bledy.<br />
        /// 
        /// <param name="xmlElement">XmlElement - will be deserialized as BT_Zbior</param>
        /// <param name="bledy">List(Blad) - (reference) errors found in XmlElement are added to this list. If no errors occured then the list won't be changed.</param>
        public BT_Zbior(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // One nilReason variable is passed by reference to every reader in this loop, so
            // whatever one field's read leaves in it is still there when the next field is read.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    // Only the children of the BT_Zbior element that ToXml writes are mapped to
                    // properties. Any other top-level child is recorded under catalogue error 0
                    // with its element name, and its content is not read.
                    case Strings.GmdPrefix + ":" + Strings.BT_Zbior:
                        {
                            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                            {
                                switch (child.Name)
                                {
                                    case Strings.autor:
                                        {
                                            // Each element child of autor is kept as a raw
                                            // XmlElement and not parsed. Repeated autor elements
                                            // add to the list rather than replacing it.
                                            foreach (var child2 in child.ChildNodes.OfType<XmlElement>())
                                                autor.Add(child2);
                                            break;
                                        }
                                    case Strings.dataAktualizacji:
                                        {
                                            DataAktualizacji = child.GetDateTimeFromXml(ref nilReason, ref bledzi);
                                            break;
                                        }
                                    case Strings.dataUtworzenia:
                                        {
                                            DataUtworzenia = child.GetDateTimeFromXml(ref nilReason, ref bledzi);
                                            break;
                                        }
                                    case Strings.opis:
                                        {
                                            Opis = child.GetStringFromXml(ref nilReason, ref bledzi);
                                            break;
                                        }
                                    case Strings.postacElektroniczna:
                                        {
                                            PostacElektroniczna = child.GetBoolFromXml(ref nilReason, ref bledzi);
                                            break;
                                        }
                                    case Strings.rodzajZawartosci:
                                        {
                                            if (string.IsNullOrEmpty(child.GetStringFromXml(ref nilReason, ref bledy)))
                                                break;
                                            // A value that does not name a BT_RodzajElementu
                                            // member is handled by the enum reader with catalogue
                                            // error 22100, using rodzajZawartosci as the parent
                                            // element name.
                                            rodzajZawartosci.Add(child.GetEnumByNameFromXml<ModelPodstawowy.BT_RodzajElementu>(ref nilReason, ref bledy, nrBledu: 22100, blednyObiekt: this, blednyAtrybut: Strings.rodzajZawartosci));
                                            break;
                                        }
                                    case Strings.rozszerzenie:
                                        {
                                            // Every rozszerzenie element adds one entry, including
                                            // empty ones. CheckConstraints then reports each empty
                                            // entry separately under 22106.
                                            Rozszerzenie.Add(child.GetStringFromXml(ref nilReason, ref bledy));
                                            break;
                                        }
                                    case Strings.tytul:
                                        {
                                            Tytul = child.GetStringFromXml(ref nilReason, ref bledzi);
                                            break;
                                        }
                                    case Strings.zasobSieciowy:
                                        {
                                            // Online resources are kept as raw XmlElements, the
                                            // same way as autor, and accumulate across repeated
                                            // elements.
                                            foreach (var child2 in child.ChildNodes.OfType<XmlElement>())
                                                zasobSieciowy.Add(child2);
                                            break;
                                        }
                                    default:
                                        {
                                            // An unknown child inside the wrapper is reported
                                            // under 22101 with its name, and parsing continues
                                            // with the next sibling.
                                            bledzi.Add(new Blad(KatalogBledow.BladKatalogowy(22101), this, Strings.BT_Zbior, child.Name));
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            bledzi.Add(new Blad(KatalogBledow.BladKatalogowy(0), this, Strings.BT_Zbior, element.Name));
                            break;
                        }
                }
            }
            // Errors collected in bledzi during parsing are copied to the caller's list at the
            // end, so they appear both there and in Bledy. Readers that were given bledy directly
            // add only to the caller's list, not to Bledy.
            bledy.AddRange(bledzi);
        }
        /// <summary>
        /// The ListOfStrings is initial based on:
        /// Abstract Test Suite of repository INSPIRE.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // A new list is built on every call and Bledy is left untouched, so the result shows
            // only the current property values, not earlier parse errors.
            var bledy = new List<Blad>();

            #region INSP_DS_Metadata
            // A null and an empty Autor list both count as missing and are reported under 22107.
            if (Autor == null || Autor.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22107), this, Strings.autor, Strings.Undefined));
            if (DataUtworzenia == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22108), this, Strings.dataUtworzenia, Strings.Undefined));
            if (PostacElektroniczna == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22109), this, Strings.postacElektroniczna, Strings.Undefined));
            if (RodzajZawartosci == null || RodzajZawartosci.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22110), this, Strings.rodzajZawartosci, Strings.Undefined));
            // Only a null title is reported here. An empty title is handled separately below under
            // 22105, so a title gets at most one of the two errors.
            if (Tytul == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22111), this, Strings.tytul, Strings.Undefined));
            // Online resources are required only when PostacElektroniczna is true. A false or null
            // flag skips this check, and a null flag has already been reported under 22109.
            if (PostacElektroniczna == true)
            {
                if (ZasobSieciowy == null || ZasobSieciowy.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22102), this, Strings.postacElektroniczna, Strings.Undefined));
            }
            // Rozszerzenie is required under the same condition. Missing online resources and
            // missing extensions are reported as two separate errors.
            if (PostacElektroniczna == true)
            {
                if (Rozszerzenie == null || Rozszerzenie.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22103), this, Strings.rozszerzenie, Strings.Undefined));
            }
            // Only an exact empty string is reported. Whitespace such as " " passes this check.
            if (Opis != null && Opis == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22104), this, Strings.opis, Strings.Undefined));
            if (Tytul != null && Tytul == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22105), this, Strings.tytul, Strings.Undefined));
            // One error is added per empty entry, so a list like ["a", "", ""] yields two 22106
            // errors.
            foreach (var rozszerzenieString in Rozszerzenie)
                if (rozszerzenieString == string.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22106), this, Strings.rozszerzenie, Strings.Undefined));
            #endregion //INSP_DS_Metadata
            return bledy;
        }


        /// <summary>
        /// Used to serialize an object as XmlElement.
        /// Used in
        /// ICollectionToXmlElement
        /// XmlElementToXmlBase64Element
        /// XmlElementToXmlCDataElement
        /// </summary>
        /// <param name="xmlDocument">XmlDocument used to create a xml element</param>
        /// <returns>XmlElement</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(prefix: Strings.GmdPrefix, localName: Strings.BT_Zbior, namespaceURI: Strings.GmdNameSpace);
            if (DataAktualizacji != null)
                xmlElement.AppendXmlElement(Strings.dataAktualizacji, ExtensionMethods.Krotka(DataAktualizacji));
            // dataUtworzenia, postacElektroniczna and tytul are always written, even when null, so
            // the required elements are present in the output; dataAktualizacji and opis are
            // written only when set.
            xmlElement.AppendXmlElement(Strings.dataUtworzenia, ExtensionMethods.Krotka(DataUtworzenia));
            if (Opis != null)
                xmlElement.AppendXmlElement(Strings.opis, Opis);
            xmlElement.AppendXmlElement(Strings.postacElektroniczna, PostacElektroniczna);

            // Each extension becomes its own rozszerzenie element, so the output keeps both the
            // order and the count of the list.
            if (Rozszerzenie != null)
                foreach (var rozszerzenieString in Rozszerzenie)
                    xmlElement.AppendXmlElement(Strings.rozszerzenie, rozszerzenieString);

            // When there are no authors, an autor element with a null value is still written, so
            // the required element appears in the output.
            if (Autor != null && Autor.Count > 0)
                foreach (var autorXmlElement in Autor)
                    xmlElement.AppendXmlElement(Strings.autor, autorXmlElement);
            else xmlElement.AppendXmlElement(Strings.autor, null);

            xmlElement.AppendXmlElement(Strings.tytul, Tytul);
            if (ZasobSieciowy != null)
                foreach (var z in ZasobSieciowy)
                    xmlElement.AppendXmlElement(Strings.zasobSieciowy, z);

            // As with autor, an empty content-kind list still produces one rodzajZawartosci
            // element with a null value. Each listed kind is written by its dictionary name, not
            // by its numeric value.
            if (rodzajZawartosci != null && rodzajZawartosci.Count > 0)
                foreach (var r in rodzajZawartosci)
                    xmlElement.AppendXmlElement(Strings.rodzajZawartosci, Dictionaries.GetName(r.Value));
            else xmlElement.AppendXmlElement(Strings.rodzajZawartosci, null);
            return xmlElement;
        }


        /// <summary>
        /// Used for a better visibility in debugging and in generating an error message
        /// </summary>
        /// <returns>Description of the object</returns>
        public override string ToString()
        {
            // The text always starts with Strings.Undefined and the title, if set, is appended. An
            // untitled set therefore gives just that prefix.
            var s = Strings.Undefined;
            if (Tytul != null)
                s += Tytul.ToString();
            return s;
        }

    }

    /// <summary>
    /// (F.16). Etykieta
    /// </summary>
    /// <remarks>Definicja: 
    /// Etykieta zawierająca tekst i opis kroju pisma.Klasa pochodna: KR_Etykieta<br />.
    /// lic.: INSPIRE JRC</remarks>
    public class KR_Etykieta : IGeom, IToXml
    {
        /// <summary>
        /// (F.16.1). Czcionka
        /// </summary>
        /// <remarks>Definicja: 
        /// Właściwości kroju pisma znaków.lic.: INSPIRE JRC</remarks>
        public KR_KrojPisma Czcionka
        {
            get
            {
                return czcionka;
            }
            set
            {
                czcionka = value;
            }
        }
        /// <summary>
        /// (F.16.7). GeometriaKarto
        /// </summary>
        /// <remarks>Definicja: 
        /// Geometria obiektu.lic.: INSPIRE JRC</remarks>
        public List<GM_Primitive> GeometriaKarto
        {
            get
            {
                return geometriaKarto;
            }
            set
            {
                geometriaKarto = value;
            }
        }

        /// <summary>
        /// (F.16.2). Justyfikacja
        /// </summary>
        /// <remarks>Definicja: 
        /// Określa ustawienie wyrównania wokół punktu zaczepienia etykiety.lic.: INSPIRE JRC</remarks>
        public int? Justyfikacja
        {
            get
            {
                return justyfikacja;
            }

            set
            {
                justyfikacja = value;
            }
        }

        /// <summary>
        /// (F.16.3). KatObrotu
        /// </summary>
        /// <remarks>Definicja: 
        /// Kat obrotu tekstu etykiety.Jest to konstrukcja dla elementu danych: Angle<br />
        /// .
        /// lic.: INSPIRE JRC</remarks>
        public double? KatObrotu
        {
            get
            {
                return katObrotu;
            }

            set
            {
                katObrotu = value;
            }
        }
        /// <summary>
        /// (F.16.4). KodKarto
        /// </summary>
        /// <remarks>Definicja: 
        /// Unikalny identyfikator klasy cechy.Jest to konstrukcja dla elementu danych: CharacterString<br />
        /// .
        /// lic.: INSPIRE JRC</remarks>
        public string KodKarto
        {
            get
            {
                return kodKarto;
            }

            set
            {
                kodKarto = value;
            }
        }
        /// <summary>
        /// (F.16.8). Label
        /// </summary>
        /// <remarks>Definicja: 
        /// Tekst etykiety.Jest to konstrukcja dla elementu danych: CharacterString<br />
        /// .
        /// lic.: INSPIRE JRC</remarks>
        public string Label
        {
            get
            {
                // Label has no field of its own. It returns the ToString() text, which joins the
                // geometry WKT, alignment, angle, code, reference curve and text.
                return ToString();
            }
        }
        /// <summary>
        /// (F.16.6). Odnosnik
        /// </summary>
        /// <remarks>Definicja: 
        /// Krzywa, do której odnosi się etykieta.lic.: INSPIRE JRC</remarks>
        public GM_Curve Odnosnik
        {
            get
            {
                return odnosnik;
            }
            set
            {
                odnosnik = value;
            }
        }

        /// <summary>
        /// (F.16.5). Tekst
        /// </summary>
        /// <remarks>Definicja: 
        /// Tekst etykiety jako CharacterString (lic.: ISO/TS 19103:2005).lic.: INSPIRE JRC</remarks>
        public string Tekst
        {
            get
            {
                return tekst;
            }

            set
            {
                tekst = value;
            }
        }

        public List<Blad> Bledy
        {
            get
            {
                return bledzi;
            }
        }


        public GeometryCollection Geom
        {
            get
            {

                // A new collection is filled on every read, so adding to the returned Geom does
                // not change GeometriaKarto.
                var temp = new GeometryCollection();
                if (geometriaKarto != null)
                    foreach (var g in geometriaKarto)
                        temp.Add(g);
                return temp;
            }
        }

        private KR_KrojPisma czcionka;
        private List<GM_Primitive> geometriaKarto = new List<GM_Primitive>();
        private int? justyfikacja;
        private double? katObrotu;
        private string kodKarto;
        private GM_Curve odnosnik;
        private string tekst;
        private List<Blad> bledzi = new List<Blad>();
        /// Constructor.
        /// Use it for manual creation of an object.<br />
        /// 
        /// For list attributes if there is no argument that will fit for all objects in a list then List<Object>() is required as an argument.
        /// <param name="geometriaKarto">List of GeometriaKarto</param>
        /// <param name="czcionka">Czcionka</param>
        /// <param name="justyfikacja">Justyfikacja</param>
        /// <param name="katObrotu">KatObrotu</param>
        /// <param name="kodKarto">KodKarto</param>
        /// <param name="odnosnik">Odnosnik</param>
        /// <param name="tekst">Tekst</param>
        public KR_Etykieta(List<GM_Primitive> geometriaKarto, KR_KrojPisma czcionka = null, int? justyfikacja = null, double? katObrotu = null, string kodKarto = null, GM_Curve odnosnik = null, string tekst = null)
        {
            this.czcionka = czcionka;
            if (geometriaKarto != null)
                this.geometriaKarto = geometriaKarto;
            else geometriaKarto = new List<GM_Primitive>();
            this.justyfikacja = justyfikacja;
            this.katObrotu = katObrotu;
            this.kodKarto = kodKarto;
            this.odnosnik = odnosnik;
            this.tekst = tekst;
        }
        /// Constructor with errors output. <br />
        /// If an error is encountered then a previously constructed object is returned<br />
        /// and error(s) is added to ref bledy.<br />
        /// 
        /// <param name="xmlElement">XmlElement - will be deserialized as KR_Etykieta</param>
        /// <param name="bledy">List(Blad) - (reference) errors found in XmlElement are added to this list. If no errors occured then the list won't be changed.</param>
        public KR_Etykieta(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case Strings.czcionka:
                        {
                            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                            {
                                // Only a krojPisma child becomes the font. Any other child is
                                // reported under 10098, and if several krojPisma children appear,
                                // the last one wins.
                                if (child.Name == Strings.krojPisma)
                                    czcionka = new KR_KrojPisma(child, ref bledy);
                                else bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10098), this, Strings.czcionka, child.Name));
                            }
                            break;
                        }
                    case Strings.geometriaKarto:
                        {
                            foreach (var child in element.ChildNodes.OfType<XmlElement>())
                                geometriaKarto.Add(GM_Primitive.Create(child, ref nilReason, ref bledy));
                            break;
                        }
                    case Strings.justyfikacja:
                        {
                            Justyfikacja = element.GetIntFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.katObrotu:
                        {
                            KatObrotu = element.GetDoubleFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.kodKarto:
                        {
                            KodKarto = element.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.odnosnik:
                        {
                            foreach (var child in element.ChildNodes.OfType<XmlElement>())
                                odnosnik = GM_Curve.Create(child, ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.tekst:
                        {
                            Tekst = element.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    default:
                        {
                            // Unknown direct children are reported under 10099 straight into the
                            // caller's list. This parser never fills its own Bledy.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10099), this, Strings.KR_Etykieta, element.Name));
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// The ListOfStrings is initial based on:
        /// Abstract Test Suite of repository INSPIRE.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            #region BaseTypes2
            // Errors from the font, the geometry items and the reference curve are collected first
            // and then followed by this label's own checks.
            if (Czcionka != null)
                bledy.AddRange(Czcionka.CheckConstraints(xml));

            if (geometriaKarto != null)
                foreach (var geometriaKartoGM_Object in geometriaKarto)
                    bledy.AddRange(geometriaKartoGM_Object.CheckConstraints(xml));
            if (odnosnik != null)
                bledy.AddRange(odnosnik.CheckConstraints(xml));
            #endregion //BaseTypes2

            #region INSP_Base
            if (geometriaKarto == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10100), this, Strings.geometriaKarto, Strings.Undefined));
            // A null Justyfikacja makes both lifted comparisons false, so only a set value outside
            // 1..9 is reported. For example, 0 or 10 gives 10101 and 5 passes.
            if (Justyfikacja < 1 || Justyfikacja > 9)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10101), this, Strings.justyfikacja, Strings.Undefined));
            // Only an exact empty code is reported. A null code counts as absent and passes.
            if (KodKarto != null && KodKarto == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10102), this, Strings.kodKarto, Strings.Undefined));
            if (Tekst != null && Tekst == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10103), this, Strings.tekst, Strings.Undefined));
            #endregion //INSP_Base
            return bledy;
        }


        /// <summary>
        /// Used to serialize an object as XmlElement.
        /// Used in
        /// ICollectionToXmlElement
        /// XmlElementToXmlBase64Element
        /// XmlElementToXmlCDataElement
        /// </summary>
        /// <param name="xmlDocument">XmlDocument used to create a xml element</param>
        /// <returns>XmlElement</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(prefix: Strings.GmdPrefix, localName: Strings.KR_Etykieta, namespaceURI: Strings.GmdNameSpace);
            // Child elements are written in a fixed order: text, font, geometry, reference, angle,
            // alignment, code. Optional ones are skipped when null.
            if (tekst != null)
                xmlElement.AppendXmlElement(Strings.tekst, tekst);
            if (czcionka != null)
                xmlElement.AppendXmlElement(Strings.czcionka, czcionka);
            // A null geometry list writes one geometriaKarto element with a null value, but an
            // empty list writes none.
            if (geometriaKarto != null)
                foreach (var geometriaKartoGM_primitive in geometriaKarto)
                    xmlElement.AppendXmlElement(Strings.geometriaKarto, geometriaKartoGM_primitive);
            else xmlElement.AppendXmlElement(Strings.geometriaKarto, null);
            if (odnosnik != null)
                xmlElement.AppendXmlElement(Strings.odnosnik, odnosnik);
            if (KatObrotu != null)
                xmlElement.AppendXmlElement(Strings.katObrotu, KatObrotu);
            if (Justyfikacja != null)
                xmlElement.AppendXmlElement(Strings.justyfikacja, Justyfikacja);
            if (KodKarto != null)
                xmlElement.AppendXmlElement(Strings.kodKarto, KodKarto);
            return xmlElement;
        }


        /// <summary>
        /// Used for a better visibility in debugging and in generating an error message
        /// </summary>
        /// <returns>Description of the object</returns>
        public override string ToString()
        {
            // Parts are joined with no separator, so different field combinations can produce the
            // same text.
            var s = Strings.Undefined;
            if (GeometriaKarto != null)
                foreach (var geometriaKartoGM_Object in GeometriaKarto)
                    s += geometriaKartoGM_Object.ToWKT();
            if (Justyfikacja != null)
                s += Justyfikacja.ToString();
            if (KatObrotu != null)
                s += KatObrotu.ToString();
            if (KodKarto != null)
                s += KodKarto;
            // The reference curve adds both its ToString() text and its WKT.
            if (Odnosnik != null)
                s += Odnosnik?.ToString();
            if (Odnosnik != null)
                s += Odnosnik.ToWKT();
            if (Tekst != null)
                s += Tekst;
            return s;
        }

    }
    /// <summary>
    /// (F.17). Krój pisma
    /// </summary>
    /// <remarks>Definicja: 
    /// Styl znaków.Klasa pochodna: KR_KrojPisma<br />.
    /// lic.: INSPIRE JRC</remarks>
    public class KR_KrojPisma : IToXml
    {
        /// <summary>
        /// (F.17.1). Kolor
        /// </summary>
        /// <remarks>Definicja: 
        /// Kolor znaków.Jest to konstrukcja dla elementu danych: RGB<br />
        /// .
        /// lic.: INSPIRE JRC</remarks>
        public List<int?> Kolor
        {
            get
            {
                return kolor;
            }
            set
            {
                // Null is replaced by an empty list, so the Kolor.Add call in the XML constructor
                // always has a list.
                if (value == null)
                    value = new List<int?>();
                kolor = value;
            }
        }
        /// <summary>
        /// (F.17.2). Kursywa
        /// </summary>
        /// <remarks>Definicja: 
        /// Kursywa.Jest to konstrukcja dla elementu danych: uri<br />
        /// .
        /// lic.: INSPIRE JRC</remarks>
        public bool? Kursywa
        {
            get
            {
                return kursywa;
            }

            set
            {
                kursywa = value;
            }
        }

        /// <summary>
        /// (F.17.3). NazwaCzcionki
        /// </summary>
        /// <remarks>Definicja: 
        /// nazwa kroju.lic.: INSPIRE JRC</remarks>
        public string NazwaCzcionki
        {
            get
            {
                return nazwaCzcionki;
            }

            set
            {
                nazwaCzcionki = value;
            }
        }

        /// <summary>
        /// (F.17.4). Podkreslenie
        /// </summary>
        /// <remarks>Definicja: 
        /// uri.lic.: INSPIRE JRC</remarks>
        public bool? Podkreslenie
        {
            get
            {
                return podkreslenie;
            }

            set
            {
                podkreslenie = value;
            }
        }

        /// <summary>
        /// (F.17.5). Pogrubienie
        /// </summary>
        /// <remarks>Definicja: 
        /// Określa ustawienie pogrubienia.Jest to konstrukcja dla elementu danych: boolean<br />
        /// .
        /// lic.: INSPIRE JRC</remarks>
        public bool? Pogrubienie
        {
            get
            {
                return pogrubienie;
            }

            set
            {
                pogrubienie = value;
            }
        }

        /// <summary>
        /// (F.17.6). WysCzcionki
        /// </summary>
        /// <remarks>Definicja: 
        /// wysokość kroju.lic.: INSPIRE JRC</remarks>
        public int? WysCzcionki
        {
            get
            {
                return wysCzcionki;
            }

            set
            {
                wysCzcionki = value;
            }
        }

        public List<Blad> Bledy
        {
            get
            {
                return bledzi;
            }
        }



        private List<int?> kolor = new List<int?>();
        private bool? kursywa;
        private string nazwaCzcionki;
        private bool? podkreslenie;
        private bool? pogrubienie;
        private int? wysCzcionki;
        private List<Blad> bledzi = new List<Blad>();
        /// Constructor.
        /// Use it for manual creation of an object.<br />
        /// 
        /// For list attributes if there is no argument that will fit for all objects in a list then List<Object>() is required as an argument.
        /// <param name="kolor">List of Kolor</param>
        /// <param name="kursywa">Kursywa</param>
        /// <param name="nazwaCzcionki">NazwaCzcionki</param>
        /// <param name="podkreslenie">Podkreslenie</param>
        /// <param name="pogrubienie">Pogrubienie</param>
        /// <param name="wysCzcionki">WysCzcionki</param>
        public KR_KrojPisma(List<int?> kolor, bool? kursywa, string nazwaCzcionki, bool? podkreslenie, bool? pogrubienie, int? wysCzcionki)
        {
            // This constructor stores kolor as given, including null, and bypasses the setter's
            // null check. CheckConstraints reports a null colour under 10090.
            this.kolor = kolor;
            this.kursywa = kursywa;
            this.nazwaCzcionki = nazwaCzcionki;
            this.podkreslenie = podkreslenie;
            this.pogrubienie = pogrubienie;
            this.wysCzcionki = wysCzcionki;
        }
        /// Constructor with errors output. <br />
        /// If an error is encountered then a previously constructed object is returned<br />
        /// and error(s) is added to ref bledy.<br />
        /// 
        /// <param name="xmlElement">XmlElement - will be deserialized as KR_KrojPisma</param>
        /// <param name="bledy">List(Blad) - (reference) errors found in XmlElement are added to this list. If no errors occured then the list won't be changed.</param>
        public KR_KrojPisma(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case Strings.kolor:
                        {
                            // Every kolor element appends one component in document order, so the
                            // number of kolor elements decides the colour's component count.
                            Kolor.Add(element.GetIntFromXml(ref nilReason, ref bledy));
                            break;
                        }
                    case Strings.kursywa:
                        {
                            Kursywa = element.GetBoolFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.nazwaCzcionki:
                        {
                            NazwaCzcionki = element.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.podkreslenie:
                        {
                            Podkreslenie = element.GetBoolFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.pogrubienie:
                        {
                            Pogrubienie = element.GetBoolFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case Strings.wysCzcionki:
                        {
                            WysCzcionki = element.GetIntFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    default:
                        {
                            // Unknown children go to the caller's list under 10089, and Bledy
                            // stays empty.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10089), this, Strings.KR_KrojPisma, element.Name));
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// The ListOfStrings is initial based on:
        /// Abstract Test Suite of repository INSPIRE.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            #region INSP_Base
            if (Kolor == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10090), this, Strings.kolor, Strings.Undefined));
            if (Kursywa == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10091), this, Strings.kursywa, Strings.Undefined));
            if (NazwaCzcionki == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10092), this, Strings.nazwaCzcionki, Strings.Undefined));
            if (Podkreslenie == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10093), this, Strings.podkreslenie, Strings.Undefined));
            if (Pogrubienie == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10094), this, Strings.pogrubienie, Strings.Undefined));
            if (WysCzcionki == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10095), this, Strings.wysCzcionki, Strings.Undefined));
            // A colour must have 3 or 4 components. For example, [255, 0, 0] passes, while two
            // components report 10096 with "2" as the value.
            if (Kolor != null && (Kolor.Count < 3 || Kolor.Count > 4))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10096), this, Strings.kolor, Kolor.Count.ToString()));
            // An empty font name is reported here, and a null one under 10092, so a name gets at
            // most one of the two errors.
            if (NazwaCzcionki != null && NazwaCzcionki == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10097), this, Strings.nazwaCzcionki, Strings.Undefined));
            #endregion //INSP_Base
            return bledy;
        }


        /// <summary>
        /// Used to serialize an object as XmlElement.
        /// Used in
        /// ICollectionToXmlElement
        /// XmlElementToXmlBase64Element
        /// XmlElementToXmlCDataElement
        /// </summary>
        /// <param name="xmlDocument">XmlDocument used to create a xml element</param>
        /// <returns>XmlElement</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(prefix: Strings.GmdPrefix, localName: Strings.KR_KrojPisma, namespaceURI: Strings.GmdNameSpace);
            // The five scalar properties are always written, even when null, followed by one kolor
            // element per component in list order.
            xmlElement.AppendXmlElement(Strings.nazwaCzcionki, NazwaCzcionki);
            xmlElement.AppendXmlElement(Strings.wysCzcionki, WysCzcionki);
            xmlElement.AppendXmlElement(Strings.pogrubienie, Pogrubienie);
            xmlElement.AppendXmlElement(Strings.kursywa, Kursywa);
            xmlElement.AppendXmlElement(Strings.podkreslenie, Podkreslenie);
            if (kolor != null)
                foreach (var k in kolor)
                    xmlElement.AppendXmlElement(Strings.kolor, k);
            return xmlElement;
        }


        /// <summary>
        /// Used for a better visibility in debugging and in generating an error message
        /// </summary>
        /// <returns>Description of the object</returns>
        public override string ToString()
        {
            // The text starts with Strings.Undefined and appends the set values with no separator,
            // for example the colour components run together as "25500".
            var s = Strings.Undefined;
            if (Kolor != null)
                foreach (var kolorInt in Kolor)
                    s += kolorInt.ToString();
            if (Kursywa != null)
                s += Kursywa.ToString();
            if (NazwaCzcionki != null)
                s += NazwaCzcionki;
            if (Podkreslenie != null)
                s += Podkreslenie.ToString();
            if (Pogrubienie != null)
                s += Pogrubienie.ToString();
            if (WysCzcionki != null)
                s += WysCzcionki.ToString();
            return s;
        }

    }
}
