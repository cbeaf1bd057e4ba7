using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;

namespace SytaVio.EGiB
{
    /// <summary>
    /// Obiekt przestrzenny, którego unikalny identyfikator pozostanie niezmienny przez cały cykl życia.
    /// </summary>
    public abstract class EGB_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Właściwość, która określa jednoznacznie obiekt przestrzenny. W formacie EGiB powinien być zbudowany z <see cref="BT_Identyfikator.PrzestrzenNazw"/> oraz <see cref="BT_Identyfikator.LokalnyId"/>.
        /// </summary>
        public override string Id
        {
            // The identifier is PrzestrzenNazw, the separator and LokalnyId; for a general object
            // with either end date set, WersjaId is appended straight after LokalnyId with no
            // separator between them.
            get
            {
                if (this is EGiB.OgolnyObiekt.EGB_OgolnyObiekt ogolny)
                {
                    // A current object is identified without a version, so every version of an
                    // archival object gets a distinct identifier while the current one keeps the
                    // plain form.
                    if (ogolny.KoniecObiekt == null && ogolny.KoniecWersjaObiekt == null)
                    {
                        return IdIIP.PrzestrzenNazw + GeneratedConstants.Separator + IdIIP.LokalnyId;
                    }
                    return (this.IdIIP.PrzestrzenNazw + GeneratedConstants.Separator + IdIIP.LokalnyId + this.IdIIP.WersjaId.ToString());
                }
                return IdIIP.PrzestrzenNazw + GeneratedConstants.Separator + IdIIP.LokalnyId;
            }
        }

        public EGB_ReferencyjnyObiektPrzestrzenny()
        {
        }

        public EGB_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {

        }

        public EGB_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // gml:id is read from the attribute here, after the base constructor has already run
            // on the same element.
            this.gmlId = xmlElement.GetAttributeFromXml(GeneratedConstants.GML_id, ref this.bledy);
            // Only the BT_Identyfikator inside gml:metaDataProperty is taken; if several are
            // present, the last one read replaces the earlier ones.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == GeneratedConstants.GML_metaDataProperty)
                {
                    foreach (XmlElement subElements in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (subElements.Name == GeneratedConstants.BT_Identyfikator)
                        {
                            this.IdIIP = new BT_Identyfikator(subElements, ref this.bledy);
                        }
                    }
                }
            }
        }

        /// <param name="xml">True, jeżeli sprawdzanie ma odbywać się pod kątem eksportu do XML.</param>
        /// <returns>Lista <see cref="Blad"/></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }

        /// <param name="xmlDocument">Referencja do istniejącego dokumentu XmlDocument, którego częścią będzie róche element Xml</param>
        /// <param name="migrateMode">True, gdy eksport ma być używany podczas migracji.</param>
        /// <returns><see cref="XmlElement"/></returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The object is wrapped in a gml feature-array element; derived classes look up and
            // extend the inner child instead of this wrapper.
            XmlElement xmlElement = xmlDocument.CreateElement(GeneratedConstants.gml, GeneratedConstants.FeatureArrayProperty, GeneratedConstants.uri);

            // The child carries gml:id as an attribute, and the identifier and metadata follow in
            // this order.
            XmlElement child = xmlElement.AppendXmlElement(GeneratedConstants.EGiBId, null, GeneratedConstants.GML_id, this.GmlId);
            if (this.Identifier != null) child.AppendChild(this.Identifier.ToXml(xmlDocument));
            child.AppendXmlElement(GeneratedConstants.GML_metaDataProperty, IdIIP);


            return xmlElement;
        }
    }    
}
