/*
 * Holds counts of apartments grouped by number of rooms (one to ten, and more than ten) as
 * optional integers, and moves them between XML and objects. The XML constructor reads each known
 * child element into its count and logs unknown children. ToXml writes back only the counts that
 * are set, always in bucket order, and CheckConstraints rejects negative counts. Parse errors stay
 * in Bledy and are also appended to the caller's list, while CheckConstraints builds a fresh list
 * on each call. A null count is absent everywhere: it is not written, validated or printed.
 */
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using Schema;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    public class EGB_LiczbaLokali : IToXml
    {
        #region składowe

        /// <summary>
        /// Each bucket is independent, and no code here sums the buckets or checks them against
        /// each other. A value of 0 differs from null only in that 0 is written to XML and printed.
        /// </summary>
        public int? LiczbaMieszkan1izbowych { get; set; }
        public int? LiczbaMieszkan2izbowych { get; set; }
        public int? LiczbaMieszkan3izbowych { get; set; }
        public int? LiczbaMieszkan4izbowych { get; set; }
        public int? LiczbaMieszkan5izbowych { get; set; }
        public int? LiczbaMieszkan6izbowych { get; set; }
        public int? LiczbaMieszkan7izbowych { get; set; }
        public int? LiczbaMieszkan8izbowych { get; set; }
        public int? LiczbaMieszkan9izbowych { get; set; }
        public int? LiczbaMieszkan10izbowych { get; set; }
        /// <summary>
        /// Catch-all for apartments with more than ten rooms. It is read, written and printed after
        /// the 10-room bucket.
        /// </summary>
        public int? LiczbaMieszkanZPonad10izbami { get; set; }

        #endregion

        #region ErrorList
        /// <summary>
        /// Returns the field itself rather than a copy, so callers see the parse errors and may
        /// change them. CheckConstraints never adds to this list.
        /// </summary>
        public List<Blad> Bledy { get { return bledy; } }
        private readonly List<Blad> bledy = new List<Blad>();
        #endregion

        /// <summary>
        /// Every parameter defaults to null, so new EGB_LiczbaLokali() has no counts, and ToXml for
        /// it yields an empty EGB_LiczbaLokali element.
        /// </summary>
        public EGB_LiczbaLokali(int? liczbaMieszkan1izbowych = null, int? liczbaMieszkan2izbowych = null, int? liczbaMieszkan3izbowych = null, int? liczbaMieszkan4izbowych = null, int? liczbaMieszkan5izbowych = null, int? liczbaMieszkan6izbowych = null, int? liczbaMieszkan7izbowych = null, int? liczbaMieszkan8izbowych = null, int? liczbaMieszkan9izbowych = null, int? liczbaMieszkan10izbowych = null, int? liczbaMieszkanZPonad10izbami = null)
        {
            LiczbaMieszkan1izbowych = liczbaMieszkan1izbowych;
            LiczbaMieszkan2izbowych = liczbaMieszkan2izbowych;
            LiczbaMieszkan3izbowych = liczbaMieszkan3izbowych;
            LiczbaMieszkan4izbowych = liczbaMieszkan4izbowych;
            LiczbaMieszkan5izbowych = liczbaMieszkan5izbowych;
            LiczbaMieszkan6izbowych = liczbaMieszkan6izbowych;
            LiczbaMieszkan7izbowych = liczbaMieszkan7izbowych;
            LiczbaMieszkan8izbowych = liczbaMieszkan8izbowych;
            LiczbaMieszkan9izbowych = liczbaMieszkan9izbowych;
            LiczbaMieszkan10izbowych = liczbaMieszkan10izbowych;
            LiczbaMieszkanZPonad10izbami = liczbaMieszkanZPonad10izbami;
        }

        /// <summary>
        /// Reads an element shaped like ToXml's output: the counts are its direct children, each
        /// named with the EGB_LiczbaLokali. prefix. Child order does not matter, and a repeated
        /// child overwrites the earlier value.
        /// </summary>
        public EGB_LiczbaLokali(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            var errors = new List<Blad>();
            nilReason = xmlElement.GetNilReasonAttributeFromXml(ref errors);
            // A nil reason on the element means the counts are withheld. No children are read,
            // every count stays null, and the reason goes back to the caller through nilReason.
            if (nilReason == null)
            {
                NilReason? Nil;
                // Only element children are visited, so text and comment nodes are skipped.
                foreach (var childXml in xmlElement.ChildNodes.OfType<XmlElement>())
                    switch (childXml.Name)
                    {
                        case "EGB_LiczbaLokali.liczbaMieszkan1izbowych":
                            // Parse problems for a child go into this.bledy. What the property
                            // receives for an unparsable or nil child is decided by GetIntFromXml.
                            LiczbaMieszkan1izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan2izbowych":
                            LiczbaMieszkan2izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan3izbowych":
                            LiczbaMieszkan3izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan4izbowych":
                            LiczbaMieszkan4izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan5izbowych":
                            LiczbaMieszkan5izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan6izbowych":
                            LiczbaMieszkan6izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan7izbowych":
                            LiczbaMieszkan7izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan8izbowych":
                            LiczbaMieszkan8izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan9izbowych":
                            LiczbaMieszkan9izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkan10izbowych":
                            LiczbaMieszkan10izbowych = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        case "EGB_LiczbaLokali.liczbaMieszkanZPonad10izbami":
                            LiczbaMieszkanZPonad10izbami = childXml.GetIntFromXml(out Nil, ref this.bledy);
                            break;
                        default:
                            // A child outside the eleven known names is logged under catalogue
                            // entry 49072, with the element name as both field and value, and is
                            // otherwise ignored.
                            this.bledy.Add(new Blad((49072).BladKatalogowy(), this, childXml.Name, childXml.Name));
                            break;
                    }
            }
            // Copies this object's parse errors into the caller's list, so they appear in both
            // places. In the nil case this.bledy is empty and nothing is added.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        /// A count of apartments cannot be negative. Zero is accepted and null is skipped. Each
        /// bucket has its own catalogue entry, so a report names the exact bucket. Each call
        /// returns the violations in a new list.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            // Example: LiczbaMieszkan1izbowych = -1 produces one Blad under entry 10144 carrying
            // "-1", while 0 and null produce nothing. Entries rise by one per bucket from 10144 to
            // 10154, and checks run in bucket order, so errors come out in that order.
            if (LiczbaMieszkan1izbowych != null && LiczbaMieszkan1izbowych < 0)
                bledy.Add(new Blad((10144).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan1izbowych", LiczbaMieszkan1izbowych.ToString()));
            if (LiczbaMieszkan2izbowych != null && LiczbaMieszkan2izbowych < 0)
                bledy.Add(new Blad((10145).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan2izbowych", LiczbaMieszkan2izbowych.ToString()));
            if (LiczbaMieszkan3izbowych != null && LiczbaMieszkan3izbowych < 0)
                bledy.Add(new Blad((10146).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan3izbowych", LiczbaMieszkan3izbowych.ToString()));
            if (LiczbaMieszkan4izbowych != null && LiczbaMieszkan4izbowych < 0)
                bledy.Add(new Blad((10147).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan4izbowych", LiczbaMieszkan4izbowych.ToString()));
            if (LiczbaMieszkan5izbowych != null && LiczbaMieszkan5izbowych < 0)
                bledy.Add(new Blad((10148).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan5izbowych", LiczbaMieszkan5izbowych.ToString()));
            if (LiczbaMieszkan6izbowych != null && LiczbaMieszkan6izbowych < 0)
                bledy.Add(new Blad((10149).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan6izbowych", LiczbaMieszkan6izbowych.ToString()));
            if (LiczbaMieszkan7izbowych != null && LiczbaMieszkan7izbowych < 0)
                bledy.Add(new Blad((10150).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan7izbowych", LiczbaMieszkan7izbowych.ToString()));
            if (LiczbaMieszkan8izbowych != null && LiczbaMieszkan8izbowych < 0)
                bledy.Add(new Blad((10151).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan8izbowych", LiczbaMieszkan8izbowych.ToString()));
            if (LiczbaMieszkan9izbowych != null && LiczbaMieszkan9izbowych < 0)
                bledy.Add(new Blad((10152).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan9izbowych", LiczbaMieszkan9izbowych.ToString()));
            if (LiczbaMieszkan10izbowych != null && LiczbaMieszkan10izbowych < 0)
                bledy.Add(new Blad((10153).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkan10izbowych", LiczbaMieszkan10izbowych.ToString()));
            if (LiczbaMieszkanZPonad10izbami != null && LiczbaMieszkanZPonad10izbami < 0)
                bledy.Add(new Blad((10154).BladKatalogowy(), this, "EGB_LiczbaLokali.liczbaMieszkanZPonad10izbami", LiczbaMieszkanZPonad10izbami.ToString()));

            // If every count is null or non-negative, the result is an empty list rather than
            // null.
            return bledy;
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The element is created with a namespace from StringTable.CachedString1 and no
            // explicit prefix. Child elements are added through AppendXmlElement.
            var element = xmlDocument.CreateElement("EGB_LiczbaLokali", StringTable.CachedString1());

            // HasValue here and != null below are the same test on int?. Output order is fixed by
            // these statements, not by the order of reading: if counts 1, 3 and more-than-ten are
            // set, those three children always come out in that order.
            if (LiczbaMieszkan1izbowych.HasValue)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan1izbowych", LiczbaMieszkan1izbowych);
            if (LiczbaMieszkan2izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan2izbowych", LiczbaMieszkan2izbowych);
            if (LiczbaMieszkan3izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan3izbowych", LiczbaMieszkan3izbowych);
            if (LiczbaMieszkan4izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan4izbowych", LiczbaMieszkan4izbowych);
            if (LiczbaMieszkan5izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan5izbowych", LiczbaMieszkan5izbowych);
            if (LiczbaMieszkan6izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan6izbowych", LiczbaMieszkan6izbowych);
            if (LiczbaMieszkan7izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan7izbowych", LiczbaMieszkan7izbowych);
            if (LiczbaMieszkan8izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan8izbowych", LiczbaMieszkan8izbowych);
            if (LiczbaMieszkan9izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan9izbowych", LiczbaMieszkan9izbowych);
            if (LiczbaMieszkan10izbowych != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkan10izbowych", LiczbaMieszkan10izbowych);
            if (LiczbaMieszkanZPonad10izbami != null)
                element.AppendXmlElement("EGB_LiczbaLokali.liczbaMieszkanZPonad10izbami", LiczbaMieszkanZPonad10izbami);

            return element;
        }

        public override string ToString()
        {
            // Starts from StringTable.CachedString50 and appends the set counts in bucket order,
            // joined by ", ". Example: 1-room 2 and 3-room 5 give the prefix followed by "2, 5".
            // Skipped buckets leave no placeholder, so the text does not show which bucket a
            // number belongs to.
            string value = StringTable.CachedString50();
            if (LiczbaMieszkan1izbowych.HasValue)
                value += LiczbaMieszkan1izbowych.ToString();
            if (LiczbaMieszkan2izbowych.HasValue)
                value += ", " + LiczbaMieszkan2izbowych.ToString();
            if (LiczbaMieszkan3izbowych.HasValue)
                value += ", " + LiczbaMieszkan3izbowych.ToString();
            if (LiczbaMieszkan4izbowych.HasValue)
                value += ", " + LiczbaMieszkan4izbowych.ToString();
            if (LiczbaMieszkan5izbowych.HasValue)
                value += ", " + LiczbaMieszkan5izbowych.ToString();
            if (LiczbaMieszkan6izbowych.HasValue)
                value += ", " + LiczbaMieszkan6izbowych.ToString();
            if (LiczbaMieszkan7izbowych.HasValue)
                value += ", " + LiczbaMieszkan7izbowych.ToString();
            if (LiczbaMieszkan8izbowych.HasValue)
                value += ", " + LiczbaMieszkan8izbowych.ToString();
            if (LiczbaMieszkan9izbowych.HasValue)
                value += ", " + LiczbaMieszkan9izbowych.ToString();
            if (LiczbaMieszkan10izbowych.HasValue)
                value += ", " + LiczbaMieszkan10izbowych.ToString();
            if (LiczbaMieszkanZPonad10izbami.HasValue)
                value += ", " + LiczbaMieszkanZPonad10izbami.ToString();
            return value;
        }
    }
}
