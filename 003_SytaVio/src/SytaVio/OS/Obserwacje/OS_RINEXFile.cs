/*
 * Models an observation that carries a list of BT_Zbior items, described as data recorded in RINEX
 * format. It is built from arguments or from XML children, where unknown children become entries
 * in the inherited bledy list. CheckConstraints returns base errors, then each item's own errors,
 * then one error when the list is null or empty. ToXml appends one child per item to the renamed
 * inner element of the base output.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.OS.Obserwacje
{
    public class OS_RINEXFile : OS_Obserwacja {
        /// <summary>
        /// Элементы с данными, зарегистрированными в формате RINEX
        /// </summary>
        public List<BT_Zbior> ORINEX {
            get { return this.oRINEX; }
            set { this.oRINEX = value; }
        }

        private List<BT_Zbior> oRINEX = new List<BT_Zbior>();

        public OS_RINEXFile(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko,
            List<BT_Zbior> oRINEX) : base(gmlid, wskazujeStanowisko) {
            // The list is stored as given, so passing null leaves oRINEX null and the presence
            // check reports it as missing.
            this.oRINEX = oRINEX;
        }

        public OS_RINEXFile(XmlElement xmlElement) : base(xmlElement) {
            foreach (var node in xmlElement.ChildNodes.OfType<XmlElement>()) {
                string name = node.Name;
                // Children with this name are skipped without an error; all other unknown names
                // are recorded with the node name.
                if (name == StringTable.CachedString734())
                    continue;

                if (name == StringTable.CachedString866())
                    oRINEX.Add(new BT_Zbior(node, ref bledy));
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(518000), this, StringTable.CachedString867(), node.Name));
            }
        }

        /// <summary>
        /// The helpers append straight into bs, so their return values are not needed here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false) {
            List<Blad> bs = new List<Blad>();
            bs.AddRange(base.CheckConstraints(xml));
            b_Count(bs, xml);
            b_SprawdzORINEXNieNullIIstniejeElement(bs);
            return bs;
        }

        private List<Blad> b_Count(List<Blad> bledy, bool xml = false) {
            List<Blad> lb = new List<Blad>();
            if (oRINEX != null && oRINEX.Count != 0)
                foreach (BT_Zbior bTZbior in oRINEX)
                    lb.AddRange(bTZbior.CheckConstraints(xml));

            if (bledy != null)
                bledy.AddRange(lb);

            return lb;
        }

        private Blad b_SprawdzORINEXNieNullIIstniejeElement(List<Blad> bledy) {
            Blad blad = null;
            if (oRINEX == null || oRINEX.Count == 0) {
                blad = new Blad(KatalogBledow.BladKatalogowy(518001), this, StringTable.CachedString868(), StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement el = (XmlElement) xmlElement.GetElementsByTagName(StringTable.CachedString736())[0];
            el = el.RenameNode(StringTable.CachedString869(), StringTable.CachedString9());
            // A null list writes one empty element, while an empty list writes no element at all.
            if (oRINEX != null)
                foreach (BT_Zbior bTZbior in oRINEX)
                    el.AppendXmlElement(StringTable.CachedString866(), bTZbior);
            else
                el.AppendXmlElement(StringTable.CachedString866());

            return xmlElement;
        }
    }
}
