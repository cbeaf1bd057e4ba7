using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Curve built from one ordered list of positions; the XML constructor reports unknown child
    /// elements as errors instead of throwing.
    /// </summary>
    public class LineString : GM_Curve
    {
        private PosList _posList = new PosList(new List<Pos>());

        /// <summary>
        /// Wygenerowana ramka ograniczająca.
        /// </summary>
        public override Envelope Bound
        {
            // An empty position list returns an inverted envelope, with lower corner (MaxValue,
            // MaxValue) and upper corner (MinValue, MinValue), not null.
            get
            {
                double startX = double.MaxValue;
                double startY = double.MaxValue;
                double endX = double.MinValue;
                double endY = double.MinValue;

                // Only X and Y are read, so any further dimension has no effect on the box.
                foreach (Pos pos in _posList)
                {
                    startX = Math.Min(startX, pos.X);
                    startY = Math.Min(startY, pos.Y);
                    endX = Math.Max(endX, pos.X);
                    endY = Math.Max(endY, pos.Y);
                }
                return new Envelope(new Pos(startX, startY), new Pos(endX, endY));

            }
        }

        /// <summary>
        /// Współrzędne gemetryczne.
        /// </summary>
        public PosList PosList
        {
            get
            {
                return _posList;
            }
            set
            {
                _posList = value;
            }
        }

        /// <summary>
        /// Coordinates and AllCoordinates both build a new list of fresh DirectPosition copies on
        /// each call.
        /// </summary>
        public override DirectPositionList Coordinates { get { return _posList.DirectPositionList; } }

        public override DirectPositionList AllCoordinates { get { return _posList.DirectPositionList; } }

        /// <summary>
        /// Konstruktor klasy <see cref="LineString"/>.
        /// </summary>
        /// <param name="posList">Lista współrzędnych</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public LineString(PosList posList, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            _posList = posList;
        }

        /// <summary>
        /// Konstruktor klasy <see cref="LineString"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml z listą współrzędnych.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public LineString(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {

            // Child order matters: a later posList or coordinates element replaces everything
            // gathered so far, while each coord element appends.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case RRGMLLib.GML_coordinates:
                    case RRGMLLib.LibnameSpace_gml_posList:
                        _posList = new PosList(element, ref bledy);
                        break;
                    case RRGMLLib.GML_coord:
                        _posList.Add(new Pos(element, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10052), this, RRGMLLib.wartosc_Blad, element.Name));
                        break;
                }
            }

        }

        public LineString(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            _posList = WKTConverter.WKT2LineString(wkt).PosList;
        }

        /// <summary>
        /// The base errors are returned together with the local null check.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Can be true only when null was passed to the constructor or to the PosList setter.
            if (_posList == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10053), this, RRGMLLib.GML_posList, RRGMLLib.wartosc_ContraintName_Null));
            }

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {

            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed after it is built, so the base attributes carry over
            // under the LineString name.
            result = result.RenameNode(GmlGeometryPrimitives_Tags.LineString, RRGMLLib.LibnamespaceUri_gml);

            if (_posList != null)
            {
                result.AppendChild(this.PosList.ToXml(xmlDocument));
            }

            return result;
        }
    }
}
