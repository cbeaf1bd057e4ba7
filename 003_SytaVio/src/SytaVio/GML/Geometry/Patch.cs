using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Shared base for surface patches; it only passes the identifier and SRS arguments on to
    /// GM_Object.
    /// </summary>
    public abstract class Patch : GM_Object
    {
        /// <summary>
        /// Konstruktor klasy <see cref="Patch"/>.
        /// </summary>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Patch(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Patch"/>.
        /// </summary>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Patch(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }
    }

    /// <summary>
    /// List of patches; only polygonPatch children are read from XML, and any other child is
    /// reported as an error.
    /// </summary>
    public class Patches : List<Patch>, IToXml
    {
        public Patches() : base()
        { }

        public Patches(List<Patch> patches) : base()
        {
            foreach (Patch patch in patches)
            {
                this.Add(patch);
            }
        }

        public Patches(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            // Nil reasons from the patches are kept in a local variable, not in the caller's
            // nilReason.
            NilReason? nilReasonForParse = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == RRGMLLib.GML_polygonPatch)
                    this.Add(new PolygonPatch(element, ref nilReasonForParse, ref bledy));
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10070), this, RRGMLLib.wartosc_Blad, xmlElement.Name));
            }

        }
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {

            // Each patch writes its own element, which goes inside this container in list order.
            XmlElement returnObject = xmlDocument.CreateElement(RRGMLLib.LibnameSpace_gml, RRGMLLib.GML_Patches, RRGMLLib.LibnamespaceUri_gml);

            foreach (Patch patch in this)
            {
                returnObject.AppendChild(patch.ToXml(xmlDocument));
            }

            return returnObject;
        }
    }
}
