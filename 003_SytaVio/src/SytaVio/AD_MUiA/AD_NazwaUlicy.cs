/*
 * Holds a street name split into a main part, an optional full-name part, two optional prefix
 * parts and a TERYT identifier with its nil reason, and moves it between object and XML form. The
 * XML constructor reads only the values nested in the AD_NazwaPospolita wrapper, maps each one by
 * element name to a field, and appends anything unexpected to the caller's error list. Checking
 * for required and empty values happens only in CheckConstraints, not while parsing. ToXml writes
 * the fields back under one wrapper element in a fixed order.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace SytaVio.AD_MUiA
{
    public class AD_NazwaUlicy : IToXml
    {
        /// <summary>
        /// nazwaCzesc and the two prefix parts are optional: null omits their element in ToXml,
        /// while an empty string is still written but flagged by CheckConstraints. nazwaGlownaCzesc
        /// is required and is written even when null.
        /// </summary>
        private string nazwaCzesc;
        private string nazwaGlownaCzesc;
        private string przedrostek1Czesc;
        private string przedrostek2Czesc;

        /// <summary>
        /// idTERYT may be null only when idTeryt_nilReason is set. The pair is read, checked and
        /// written together, so a nil reason lets an absent identifier pass CheckConstraints.
        /// </summary>
        private string idTERYT;
        private NilReason? idTeryt_nilReason;

        /// <summary>
        /// The setters do no checking; values set here are validated only when CheckConstraints
        /// runs.
        /// </summary>
        public string NazwaCzesc { get => nazwaCzesc; set => nazwaCzesc = value; }
        public string NazwaGlownaCzesc { get => nazwaGlownaCzesc; set => nazwaGlownaCzesc = value; }
        public string Przedrostek1Czesc { get => przedrostek1Czesc; set => przedrostek1Czesc = value; }
        public string Przedrostek2Czesc { get => przedrostek2Czesc; set => przedrostek2Czesc = value; }
        public string IdTERYT { get => idTERYT; set => idTERYT = value; }
        public NilReason? IdTeryt_nilReason { get => idTeryt_nilReason; set => idTeryt_nilReason = value; }

        private List<Blad> bledyDzieci = new List<Blad>();

        /// <summary>
        /// Konstruktor klasy z atrybutami.
        /// </summary>
        /// <param name="idTERYT">Opis: Identyfiaktor TERTYT dla ulicy</param>
        /// <param name="nazwaGlownaCzesc">Opis: Pokrywa podstawową część nazwy ulicy.</param>
        /// <param name="przedrostek1Czesc">Opis: Pokrywa część nazwy ulicy, która występuje przed fraz gl.</param>
        /// <param name="przedrostek2Czesc">Opis: Pokrywa część nazwy ulicy, która występuje po fraze gl.</param>
        /// <param name="nazwaCzesc">Opis: Pokrywa pełną nazwę ulicy.</param>
        /// <param name="idTERYT_nilReason">Opis: Identyfiaktor TERTYT dla ulicy</param>
        public AD_NazwaUlicy(string nazwaGlownaCzesc, string idTERYT, NilReason? idTERYT_nilReason, string nazwaCzesc = null, string przedrostek1Czesc = null, string przedrostek2Czesc = null)
        {
            // Arguments are stored as given. For example, passing both idTERYT and
            // idTERYT_nilReason as null builds an object that CheckConstraints later reports.
            this.nazwaGlownaCzesc = nazwaGlownaCzesc;
            this.idTeryt_nilReason = idTERYT_nilReason;
            this.idTERYT = idTERYT;
            this.nazwaCzesc = nazwaCzesc;
            this.przedrostek1Czesc = przedrostek1Czesc;
            this.przedrostek2Czesc = przedrostek2Czesc;
        }
        /// <summary>
        /// Konstruktor klasy z obiektu XMLa.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        /// <param name="bledy">Błędy wykryte w trakcie tworzenia obiektu z XMLa.</param>
        public AD_NazwaUlicy(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // A shared nil-reason slot for the four name parts. Whatever GetStringFromXml writes
            // here is not kept in any field, unlike the idTERYT nil reason, which is read straight
            // into its field.
            NilReason? nilReason = null;
            // Only element children are taken, so text, comments and whitespace between tags are
            // skipped.
            var childElements = xmlElement.ChildNodes.OfType<XmlElement>().ToList();
            foreach (var element in childElements)
            {
                // Values are read only from the children of the wrapper element. Any other child
                // is not descended into and adds one error.
                if (element.Name == Names.AD_NazwaPospolita)
                {
                    var grandChildElements = element.ChildNodes.OfType<XmlElement>().ToList();
                    foreach (var grandElement in grandChildElements)
                    {
                        // A repeated grandchild overwrites the earlier value, so the last
                        // occurrence wins.
                        switch (grandElement.Name)
                        {
                            case Names.AD_NazwaPospolita_nameAdjective:
                                {
                                    nazwaCzesc = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_NazwaPospolita_nameNoun:
                                {
                                    nazwaGlownaCzesc = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_NazwaPospolita_przedrostek1:
                                {
                                    przedrostek1Czesc = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_NazwaPospolita_przedrostek2:
                                {
                                    przedrostek2Czesc = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_NazwaPospolita_idTERYT:
                                {
                                    // The nil reason goes into the field, so an element marked nil
                                    // with a reason leaves idTERYT null but still satisfies the
                                    // idTERYT check in CheckConstraints.
                                    idTERYT = grandElement.GetStringFromXml(ref idTeryt_nilReason, ref bledy);
                                    break;
                                }
                            // An unknown grandchild name is recorded, and parsing continues with
                            // the next sibling.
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
                    // Reported to the caller together with the other parsing errors.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10157), this, Names.AD_NazwaPospolita_numerPorzadkowy, element.Name));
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
            List<Blad> bledy = new List<Blad>();
            // Errors accumulate instead of stopping at the first one. The null test and the empty
            // test for a field exclude each other, so each field yields at most one error: null
            // gives the first error, and "" gives the second.
            if (nazwaGlownaCzesc == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10124), this, Names.Atr_nazwaGlownaCzesc, Names.Z));
            }
            if (nazwaGlownaCzesc != null && nazwaGlownaCzesc == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10125), this, Names.Atr_nazwaGlownaCzesc, Names.Z));
            }
            if (nazwaCzesc != null && nazwaCzesc == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10126), this, Names.Atr_nazwaCzesc, Names.Z));
            }
            if (przedrostek1Czesc != null && przedrostek1Czesc == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10127), this, Names.Atr_przedrostek1Czesc, Names.Z));
            }
            if (przedrostek2Czesc != null && przedrostek2Czesc == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10128), this, Names.Atr_przedrostek2Czesc, Names.Z));
            }
            // idTERYT is required but nillable: it fails only when both the value and its nil
            // reason are null. idTERYT null with a reason set passes, and so does an empty
            // idTERYT, since only null is tested here.
            if (idTERYT == null && idTeryt_nilReason == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10129), this, Names.Atr_idTERYT, Names.E));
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
            // Output order is nazwaCzesc, nazwaGlownaCzesc, przedrostek1Czesc, przedrostek2Czesc,
            // idTERYT. Optional parts are skipped when null.
            XmlElement element = xmlDocument.CreateElement(Names.gn, Names.AD_NazwaPospolita_numerPorzadkowy, Names.Pr_FSDanychPrzestrzennych);
            if (nazwaCzesc != null)
            {
                element.AppendXmlElement(Names.AD_NazwaPospolita_nameAdjective, nazwaCzesc);
            }
            element.AppendXmlElement(Names.AD_NazwaPospolita_nameNoun, nazwaGlownaCzesc);
            if (przedrostek1Czesc != null)
            {
                element.AppendXmlElement(Names.AD_NazwaPospolita_przedrostek1, przedrostek1Czesc);
            }
            if (przedrostek2Czesc != null)
            {
                element.AppendXmlElement(Names.AD_NazwaPospolita_przedrostek2, przedrostek2Czesc);
            }
            // Passes the value and its nil reason together, matching how the constructor reads
            // both from one element.
            element.AppendXmlElement(Names.AD_NazwaPospolita_idTERYT, idTERYT, idTeryt_nilReason);
            return element;
        }
    }
}
