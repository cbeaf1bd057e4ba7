/*
 * Base for address-model spatial objects: it reads the gml id and the IIP identifier from XML,
 * builds the object's Id string, and starts the XML output that subclasses extend. ToXml creates a
 * generic wrapper holding a local-id element that carries the gml id, the optional Identifier and
 * idIIP. Derived ToXml overrides find these elements by tag name and rename them, so the names
 * created here must match what they look up.
 */
using System.Collections.Generic;
using SytaVio.ModelPodstawowy;
using System.Xml;
using System.Linq;

namespace SytaVio.AD_MUiA
{
    /// <summary>
    /// Dziedziczy po: BT_ReferencyjnyObiektPrzestrzenny
    /// </summary>
    public abstract class AD_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Id reads IdIIP, so an object built this way needs IdIIP assigned before Id is read.
        /// </summary>
        public AD_ReferencyjnyObiektPrzestrzenny()
        {
        }
        public override string Id
        {

            get
            {
                // Example: namespace "A", local id "42" and version "3" give A + UnderScore + 42
                // while the version is current, and the same string with "3" appended directly
                // once KoniecWersjiObiektu is set.
                if (this is AD_ObiektOgolny)
                {
                    // Requires CyklZycia to be non-null for AD_ObiektOgolny instances.
                    if (((AD_ObiektOgolny)this).CyklZycia.KoniecWersjiObiektu == null)
                    {
                        return IdIIP.PrzestrzenNazw + Names.UnderScore + IdIIP.LokalnyId;
                    }
                    else
                    {
                        return IdIIP.PrzestrzenNazw + Names.UnderScore + IdIIP.LokalnyId + IdIIP.WersjaId;
                    }
                }
                else
                {
                    // Objects that are not AD_ObiektOgolny, such as AD_Adres, never get the
                    // version suffix, even when their version has ended.
                    return IdIIP.PrzestrzenNazw + Names.UnderScore + IdIIP.LokalnyId;
                }
            }
        }
        /// <summary>
        /// Konstruktor klasy z podstawowymi atrybutami.
        /// </summary>
        /// <param name="gmlId">Atrybut, dziedziczony po GmlObject reprezentujący gml:ID.</param>
        /// <param name="identifier">Atrybut, dziedziczony po GmlObject reprezentujący identyfikator obiektu przestrzennego</param>
        /// <param name="idIIP">Unikalny, niezmienny w czasie i unikalny wewnątrz jednostki administracyjnej podziału terytorialnego Polski identyfikator obiektu ze wskazaniem, gdzie obiekt ten jest udostępniony.</param>
        public AD_ReferencyjnyObiektPrzestrzenny(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {

        }
        /// <summary>
        /// Konstruktor klasy z XML'a.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        public AD_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // The gml id is read after the base constructor has run, and any problems go to the
            // shared bledy list.
            gmlId = xmlElement.GetAttributeFromXml(Names.gml_ID, ref bledy);
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only the identifier nested in idIIP is parsed. If there are several, the last
                // one wins; if there is none, IdIIP stays as the base constructor left it.
                if (element.Name == Names.AD_ReferencyjnyObiektPrzestrzenny_idIIP)
                {
                    foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (element2.Name == Names.BT_ReferencyjnyObiektPrzestrzenny_Identyfikator)
                        {
                            IdIIP = new BT_Identyfikator(element2, ref bledy);
                        }
                    }
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var ado = xmlDocument.CreateElement(Names.gml, Names.AbstractObject, Names.g);
            // The gml id becomes an attribute of the local-id element, and Identifier and idIIP
            // become its children. Subclasses later find this element by tag name and rename it.
            var element2 = ado.AppendXmlElement(Names.GO_lokalnyId, null, Names.gml_ID, GmlId);
            if (this.Identifier != null) element2.AppendChild(this.Identifier.ToXml(xmlDocument));
            element2.AppendXmlElement(Names.AD_ReferencyjnyObiektPrzestrzenny_idIIP, IdIIP);
            return ado;
        }
    }
}
