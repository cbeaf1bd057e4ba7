using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Schema;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    ///     Profil cech GML obiektu niebedacego dziedziczeniem po FeatureMemeber
    ///     o nazwie BT_Identyfikator (globalny identyfikator obiektu)
    /// </summary>
    public partial class BT_Identyfikator : IToXml
    {


        #region Fields

        /// <summary>
        /// Id, IdIIPObiektu and ToGmlid concatenate these fields directly, so any null part simply
        /// becomes empty in the result.
        /// </summary>
        private string lokalnyId;
        private string przestrzenNazw;
        private DateTime? wersjaId;
        /// <summary>
        /// Holds parse errors only. CheckConstraints does not read or add to this list.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        #endregion

        #region Properties

        /// <summary>
        ///     Tekstowa reprezentacja identyfikatora
        /// </summary>
        public string Id => LokalnyId + StringTable.CachedString349() + PrzestrzenNazw + StringTable.CachedString349() + WersjaId.ToString();
        /// <summary>
        ///     Pole przechowujące wartość ID obiektu.
        /// </summary>
        public string LokalnyId { get => lokalnyId; set => lokalnyId = value; }
        public string PrzestrzenNazw { get => przestrzenNazw; set => przestrzenNazw = value; }
        public DateTime? WersjaId { get => wersjaId; set => wersjaId = value; }
        public List<Blad> Bledy
        {
            get => bledy;
        }

        /// <summary>
        /// The object identifier is the namespace, the separator, then the local id. Version is
        /// left out, so every version of an object shares it.
        /// </summary>
        public string IdIIPObiektu
        {
            get => PrzestrzenNazw + StringTable.CachedString287() + LokalnyId;
        }

        public string IdIIPWersjiObiektu
        {
            get
            {
                // The date is formatted with the fixed format string, and any space is then
                // replaced with T, giving an ISO-like timestamp. A missing version gives the
                // empty-string constant.
                string wersjaId = WersjaId.HasValue ? WersjaId.Value.ToString(StringTable.CachedString29()).Replace(' ', 'T') : StringTable.CachedString50();
                string obiektIdIIP = IdIIPObiektu;
                // The version suffix is appended only when formatting produced text, so an
                // identifier without a version carries no trailing separator.
                if(!String.IsNullOrEmpty(wersjaId))
                {
                    obiektIdIIP += StringTable.CachedString287() + wersjaId;
                }

                return obiektIdIIP;
            }
        }

        public string GetWersjaId()
        {
            // Uses the same formatting as IdIIPWersjiObiektu. Keep the two in step so both
            // identifiers agree on the version text.
            return WersjaId?.ToString(StringTable.CachedString29()).Replace(' ', 'T') ?? StringTable.CachedString50();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Konstruktor parametryczny tworzacy instancje atrybutu
        /// </summary>
        /// <param name="lokalnyId">Wartosc pola oznaczajacego lokalny identyfikator obiektu</param>
        /// <param name="przestrzenNazw">Wartosc pola oznaczajacego przestrzen nazw dataseta na ktorym znajduje sie obiektu</param>
        /// <param name="wersjaId">Pole oznaczające wersje obiektu, a zarazem czas rozpoczęcia obowiazywania wersji obiektu</param>
        public BT_Identyfikator(string lokalnyId, string przestrzenNazw, DateTime? wersjaId = null)
        {
            this.lokalnyId = lokalnyId;
            this.przestrzenNazw = przestrzenNazw;
            this.wersjaId = wersjaId;
        }

        /// <summary>
        ///     Konstruktor przyjmujący jako argument obiekt reprezentujący instancję BT_Identyfikator w schemacie XML Schema
        /// </summary>
        /// <param name="xmlElement"></param>
        public BT_Identyfikator(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (child.Name == StringTable.CachedString423())
                {
                    // Shared nilReason across all three reads of this element.
                    this.lokalnyId = child.GetStringFromXml(ref nilReason, ref this.bledy);
                }
                else if (child.Name == StringTable.CachedString424())
                {
                    this.przestrzenNazw = child.GetStringFromXml(ref nilReason, ref this.bledy);
                    // The namespace is normalised by two fixed substring replacements right after
                    // it is read, so the stored value may differ from the XML text and is written
                    // back in that changed form.
                    this.przestrzenNazw = this.przestrzenNazw.Replace(StringTable.CachedString360(), StringTable.CachedString361()).Replace(StringTable.CachedString362(), StringTable.CachedString363());
                }
                else if (child.Name == StringTable.CachedString425())
                {
                    this.wersjaId = child.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                }
                else
                {
                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10017), this, StringTable.CachedString426(),
                        child.Name));
                }
            }
            // Copies this instance's parse errors into the caller's list as well.
            bledy.AddRange(this.bledy);
        }

        public string ToGmlid()
        {
            // Joins namespace, local id and version with its own separator, replacing the usual
            // separator inside the version text. With no version, the result ends in a bare
            // separator.
            return this.przestrzenNazw + StringTable.CachedString427() + this.lokalnyId + StringTable.CachedString427() + this.GetWersjaId().Replace(StringTable.CachedString287(), StringTable.CachedString428());
        }

        /// <summary>
        ///     Funkcja sprawdzajaca ograniczenia nalozone w modelu podstawowym, na klase BT_Identyfikator
        /// </summary>
        /// <returns>Lista bledow powstalych w wyniku sprawdzania ograniczen klasy</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            // Null and empty local ids are separate errors, and a null id skips the pattern check.
            if (lokalnyId == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10073), this, StringTable.CachedString429(), StringTable.CachedString50()));
            }

            if (przestrzenNazw == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10074), this, StringTable.CachedString430(), StringTable.CachedString50()));
            }
            if(lokalnyId != null && lokalnyId == String.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10075), this, StringTable.CachedString429(), StringTable.CachedString50()));
            }
            // An empty local id is tested against the pattern too, so it can produce a second
            // error if the pattern rejects empty text.
            if(lokalnyId != null && !Regex.IsMatch(lokalnyId, StringTable.CachedString431()))
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10076), this, StringTable.CachedString429(), lokalnyId));
            }
            if(przestrzenNazw != null && !Regex.IsMatch(przestrzenNazw, StringTable.CachedString432()))
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10077), this, StringTable.CachedString430(), przestrzenNazw));
            }
            return bledy;
        }
        /// <summary>
        ///     Metoda tworzaca obiekt XmlElement reprezentujacy grupe pol geometrycznych obiektu
        ///     według dokumentu XML Schema
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w kontekscie ktorego ma zostac utworzony element</param>
        /// <returns>Element 'BT_Identyfikator' wpisujacy sie w dokument xml</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlOznaczenieObiektu = xmlDocument.CreateElement(StringTable.CachedString36(), StringTable.CachedString426(), StringTable.CachedString3());
            xmlOznaczenieObiektu.AppendXmlElement(StringTable.CachedString423(), lokalnyId);
            xmlOznaczenieObiektu.AppendXmlElement(StringTable.CachedString424(), przestrzenNazw);
            // The version element is left out entirely when unset, rather than written empty.
            if(wersjaId != null)
            {
                xmlOznaczenieObiektu.AppendXmlElement(StringTable.CachedString425(), wersjaId.Value);
            }

            return xmlOznaczenieObiektu;
        }

        public override string ToString()
        {
            return Id;
        }

        /// <summary>
        /// Klonuje obiekt BT_Identyfikator.
        /// </summary>
        /// <returns>BT_Identyfikator</returns>
        public BT_Identyfikator Klonuj()
        {
            // A shallow copy of three values. The string and nullable date fields need no deeper
            // copy.
            BT_Identyfikator referencja = new BT_Identyfikator(lokalnyId, przestrzenNazw, wersjaId);
            return referencja;
        }

        #endregion
    }
}
