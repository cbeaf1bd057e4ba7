/*
 * Wraps one DirectPosition as a GML position. It can be built from coordinates, from an existing
 * DirectPosition, or from a pos, coord or coordinates element. X and Y read and write through to
 * that DirectPosition, equality and hashing follow it, and ToXml writes its text form as a gml pos
 * element.
 */
using System.Collections.Generic;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Pos : IToXml
    {
        private DirectPosition _directPosition;

        public DirectPosition DirectPosition
        {
            get
            {
                return _directPosition;
            }
            set
            {
                _directPosition = value;
            }
        }

        public double X
        {
            get { return _directPosition.X; }
            set { _directPosition.X = value; }
        }
        public double Y
        {
            get { return _directPosition.Y; }
            set { _directPosition.Y = value; }
        }

        public Pos(DirectPosition directPosition)
        {
            _directPosition = directPosition;
        }

        public Pos(double x, double y)
        {
            _directPosition = new DirectPosition(x, y);
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Pos"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml współrzędnych.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        public Pos(XmlElement xmlElement, ref List<Blad> bledy)
        {
            switch (xmlElement.Name)
            {
                case RRGMLLib.LibnameSpace_gml_pos:
                case RRGMLLib.GML_pos:
                case RRGMLLib.GML_coord:
                case RRGMLLib.GML_coordinates:
                    _directPosition = new DirectPosition(xmlElement, ref bledy);
                    break;
                default:
                    // Any other element name is reported with catalogue error 10067 and leaves the
                    // position unset.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10067), this, RRGMLLib.wartosc_blad, xmlElement.Name));
                    break;
            }
        }

        public override string ToString()
        {
            return _directPosition.ToString();
        }

        public override bool Equals(object obj)
        {
            Pos objP = obj as Pos;
            // Another Pos is compared by its DirectPosition; any other object, including null,
            // falls back to reference equality.
            return (objP != null) ? Equals(objP) : base.Equals(obj);
        }

        private bool Equals(Pos p)
        {
            return this.DirectPosition.Equals(p.DirectPosition);
        }
        /// <summary>
        /// The hash is based on the X and Y coordinates, so equal Pos objects hash alike in
        /// sets or dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            if (_directPosition == null)
                return 0;
            // Multiplying the Y hash by 397 before the XOR keeps swapped coordinates such as (1,2)
            // and (2,1) from always colliding. An unset position hashes to 0.
            return _directPosition.X.GetHashCode() ^ (_directPosition.Y.GetHashCode() * 397);
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement returnObject = xmlDocument.CreateElement(RRGMLLib.LibnameSpace_gml, RRGMLLib.GML_pos, RRGMLLib.LibnamespaceUri_gml);
            // The text is the DirectPosition's ToString output.
            returnObject.InnerText = ToString();

            return returnObject;
        }
    }
}
