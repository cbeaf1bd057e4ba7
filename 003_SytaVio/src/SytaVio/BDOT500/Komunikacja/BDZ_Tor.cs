using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML.Geometry;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using SytaVio.BDOT500.RzezbaTerenu;

namespace SytaVio.BDOT500.Komunikacja
{
    /// <summary>
    /// A class representing to BDZ_Tor from BDOT500
    /// </summary>
    public partial class BDZ_Tor : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// A method returning geometry collection for geometry from GML XML
        /// </summary>
        public GeometryCollection Geom
        {
            // Builds a new collection on every call. With no geometria the collection is empty
            // rather than null, so callers can always iterate the result.
            get
            {
                if (geometria != null)
                {
                    return new GeometryCollection() { geometria };
                }
                else
                {
                    return new GeometryCollection();
                }
            }
        }
        /// <summary>
        /// A method returning label from GML XML
        /// </summary>
        public string Label
        {
            // Every instance gets the same cached string as its label. Neither poziom nor
            // rodzajTor is added to it.
            get
            {
                string label = Schema.StringTable.CachedString50();
                return label;
            }
        }


        private GM_Curve geometria;
        /// <summary>
        /// An element of BDZ_Tor class representing to geometria from BDOT500
        /// </summary>
        public GM_Curve Geometria { get => geometria; set => geometria = value; }
        private BDZ_Poziom? poziom;
        /// <summary>
        /// An element of BDZ_Tor class representing to poziom from BDOT500
        /// </summary>
        public BDZ_Poziom? Poziom { get => poziom; set => poziom = value; }
        private BDZ_RodzajTor? rodzajTor;
        /// <summary>
        /// An element of BDZ_Tor class representing to rodzajTor from BDOT500
        /// </summary>
        public BDZ_RodzajTor? RodzajTor { get => rodzajTor; set => rodzajTor = value; }

        /// <summary>
        /// A constructor that fill the attributes of the element with clean values of the appropriate types
        /// </summary>
        /// <param name="gmlId"></param>
        /// <param name="identifier"></param>
        /// <param name="idIIP"></param>
        /// <param name="startObiekt"></param>
        /// <param name="cyklZyciaObiektu"></param>
        /// <param name="zrodlo"></param>
        /// <param name="geometria"></param>
        /// <param name="poziom"></param>
        /// <param name="rodzajTor"></param>
        /// <param name="dataPomiaru"></param>
        /// <param name="dataPomiaru_nilReason"></param>
        /// <param name="koniecObiekt"></param>
        /// <param name="dokument">Optional</param>
        /// <param name="idMaterialu">Optional</param>
        /// <param name="informacja">Optional</param>
        /// <param name="rodzajPunkt">Optional</param>
        public BDZ_Tor(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Curve geometria, BDZ_Poziom? poziom, BDZ_RodzajTor? rodzajTor, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.poziom = poziom;
            this.rodzajTor = rodzajTor;

        }

