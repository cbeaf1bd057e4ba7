/*
 * Holds an ordered list of Pos values for GML posList and coordinates content, filled from a list
 * of positions or from an XML element. It converts to a DirectPositionList and writes itself as a
 * gml posList whose text is the positions joined by spaces.
 */
using System.Collections.Generic;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class PosList : List<Pos>, IToXml
    {

        /// <summary>
        /// lista punktów w postaci DirectPositionList
        /// </summary>
        public DirectPositionList DirectPositionList
        {
            get
            {
                // Builds a new DirectPosition from each entry's X and Y, so edits to the result do
                // not reach the stored positions.
                DirectPositionList directPositionLists = new DirectPositionList();
                foreach (Pos posTemp in this)
                {
                    directPositionLists.Add(new DirectPosition(posTemp.X, posTemp.Y));
                }

                return directPositionLists;
            }
        }

        /// <summary>
        /// Konstruktor klasy <see cref="PosList"/>.
        /// </summary>
        public PosList() : base()
        {

        }

        /// <summary>
        /// Konstruktor klasy <see cref="PosList"/>.
        /// </summary>
        /// <param name="posList">Lista punktów.</param>
        public PosList(List<Pos> posList) : base()
        {
            foreach (Pos pos in posList)
            {
                this.Add(pos);
            }
        }

        /// <summary>
        /// Konstruktor klasy <see cref="PosList"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml listy punktów.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        public PosList(XmlElement xmlElement, ref List<Blad> bledy) : base()
        {
            switch (xmlElement.Name)
            {
                case RRGMLLib.LibnameSpace_gml_posList:
                case RRGMLLib.GML_coordinates:
                    // Both element names are parsed through DirectPositionList, and each parsed
                    // point is wrapped in a new Pos.
                    foreach (DirectPosition directPosition in new DirectPositionList(xmlElement, ref bledy))
                    {
                        this.Add(new Pos(directPosition));
                    }
                    break;
                default:
                    // Other names are reported with catalogue error 10069, leaving the list empty.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10069), this, RRGMLLib.atrybut__Type, xmlElement.Name));
                    break;
            }
        }

        public override string ToString()
        {
            // The text starts from RRGMLLib.wartosc_ContraintName_Null, then adds each position
            // followed by a space, and the result is trimmed at both ends.
            string returnValue = RRGMLLib.wartosc_ContraintName_Null;
            foreach (Pos pos in this)
            {
                returnValue += pos.ToString() + " ";
            }

            return returnValue.Trim();
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement returnObject = xmlDocument.CreateElement(RRGMLLib.LibnameSpace_gml, RRGMLLib.GML_posList, RRGMLLib.LibnamespaceUri_gml);
            foreach (Pos pos in this)
            {
                returnObject.InnerText += pos.ToString() + " ";
            }

            // For example, positions printing as A and B first give A, space, B, space; the trim
            // removes the trailing space to leave A space B.
            returnObject.InnerText = returnObject.InnerText.Trim();

            return returnObject;
        }
    }
}
