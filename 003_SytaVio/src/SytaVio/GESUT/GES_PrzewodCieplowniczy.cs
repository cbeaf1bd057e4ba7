/*
 * Extends the shared conduit with a diameter and two enumerated heating attributes, each with its
 * own nil reason. After the base constructor, this constructor walks the XML children again. It
 * ignores names read higher up, fills the three attributes and reports any other element.
 * CheckConstraints adds one emptiness rule per attribute to the inherited errors. ToXml renames
 * the element written by the base class and appends the three values to it.
 */
using SytaVio.GML.Geometry;
using SytaVio.GESUT.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT {
    public class GES_PrzewodCieplowniczy : GES_Przewod, IPrzewodZeSrednica {
        /// <summary>
        /// Backing fields let the constructor pass each nil reason by ref to the readers.
        /// </summary>
        private NilReason? rodzCiepNilReason;
        private NilReason? srednicaNilReason;
        private NilReason? typCiepNilReason;

        public GES_RodzCiep? RodzCiep { get; set; }

        public NilReason? RodzCiep_nilReason {
            get { return rodzCiepNilReason; }
            set { rodzCiepNilReason = value; }
        }

        public int? Srednica { get; set; }

        public NilReason? Srednica_nilReason {
            get { return srednicaNilReason; }
            set { srednicaNilReason = value; }
        }

        public GES_TypCiep? TypCiep { get; set; }

        public NilReason? TypCiep_nilReason {
            get { return typCiepNilReason; }
            set { typCiepNilReason = value; }
        }

        public override string Label {
            get {
                // Replaces the inherited label with entry 1777, followed by the diameter when one
                // is present and has no nil reason. For example, 200 gives the prefix plus "200".
                string ret = Schema.StringTable.CachedString1777();

                if (Srednica_nilReason == null
                    && Srednica != null)
                    ret += Srednica;

                return ret;
            }
        }

        public GES_PrzewodCieplowniczy(XmlElement xmlElement)
            : base(xmlElement) {
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>()) {
                var name = element.Name;
                // Names read by base-class constructors are skipped so the final else branch does
                // not report them.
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

                // The two enums are read by name, with errors 309001 and 309002, and the diameter
                // is read as an integer. Any other element is recorded under 309000 with its name.
                if (name == Schema.StringTable.CachedString1778())
                    RodzCiep = element.GetEnumByNameFromXml<GES_RodzCiep>(ref rodzCiepNilReason, ref bledy, 309001, this, Schema.StringTable.CachedString1780());
                else if (name == Schema.StringTable.CachedString1214())
                    Srednica = element.GetIntFromXml(ref srednicaNilReason, ref bledy);
                else if (name == Schema.StringTable.CachedString1779())
                    TypCiep = element.GetEnumByNameFromXml<GES_TypCiep>(ref typCiepNilReason, ref bledy, 309002, this, Schema.StringTable.CachedString1781());
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(309000), this, Schema.StringTable.CachedString1782(), element.Name));
            }
        }

        /// <summary>
        /// Runs three emptiness rules in this order: heat kind (309003), diameter (309004) and heat
        /// type (309005). Each rule passes when the value is present or when a nil reason is set.
        /// No range rule applies to the diameter here, so 0 passes.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false) {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorPustyRodzajCiep(bledy);
            CheckErrorPustaSrednica(bledy);
            CheckErrorPustaTypCiep(bledy);

            return bledy;
        }

        /// <summary>
        /// Diameter null with no nil reason gives 309004.
        /// </summary>
        protected Blad CheckErrorPustaSrednica(IList<Blad> bledy = null) {
            if (Srednica == null && Srednica_nilReason == null) {
                var blad = new Blad(KatalogBledow.BladKatalogowy(309004), this, Schema.StringTable.CachedString1223(), Schema.StringTable.CachedString51());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorPustyRodzajCiep(IList<Blad> bledy = null) {
            // Gives 309003 when neither a heat kind nor a nil reason for it was read.
            if (RodzCiep == null && RodzCiep_nilReason == null) {
                var blad = new Blad(KatalogBledow.BladKatalogowy(309003), this, Schema.StringTable.CachedString1780(), Schema.StringTable.CachedString51());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorPustaTypCiep(IList<Blad> bledy = null) {
            // Gives 309005 under the same rule for the heat type.
            if (TypCiep == null && TypCiep_nilReason == null) {
                var blad = new Blad(KatalogBledow.BladKatalogowy(309005), this, Schema.StringTable.CachedString1781(), Schema.StringTable.CachedString51());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            var xmlPrzewodElem = base.ToXml(xmlDocument, migrateMode);
            // Renames the 1231 element created by GES_Przewod.ToXml to entry 94. It then appends
            // the diameter, heat type and heat kind in that order, which differs from the order
            // they are read and checked.
            var xmlPrzewodCiep =
                ((XmlElement)xmlPrzewodElem
                    .GetElementsByTagName(Schema.StringTable.CachedString1231())[0])
                        .RenameNode(Schema.StringTable.CachedString94(), Schema.StringTable.CachedString5());
            xmlPrzewodCiep.AppendXmlElement(Schema.StringTable.CachedString1214(), Srednica, null, null, null, null, Srednica_nilReason);
            xmlPrzewodCiep.AppendXmlElement(Schema.StringTable.CachedString1779(), Dictionaries.GetName(TypCiep), TypCiep_nilReason);
            xmlPrzewodCiep.AppendXmlElement(Schema.StringTable.CachedString1778(), Dictionaries.GetName(RodzCiep), RodzCiep_nilReason);
            return xmlPrzewodElem;
        }
    }
}
