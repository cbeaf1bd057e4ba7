/*
 * Links the BDOT500 types to BT_ReferencyjnyObiektPrzestrzenny. It reads the gml id and BT_IIP
 * identifier from XML, builds the Id used in links, and writes the root element whose property
 * node the derived levels rename and extend.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500
{
    /// <summary>
    /// Abstrakcyjna klasa bazowa dla wszystkich klas, dla których zdefiniowane jest Gml.Id, np. BDZ_PunktOOkreslonejWysokosci
    /// <para>Opiera się na klasie BT_ReferencyjnyObiektPrzestrzenny, której treść nie jest więc wyszczególniona.</para>
    /// </summary>
    public abstract class BDZ_ReferencyjnyObiektPrzestrzenny : ModelPodstawowy.BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// For a BDZ_ObiektBDOT500 whose lifecycle has KoniecWersjiObiektu set, the version id is
        /// appended straight after the local id with no separator. In every other case, including a
        /// null lifecycle, the Id is namespace, separator, local id. For namespace N, local id L
        /// and version V this gives N+separator+L+V for an ended version and N+separator+L
        /// otherwise.
        /// </summary>
        public override string Id
        {
            get
            {
                if ( (this is BDZ_ObiektBDOT500) && (((BDZ_ObiektBDOT500)this).CyklZyciaObiektu != null))
                {
                    if (((BDZ_ObiektBDOT500)this).CyklZyciaObiektu.KoniecWersjiObiektu == null)
                    {
                        return IdIIP.PrzestrzenNazw + ConstValues.separator + IdIIP.LokalnyId;
                    }
                    else

                    {
                        return IdIIP.PrzestrzenNazw + ConstValues.separator + IdIIP.LokalnyId + IdIIP.WersjaId.ToString();
                    }
                }
                else
                {
                    return IdIIP.PrzestrzenNazw + ConstValues.separator + IdIIP.LokalnyId;
                }
            }
        }

        public BDZ_ReferencyjnyObiektPrzestrzenny()
        {
        }

        public BDZ_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }

        public BDZ_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // The gml id comes from the element's Id attribute, and bledy is passed to
            // GetAttributeFromXml for its error report.
            gmlId = xmlElement.GetAttributeFromXml(ConstValues.Id, ref bledy);
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only PT_IP grandchildren under BT_IIP are read, and if several are present, the
                // last one sets IdIIP.
                if (child.Name == ConstValues.BT_IIP)
                {
                    foreach (XmlElement grandchild in child.ChildNodes.OfType<XmlElement>())
                    {
                        if (grandchild.Name == ConstValues.PT_IP)
                        {
                            IdIIP = new ModelPodstawowy.BT_Identyfikator(grandchild, ref bledy);
                        }
                    }
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();
            wynik.AddRange(base.CheckConstraints(xml));
            return wynik;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The derived levels write everything else into the property node created next,
            // finding it by name and renaming it.
            XmlElement element = xmlDocument.CreateElement(ConstValues.BDOTPrefix, ConstValues.gml, ConstValues.gmlUrl);
            XmlElement propertiesElement = element.AppendXmlElement(ConstValues.identifiedObject_properties, attribute1Name: ConstValues.Id, attribute1Value: GmlId);
            if (Identifier != null) propertiesElement.AppendChild(Identifier.ToXml(xmlDocument, false));
            propertiesElement.AppendXmlElement(ConstValues.BT_IIP, IdIIP);
            return element;
        }
    }
}
