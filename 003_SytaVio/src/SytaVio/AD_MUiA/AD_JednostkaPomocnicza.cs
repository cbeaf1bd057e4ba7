using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace SytaVio.AD_MUiA
{
    /// <summary>
    /// Opis: Jednostka podziału miejscowości zwyczajowo stanowiąca część miejscowości posiadająca nazwę (np. osiedle, jednostka urbanistyczna, części wsi).
    /// </summary>
    public class AD_JednostkaPomocnicza : IToXml
    {
        /// <summary>
        /// Opis: Nazwa jednostki podziału miejscowości dopuszczona do ewidencji miejscowości i ich części.
        /// </summary>
        private string nazwa;
        /// <summary>
        /// Opis: Rodzaj jednostki pomocniczej podziału miejscowości.
        /// </summary>
        private AD_RodzajJednostkiPomocniczej? rodzaj;
        public string Nazwa { get => nazwa; set => nazwa = value; }
        public AD_RodzajJednostkiPomocniczej? Rodzaj { get => rodzaj; set => rodzaj = value; }

        private List<Blad> bledyDzieci = new List<Blad>();

        /// <summary>
        /// Konstruktor klasy z atrybutami.
        /// </summary>
        /// <param name="nazwa">Opis: Nazwa jednostki podziału miejscowości dopuszczona do ewidencji miejscowości i ich części.</param>
        /// <param name="rodzaj">Opis: Rodzaj jednostki pomocniczej podziału miejscowości.</param>
        public AD_JednostkaPomocnicza(string nazwa, AD_RodzajJednostkiPomocniczej? rodzaj)
        {
            this.nazwa = nazwa;
            this.rodzaj = rodzaj;
        }
        /// <summary>
        /// Konstruktor klasy z obiektu XMLa.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        /// <param name="bledy">Błędy wykryte w trakcie tworzenia obiektu z XMLa.</param>
        public AD_JednostkaPomocnicza(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // The name and type share this nil-reason variable, so no nil reason is kept for
            // either one.
            NilReason? nilReason = null;
            var childElements = xmlElement.ChildNodes.OfType<XmlElement>().ToList();
            foreach (var element in childElements)
            {
                if (element.Name == Names.AD_JednostkaPomocnicza)
                {
                    var grandChildElements = element.ChildNodes.OfType<XmlElement>().ToList();
                    foreach (var grandElement in grandChildElements)
                    {
                        switch (grandElement.Name)
                        {
                            // The name element reuses the endonym's element name constant.
                            case Names.AD_Endonim_nameLengthOne:
                                {
                                    nazwa = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_JednostkaPomocnicza_rodzaj:
                                {
                                    // Values that do not map to the enum are reported with the
                                    // given error code through the shared list.
                                    rodzaj = grandElement.GetEnumByValueFromXml<AD_RodzajJednostkiPomocniczej>(ref nilReason, ref bledy, 10122, this, Names.Atr_rodzaj);
                                    break;
                                }
                            default:
                                {
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10123), this, Names.AD_Endonim_Nazwwa, grandElement.Name));
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // Errors go to the list passed in by the caller.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10156), this, Names.AD_Endonim_Nazwwa, element.Name));
                }
            }
        }
        /// <summary>
        /// Metoda klasy pozwalająca na określenie czy obiekt klasy spełnia odpowiedni wymagania przed eksportem do GMLa lub XMLa.
        /// </summary>
        /// <param name="xml">Flaga trybu wyliczania błędów.</param>
        /// <returns>Lista wykrytych błędów.</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Missing name and missing type report the same catalogue code and differ only in the
            // attribute name.
            List<Blad> bledy = new List<Blad>();
            if (nazwa == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32007), this, Names.Atr_nazwa, Names.Z));
            }
            if (rodzaj == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32007), this, Names.Atr_rodzaj, Names.Z));
            }
            if (nazwa != null && nazwa == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49028), this, Names.Atr_nazwa, Names.Z));
            }
            return bledy;
        }

        /// <summary>
        /// Metoda klasy zwracająca reprezentację XML'ową jako XmlElement.
        /// </summary>
        /// <param name="xmlDocument">Dokument z którego będzie pochodził obiekt XmlElement.</param>
        /// <param name="migrateMode">Flaga określająca tryb migracji - wymagane dla WFD.</param>
        /// <returns>Reprezentacja XML'owa na podstawie obiektu klasy.</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement jednostkaPomocnicza = xmlDocument.CreateElement(Names.gn, Names.AD_Endonim_Nazwwa, Names.Pr_FSDanychPrzestrzennych);
            jednostkaPomocnicza.AppendXmlElement(Names.AD_Endonim_nameLengthOne, nazwa);
            // The type is written through the dictionary lookup, not as the enum's own name.
            jednostkaPomocnicza.AppendXmlElement(Names.AD_JednostkaPomocnicza_rodzaj, Dictionaries.GetValue(rodzaj));
            return jednostkaPomocnicza;
        }
    }
}
