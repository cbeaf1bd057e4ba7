/*
 * Supplies the identifier handling shared by spatial objects in this namespace. Id joins the
 * namespace and local id from IdIIP with a fixed separator. The XML constructor reads the gml id
 * attribute, then takes the identifier and IdIIP from matching child elements and ignores other
 * names without recording an error. ToXml writes only the gml id into a new element.
 */
using SytaVio.ModelPodstawowy;
using Hashing;
using Schema;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.OS
{
    /// <summary>
    /// An identifiable spatial object or future feature occurrence that can be referenced from other spatial objects.
    /// </summary>
    public abstract class OS_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny, IConstrainedXmlObject
    {
        public override string Id
        {
            get
            {
                // The version is appended only for an OS_OgolnyPunktOsnowy whose lifecycle has
                // KoniecWersjiObiektu set. For example, namespace "A", local id "1" and version 2
                // give "A" + separator + "12", with no separator before the version.
                if (this is OS_OgolnyPunktOsnowy && (this as OS_OgolnyPunktOsnowy).CyklZyciaObiektu != null)
                {
                    if ((this as OS_OgolnyPunktOsnowy).CyklZyciaObiektu.KoniecWersjiObiektu == null)
                    {
                        return this.IdIIP.PrzestrzenNazw +  StringTable.CachedString287() + this.IdIIP.LokalnyId;
                    }
                    return this.IdIIP.PrzestrzenNazw +  StringTable.CachedString287() + this.IdIIP.LokalnyId + this.IdIIP.WersjaId.ToString();
                }
                return this.IdIIP.PrzestrzenNazw +  StringTable.CachedString287() + this.IdIIP.LokalnyId;
            }
        }
        public OS_ReferencyjnyObiektPrzestrzenny() { }

        public OS_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP)
            : base(gmlId, identifier, idIIP) { }

        /// <summary>
        /// Constructor from XmlDocument
        /// </summary>
        /// <param name="xmlElement"></param>
        public OS_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Errors from reading this required attribute are added to bledy.
            this.gmlId = xmlElement.GetAttributeFromXml(StringTable.CachedString297(), ref bledy); // wymagane

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case string name when name == StringTable.Hj():
                        this.Identifier = new Identifier(element, ref bledy);
                        break;
                    case string name when name == StringTable.ie():
                        foreach (XmlElement el in element.ChildNodes.OfType<XmlElement>())
                        {
                            // Only a child with this name sets IdIIP, and if there are several the
                            // last one wins.
                            if (el.Name == StringTable.Eq()) { IdIIP = new BT_Identyfikator(el, ref bledy); }
                        }
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> _bledy = new List<Blad>();
            // This adds no checks of its own beyond those of the base class.
            _bledy.AddRange(base.CheckConstraints(xml));
            return _bledy;
        }

        //Konwersja klasy do XML na podstawie UML.
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The element is created fresh, so nothing from the base ToXml appears in it.
            XmlElement _daneUsera = xmlDocument.CreateElement(StringTable.CachedString43(), StringTable.Fa(), StringTable.CachedString13());

            // Id obiektu  wymagane.
            _daneUsera.AppendXmlElement(StringTable.iF(), null, StringTable.CachedString297(), this.GmlId);

            return _daneUsera;
        }
    }
}
