/*
 * Abstract base for the PRG objects. It composes Id from IdIIP, reads gmlId and the IdIIP
 * identifier from XML, and in ToXml builds an outer element holding an inner object element that
 * subclasses look up by tag name, rename and extend.
 */
using SytaVio.ModelPodstawowy;
using Schema;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.PRG
{
    public abstract class PRG_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Id is the namespace, a separator and the local id. For a PRG_ObiektOgolny whose
        /// lifecycle has KoniecWersjiObiektu set, the version id is appended as well. For example,
        /// namespace N, local id L and version V give N, the separator, L and V joined together,
        /// but without the end date the V is left off. A null CyklZycia also leaves the version
        /// off.
        /// </summary>
        public override string Id
        {
            get
            {
                PRG_ObiektOgolny obiektOgolny = this as PRG_ObiektOgolny;
                if (obiektOgolny != null)
                {
                    if (obiektOgolny.CyklZycia == null || !obiektOgolny.CyklZycia.KoniecWersjiObiektu.HasValue)
                        return IdIIP.PrzestrzenNazw + StringTable.CachedString287() + IdIIP.LokalnyId;
                    return IdIIP.PrzestrzenNazw + StringTable.CachedString287() + IdIIP.LokalnyId + IdIIP.WersjaId.ToString();
                }
                return IdIIP.PrzestrzenNazw + StringTable.CachedString287() + IdIIP.LokalnyId;
            }
        }

        public PRG_ReferencyjnyObiektPrzestrzenny()
        {
        }

        public PRG_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }

        public PRG_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // gmlId comes from an attribute after the base constructor has run. IdIIP is taken
            // only from a matching grandchild under a matching child, and a later match replaces
            // an earlier one.
            gmlId = xmlElement.GetAttributeFromXml(StringTable.CachedString297(), ref bledy);
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == StringTable.CachedString891())
                {
                    foreach (XmlElement subElement in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (subElement.Name == StringTable.CachedString449())
                            IdIIP = new BT_Identyfikator(subElement, ref bledy);
                    }
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> l = new List<Blad>();
            l.AddRange(base.CheckConstraints(xml));
            return l;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The outer element is created fresh here, so none of the base class's own ToXml
            // output is reused.
            XmlElement xml = xmlDocument.CreateElement(StringTable.CachedString43(), StringTable.CachedString521(), StringTable.CachedString13());
            // The inner object element carries gmlId as an attribute. Subclasses find it by this
            // tag name, so renaming it here would break their ToXml.
            XmlElement obiektXml = xml.AppendXmlElement(StringTable.CachedString892(), null, StringTable.CachedString297(), GmlId);
            if (this.Identifier != null) obiektXml.AppendChild(this.Identifier.ToXml(xmlDocument, false));
            obiektXml.AppendXmlElement(StringTable.CachedString891(), IdIIP);
            return xml;
        }
    }
}
