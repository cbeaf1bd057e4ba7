/*
 * Extends the PRG spatial-object base with a lifecycle record (cyklZycia) and a validity interval,
 * waznyOd and waznyDo, where a missing waznyDo can be covered by a nil reason. An instance comes
 * either from the explicit constructor or from an XmlElement. For XML input, the base constructor
 * first reads gmlId and IdIIP, and then this class walks the child elements, logging unknown ones
 * into the inherited bledy list instead of stopping. CheckConstraints appends its own checks after
 * the base's results. ToXml takes the element the base built, renames its inner object node and
 * appends these fields.
 */
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.PRG
{
    public class PRG_ObiektOgolny : PRG_ReferencyjnyObiektPrzestrzenny
    {
        protected DateTime? waznyOd;
        protected DateTime? waznyDo;
        /// <summary>
        /// Reason for a missing waznyDo. When it is set, CheckConstraints accepts a null waznyDo,
        /// and ToXml passes it along with the date.
        /// </summary>
        protected NilReason? waznyDo_nilReason;

        public BT_CyklZyciaInfo CyklZycia
        {
            get
            {
                return cyklZycia;
            }
            set
            {
                cyklZycia = value;
            }
        }

        public DateTime? WaznyOd
        {
            get
            {
                return waznyOd;
            }
            set
            {
                waznyOd = value;
            }
        }

        public DateTime? WaznyDo
        {
            get
            {
                return waznyDo;
            }
            set
            {
                waznyDo = value;
            }
        }

        public NilReason? WazyDo_nilReason
        {
            get
            {
                return waznyDo_nilReason;
            }
            set
            {
                waznyDo_nilReason = value;
            }
        }

        /// <summary>
        /// The initializer gives XML input with no lifecycle child a non-null, empty
        /// BT_CyklZyciaInfo. The explicit constructor overwrites it with whatever is passed,
        /// including null.
        /// </summary>
        protected BT_CyklZyciaInfo cyklZycia = new BT_CyklZyciaInfo();

        public PRG_ObiektOgolny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, BT_CyklZyciaInfo cyklZycia, DateTime? waznyOd,
            DateTime? waznyDo = null, NilReason? waznyDo_nilReason = null) : base(gmlId, identifier, idIIP)
        {
            this.cyklZycia = cyklZycia;
            this.waznyOd = waznyOd;
            this.waznyDo = waznyDo;
            this.waznyDo_nilReason = waznyDo_nilReason;
        }

        public PRG_ObiektOgolny(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason for waznyOd, and it is not kept. Only waznyDo stores its nil
            // reason, in waznyDo_nilReason.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = element.Name;
                // Children with these two names are skipped, so they never reach the
                // unknown-element error below.
                if (name == StringTable.CachedString747() || name == StringTable.CachedString444())
                    continue;

                // Each recognised name fills one field. A repeated element overwrites the earlier
                // value, and any other name becomes error 10115 while the loop goes on.
                if (name == StringTable.CachedString895())
                    cyklZycia = new BT_CyklZyciaInfo(element, ref bledy);
                else if (name == StringTable.CachedString935())
                    waznyOd = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                else if (name == StringTable.CachedString936())
                    waznyDo = element.GetDateTimeFromXml(ref waznyDo_nilReason, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10115), this, StringTable.CachedString937(), element.Name));
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> l = new List<Blad>();
            l.AddRange(base.CheckConstraints(xml));
            // A null cyklZycia, which only the explicit constructor can produce, becomes error
            // 10116. Otherwise the lifecycle's own violations are merged in.
            if (cyklZycia != null)
                l.AddRange(cyklZycia.CheckConstraints(xml));
            else
                l.Add(new Blad(KatalogBledow.BladKatalogowy(10116), this, StringTable.CachedString899(), StringTable.CachedString50()));
            // waznyOd is mandatory, and there is no nil-reason escape for it.
            if (!waznyOd.HasValue)
                l.Add(new Blad(KatalogBledow.BladKatalogowy(10117), this, StringTable.CachedString938(), StringTable.CachedString50()));
            // waznyDo may be absent only when a nil reason accompanies it. For example, a null
            // date with a null reason gives error 10118, while a null date with a reason set
            // passes.
            if (!waznyDo.HasValue && !waznyDo_nilReason.HasValue)
                l.Add(new Blad(KatalogBledow.BladKatalogowy(10118), this, StringTable.CachedString939(), StringTable.CachedString51()));
            return l;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element carrying the base's inner object tag and renames it. Index
            // [0] throws if the base emitted no such element.
            XmlElement obiektXml = ((XmlElement)xml.GetElementsByTagName(StringTable.CachedString892())[0]).RenameNode(StringTable.CachedString940(), StringTable.CachedString341());
            // The append order fixes the child order in the output: cyklZycia, then waznyDo with
            // its nil reason, then waznyOd.
            obiektXml.AppendXmlElement(StringTable.CachedString895(), cyklZycia);
            obiektXml.AppendXmlElement(StringTable.CachedString936(), ExtensionMethods.Krotka(waznyDo), null, null, null, null, waznyDo_nilReason);
            obiektXml.AppendXmlElement(StringTable.CachedString935(), ExtensionMethods.Krotka(waznyOd));
            return xml;
        }
    }
}
