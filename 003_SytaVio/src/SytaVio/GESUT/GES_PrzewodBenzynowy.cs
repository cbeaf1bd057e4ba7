/*
 * Adds an integer diameter to the shared conduit attributes. After the base constructor runs, this
 * constructor walks the same XML children again. It skips names already read higher up, reads the
 * diameter and reports any other element as an error. CheckConstraints adds an emptiness rule and
 * a range rule for the diameter to the inherited ones. ToXml renames the element the base class
 * produced and then writes the diameter into it.
 */
using SytaVio.GML.Geometry;
using SytaVio.GESUT.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT {
    public class GES_PrzewodBenzynowy : GES_Przewod, IPrzewodZeSrednica {
        private NilReason? srednicaNilReason;

        public int? Srednica { get; set; }

        public NilReason? Srednica_nilReason {
            get { return srednicaNilReason; }
            set { srednicaNilReason = value; }
        }

        public override string Label {
            get {
                // Replaces the inherited label. A diameter of 150 gives entry 1775 followed by
                // "150". A nil reason or a missing value leaves only the prefix.
                string ret = Schema.StringTable.CachedString1775();

                if (Srednica_nilReason == null
                    && Srednica != null)
                    ret += Srednica;

                return ret;
            }
        }


        public GES_PrzewodBenzynowy(XmlElement xmlElement)
            : base(xmlElement) {
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>()) {
                var name = element.Name;
                // These names are handled by base-class constructors and are skipped so the else
                // branch below does not report them as unknown.
                if (name == Schema.StringTable.CachedString747()
                    || name == Schema.StringTable.CachedString920()
                    || name == Schema.StringTable.CachedString980()
                    || name == Schema.StringTable.CachedString981()
                    || name == Schema.StringTable.CachedString982()
                    || name == Schema.StringTable.CachedString1038()
                    || name == Schema.StringTable.CachedString1039()
                    || name == Schema.StringTable.CachedString1040()
                    || name == Schema.StringTable.CachedString1041()
                    || name == Schema.StringTable.CachedString1042()
                    || name == Schema.StringTable.CachedString1043()
                    || name == Schema.StringTable.CachedString1044()
                    || name == Schema.StringTable.CachedString1045()
                    || name == Schema.StringTable.CachedString1046()
                    || name == Schema.StringTable.CachedString1047()
                    || name == Schema.StringTable.CachedString557()
                    || name == Schema.StringTable.CachedString1048()
                    || name == Schema.StringTable.CachedString1049()
                    || name == Schema.StringTable.CachedString1205()
                    || name == Schema.StringTable.CachedString1225()
                    || name == Schema.StringTable.CachedString1226()
                    || name == Schema.StringTable.CachedString1227())
                    continue;

                // Any other element is recorded under 308000 together with its name, and the loop
                // goes on with the next child.
                if (name == Schema.StringTable.CachedString1214())
                    Srednica = element.GetIntFromXml(ref srednicaNilReason, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(308000), this, Schema.StringTable.CachedString1776(), element.Name));
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false) {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Both rules always run, so one object can produce both diameter errors only if both
            // conditions hold.
            CheckErrorPustaSrednica(bledy);
            CheckErrorWartosciSrednicy(bledy);

            return bledy;
        }

        protected Blad CheckErrorPustaSrednica(IList<Blad> bledy = null) {
            // Gives 308001 only when the diameter is absent and no nil reason explains it.
            if (Srednica == null && Srednica_nilReason == null) {
                var blad = new Blad(KatalogBledow.BladKatalogowy(308001), this, Schema.StringTable.CachedString1223(), Schema.StringTable.CachedString51());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorWartosciSrednicy(IList<Blad> bledy = null) {
            // Null is left to the emptiness rule. Values such as 0 or -5 give 308002, with the
            // value passed as text.
            if (Srednica != null && Srednica <= 0) {
                var blad = new Blad(KatalogBledow.BladKatalogowy(308002), this, Schema.StringTable.CachedString1223(), Srednica.ToString());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            var xmlPrzewodElem = base.ToXml(xmlDocument, migrateMode);
            // Relies on GES_Przewod.ToXml having already renamed its element to entry 1231. Here
            // that element is renamed again to entry 93, and the diameter is appended to it.
            var xmlPrzewodZeSrednicaElem =
                ((XmlElement)xmlPrzewodElem
                    .GetElementsByTagName(Schema.StringTable.CachedString1231())[0])
                        .RenameNode(Schema.StringTable.CachedString93(), Schema.StringTable.CachedString5());
            xmlPrzewodZeSrednicaElem.AppendXmlElement(Schema.StringTable.CachedString1214(), Srednica, null, null, null, null, Srednica_nilReason);
            return xmlPrzewodElem;
        }
    }
}
