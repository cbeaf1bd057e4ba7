using System.Collections.Generic;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Zaimplementowano zgodnie z: http://schemas.opengis.net/gml/3.2.1/geometryBasic2d.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/feature.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/geometryBasic0d1d.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/geometryPrimitives.xsd
    /// </summary>
    public abstract class AbstractRing : GM_Primitive
    {
        /// <summary>
        /// Each concrete ring decides how it stores its positions. AbstractRing only requires the
        /// positions to be available as one PosList.
        /// </summary>
        public abstract PosList PosList
        {
            get; set;
        }

        /// <summary>
        /// Konstruktor abstrakcyjny z opcjami.
        /// </summary>
        /// <param name="gmlId">identyfikator GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public AbstractRing(string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor abstrakcyjny na podstawie wczytanego pliku XML.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="nilReason">we wszystkich podklasach oprócz SecondAndLastControlPoints i LineString nilReason to wyliczony typ NilReasonEnumeration
        /// dla podklas SecondAndLastControlPoints nilReason to int?
        /// </param>
        /// <param name="bledy">lista błędów</param>
        /// <param name="gmlId">flaga mówiąca o tym czy ma sprawdzić i konwertować GML id</param>
        /// <param name="srsName">flaga mówiąca o tym czy ma sprawdzić i konwertować SRS name</param>
        /// <param name="srsDimension">flaga mówiąca o tym czy ma sprawdzić i konwertować SRS dimension</param>
        public AbstractRing(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy,
            bool gmlId = false, bool srsName = false, bool srsDimension = false)
            : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Tworzy element na podstawie wczytanego pliku XML.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="nilReason">we wszystkich podklasach oprócz SecondAndLastControlPoints i LineString nilReason 
        /// to wyliczony typ NilReasonEnumeration
        /// dla podklas SecondAndLastControlPoints nilReason to int?
        /// </param>
        /// <param name="bledy">lista błędów</param>
        /// <param name="gmlId">flaga mówiąca o tym czy ma sprawdzić i konwertować GML id</param>
        /// <param name="srsName">flaga mówiąca o tym czy ma sprawdzić i konwertować SRS name</param>
        /// <param name="srsDimension">flaga mówiąca o tym czy ma sprawdzić i konwertować SRS dimension</param>
        /// <returns>element</returns> 
        public static AbstractRing Create(XmlElement xmlElement, ref NilReason? nilReason,
            ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            AbstractRing result = null;
            // Only an element named with the AbstractRing tag or a LinearRing element is accepted,
            // and it always becomes a LinearRing. Any other name records catalogue error 10912 and
            // returns null, so callers must check the result.
            if (xmlElement.Name == GmlGeometryPrimitives_Tags.AbstractRing
                || xmlElement.LocalName == nameof(LinearRing))
            {
                // nilReason and bledy are passed by ref so that the LinearRing constructor can set
                // the reason and append its parse errors to the caller's list.
                result = new LinearRing(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
            }
            else
            {
                // The element name is given both as the field and as the offending value.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10912), xmlElement,
                    xmlElement.Name, xmlElement.Name));
            }

            return result;
        }

        /// <summary>
        /// Tworzenie elementu xml na podstawie klasy implementującej IForCreationOfElement
        /// </summary>
        /// <param name="xmlDocument">dokument xml</param>
        /// <param name="migrateMode">czy tworzyć węzeł w trybie migracji - zmienia nazwy namespace'ów na stare oraz pozwala na generowanie z nilReason</param>
        /// <returns>węzeł xml</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Whatever element name the base writes, the ring is always emitted under the Ring tag
            // in the GML namespace.
            return base.ToXml(xmlDocument, migrateMode).RenameNode(GmlGeometryPrimitives_Tags.Ring, GML_Namespace.Namespace());
        }
    }
}
