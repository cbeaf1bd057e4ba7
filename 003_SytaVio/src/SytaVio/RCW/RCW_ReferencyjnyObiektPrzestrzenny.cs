/*
 * Holds a gml id, an Identifier and a BT_Identyfikator, derives the Id string from the last of
 * these, and converts to and from XML. The XML constructor reads the three parts from an attribute
 * and two child elements. ToXml writes them back into a newly created element, and
 * CheckConstraints adds nothing to the base checks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SytaVio;
using SytaVio.ModelPodstawowy;

namespace SytaVio.RCW
{
    public class RCW_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// WersjaId is appended only for RCW_OgolnyObiekt instances with KoniecObiekt or
        /// KoniecWersjaObiekt set. Every other instance gets PrzestrzenNazw, the CachedString287
        /// string and LokalnyId. With LokalnyId 7, WersjaId 2 and an end date present, the id ends
        /// in 72, since nothing separates the two.
        /// </summary>
        public override string Id => !(this is RCW_OgolnyObiekt ogolny) || (!ogolny.KoniecObiekt.HasValue && !ogolny.KoniecWersjaObiekt.HasValue) ? IdIIP.PrzestrzenNazw + Schema.StringTable.CachedString287() + IdIIP.LokalnyId : IdIIP.PrzestrzenNazw + Schema.StringTable.CachedString287() + IdIIP.LokalnyId + IdIIP.WersjaId;

        public RCW_ReferencyjnyObiektPrzestrzenny() { }
		
        public RCW_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP) { }
        public RCW_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            this.gmlId = xmlElement.GetAttributeFromXml(Schema.StringTable.CachedString297(), ref bledy);

            foreach (XmlElement el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Child names other than these two are ignored without any error. If the ic
                // element holds several Eq children, the last one wins.
                switch (el.Name)
                {
                    case var someVal when someVal == Schema.StringTable.Hj():
                        Identifier = new Identifier(el, ref bledy);
                        break;
                    case var someVal when someVal == Schema.StringTable.ic():
                        foreach (XmlElement inid in el.ChildNodes.OfType<XmlElement>())
                        {
                            if (inid.Name == Schema.StringTable.Eq())
                                IdIIP = new BT_Identyfikator(inid, ref bledy);
                        }
                        break;

                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));            
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
        {
            // Creates a fresh element instead of calling base.ToXml. Both the Identifier XML and
            // IdIIP are appended inside the iD child rather than directly under element.
            XmlElement element = xmlDocument.CreateElement(Schema.StringTable.CachedString43(), Schema.StringTable.Fa(), Schema.StringTable.CachedString13());

            var identifier = element.AppendXmlElement(Schema.StringTable.iD(), null, Schema.StringTable.CachedString297(), GmlId);
            if (Identifier != null) identifier.AppendChild(Identifier.ToXml(xmlDocument));

            identifier.AppendXmlElement(Schema.StringTable.ic(), IdIIP);
            return element;
        }
    }
}
