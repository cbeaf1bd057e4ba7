/*
 * Holds a multi-surface geometry, an identifier string, a name string and a list of boundary
 * points on top of the shared object data of EGB_OgolnyObiekt, and moves them between
 * constructors, validation and XML. The value constructor fills the point list, while the
 * XmlElement constructor fills only the relation list with raw references and leaves the point
 * list empty. CheckConstraints and ToXml each take a flag that picks which of these two lists they
 * read, so checking an XML-read object with xml false reports too few points. ToXml extends the
 * EGB_ObiektEwidencji element produced by the base class.
 */
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    // klasa Jednostka Ewidencyjna
    public class EGB_JednostkaEwidencyjna : EGB_OgolnyObiekt, IGeom
    {
        private MultiSurface geometria;
        private string idJednostkiEwid;
        private string nazwaWlasna;
        /// <summary>
        /// Boundary point objects for value-built instances; index i lines up with index i of the
        /// nil-reason list below, which ToXml reads when an entry here is null.
        /// </summary>
        private List<EGB_PunktGraniczny> punktGranicyJednostkiEwidencyjnej = new List<EGB_PunktGraniczny>();
        private List<NilReason?> punktGranicyJednostkiEwidencyjnej_nilReason = new List<NilReason?>();
        /// <summary>
        /// Raw boundary references read from XML; only the XmlElement constructor fills this, and
        /// it is read by XML-mode validation and migrate-mode output.
        /// </summary>
        private List<Relation> punktGranicyJednostkiEwidencyjnej_relation = new List<Relation>();
        /// <summary>
        /// A new collection is built on each call, empty when there is no geometry, so callers
        /// never receive null.
        /// </summary>
        public GeometryCollection Geom { get { return geometria == null ? new GeometryCollection() : new GeometryCollection() { geometria }; } }

        /// <summary>
        /// Concatenates name, a separator constant, id and a closing-bracket constant; a null name
        /// or id adds no text because string concatenation treats null as empty.
        /// </summary>
        public string Label { get { return this.nazwaWlasna + ModelKomunikatowBledow.strOdstep5 + this.idJednostkiEwid + ModelKomunikatowBledow.strNawiasZamykajacy; } }
        public string IdJednostkiEwid 
        {
            get { return idJednostkiEwid; }
            set { idJednostkiEwid = value; }
        }
      
        public string NazwaWlasna 
        {
            get { return nazwaWlasna; }
            set { nazwaWlasna = value; }
        }

        public MultiSurface Geometria
        {
            get
            {
                return geometria;
            }
            set
            {
                geometria = value;
            }
        }

        public List<EGB_PunktGraniczny> PunktGranicyJednostkiEwidencyjnej
        {
            get { return punktGranicyJednostkiEwidencyjnej; }
            // A null assignment becomes an empty list so the Count reads in CheckConstraints and
            // ToXml need no null check.
            set { punktGranicyJednostkiEwidencyjnej = value ?? new List<EGB_PunktGraniczny>(); }
        }
        public List<NilReason?> PunktGranicyJednostkiEwidencyjnej_nilReason
        {
            get { return punktGranicyJednostkiEwidencyjnej_nilReason; }
            set { punktGranicyJednostkiEwidencyjnej_nilReason = value ?? new List<NilReason?>(); }
        }
        public List<Relation> PunktGranicyJednostkiEwidencyjnej_relation
        {
            get { return punktGranicyJednostkiEwidencyjnej_relation; }
            set { punktGranicyJednostkiEwidencyjnej_relation = value; }
        }

        public EGB_JednostkaEwidencyjna(string gmlId
            , Identifier identifier
            , BT_Identyfikator idIIP
            , DateTime? startObiekt
            , DateTime? startWersjaObiekt
            , MultiSurface geometria
            , string idJednostkiEwid
            , string nazwaWlasna
            , List<EGB_PunktGraniczny> punktGranicyJednostkiEwidencyjnej
            , List<NilReason?> punktGranicyJednostkiEwidencyjnej_nilReason
            , DateTime? koniecObiekt = null
            , DateTime? koniecWersjaObiekt = null
            , Change podstawaPrawnaUtworzeniaWersjiObiektu = null
            , NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null
            , Change podstawaPrawnaUsunieciaObiektu = null
            , List<BT_Dokument> dokument2 = null
            )
           : base(gmlId
                 , identifier
                 , idIIP
                 , startObiekt
                 , startWersjaObiekt
                 , koniecObiekt
                 , koniecWersjaObiekt
                 , podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason
                 , podstawaPrawnaUsunieciaObiektu
                 , dokument2
                 )
        {

            this.geometria = geometria;
            this.idJednostkiEwid = idJednostkiEwid;
            this.nazwaWlasna = nazwaWlasna;
            // Null lists are replaced with empty ones for the same reason as in the property
            // setters.
            this.punktGranicyJednostkiEwidencyjnej_nilReason = punktGranicyJednostkiEwidencyjnej_nilReason ?? new List<NilReason?>();
            this.punktGranicyJednostkiEwidencyjnej = punktGranicyJednostkiEwidencyjnej ?? new List<EGB_PunktGraniczny>();
        }

        // na podstawie XML
        public EGB_JednostkaEwidencyjna(XmlElement xmlElement) : base(xmlElement)
        {
          // One nullable passed by ref to every reader below and shared across all child elements;
          // its value afterwards is not used here.
          NilReason? emptyNil = null;
            // The base constructor has already read the inherited elements; OfType skips text and
            // comment nodes.
            foreach (var x in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (x.Name)
                {
                    // Inherited element names fall through to break here, so they are not reported
                    // by the default branch as unknown.
                    case ModelKomunikatowBledow.identifier:
                    case ModelKomunikatowBledow.idIIP:
                    case ModelKomunikatowBledow.startObiekt:
                    case ModelKomunikatowBledow.startWersjaObiekt:
                    case ModelKomunikatowBledow.koniecObiekt:
                    case ModelKomunikatowBledow.koniecWersjaObiekt:
                    case ModelKomunikatowBledow.podstawaPrawnaUtworzeniaWersjiObiektu:
                    case ModelKomunikatowBledow.podstawaPrawnaUsunieciaObiektu:
                    case ModelKomunikatowBledow.dokument2: break;
                    case ModelKomunikatowBledow.geometria: {
                            // Each child is checked: a MultiSurface is parsed and any other
                            // element adds error 28000; with several MultiSurface children the
                            // last one wins.
                            foreach (var g in x.ChildNodes.OfType<XmlElement>())
                            {
                                if (g.Name == ModelKomunikatowBledow.gmlMultiSurface) geometria = new MultiSurface(g, ref emptyNil, ref bledy, true, true, false);
                                else bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28000), this, ModelKomunikatowBledow.attrGeometria, g.Name));
                            }
                         }; break;
                    case ModelKomunikatowBledow.idJednostkiEwid: IdJednostkiEwid = x.GetStringFromXml(ref emptyNil, ref bledy); break;
                    case ModelKomunikatowBledow.nazwaWlasna: NazwaWlasna = x.GetStringFromXml(ref emptyNil, ref bledy); break;
                    // References are kept as Relation objects and not resolved to
                    // EGB_PunktGraniczny, so the point list stays empty for objects read from XML.
                    case ModelKomunikatowBledow.pktGranicyJedEw: punktGranicyJednostkiEwidencyjnej_relation.Add(new Relation(x
                        ,    ref bledy)); break;
                    // Any other element adds error 28007 with its name and parsing continues with
                    // the next child.
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28007), this, ModelKomunikatowBledow.elementXML, x.Name)); break;
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call: base errors first, then the geometry's own errors, then
        /// this class's errors in the order of the calls below.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            SprawdzWymaganeObiekty(xml, bledy);
            SprawdzGeometria(bledy);
            SprawdznNzwaWlasnajJednostkiEwidencyjnej(bledy);
            SprawdzIdJednostkiEwidencyjnej(bledy);
            SprawdzPunktGranicyJednostkiEwidencyjnej(xml, bledy);
            SprawdzIdJednostkiEwidencyjnejPustyString(bledy);
            SprawdzAtrybutyPustyString(bledy);
            return bledy;
        }

        /// <summary>
        /// An empty name gives 28006 here and a null name gives 28002 in the null check, so at most
        /// one of the two fires.
        /// </summary>
        private void SprawdzAtrybutyPustyString(List<Blad> bledy)
        {
            if (nazwaWlasna != null && nazwaWlasna == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28006), this, ModelKomunikatowBledow.attrNazwaWlasna, ModelKomunikatowBledow.null_));
        }

        /// <summary>
        /// An empty id gives 28005 here and a null id gives 28003 in the null check, so at most one
        /// of the two fires.
        /// </summary>
        private void SprawdzIdJednostkiEwidencyjnejPustyString(List<Blad> bledy)
        {
            if (idJednostkiEwid != null && idJednostkiEwid == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28005), this, ModelKomunikatowBledow.attrIdJednostkiEwid, ModelKomunikatowBledow.null_));
        }

        private void SprawdzIdJednostkiEwidencyjnej(List<Blad> bledy)
        {
            if (idJednostkiEwid == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28003), this, ModelKomunikatowBledow.attrIdJednostkiEwid, ModelKomunikatowBledow.null_));
        }

        private void SprawdznNzwaWlasnajJednostkiEwidencyjnej(List<Blad> bledy)
        {
            if (nazwaWlasna == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28002), this, ModelKomunikatowBledow.attrNazwaWlasna, ModelKomunikatowBledow.null_));
        }

        private void SprawdzGeometria(List<Blad> bledy)
        {
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28001), this, ModelKomunikatowBledow.attrGeometria, ModelKomunikatowBledow.null_));
        }

        private void SprawdzWymaganeObiekty(bool xml, List<Blad> bledy)
        {
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
        }

        /// <summary>
        /// At least three boundary points are required. Example: an XML-read object with two
        /// pktGranicyJedEw children has relation Count 2 and gets 28004; the same object checked
        /// with xml false sees point Count 0 and also gets 28004.
        /// </summary>
        private void SprawdzPunktGranicyJednostkiEwidencyjnej(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (punktGranicyJednostkiEwidencyjnej_relation.Count < 3) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28004), this, ModelKomunikatowBledow.attrPktGranicyJedEw, ModelKomunikatowBledow.null_));
            }
            else
            {
                if (punktGranicyJednostkiEwidencyjnej.Count < 3) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28004), this, ModelKomunikatowBledow.punktGranicyJednostkiEwidencyjnej, ModelKomunikatowBledow.null_));
            }

        }

        /// <summary>
        /// Child elements are appended after the inherited ones in a fixed order: geometry, id,
        /// name, then the boundary points.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            NilReason? emptyNil = null;
            XmlElement objectXML = base.ToXml(xmlDocument, migrateMode);
            // Takes the first EGB_ObiektEwidencji element found anywhere under the base output.
            var tempElement = (XmlElement)objectXML.GetElementsByTagName(ModelKomunikatowBledow.EGB_ObiektEwidencji)[0];

            // The result of RenameNode is kept, so all later appends go to the element it returns.
            tempElement = tempElement.RenameNode(ModelKomunikatowBledow.EGB_JednostkaEwidencyjna, ModelKomunikatowBledow.defaultNameSpace);
            tempElement.AppendXmlElement(ModelKomunikatowBledow.geometria, geometria, emptyNil, false);
            tempElement.AppendXmlElement(ModelKomunikatowBledow.idJednostkiEwid, idJednostkiEwid, emptyNil, false);
            tempElement.AppendXmlElement(ModelKomunikatowBledow.nazwaWlasna, nazwaWlasna, emptyNil, false);

            // Outside migrate mode the point objects are written; in migrate mode the raw
            // relations are written instead.
            if (!migrateMode)
            {
                if (punktGranicyJednostkiEwidencyjnej != null && punktGranicyJednostkiEwidencyjnej.Count > 0)
                {
                    for (int i = 0; i < punktGranicyJednostkiEwidencyjnej.Count; i++)
                    {
                        // Writes a local reference, e.g. a point with Id P1 gives the href #P1.
                        if(punktGranicyJednostkiEwidencyjnej[i] != null) tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, ModelKomunikatowBledow.xlinkHref, "#" + punktGranicyJednostkiEwidencyjnej[i].Id, emptyNil, false);
                        else
                        {
                            XmlElement tempXmlelement;
                            // Takes the nil reason at the same index. When that list is shorter,
                            // e.g. three points and one reason, the point at index 2 gets null.
                            NilReason? tempnil = i < punktGranicyJednostkiEwidencyjnej_nilReason.Count ? punktGranicyJednostkiEwidencyjnej_nilReason[i] : null;
                            tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, tempnil, false);
                            // The attribute named by p is removed from the nil element that was
                            // just appended.
                            tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                        }
                    }
                }
                else
                {
                    XmlElement tempXmlelement;
                    // An empty point list still yields three nil elements with reason unknown, the
                    // same count as the minimum enforced by
                    // SprawdzPunktGranicyJednostkiEwidencyjnej.
                    tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, NilReason.unknown, false);
                    tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                    tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, NilReason.unknown, false);
                    tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                    tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, NilReason.unknown, false);
                    tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                }
            }
            else
            {
                if (punktGranicyJednostkiEwidencyjnej_relation != null && punktGranicyJednostkiEwidencyjnej_relation.Count > 0)
                {
                    for (int i = 0; i < punktGranicyJednostkiEwidencyjnej_relation.Count; i++)
                    {
                        // The Href is copied unchanged with no # added, unlike the point branch,
                        // which builds it from the point Id.
                        if (punktGranicyJednostkiEwidencyjnej_relation[i] != null && !string.IsNullOrEmpty(punktGranicyJednostkiEwidencyjnej_relation[i].Href))
                            tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, ModelKomunikatowBledow.xlinkHref, punktGranicyJednostkiEwidencyjnej_relation[i].Href, emptyNil, false);
                        else
                        {
                            // A null relation, or one without an Href, is written as a nil element
                            // carrying the relation's own reason, or null when it has none.
                            NilReason? tempnil = punktGranicyJednostkiEwidencyjnej_relation[i] != null && punktGranicyJednostkiEwidencyjnej_relation[i].NilReason != null
                             ? punktGranicyJednostkiEwidencyjnej_relation[i].NilReason : null;

                            XmlElement tempXmlelement = tempElement.AppendXmlElement(
                                ModelKomunikatowBledow.pktGranicyJedEw,
                                null,
                                null,
                                null,
                                tempnil,
                                false);
                            tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                        }
                    }
                }
                else
                {
                    // An empty relation list gets the same three placeholder elements with reason
                    // unknown as the non-migrate branch.
                    XmlElement tempXmlelement;
                    tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, NilReason.unknown, false);
                    tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                    tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, NilReason.unknown, false);
                    tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                    tempXmlelement = tempElement.AppendXmlElement(ModelKomunikatowBledow.pktGranicyJedEw, null, null, null, NilReason.unknown, false);
                    tempXmlelement.Attributes.Remove(tempXmlelement.Attributes[ModelKomunikatowBledow.p]);
                }
            }
  
            return objectXML;
        }


        public override string ToString()
        {
            string id = ModelKomunikatowBledow.null_;
            // Split on a non-null id always returns at least one item, so the last segment is
            // used: A.B.7 gives 7, an id with no dot stays whole, and a null id leaves the null_
            // constant.
            string[] idJedEw = this.IdJednostkiEwid == null ? new string[0] : this.IdJednostkiEwid.Split('.');
            if (idJedEw.Count() > 0) id = idJedEw[idJedEw.Count() - 1];
            // The name is appended through the toStringNazwa format only when it is non-empty.
            if (!string.IsNullOrEmpty(this.NazwaWlasna)) id += string.Format(ModelKomunikatowBledow.toStringNazwa, this.NazwaWlasna);

            return id;
        }

    }
}
