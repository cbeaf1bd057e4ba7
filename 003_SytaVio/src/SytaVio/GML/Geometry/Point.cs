/*
 * Represents a single GML point built around one Pos, which can be set directly, read from a GML
 * element or parsed from WKT. The envelope, both coordinate views and the X and Y properties all
 * read that one Pos. ToXml renames the base element and appends the position as gml pos.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Point : GM_Primitive
    {
        private Pos _pos;

        public override Envelope Bound
        {
            // The envelope is degenerate: both corners are the same Pos object the point holds.
            get { return new Envelope(_pos, _pos); }
        }

        /// <summary>
        /// Współrzędne geometryczne.
        /// </summary>
        public Pos Pos
        {
            get
            {
                return _pos;
            }
            set
            {
                _pos = value;
            }
        }

        /// <summary>
        /// Returns a new one-element list on each read, holding the position's DirectPosition.
        /// </summary>
        public override DirectPositionList Coordinates { get { return new DirectPositionList(new List<DirectPosition> { _pos.DirectPosition }); } }

        public override DirectPositionList AllCoordinates { get { return new DirectPositionList(new List<DirectPosition> { _pos.DirectPosition }); } }

        public double X
        {
            get { return _pos.X; }
            // Writes through to the held Pos, so any other holder of that same Pos object sees the
            // change.
            set { _pos.X = value; }
        }
        public double Y
        {
            get { return _pos.Y; }
            set { _pos.Y = value; }
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Point"/>.
        /// </summary>
        /// <param name="pos">Współrzędne geometryczne.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Point(Pos pos, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            _pos = pos;
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Point"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml z współrzędnymi obiektu.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Point(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    // Any of these four position element names fills the point; if several appear,
                    // the last one wins.
                    case RRGMLLib.LibnameSpace_gml_pos:
                    case RRGMLLib.GML_pos:
                    case RRGMLLib.GML_coord:
                    case RRGMLLib.GML_coordinates:
                        this.Pos = new Pos(element, ref bledy);
                        break;
                    default:
                        // Other children are reported with catalogue error 10056 and skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10056), this, RRGMLLib.atrybut__Element, element.Name));
                        break;
                }
            }

        }

        public Point(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Only the position is taken from the point parsed out of the WKT text.
            _pos = WKTConverter.WKT2Point(wkt)._pos;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Error 10057 records a missing position, which the XML constructor leaves null when
            // no position child is found.
            if (_pos == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10057), this, RRGMLLib.GML_pos, RRGMLLib.wartosc_ContraintName_Null));
            }

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {

            // The base element is renamed to the GML Point name, and the position is then appended
            // to it.
            XmlElement returnObject = base.ToXml(xmlDocument, migrateMode).RenameNode(RRGMLLib.GML_Point, RRGMLLib.LibnamespaceUri_gml);
            returnObject.AppendChild(this._pos.ToXml(xmlDocument));
            return returnObject;
        }
    }
}
