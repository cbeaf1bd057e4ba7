/*
 * Builds the shared identity of spatial reference objects. It derives the Id text from IdIIP,
 * reads the gml id and the IdIIP identifier from an XML element, and writes both back as a nested
 * element pair. The XML constructor runs the base constructor first and then sets gmlId and IdIIP
 * from the element, so those two values come from this class's parsing. Id is computed on every
 * read, so changes to IdIIP or to the lifecycle show up at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.GESUT
{
    // Klasa abstrakcyjna GES_ReferencyjnyObiektPrzestrzenny
    public abstract class GES_ReferencyjnyObiektPrzestrzenny : ModelPodstawowy.BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Joins the namespace, a separator from StringTable and the local id. The version id is
        /// appended only for a GES_ObiektGESUT whose lifecycle is set and has KoniecWersjiObiektu
        /// filled, so an ended version gets an id distinct from the current one.
        /// </summary>
        public override string Id
        {
            get
            {
                if (this is GES_ObiektGESUT &&
                    ((GES_ObiektGESUT)this).CyklZyciaObiektu != null)
                {
                    if ((((GES_ObiektGESUT)this).CyklZyciaObiektu).KoniecWersjiObiektu == null)
                    {
                        return IdIIP.PrzestrzenNazw + StringTable.CachedString287() + IdIIP.LokalnyId;
                    }
                    else
                    {
                        return IdIIP.PrzestrzenNazw + StringTable.CachedString287() + IdIIP.LokalnyId + (IdIIP.WersjaId).ToString();
                    }
                }
                else
                {
                    return IdIIP.PrzestrzenNazw + StringTable.CachedString287() + IdIIP.LokalnyId;
                }
            }
        } //implementacja abstrakcyjnej propetrties Id
        public GES_ReferencyjnyObiektPrzestrzenny()
        {
        } //konstruktor GES_ReferencyjnyObiektPrzestrzenny
        public GES_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }
        public GES_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            this.gmlId = xmlElement.GetAttributeFromXml(StringTable.CachedString297(), ref bledy);
            // Only direct children are scanned, and only identifier elements under IdIIP are used;
            // if there are several, the last one parsed is kept.
            foreach (XmlElement xmlElem1 in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (xmlElem1.Name == StringTable.IdIIPElementName())
                {
                    foreach (XmlElement xmlElem2 in xmlElem1.ChildNodes.OfType<XmlElement>())
                    {
                        if (xmlElem2.Name == StringTable.IdentyfikatorElementName())
                        {
                            this.IdIIP = new ModelPodstawowy.BT_Identyfikator(xmlElem2, ref bledy);
                        }
                    }
                }
            }
        } //konstruktor GES_ReferencyjnyObiektPrzestrzenny

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>(); // inicjalizacja obiektu przechowujacego informacje o bledach

            // Adds no rules of its own and returns the base errors in a fresh list.
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        } //metoda do sprawdzania ograniczen obiektu

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The returned element is created by the document but not attached to it, so the
            // caller must append it. Identifier is written only when set, and IdIIP always follows
            // it.
            XmlElement xmlElem1 = xmlDocument.CreateElement(StringTable.CachedString43(), StringTable.ReferencyjnyObiektElementName(), StringTable.CachedString13());
            XmlElement xmlElem2 = xmlElem1.AppendXmlElement(StringTable.FeatureElementName(), null, StringTable.CachedString297(), this.GmlId);
            if (Identifier != null) xmlElem2.AppendChild(Identifier.ToXml(xmlDocument));
            xmlElem2.AppendXmlElement(StringTable.IdIIPElementName(), IdIIP);

            return xmlElem1;
        }
    }
}
