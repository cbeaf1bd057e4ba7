/*
 * Models a point of defined height on top of the BDOT500 base, holding a 2D point geometry, a
 * point kind, and lower and upper ordinates. The XML constructor runs after all base constructors,
 * skips the element names they handle, reads its own four elements and reports any other element
 * as unexpected. CheckConstraints adds geometry errors and five presence and consistency checks
 * after the inherited ones. ToXml renames the node left by the BDOT500 level and appends the
 * geometry, the kind and the ordinates.
 */
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500.RzezbaTerenu
{
    public class BDZ_PunktOOkreslonejWysokosci : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// Wraps the single point in a new collection on each read, or returns an empty collection
        /// when there is no geometry. Changing the returned collection does not change geometria.
        /// </summary>
        public GeometryCollection Geom
        {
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
        /// Starts from the constant ConstValues.GmlId rather than from this object's own gml id,
        /// and appends the point kind's ToString when it is set.
        /// </summary>
        public string Label
        {
            get
            {
                string basic = ConstValues.GmlId;
                if (rodzajPunktu != null)
                {
                    basic += rodzajPunktu.ToString();
                }
                return basic;
            }
        }

        public Point Geometria { get => geometria; set => geometria = value; }
        public BDZ_RodzajPunktu? RodzajPunktu { get => rodzajPunktu; set => rodzajPunktu = value; }
        public double? RzednaDolu { get => rzednaDolu; set => rzednaDolu = value; }
        public double? RzednaGory { get => rzednaGory; set => rzednaGory = value; }

        /// <summary>
        /// 2D geometria punktu
        /// </summary>
        private Point geometria;

        /// <summary>
        /// Rodzaj punktu
        /// </summary>
        private BDZ_RodzajPunktu? rodzajPunktu = null;

        /// <summary>
        /// Rzędna dolna punktu
        /// </summary>
        private double? rzednaDolu = null;

        /// <summary>
        /// Rzędna górna punktu
        /// </summary>
        private double? rzednaGory = null;

        /// <summary>
        /// The base is given no rodzajPunkt list, so it keeps its empty default. The four point
        /// values are stored as given, null included.
        /// </summary>
        public BDZ_PunktOOkreslonejWysokosci(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, Point geometria, BDZ_RodzajPunktu? rodzajPunktu, double? rzednaDolu, double? rzednaGory, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru,dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja)
        {
            this.geometria = geometria;
            this.rodzajPunktu = rodzajPunktu;
            this.rzednaDolu = rzednaDolu;
            this.rzednaGory = rzednaGory;
        }

        public BDZ_PunktOOkreslonejWysokosci(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = new NilReason?();
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.Name)
                {
                    // The base constructors read these names. Listing them here keeps them out of
                    // the default branch, which would otherwise add a 427000 error for each one.
                    case (ConstValues.gml_identifier):
                    case (ConstValues.BT_IIP):
                    case (ConstValues.gml_startObiekt):
                    case (ConstValues.gml_boundedBy):
                    case (ConstValues.gml_koniecObiekt):
                    case (ConstValues.gml_name):
                    case (ConstValues.gml_dokument):
                    case (ConstValues.gml_idMaterialu):
                    case (ConstValues.gml_informacja):
                    case (ConstValues.gml_dataPomiaru):
                    case (ConstValues.gml_zrodlo):
                    case (ConstValues.gml_cyklZyciaObiektu):
                    case (ConstValues.gml_rodzajPunkt):
                        {
                            break;
                        }
                    case (ConstValues.gml_geometria):
                        {
                            // Each gml_Point child replaces geometria, so the last one wins. Any
                            // other child adds 427001 naming that element.
                            foreach (XmlElement geometryElement in child.ChildNodes.OfType<XmlElement>())
                            {
                                if (geometryElement.Name == ConstValues.gml_Point)
                                {
                                    geometria = new Point(geometryElement, ref nilReason, ref bledy, true, true, true);
                                }
                                else
                                {
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(427001), this, ConstValues.geometria, geometryElement.Name));
                                }
                            }
                            break;
                        }
                    case (ConstValues.gml_rodzajPunktu):
                        {
                            // Code 427002 and the rodzajPunktu attribute name are passed to the
                            // enum reader for its error report.
                            rodzajPunktu = child.GetEnumByNameFromXml<BDZ_RodzajPunktu>(ref nilReason, ref bledy, 427002, this, ConstValues.rodzajPunktu);
                            break;
                        }
                    case (ConstValues.gml_rzednaDolu):
                        {
                            // Both ordinates share the nilReason holder, so their nil reasons are
                            // not kept, and a repeated element overwrites the earlier value.
                            rzednaDolu = child.GetDoubleFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    case (ConstValues.gml_rzednaGory):
                        {
                            rzednaGory = child.GetDoubleFromXml(ref nilReason, ref bledy);
                            break;
                        }
                    default:
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(427000), this, ConstValues.unexpectedGMLElement, child.Name));
                            break;
                        }
                }
            }

        }

        /// <summary>
        /// Geometry errors come before this level's checks, which append to wynik in the order shown.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();
            wynik.AddRange(base.CheckConstraints(xml));
            // A null geometry adds no nested errors here; CheckErrorPustaGeometria reports it as
            // 427003.
            if (geometria != null)
            {
                wynik.AddRange(geometria.CheckConstraints(xml));
            }
            CheckErrorPustaGeometria(wynik);
            CheckErrorPustyRodzajPunktu(wynik);
            CheckErrorPustaRzednaDolu_Gory(wynik);
            // A null zrodlo is reported twice: as 400002 by the base and as 427006 here.
            CheckErrorPustyIdentyfikatorIZrodlo(wynik);
            CheckErrorNiePoprawneRzedne(wynik);
            return wynik;
        }

        /// <summary>
        /// Applies only when both ordinates are set. For example, rzednaDolu 12.5 with rzednaGory
        /// 10.0 gives 427007, while equal values pass, and so does a single set ordinate.
        /// </summary>
        private Blad CheckErrorNiePoprawneRzedne(List<Blad> bledy = null)
        {
            if ((rzednaDolu != null) && (rzednaGory != null))
            {
                if (rzednaDolu > rzednaGory)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(427007), this, new List<string>() { ConstValues.rzednaDolu, ConstValues.rzednaGory }, new List<string>());
                    bledy?.Add(blad);
                    return blad;
                }
            }
            return null;
        }
        /// <summary>
        /// Fires when either the IIP identifier or the source is missing, and the error names both
        /// attributes.
        /// </summary>
        private Blad CheckErrorPustyIdentyfikatorIZrodlo(List<Blad> bledy = null)
        {
            if ((idIIP == null) || (zrodlo == null))
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(427006), this, new List<string>() { ConstValues.lokalnyId, ConstValues.zrodlo }, new List<string>());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }
        /// <summary>
        /// Fires only when both ordinates are missing, so one set ordinate is enough to pass.
        /// </summary>
        private Blad CheckErrorPustaRzednaDolu_Gory(List<Blad> bledy = null)
        {
            if ((rzednaDolu == null) && (rzednaGory == null))
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(427005), this, new List<string>() { ConstValues.rzednaDolu, ConstValues.rzednaGory }, new List<string>());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        private Blad CheckErrorPustaGeometria(List<Blad> bledy = null)
        {
            if (geometria == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(427003), this, ConstValues.geometria, ConstValues.GmlId);
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }
        private Blad CheckErrorPustyRodzajPunktu(List<Blad> bledy = null)
        {
            if (rodzajPunktu == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(427004), this, ConstValues.rodzajPunktu, ConstValues.GmlId);
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            // The BDOT500 level renamed its property node to ConstValues.blokPodstawowy, so that
            // is the name looked up here. The node is then renamed to
            // ConstValues.BDZ_PunktOOkreslonejWysokosci.
            XmlElement propertiesElement = (XmlElement)element.GetElementsByTagName(ConstValues.blokPodstawowy)[0];
            propertiesElement = propertiesElement.RenameNode(ConstValues.BDZ_PunktOOkreslonejWysokosci, ConstValues.member);
            // Geometry and point kind are appended unconditionally, null or not. The upper
            // ordinate is written before the lower one, and each only when it is set.
            propertiesElement.AppendXmlElement(ConstValues.gml_geometria, geometria);
            propertiesElement.AppendXmlElement(ConstValues.gml_rodzajPunktu, rodzajPunktu.GetName());
            if (rzednaGory != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_rzednaGory, rzednaGory);
            }
            if (rzednaDolu != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_rzednaDolu, rzednaDolu);
            }
            return element;
        }
    }
}
