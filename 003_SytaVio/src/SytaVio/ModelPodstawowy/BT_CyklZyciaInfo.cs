using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    ///     Profil cech GML obiektu niebedacego bezposrednim dziedziczeniem po FeatureMemeber
    ///     o nazwie BT_CyklZyciaInfo (czas trwania wersji obiektu)
    /// </summary>
    public partial class BT_CyklZyciaInfo : IToXml
    {
        #region Fields

        /// <summary>
        /// Holds only the errors found while parsing. CheckConstraints builds a new list and does
        /// not add to this one.
        /// </summary>
        protected List<Blad> bledy = new List<Blad>();
        protected DateTime? koniecWersjiObiektu;
        protected DateTime? poczatekWersjiObiektu;
        #endregion

        #region Properties

        /// <summary>
        /// A null date formats as an empty string, so an open-ended version gives the start, the
        /// separator, and nothing after it.
        /// </summary>
        public string Id => PoczatekWersjiObiektu.ToString() + StringTable.CachedString349() + KoniecWersjiObiektu.ToString();
        public DateTime? KoniecWersjiObiektu{get => koniecWersjiObiektu; set => koniecWersjiObiektu = value;}
        public DateTime? PoczatekWersjiObiektu { get => poczatekWersjiObiektu; set => poczatekWersjiObiektu = value;}
        public List<Blad> Bledy { get => bledy; }

        #endregion

        #region Methods

        /// <summary>
        ///     Konstruktor bezparametryczny tworzacy instancje atrybutu
        /// </summary>
        public BT_CyklZyciaInfo()
        {

        }

        /// <summary>
        ///     Konstruktor parametryczny tworzacy obiekt na podstawie wartosci pol obiektu
        /// </summary>
        /// <param name="poczatekWersjiObiektu">Pole daty poczatku czasu trwania wersji obiektu</param>
        /// <param name="koniecWersjiObiektu">Pole daty konca czasu trwania wersji obiektu</param>
        public BT_CyklZyciaInfo(DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu = null)
        {
            this.poczatekWersjiObiektu = poczatekWersjiObiektu;
            this.koniecWersjiObiektu = koniecWersjiObiektu;
        }
        
        /// <summary>
        ///     Konstruktor tworzacy obiekt na podstawie istniejącego obiektu XML
        /// </summary>
        /// <param name="xmlElement">istniejąca reprezentacja GML</param>
        public BT_CyklZyciaInfo(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // One nilReason is shared by both date reads.
            NilReason? nilReason = null;
            // Only the wrapper child is recognised. Inside it, start and end dates may come in
            // either order, and a repeated one overwrites the earlier value.
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == StringTable.CachedString417())
                {
                    foreach (var child in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (child.Name == StringTable.CachedString418())
                        {
                            poczatekWersjiObiektu = child.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        }
                        else if (child.Name == StringTable.CachedString419())
                        {
                            koniecWersjiObiektu = child.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        }
                        else
                        {
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10078), this, StringTable.CachedString420(),
                                child.Name));
                        }
                    }
                }
                else
                {
                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10079), this, StringTable.CachedString420(), element.Name));
                }
            }
            // Errors are kept on the instance and also copied into the caller's list, so both hold
            // the same Blad objects.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        ///     Funkcja sprawdzajaca ograniczenia nalozone w modelu podstawowym, na klase BT_CyklZyciaInfo
        /// </summary>
        /// <returns>Lista bledow powstalych w wyniku sprawdzania ograniczen klasy</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The start date is required. The end date may be absent, meaning the version is still
            // current.
            if(poczatekWersjiObiektu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10080), this, StringTable.CachedString421(), StringTable.CachedString50()));
            }

            // Order is checked only when both dates are present. Equal dates pass, because only an
            // end strictly before the start is reported.
            if((poczatekWersjiObiektu != null) && koniecWersjiObiektu != null)
            {
                if(koniecWersjiObiektu < poczatekWersjiObiektu)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10081), this, StringTable.CachedString422(), koniecWersjiObiektu.ToString()));
                }
            }
            return bledy;
        }

        /// <summary>
        ///     Metoda tworzaca obiekt XmlElement reprezentujacy grupe pol geometrycznych obiektu
        ///     według dokumentu XML Schema
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w kontekscie ktorego ma zostac utworzony element</param>
        /// <returns>Element 'CyklZyciaInfo' wpisujacy sie w dokument xml</returns>
        public virtual XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlCyklZyciaInfo = xmlDocument.CreateElement(StringTable.CachedString36(), StringTable.CachedString420(), StringTable.CachedString3());
            // The start is always written, even when null, and the end only when present.
            xmlCyklZyciaInfo.AppendXmlElement(StringTable.CachedString418(), poczatekWersjiObiektu);
            if(koniecWersjiObiektu != null)
            {
                xmlCyklZyciaInfo.AppendXmlElement(StringTable.CachedString419(), koniecWersjiObiektu.Krotka());
            }
            return xmlCyklZyciaInfo;
        }

        public override string ToString()
        {
            return Id;
        }
        #endregion

    }
}
