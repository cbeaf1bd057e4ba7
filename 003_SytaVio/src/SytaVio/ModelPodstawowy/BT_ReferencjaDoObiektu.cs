/*
 * Represents a reference to another object, given either by a BT_Identyfikator or by lists of
 * referenced spatial objects, relations and cartographic features. The XML constructor dispatches
 * on each child's name and hands each nested element to the matching type's XML constructor. It
 * gathers the reading errors in the instance's list, then copies them to the caller's list.
 * CheckConstraints only requires that an identifier or some target be present. ToXml writes the
 * identifier alone, so the lists filled while reading are not part of the element it produces.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    ///     Profil cech GML obiektu niebedacego dziedziczeniem po FeatureMemeber
    ///     o nazwie BT_ReferencjaDoObiektu (referencja do emitowanej informacji)
    /// </summary>
    public class BT_ReferencjaDoObiektu : IToXml
    {
        #region Fields

        /// <summary>
        /// Set by the XML constructor only when a child under the identifier wrapper matches the
        /// expected name. Otherwise it stays null.
        /// </summary>
        private BT_Identyfikator idIIP;
        private List<BT_ReferencyjnyObiektPrzestrzenny> obiekt = new List<BT_ReferencyjnyObiektPrzestrzenny>();
        private List<Relation> obiekt_relation = new List<Relation>();
        private List<KR_ObiektKarto> obiektKarto = new List<KR_ObiektKarto>();
        private KR_PktWys pktWysKarto;
        private List<KR_LiniaWys> liniaWysKarto = new List<KR_LiniaWys>();
        private List<Blad> bledy = new List<Blad>();

        #endregion

        #region Properties

        public BT_Identyfikator IdIIP {get => idIIP; set => idIIP = value;}
        /// <summary>
        /// The list setters accept null, which is why CheckConstraints tests each list for null as
        /// well as for being empty.
        /// </summary>
        public List<BT_ReferencyjnyObiektPrzestrzenny> Obiekt{get => obiekt; set => obiekt = value;}
        public List<Relation> Obiekt_relation { get => obiekt_relation; set => obiekt_relation = value; }
        public List<KR_ObiektKarto> ObiektKarto {get => obiektKarto; set => obiektKarto = value;}
        public KR_PktWys PktWysKarto {get => pktWysKarto; set => pktWysKarto = value;}
        public List<KR_LiniaWys> LiniaWysKarto { get => liniaWysKarto; set => liniaWysKarto = value; }
        public List<Blad> Bledy { get => bledy; }

        #endregion

        #region Methods

        /// <summary>
        ///     Konstruktor bezparametryczny tworzacy instancje atrybutu
        /// </summary>
        /// <param name="idIIP">Pole wartosci oznaczajace referencje identyfikatora IIP obiektu</param>
        /// <param name="obiekt">Pole referencji BT_ReferencyjnyObiektPrzestrzenny</param>
        /// <param name="obiektKarto">Pole referencji KR_ObiektKarto</param>
        /// <param name="pktWysKarto">Pole referencji KR_PktWys</param>
        /// <param name="liniaWysKarto">Pole referencji KR_Liniawys</param>
        public BT_ReferencjaDoObiektu(BT_Identyfikator idIIP = null, List<BT_ReferencyjnyObiektPrzestrzenny> obiekt = null, List<Relation> obiekt_relation = null, List<KR_ObiektKarto> obiektKarto = null, KR_PktWys pktWysKarto = null, List<KR_LiniaWys> liniaWysKarto = null)
        {
            this.idIIP = idIIP;
            this.pktWysKarto = pktWysKarto;
            // A null argument leaves the field with the empty list from its initializer. After
            // construction every list field is non-null, while the identifier and the elevation
            // point may stay null.
            if(obiekt != null)
            {
                this.obiekt = obiekt;
            }
            else
            {
                obiekt = new List<BT_ReferencyjnyObiektPrzestrzenny>();
            }

            if (obiekt_relation != null)
            {
                this.obiekt_relation = obiekt_relation;
            }
            else
            {
                obiekt_relation = new List<Relation>();
            }

            if (obiektKarto != null)
            {
                this.obiektKarto = obiektKarto;
            }
            else
            {
                obiektKarto = new List<KR_ObiektKarto>();
            }

            if(liniaWysKarto != null)
            {
                this.liniaWysKarto = liniaWysKarto;
            }
            else
            {
                liniaWysKarto = new List<KR_LiniaWys>();
            }
        }

        /// <summary>
        ///     Konstruktor przyjmujący jako argument obiekt reprezentujący instancję BT_ReferencjaDoObiektu w schemacie XML Schema
        /// </summary>
        /// <param name="xmlElement">Element reprezentujący BT_ReferencjaDoObiektu w schemacie XML Schema</param>
        public BT_ReferencjaDoObiektu(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // Each top-level child is matched by name. Unknown names add error 10180 and the loop
            // moves on, so one bad child does not stop the rest from being read.
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == StringTable.CachedString444())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // Inside the identifier wrapper only children of the expected name are
                        // parsed, and other children are skipped without an error. If several
                        // children match, the last one is kept.
                        if (child.Name == StringTable.CachedString449()) { idIIP = new BT_Identyfikator(child, ref this.bledy); }
                    }
                }
                else if (element.Name == StringTable.CachedString445())
                {
                    // Unlike the other branches, which walk the element's children first, this one
                    // passes the whole element to Relation. Each occurrence adds one relation.
                    obiekt_relation.Add(new Relation(element, ref this.bledy));
                }
                else if (element.Name == StringTable.CachedString446())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // KR_ObiektKarto receives the instance's error list itself, so anything it
                        // adds lands in Bledy and is later copied to the caller. A child with
                        // another name adds error 10177.
                        if(child.Name == StringTable.CachedString107()) { obiektKarto.Add(new KR_ObiektKarto(child, this.bledy)); }
                        else { this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10177), this, StringTable.CachedString450(), child.Name)); }
                    }
                }
                else if (element.Name == StringTable.CachedString447())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // Line features follow the same pattern. Every matching child appends one
                        // entry, and other names add error 10178.
                        if(child.Name == StringTable.CachedString108()) { liniaWysKarto.Add(new KR_LiniaWys(child, this.bledy)); }
                        else { this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10178), this, StringTable.CachedString451(), child.Name)); }
                    }
                }
                else if (element.Name == StringTable.CachedString448())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        // Only one elevation point is kept: when several children match, each new
                        // KR_PktWys replaces the previous one. Other names add error 10179.
                        if(child.Name == StringTable.CachedString109()) { pktWysKarto = new KR_PktWys(child, bledy); }
                        else { this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10179), this, StringTable.CachedString452(), child.Name)); }
                    }
                }
                else { this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10180), this, StringTable.CachedString453(), element.Name)); }
            }
            // Errors from every branch are appended to the caller's list after the loop, in the
            // order they were found.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        ///     Funkcja sprawdzajaca ograniczenia nalozone w modelu podstawowym, na klase BT_ReferencjaDoObiektu
        /// </summary>
        /// <returns>Lista bledow powstalych w wyniku sprawdzania ograniczen klasy</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            // The reference passes if it has an identifier or at least one target. For example,
            // idIIP null, empty obiekt and obiektKarto, no point and one line entry gives no
            // error, while all of them empty gives 10181. Entries in obiekt_relation are not
            // counted here.
            if(idIIP == null)
            {
                if((obiekt == null || obiekt.Count == 0) && (obiektKarto == null || obiektKarto.Count == 0) && (pktWysKarto == null) && (liniaWysKarto == null || liniaWysKarto.Count == 0))
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10181), this, StringTable.CachedString454(), StringTable.CachedString50()));
                }
            }
            return bledy;
        }

        /// <summary>
        ///     Metoda tworzaca obiekt XmlElement reprezentujacy grupe pol geometrycznych obiektu
        ///     według dokumentu XML Schema
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w kontekscie ktorego ma zostac utworzony element</param>
        /// <returns>Element 'BT_ReferencjaDoObiektu' wpisujacy sie w dokument xml</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Only the identifier is written, inside a child element named like the wrapper the
            // XML constructor reads it from. The target lists and the point are not emitted.
            XmlElement xmlReferents = xmlDocument.CreateElement(StringTable.CachedString36(), StringTable.CachedString453(), StringTable.CachedString3());
            xmlReferents.AppendXmlElement(StringTable.CachedString444(), idIIP);
            return xmlReferents;
        }

        public override string ToString()
        {
            // The identifier's parts are appended without separators after the starting string.
            // With no identifier, only that starting string is returned.
            string id = StringTable.CachedString50();
            if(IdIIP != null)
            {
                if(IdIIP.LokalnyId != null) { id += IdIIP.LokalnyId; }
                if (IdIIP.PrzestrzenNazw != null) { id += IdIIP.PrzestrzenNazw; }
                if (IdIIP.WersjaId != null) { id += IdIIP.WersjaId.ToString(); }
            }
            return id;
        }
        #endregion
    }
}
