using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace SytaVio.AD_MUiA
{
    /// <summary>
    /// Opis: Endonim - nazwa używana w miejscu. Wielojęzyczna nazwa używana do nazywania obiektu geograficznego. Atrybut "dopelniacz" jest opcjonalny, aby umożliwić dostarczenie wszystkich nazw endonimów nawet, gdy atrybut nie jest dostępny ze źródła (brakuje, jest nieznany, niezastosowalny lub, uzasadniony pustka z innego powodu).
    /// </summary>
    public class AD_EndonimStandaryzowany : IToXml
    {
        /// <summary>
        /// Opis: Nazwa w miejscu w specyficznym języku urzędowym.
        /// </summary>
        private string nazwa;

        /// <summary>
        /// Opis: Język, w którym zapisana jest nazwa.
        /// </summary>
        private SytaVio.PRNG.NG_KodJezyka jezyk;
        /// <summary>
        /// Opis: Nazwa w dopełniaczu używana wyłącznie w administracji publicznej.
        /// </summary>
        private string dopelniacz;
        /// <summary>
        /// Opis: Opcjonalny przymiotnik nazwy miejsca.
        /// </summary>
        private string przymiotnik;

        /// <summary>
        /// Opis: NilReason związany z właściwością dopelnieacz.
        /// </summary>
        private NilReason? dopelniacz_nilReason;

        public SytaVio.PRNG.NG_KodJezyka Jezyk { get => jezyk; set => jezyk = value; }
        public string Prztymiotnik { get => przymiotnik; set => przymiotnik = value; }
        public string Dopelniacz { get => dopelniacz; set => dopelniacz = value; }
        public NilReason? Dopelniacz_nilReason { get => dopelniacz_nilReason; set => dopelniacz_nilReason = value; }

        private List<Blad> bledyDzieci = new List<Blad>();

        /// <summary>
        /// Konstruktor klasy z atrybutami.
        /// </summary>
        /// <param name="jezyk">Opis: Język, w którym zapisana jest geograficzna nazwa endonimu. </param>
        /// <param name="nazwa">Opis: Nazwa w miejscu - endonim. Wielojęzyczna nazwa użyta do nadania nazwy obiektowi geograficznemu.</param>
        /// <param name="dopelniacz">Opis: Nazwa w dopełniaczu używana wyłącznie w administracji publicznej.</param>
        /// <param name="dopelniacz_nilReason">NilReason atrybutu dopelniacz.</param>
        /// <param name="przymiotnik">Opis: Opcjonalny przymiotnik nazwy miejsca.</param>
        public AD_EndonimStandaryzowany(SytaVio.PRNG.NG_KodJezyka jezyk, string nazwa, string dopelniacz, NilReason? dopelniacz_nilReason, string przymiotnik = null)
        {
            this.jezyk = jezyk;
            this.nazwa = nazwa;
            this.dopelniacz_nilReason = dopelniacz_nilReason;
            this.dopelniacz = dopelniacz;
            this.przymiotnik = przymiotnik;
        }
        /// <summary>
        /// Konstruktor klasy z obiektu XMLa.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        /// <param name="bledy">Błędy wykryte w trakcie tworzenia obiektu z XMLa.</param>
        public AD_EndonimStandaryzowany(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // The name and the adjective share this nil-reason variable, so a nil reason read for
            // one is not kept; only the genitive keeps its own nil reason.
            NilReason? nilReason = null;
            var childElements = xmlElement.ChildNodes.OfType<XmlElement>().ToList();
            foreach (var element in childElements)
            {
                if (element.Name == Names.AD_Endonim)
                {
                    var grandChildElements = element.ChildNodes.OfType<XmlElement>().ToList();
                    foreach (var grandElement in grandChildElements)
                    {
                        switch (grandElement.Name)
                        {
                            case Names.AD_Endonim_nameLengthOne:
                                {
                                    nazwa = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_Endonim_przymiotnik:
                                {
                                    przymiotnik = grandElement.GetStringFromXml(ref nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_Endonim_dopelniacz:
                                {
                                    // The nil reason is written straight into the field so that a
                                    // nil genitive still passes the presence check.
                                    dopelniacz = grandElement.GetStringFromXml(ref dopelniacz_nilReason, ref bledy);
                                    break;
                                }
                            case Names.AD_Endonim_jezyk:
                                {
                                    jezyk = new PRNG.NG_KodJezyka(grandElement, ref bledy);
                                    break;
                                }
                            default:
                                {
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10131), this, Names.AD_Endonim_Nazwwa, grandElement.Name));
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // Unexpected wrapper children are reported in the caller's error list.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10158), this, Names.AD_Endonim_Endonim, element.Name));
                }
            }
        }
        /// <summary>
        /// The rules are: language and name are required, optional strings must not be empty, and
        /// the genitive must have either a value or a nil reason.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            if (jezyk == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10132), this, Names.Atr_jezyk, Names.Z));
            }
            if (nazwa == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10133), this, Names.Atr_nazwa, Names.Z));
            }
            if (nazwa != null && nazwa == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10134), this, Names.Atr_nazwa, Names.Z));
            }
            if (przymiotnik != null && przymiotnik == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10135), this, Names.Atr_przymiotnik, Names.Z));
            }
            if (dopelniacz != null && dopelniacz == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10136), this, Names.Atr_dopelniacz, Names.Z));
            }
            // Reported with severity E, unlike the other checks here; a nil reason alone is enough
            // to pass.
            if (dopelniacz == null && dopelniacz_nilReason == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10137), this, Names.Atr_dopelniacz, Names.E));
            }
            return bledy;
        }
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Children are written in the order language, name, adjective, genitive; the genitive
            // is always written, using its nil reason when it has no value.
            XmlElement endonim = xmlDocument.CreateElement(Names.gn, Names.AD_Endonim_Endonim, Names.Pr_FSDanychPrzestrzennych);
            endonim.AppendXmlElement(Names.AD_Endonim_jezyk, jezyk);
            endonim.AppendXmlElement(Names.AD_Endonim_nameLengthOne, nazwa);
            if (przymiotnik != null)
            {
                endonim.AppendXmlElement(Names.AD_Endonim_przymiotnik, przymiotnik);
            }
            endonim.AppendXmlElement(Names.AD_Endonim_dopelniacz, dopelniacz, dopelniacz_nilReason);
            return endonim;
        }
    }
}
