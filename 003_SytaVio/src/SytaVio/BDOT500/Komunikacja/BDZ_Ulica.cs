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
    /// A class representing to BDZ_Ulica from BDOT500
    /// </summary>
    public partial class BDZ_Ulica : BDZ_ObiektBDOT500, IGeom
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
            get
            {
                // The street name is appended to the cached string when one is set. With a null
                // nazwa the label is the cached string alone, and with an empty nazwa it stays the
                // same.
                string label = Schema.StringTable.CachedString50();
                if (nazwa != null)
                {
                    label += nazwa.ToString();
                }
                return label;
            }
        }


        /// <summary>
        /// Typed as GM_Object rather than GM_Curve, so a street accepts any geometry type that
        /// GM_Object.Create can build.
        /// </summary>
        private GM_Object geometria;
        /// <summary>
        /// An element of BDZ_Ulica class representing to geometria from BDOT500
        /// </summary>
        public GM_Object Geometria { get => geometria; set => geometria = value; }
        private string nazwa;
        /// <summary>
        /// An element of BDZ_Ulica class representing to nazwa from BDOT500
        /// </summary>
        public string Nazwa { get => nazwa; set => nazwa = value; }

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
        /// <param name="nazwa"></param>
        /// <param name="dataPomiaru"></param>
        /// <param name="dataPomiaru_nilReason"></param>
        /// <param name="koniecObiekt"></param>
        /// <param name="dokument">Optional</param>
        /// <param name="idMaterialu">Optional</param>
        /// <param name="informacja">Optional</param>
        /// <param name="rodzajPunkt">Optional</param>
        public BDZ_Ulica(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Object geometria, string nazwa, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.nazwa = nazwa;

        }

        /// <summary>
        /// A constructor that fill the attributes of the element with values from the XmlElement using the appropriate functions
        /// </summary>
        /// <param name="xmlElement"></param>
        public BDZ_Ulica(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil value is shared by reference across all child readers below and is never
            // reset here. A value left by one read reaches the next.
            NilReason? nil = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    // These element names need no action here. Listing them keeps them out of the
                    // default branch, which would report each one as an unknown element (421000).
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
                        // 421001.
                        foreach (XmlElement e1 in element.ChildNodes.OfType<XmlElement>())
                        {
                            this.geometria = GM_Object.Create(e1, ref nil, ref bledy);
                        }
                        break;
                    case nameOf_nazwa:
                        this.nazwa = element.GetStringFromXml(ref nil, ref bledy);
                        break;
                    default:
                        // An unexpected child is recorded as error 421000 with its name, and
                        // reading goes on. The constructor does not throw for it.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(421000), this, nameOf_nazwaElementu, element.Name));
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
            // missing geometria, null nazwa and empty nazwa.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The geometry is only checked when it is present. Its absence is reported separately
            // by CheckErrorPustaGeometria.
            if (this.geometria != null)
            {
                bledy.AddRange(this.geometria.CheckConstraints(xml));
            }

            CheckErrorPustaGeometria(bledy);

            CheckErrorPustaNazwa(bledy);

            // This check and CheckErrorPustaNazwa are mutually exclusive: a null nazwa gives
            // 421002 only, an empty string gives 421003 only, and any other string gives neither.
            CheckErrorNazwa(bledy);

            return bledy;
        }

        /// <summary>
        /// A method that checks if the value of nazwa is an empty string,
        /// and creates a new error when this is the case
        /// </summary>
        /// <param name="bledy">List of errors</param>
        /// <returns></returns>
        protected Blad CheckErrorNazwa(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // Only the exact empty string fails here. A name made of spaces, such as " ", passes
            // both name checks.
            if (this.nazwa != null && this.nazwa == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(421003), this, nameOf_nazwa, Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }
            return blad;
        }
        /// <summary>
        /// A method that checks if the value of nazwa is empty,
        /// and creates a new error when this is the case
        /// </summary>
        /// <param name="bledy">List of errors</param>
        /// <returns></returns>
        protected Blad CheckErrorPustaNazwa(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // The error is returned even when no list is given, so one rule can be tested alone. A
            // null result means nazwa is present.
            if (this.nazwa == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(421002), this, nameOf_nazwa, Schema.StringTable.CachedString50());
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
                blad = new Blad(KatalogBledow.BladKatalogowy(421001), this, nameOf_geometria, Schema.StringTable.CachedString50());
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
            XmlElement baseElement = gml.GetElementsByTagName(nameOf_obiektBDOT500)[0].RenameNode(nameOf_bdZ_Ulica, nameOf_bdoT500);
            // Output order is nazwa, then geometria, whatever order they were read in.
            baseElement.AppendXmlElement(nameOf_nazwa, this.nazwa);
            baseElement.AppendXmlElement(nameOf_geometria, this.geometria);

            return gml;
        }

    }
}
