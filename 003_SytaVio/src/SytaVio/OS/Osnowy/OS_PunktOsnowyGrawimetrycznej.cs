/*
 * Models a gravimetric control point on top of OS_OgolnyPunktOsnowy: it reads gravity values and
 * span links from XML, validates them and writes them back. After the base constructor runs, the
 * XML constructor takes its own child elements and reports error 300000 for any name that it
 * neither handles nor finds in pomijaneElementy. CheckConstraints appends this type's checks after
 * the base errors, and ToXml adds its elements to the node that the base output contains. Spans
 * exist in two forms: objects in przesloGraw, written in normal mode, and Relations from XML,
 * which are checked and are written in migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.OS.Osnowy
{
    public sealed partial class OS_PunktOsnowyGrawimetrycznej : OS_OgolnyPunktOsnowy
    {
        /// <summary>
        /// Child element names that the XML constructor passes over without reading them and
        /// without reporting error 300000; matching is by exact element name.
        /// </summary>
        private static readonly string[] pomijaneElementy =
        {
            StringTable.Hj(),
            StringTable.HK(),
            StringTable.EO(),
            StringTable.Jh(),
            StringTable.Ls(),
            StringTable.Ji(),
            StringTable.LT(),
            StringTable.jj(),
            StringTable.jK(),
            StringTable.jL(),
            GMLConsts.nrGlow,
            StringTable.jn(),
            StringTable.jO(),
            StringTable.jp(),
            StringTable.jQ(),
            StringTable.Lt(),
            StringTable.jR(),
            StringTable.LU(),
            StringTable.jS(),
            StringTable.js(),
            StringTable.jl(),
            StringTable.jM(),
            StringTable.jm(),
            StringTable.jN(),
            StringTable.jP(),
            StringTable.ge(),
            StringTable.jT(),
            StringTable.gt()
        };

        private double? przyspieszenieSilyCiezkosci;
        private double? mG;
        private double? vG;
        private string typVG;
        private DateTime? epoka;
        /// <summary>
        /// Both lists start empty rather than null, so the constructor can add to
        /// przesloGraw_relation at once; the setters can still replace them with null, which the
        /// checks and ToXml guard against.
        /// </summary>
        private List<OS_PrzesloGrawimetryczne> przesloGraw = new List<OS_PrzesloGrawimetryczne>();
        private List<Relation> przesloGraw_relation = new List<Relation>();

        public double? PrzyspieszenieSilyCiezkosci
        {
            get { return przyspieszenieSilyCiezkosci; }
            set { przyspieszenieSilyCiezkosci = value; }
        }

        public double? MeanGravity
        {
            get { return mG; }
            set { mG = value; }
        }

        public double? VerticalGradient
        {
            get { return vG; }
            set { vG = value; }
        }

        public string VerticalGradientType
        {
            get { return typVG; }
            set { typVG = value; }
        }

        public DateTime? Epoka
        {
            get { return epoka; }
            set { epoka = value; }
        }

        public List<OS_PrzesloGrawimetryczne> PrzesloGraw
        {
            get { return przesloGraw; }
            set { przesloGraw = value; }
        }

        public List<Relation> PrzesloGraw_relation
        {
            get { return przesloGraw_relation; }
            set { przesloGraw_relation = value; }
        }

        public OS_PunktOsnowyGrawimetrycznej(XmlElement xmlElement) : base(xmlElement)
        {
            // A single nilReason is passed by ref to every read below and is never reset between
            // child elements.
            NilReason? nilReason = null;
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Each przesloGraw element adds one Relation, so repeated elements accumulate,
                // while a repeated scalar element overwrites the earlier value.
                switch (childNode.Name)
                {
                    case GMLConsts.przyspieszenieSilyCiezkosci:
                        przyspieszenieSilyCiezkosci = childNode.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.MG:
                        mG = childNode.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.VG:
                        vG = childNode.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.typVG:
                        typVG = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.epoka:
                        epoka = childNode.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.przesloGrawNodeName:
                        przesloGraw_relation.Add(new Relation(childNode, ref bledy));
                        break;
                    default:
                        // For example, a child named typVG is read above, one named nrGlow is
                        // skipped silently, and any other unknown name records 300000 with this
                        // class name and the element name.
                        if (!pomijaneElementy.Contains(childNode.Name)) {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, GMLConsts.OS_PunktOsnowyGrawimetrycznejAsString, childNode.Name));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Order of errors: base errors, missing MG (505001), missing gravity acceleration
        /// (505002), class Trzecia (505003), then the errors of every przesloGraw relation in list
        /// order.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var listaBledow = new List<Blad>();
            listaBledow.AddRange(base.CheckConstraints(xml));
            CheckMandatoryMGIsNotNil(listaBledow);
            CheckMandatoryPrzyspieszenieSilyCiezkociIsNotNil(listaBledow);
            CheckNilReasonOfKlasaOsnowyIsNotThird(listaBledow);
            CheckConstraintOfPrzesloGraw(listaBledow, xml);
            return listaBledow;
        }

        private Blad CheckMandatoryMGIsNotNil(List<Blad> listaBledow)
        {
            Blad blad = null;
            if (mG == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(505001), this, GMLConsts.MGAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        private Blad CheckMandatoryPrzyspieszenieSilyCiezkociIsNotNil(List<Blad> listaBledow)
        {
            Blad blad = null;
            if (przyspieszenieSilyCiezkosci == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(505002), this, GMLConsts.PrzyspieszenieSilyCiezkociAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        private Blad CheckNilReasonOfKlasaOsnowyIsNotThird(List<Blad> listaBledow)
        {
            Blad blad = null;
            // Flags a point whose klasaOsn equals OS_KlasaOsnowy.Trzecia; a null klasaOsn raises
            // nothing.
            if (klasaOsn == OS_KlasaOsnowy.Trzecia && klasaOsn != null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(505003), this, StringTable.CachedString50(), StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Collects errors in a separate list, copies them into listaBledow when one is given, and
        /// always returns them; a null or empty relation list yields an empty result.
        /// </summary>
        private List<Blad> CheckConstraintOfPrzesloGraw(List<Blad> listaBledow = null, bool xml = false)
        {
            var listaBledowPomoc = new List<Blad>();
            if (przesloGraw_relation != null && przesloGraw_relation.Count() != 0) {
                foreach (Relation relation in przesloGraw_relation) {
                    listaBledowPomoc.AddRange(relation.CheckConstraints(xml));
                }
            }
            listaBledow?.AddRange(listaBledowPomoc);
            return listaBledowPomoc;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement fm = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with this type's tag from the base output and replaces it
            // with one named OS_PunktOsnowyGrawimetryczny in nsOsnowa; the appends below go to
            // that returned node.
            var OS_PunktOsnowyGrawimetrycznejNode = (XmlElement)fm.GetElementsByTagName(GMLConsts.OS_PunktOsnowyGrawimetrycznejAsString)[0];
            OS_PunktOsnowyGrawimetrycznejNode = OS_PunktOsnowyGrawimetrycznejNode.RenameNode(GMLConsts.OS_PunktOsnowyGrawimetryczny, nsOsnowa);
            // Gravity acceleration and MG are appended whether or not they hold values, while VG,
            // typVG and epoka are added only when present.
            OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.przyspieszenieSilyCiezkosci, przyspieszenieSilyCiezkosci);
            OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.MG, mG);
            if (VerticalGradient.HasValue) {
                OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.VG, VerticalGradient);
            }
            if (typVG != null) {
                OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.typVG, typVG);
            }
            if (epoka != null) {
                // The epoch is written through Krotka rather than as the DateTime value itself.
                OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.epoka, epoka.Krotka());
            }
            // Normal mode links each przesloGraw object by its Href, and migrate mode writes the
            // Href of each Relation read from XML. With three spans, three link elements are
            // written; with none, a single empty element is still written.
            if (!migrateMode) {
                if (przesloGraw != null && przesloGraw.Count > 0) {
                    foreach (OS_PrzesloGrawimetryczne przesloGraw_single in przesloGraw)
                    {
                        OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.przesloGrawNodeName, null, nsXlink, przesloGraw_single.Href);
                    }
                } else {
                    OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.przesloGrawNodeName);
                }
            } else {
                if (przesloGraw_relation != null && przesloGraw_relation.Count > 0) {
                    foreach (Relation przesloGraw_relation_single in przesloGraw_relation)
                    {
                        OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.przesloGraw, null, nsXlink, przesloGraw_relation_single.Href);
                    }
                } else {
                    OS_PunktOsnowyGrawimetrycznejNode.AppendXmlElement(GMLConsts.przesloGraw);
                }
            }
            return fm;
        }
    }
}
