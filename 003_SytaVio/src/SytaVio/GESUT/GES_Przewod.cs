/*
 * Reads, checks and writes the common part of conduit objects. The constructor runs after the base
 * class has parsed the element, then takes from its children a curve geometry and three enumerated
 * attributes, each of which can carry its own nil reason. CheckConstraints gathers the base
 * object's errors, the geometry's own errors and the conduit rules into a new list. ToXml takes
 * the base class's tree, renames one inner element and appends this class's values. Subclasses
 * repeat that step one level down, so each override depends on the rename done above it.
 */
using SytaVio.GML.Geometry;
using SytaVio.GESUT.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT {
    public abstract class GES_Przewod : GES_ObiektGESUT, IGeom, IPrzewod {
        /// <summary>
        /// Nil reasons are kept in backing fields rather than auto-properties because the
        /// constructor passes them by ref to the XML readers.
        /// </summary>
        private NilReason? funkcjaNilReason;
        private NilReason? przebiegNilReason;
        private NilReason? rodzajPrzewoduNilReason;

        /// <summary>
        /// With no curve the result is an empty collection, never null.
        /// </summary>
        public GeometryCollection Geom => Geometria != null ? 
            new GeometryCollection { Geometria } : new GeometryCollection();

        /// <summary>
        /// Joins entry 50 with the function, then the route and the conduit type, each prefixed by
        /// entry 605. Any missing value adds entry 50 instead, so all three slots are always
        /// filled. The subclasses shown here replace this label entirely.
        /// </summary>
        public virtual string Label => 
            Schema.StringTable.CachedString50()
                + (Funkcja.HasValue ? 
                    Funkcja.ToString() 
                    : Schema.StringTable.CachedString50())
                + (Przebieg.HasValue ? 
                    Schema.StringTable.CachedString605()
                    + Przebieg.ToString() 
                    : Schema.StringTable.CachedString50())
                + (RodzajPrzewodu.HasValue ? 
                    Schema.StringTable.CachedString605()
                    + RodzajPrzewodu.ToString() 
                    : Schema.StringTable.CachedString50());

        public GM_Curve Geometria { get; set; }

        public GES_Funkcja? Funkcja { get; set; }

        public NilReason? Funkcja_nilReason {
            get { return funkcjaNilReason; }
            set { funkcjaNilReason = value; }
        }

        public GES_Przebieg? Przebieg { get; set; }

        public NilReason? Przebieg_nilReason {
            get { return przebiegNilReason; }
            set { przebiegNilReason = value; }
        }

        public GES_RodzPrzewodu? RodzajPrzewodu { get; set; }

        public NilReason? RodzajPrzewodu_nilReason {
            get { return rodzajPrzewoduNilReason; }
            set { rodzajPrzewoduNilReason = value; }
        }

        public GES_Przewod(XmlElement xmlElement)
            : base(xmlElement) {

            // Receives the nil reason from GM_Curve.Create but is only a local, so it is not kept
            // on the object.
            NilReason? geometriaNilReason = null;
            
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>()) {
                var name = element.Name;
                if (name == Schema.StringTable.CachedString1205()) {
                    // Each child of the geometry element overwrites Geometria in turn, so when
                    // there are several children the last one is kept.
                    foreach (XmlElement geom in element.ChildNodes.OfType<XmlElement>())
                        Geometria = GM_Curve.Create(geom, ref geometriaNilReason, ref bledy, true, true, false);
                } else if (name == Schema.StringTable.CachedString1225()) {
                    // Looks the enum up by name and records either a nil reason or an error with
                    // catalog code 307001 against this object. The next two branches do the same
                    // with 307002 and 307003.
                    Funkcja = element.GetEnumByNameFromXml<GES_Funkcja>(ref funkcjaNilReason, ref bledy, 307001, this, Schema.StringTable.CachedString1228());
                } else if (name == Schema.StringTable.CachedString1226()) {
                    Przebieg = element.GetEnumByNameFromXml<GES_Przebieg>(ref przebiegNilReason, ref bledy, 307002, this, Schema.StringTable.CachedString1229());
                } else if (name == Schema.StringTable.CachedString1227()) {
                    RodzajPrzewodu = element.GetEnumByNameFromXml<GES_RodzPrzewodu>(ref rodzajPrzewoduNilReason, ref bledy, 307003, this, Schema.StringTable.CachedString1230());
                }
            }
        }

        /// <summary>
        /// Builds a fresh list on every call: base errors first, then geometry errors when a curve
        /// exists, then the five conduit rules in this order.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false) {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (Geometria != null) bledy.AddRange(Geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustaFunkcja(bledy);
            CheckErrorPustyPrzebieg(bledy);
            CheckErrorPustyRodzajPrzewodu(bledy);
            CheckErrorPrzewodyProjektowane(bledy);

            return bledy;
        }

        /// <summary>
        /// Catches a planned or under-construction conduit that has no route. A route nil reason
        /// does not exempt it: Istnienie = wBudowie with Przebieg = null gives 307008 even if
        /// Przebieg_nilReason is set.
        /// </summary>
        protected Blad CheckErrorPrzewodyProjektowane(IList<Blad> bledy = null) {
            if (Istnienie != null
                && (Istnienie == GES_Istnienie.projektowany
                || Istnienie == GES_Istnienie.wBudowie)
                && Przebieg == null) {
                var blad = new Blad(
                    KatalogBledow.BladKatalogowy(307008),
                    this,
                    Schema.StringTable.CachedString1229(),
                    Schema.StringTable.CachedString51()
                );
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Like the other checks, this adds the error to the list when one is passed, returns it,
        /// and returns null when the rule holds. Geometry has no nil reason, so a missing curve
        /// always gives 307004.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
            if (Geometria == null) {
                var blad =
                    new Blad(
                        KatalogBledow.BladKatalogowy(307004),
                        this,
                        Schema.StringTable.CachedString1028(),
                        Schema.StringTable.CachedString50()
                    );
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// A missing value is an error only when no nil reason explains it. For example, Funkcja
        /// null with a nil reason passes, but with both null it gives 307005.
        /// </summary>
        protected Blad CheckErrorPustaFunkcja(IList<Blad> bledy = null) {
            if (Funkcja == null && Funkcja_nilReason == null) {
                var blad =
                    new Blad(
                        KatalogBledow.BladKatalogowy(307005),
                        this,
                        Schema.StringTable.CachedString1228(),
                        Schema.StringTable.CachedString51()
                    );
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorPustyPrzebieg(IList<Blad> bledy = null) {
            if (Przebieg == null && Przebieg_nilReason == null) {
                var blad =
                    new Blad(
                        KatalogBledow.BladKatalogowy(307006),
                        this,
                        Schema.StringTable.CachedString1229(),
                        Schema.StringTable.CachedString51()
                    );
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorPustyRodzajPrzewodu(IList<Blad> bledy = null) {
            if (RodzajPrzewodu == null && RodzajPrzewodu_nilReason == null) {
                var blad =
                    new Blad(
                        KatalogBledow.BladKatalogowy(307007),
                        this,
                        Schema.StringTable.CachedString1230(),
                        Schema.StringTable.CachedString51()
                    );
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Finds the first descendant tagged with entry 1063 and renames it using entries 1231 and
        /// 5. Subclasses find their insertion point by that new name, so this rename has to happen
        /// before their own lookup.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            var xmlWyroznikElem = base.ToXml(xmlDocument, migrateMode);
            var xmlPrzewodElem =
                ((XmlElement)xmlWyroznikElem
                    .GetElementsByTagName(Schema.StringTable.CachedString1063())[0])
                        .RenameNode(Schema.StringTable.CachedString1231(), Schema.StringTable.CachedString5());
            // Values are appended in this fixed order. The outer element is returned, not the
            // renamed one, so callers get the whole tree.
            xmlPrzewodElem.AppendXmlElement(Schema.StringTable.CachedString1205(), Geometria);
            xmlPrzewodElem.AppendXmlElement(Schema.StringTable.CachedString1225(), Dictionaries.GetName(Funkcja), Funkcja_nilReason);
            xmlPrzewodElem.AppendXmlElement(Schema.StringTable.CachedString1226(), Dictionaries.GetName(Przebieg), Przebieg_nilReason);
            xmlPrzewodElem.AppendXmlElement(Schema.StringTable.CachedString1227(), Dictionaries.GetName(RodzajPrzewodu), RodzajPrzewodu_nilReason);
            return xmlWyroznikElem;
        }
    }
}
