/*
 * Holds optional contact data for a person or organisation and converts it from and to XML. The
 * XML constructor reads the children of a wrapper element by name into the properties and collects
 * problems into error lists. CheckConstraints reports properties set to empty text and checks two
 * rules that span several fields. ToXml writes back only the properties that are not null. The
 * element names and the field labels used in errors come from StringTable.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;


namespace SytaVio.GESUT
{
    /// <summary>Typ obiektu przestrzennego odwzorowującego informację na temat danych osoby kontaktowej.</summary>
    public class GES_DaneOsoby : IToXml
    {
        /// <summary>((Pole nieobowiązkowe)) Adres do korespondencji.</summary>
        public string Adres { get; set; }

        /// <summary>((Pole nieobowiązkowe)) Adres do korespondencji. U_PunktAdresowy.</summary>
        public PRG.PRG_PunktAdresowy AdresPRG { get; set; }

        /// <summary>((Pole nieobowiązkowe)) Adres poczty elektronicznej.</summary>
        public string Email { get; set; }

        /// <summary>((Pole nieobowiązkowe)) Imię i nazwisko.</summary>
        public string ImieNazwisko { get; set; }

        /// <summary>((Pole nieobowiązkowe)) Informacja.</summary>
        public List<string> Informacja { get; set; } = new List<string>();

        /// <summary>((Pole nieobowiązkowe)) Nazwa podmiotu, w pełnym brzmieniu.</summary>
        public string NazwaPelna { get; set; }

        /// <summary>((Pole nieobowiązkowe)) Nazwa podmiotu, w skróconym brzmieniu.</summary>
        public string NazwaSkrocona { get; set; }

        /// <summary>((Pole nieobowiązkowe)) Numer telefonu.</summary>
        public string Telefon { get; set; }

        /// <summary>Wszelkie błędy stwierdzone w trakcie konwersji z XML.</summary>
        public List<Blad> Bledy { get; } = new List<Blad>();

        #region Constructors

        /// <param name="adres">((Pole nieobowiązkowe)) Adres do korespondencji.</param>
        /// <param name="adresPRG">((Pole nieobowiązkowe)) Adres do korespondencji. U_PunktAdresowy.</param>
        /// <param name="email">((Pole nieobowiązkowe)) Adres poczty elektronicznej.</param>
        /// <param name="imieNazwisko">((Pole nieobowiązkowe)) Imię i nazwisko.</param>
        /// <param name="informacja">((Pole nieobowiązkowe)) Informacja.</param>
        /// <param name="nazwaPelna">((Pole nieobowiązkowe)) Nazwa podmiotu, w pełnym brzmieniu.</param>
        /// <param name="nazwaSkrocona">((Pole nieobowiązkowe)) Nazwa podmiotu, w skróconym brzmieniu.</param>
        /// <param name="telefon">((Pole nieobowiązkowe)) Numer telefonu.</param>
        public GES_DaneOsoby(
            string adres = null,
            PRG.PRG_PunktAdresowy adresPRG = null,
            string email = null,
            string imieNazwisko = null,
            List<string> informacja = null,
            string nazwaPelna = null,
            string nazwaSkrocona = null,
            string telefon = null
        ) {
            Adres = adres;
            AdresPRG = adresPRG;
            Email = email;
            ImieNazwisko = imieNazwisko;
            // A null informacja keeps the empty list from the property initializer, so the XML
            // reading and the checks can add to Informacja and loop over it directly.
            if (informacja != null)
                Informacja = informacja;
            NazwaPelna = nazwaPelna;
            NazwaSkrocona = nazwaSkrocona;
            Telefon = telefon;
        }

        /// <param name="xmlElement">Obiekt przestrzenny typu: GES:DaneOsoby.</param>
        /// <param name="nilReason">Jeżeli obiekt XML posiada atrybut nil o wartości true to musi posiadać atrybut nilReason.</param>
        /// <param name="bledy">Wszelkie błędy stwierdzone w trakcie konwersji z XML.</param>
        public GES_DaneOsoby(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            // An element with no text at all is taken as nil: only its nil reason is read, into
            // the caller's nilReason, and every property stays null or empty. Otherwise nilReason
            // is left untouched.
            if (string.IsNullOrEmpty(xmlElement.InnerText))
            {
                nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                return;
            }
            // A scratch nil reason shared by all field reads; it is not passed back to the caller.
            NilReason? xmlNilReason = default;
            // Only children named by StringTable.FQ() are read. Any other child goes to this
            // object's own Bledy list with code 10155, whereas unknown elements inside a wrapper
            // go to the caller's bledy list with code 10107.
            foreach (XmlElement dse in xmlElement.ChildNodes.OfType<XmlElement>())
                if (dse.Name == StringTable.FQ())
                    foreach (XmlElement xmlDaneOsoby in dse.ChildNodes.OfType<XmlElement>())
                        switch (xmlDaneOsoby.Name)
                        {
                            // Pattern cases with when are used because the names come from method
                            // calls, and switch case labels must be constants. A repeated
                            // single-valued element overwrites the earlier one, so the last one
                            // wins.
                            case string name when name == StringTable.Fq():
                                Adres = xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy);
                                break;
                            case string name when name == StringTable.FR():
                                // The address point lies one level deeper, inside a child that is
                                // also named by StringTable.FQ(). If several are present, the last
                                // one is kept.
                                foreach (XmlElement props in xmlDaneOsoby.ChildNodes.OfType<XmlElement>())
                                    if (props.Name == StringTable.FQ())
                                        AdresPRG = new PRG.PRG_PunktAdresowy(props, ref bledy);
                                break;
                            case string name when name == StringTable.Fr():
                                Email = xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy);
                                break;
                            case string name when name == StringTable.FS():
                                ImieNazwisko = xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy);
                                break;
                            // Informacja is the only multi-valued field: each occurrence is
                            // appended in document order.
                            case string name when name == StringTable.Fs():
                                Informacja.Add(xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy));
                                break;
                            case string name when name == StringTable.FT():
                                NazwaPelna = xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy);
                                break;
                            case string name when name == StringTable.Ft():
                                NazwaSkrocona = xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy);
                                break;
                            case string name when name == StringTable.FU():
                                Telefon = xmlDaneOsoby.GetStringFromXml(ref xmlNilReason, ref bledy);
                                break;
                            default:
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10107), this, StringTable.Fu(), xmlDaneOsoby.Name));
                                break;
                        }
                else
                    Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10155), this, StringTable.Fu(), dse.Name));
        }

        #endregion

        #region Methods

        /// <summary>Funkcja służąca do sprawdzania ograniczeń obiektu przestrzennego.</summary>
        /// <remarks>Na potrzeby obowiązywania schematu GML2.1.2/GML3.1.1 parametr powinien przyjmować wartość true.</remarks>
        /// <param name="xml">Parametr wskazujący na potrzebę sprawdzenia ograniczeń występujących w XML.</param>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Collects the problems found; the list is empty when there are none.
            var noErrors = new List<Blad>();
            // Null means the optional field is absent and is accepted. Only a field set to empty
            // text is reported, and each field has its own code.
            if (Adres != null && Adres == string.Empty)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10108), this, StringTable.FV(), StringTable.CachedString50()));
            if (Email != null && Email == string.Empty)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10109), this, StringTable.Fv(), StringTable.CachedString50()));
            if (ImieNazwisko != null && ImieNazwisko == string.Empty)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10110), this, StringTable.FW(), StringTable.CachedString50()));
            // Each empty entry adds its own error, so two empty entries give two 10111 errors.
            foreach (string info in Informacja)
                if (info != null &&
                    info == string.Empty)
                    noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10111), this, StringTable.Fw(), StringTable.CachedString50()));
            if (NazwaPelna != null && NazwaPelna == string.Empty)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10112), this, StringTable.FX(), StringTable.CachedString50()));
            if (NazwaSkrocona != null && NazwaSkrocona == string.Empty)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10113), this, StringTable.Fx(), StringTable.CachedString50()));
            if (Telefon != null && Telefon == string.Empty)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(10114), this, StringTable.FY(), StringTable.CachedString50()));
            // At least one of the three names must have text. When all three are null or empty, a
            // single 21003 error lists all three fields.
            if (string.IsNullOrEmpty(ImieNazwisko) &&
                string.IsNullOrEmpty(NazwaPelna) &&
                string.IsNullOrEmpty(NazwaSkrocona))
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(21003), this, new List<string>
                {
                    StringTable.FW(),
                    StringTable.FX(),
                    StringTable.Fx()
                }, new List<string>
                {
                    StringTable.CachedString50(),
                    StringTable.CachedString50(),
                    StringTable.CachedString50()
                }));
            // Adres and AdresPRG exclude each other: a non-empty Adres together with AdresPRG
            // gives 21003. An Adres of "" together with AdresPRG gives only the 10108 error from
            // above.
            if (!string.IsNullOrEmpty(Adres) && AdresPRG != null)
                noErrors.Add(new Blad(KatalogBledow.BladKatalogowy(21003), this, new List<string>
                {
                    StringTable.FV(),
                    StringTable.Fy()
                }, new List<string>
                {
                    Adres,
                    AdresPRG.Id
                }));
            return noErrors;
        }

        /// <param name="xmlDocument">Dokument XML do którego dokonywany jest zapis.</param>
        /// <param name="migrateMode">Określa, czy eksport obiektu ma korzystać z trybu migracyjnego.</param>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The properties are written directly under this element in a fixed order that differs
            // from the declaration order. The XML constructor dispatches by name, so the order
            // does not matter when reading.
            var xe = xmlDocument.CreateElement(StringTable.CachedString45(), StringTable.Fu(), StringTable.CachedString5());
            // Only null is skipped, so a property set to empty text is still written as an empty
            // element.
            if (NazwaPelna != null)
                xe.AppendXmlElement(StringTable.FT(), NazwaPelna);
            if (NazwaSkrocona != null)
                xe.AppendXmlElement(StringTable.Ft(), NazwaSkrocona);
            if (ImieNazwisko != null)
                xe.AppendXmlElement(StringTable.FS(), ImieNazwisko);
            if (Email != null)
                xe.AppendXmlElement(StringTable.Fr(), Email);
            if (Telefon != null)
                xe.AppendXmlElement(StringTable.FU(), Telefon);
            if (Adres != null)
                xe.AppendXmlElement(StringTable.Fq(), Adres);
            if (AdresPRG != null)
                xe.AppendXmlElement(StringTable.FR(), AdresPRG);
            // Each Informacja entry becomes a separate element, matching the repeated elements
            // that the XML constructor appends.
            if (Informacja != null)
                foreach (var info in Informacja)
                    xe.AppendXmlElement(StringTable.Fs(), info);
            return xe;
        }

        #endregion
    }
}