        /// <summary>
        /// A constructor that fill the attributes of the element with values from the XmlElement using the appropriate functions
        /// </summary>
        /// <param name="xmlElement"></param>
        public BDZ_Tor(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil value is shared by reference across all child readers below and is never
            // reset here. A value left by one read reaches the next.
            NilReason? nil = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    // These element names need no action here. Listing them keeps them out of the
                    // default branch, which would report each one as an unknown element (420000).
                    case BDZ_ObiektBDOT500.nameOf_obiektBDOT500:
                        break;
                    case SytaVio.GML.Feature.nameOf_identifier:
                        break;
                    case BT_Identyfikator.nameOf_idIIP:
                        break;
                    case BT_CyklZyciaInfo.nameOf_cyklZyciaObiektu:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_startObiekt:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_dataPomiaru:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_koniecObiekt:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_zrodlo:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_dokument:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_idMaterialu:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_informacja:
                        break;
                    case BDZ_ObiektBDOT500.nameOf_rodzajPunkt:
                        break;
                    case nameOf_geometria:
                        // Each element child overwrites geometria, so only the last one is kept.
                        // With no child, geometria stays null and CheckConstraints reports error
                        // 420003.
                        foreach (XmlElement e1 in element.ChildNodes.OfType<XmlElement>())
                        {
                            this.geometria = GM_Curve.Create(e1, ref nil, ref bledy);
                        }
                        break;
                    case nameOf_poziom:
                        // 420001 is the catalogue error handed to the reader for poziom, and
                        // 420002 the one for rodzajTor below. Each field has its own code, so a
                        // report shows which field failed.
                        this.poziom = ExtensionMethods.GetEnumByNameFromXml<BDZ_Poziom>(element, ref nil, ref bledy, 420001, this, nameOf_poziom);
                        break;
                    case nameOf_rodzajTor:
                        this.rodzajTor = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajTor>(element, ref nil, ref bledy, 420002, this, nameOf_rodzajTor);
                        break;
                    default:
                        // An unexpected child is recorded as error 420000 with its name, and
                        // reading goes on. The constructor does not throw for it.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(420000), this, nameOf_nazwaElementu, element.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// A method that checks whether the attributes of the object comply with the constrains
        /// </summary>
        /// <param name="xml">Indicates whether the check should concern the constructed element or the XML element getting one</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors are listed in this order: the base object's errors, the geometry's own, then
            // missing geometria (420003), missing poziom (420004) and missing rodzajTor (420005).
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The geometry is only checked when it is present. Its absence is reported separately
            // by CheckErrorPustaGeometria.
            if (this.geometria != null)
            {
                bledy.AddRange(this.geometria.CheckConstraints(xml));
            }

            CheckErrorPustaGeometria(bledy);

            CheckErrorPustyPoziom(bledy);

            CheckErrorPustyRodzajTor(bledy);

            return bledy;
        }

        /// <summary>
        /// A method that checks if the value of poziom is empty,
        /// and creates a new error when this is the case
        /// </summary>
        /// <param name="bledy">List of errors</param>
        /// <returns></returns>
        protected Blad CheckErrorPustyPoziom(IList<Blad> bledy = null)
        {
            // The error is returned even when no list is given, so one rule can be tested alone. A
            // null result means poziom is set.
            Blad blad = null;
            if (this.poziom == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(420004), this, nameOf_poziom, Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }
            return blad;
        }
        /// <summary>
        /// A method that checks if the value of rodzajTor is empty,
        /// and creates a new error when this is the case
        /// </summary>
        /// <param name="bledy">List of errors</param>
        /// <returns></returns>
        protected Blad CheckErrorPustyRodzajTor(IList<Blad> bledy = null)
        {
            // Same contract as CheckErrorPustyPoziom: the error is returned whether or not a list
            // is given, and a null result means rodzajTor is set.
            Blad blad = null;
            if (this.rodzajTor == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(420005), this, nameOf_rodzajTor, Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }
            return blad;
        }
        /// <summary>
        /// A method that checks if the value of geometria is empty,
        /// and creates a new error when this is the case
        /// </summary>
        /// <param name="bledy">List of errors</param>
        /// <returns></returns>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(420003), this, nameOf_geometria, Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }
            return blad;
        }
        /// <summary>
        /// A method that converts the object to an XML element
        /// </summary>
        /// <param name="xmlDocument">XML document used to create the elements</param>
        /// <param name="migrateMode">Value is set to true when the conversion process is carried out, that is, in the methods of converting objects to the newest version of their SytaVio class representation</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement gml = base.ToXml(xmlDocument, migrateMode);

            // The first element named nameOf_obiektBDOT500 from the base output is renamed to this
            // type's element, and the fields below are appended to it.
            XmlElement baseElement = gml.GetElementsByTagName(nameOf_obiektBDOT500)[0].RenameNode(nameOf_bdZ_Tor, nameOf_bdoT500);
            // Output order is rodzajTor, poziom, geometria. This differs from the order in which
            // CheckConstraints checks them and does not depend on the reading order.
            baseElement.AppendXmlElement(nameOf_rodzajTor, Dictionaries.GetName(rodzajTor));
            baseElement.AppendXmlElement(nameOf_poziom, Dictionaries.GetName(poziom));
            baseElement.AppendXmlElement(nameOf_geometria, this.geometria);

            return gml;
        }

    }
}
