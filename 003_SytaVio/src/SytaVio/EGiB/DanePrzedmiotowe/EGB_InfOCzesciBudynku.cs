/*
 * Holds one building part's designation, commissioning date, demolition date and demolition
 * reason, and moves them between objects and XML. The demolition date and reason are each paired
 * with a nil reason. One constructor takes the values directly; the other fills the fields from
 * child elements and passes parse errors into the caller's list. CheckConstraints checks the
 * current field values into a fresh list. ToXml writes the four children back under the same names
 * the parser reads, and ToString joins the present values for display.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using Schema;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    public class EGB_InfOCzesciBudynku : IToXml
    {
        public DateTime? DataOddaniaDoUzytkowania { get => dataOddaniaDoUzytkowania; set => dataOddaniaDoUzytkowania = value; }
        public DateTime? DataRozbiorki { get => dataRozbiorki; set => dataRozbiorki = value; }
        public NilReason? DataRozbiorki_nilReason { get => dataRozbiorki_nilReason; set => dataRozbiorki_nilReason = value; }
        public string OznaczenieCzesciBudynku { get => oznaczenieCzesciBudynku; set => oznaczenieCzesciBudynku = value; }
        public EGB_PrzyczynaRozbiorki? PrzyczynaRozbiorki { get => przyczynaRozbiorki; set => przyczynaRozbiorki = value; }
        public NilReason? PrzyczynaRozbiorki_nilReason { get => przyczynaRozbiorki_nilReason; set => przyczynaRozbiorki_nilReason = value; }
        /// <summary>
        /// Holds errors found while reading XML. Only the XML constructor adds to it;
        /// CheckConstraints reports into its own list instead.
        /// </summary>
        public List<Blad> Bledy { get => bledy; }


        private DateTime? dataOddaniaDoUzytkowania;
        private DateTime? dataRozbiorki;
        private NilReason? dataRozbiorki_nilReason;
        private string oznaczenieCzesciBudynku;
        private EGB_PrzyczynaRozbiorki? przyczynaRozbiorki;
        private NilReason? przyczynaRozbiorki_nilReason;
        private List<Blad> bledy = new List<Blad>();
        /// <summary>
        /// Stores the values as given without checking them. A demolition date and its nil reason
        /// may both be set, and CheckConstraints treats either one as enough.
        /// </summary>
        public EGB_InfOCzesciBudynku(
            DateTime? dataOddaniaDoUzytkowania,
            string oznaczenieCzesciBudynku,
             DateTime? dataRozbiorki,
             EGB_PrzyczynaRozbiorki? przyczynaRozbiorki,
             NilReason? dataRozbiorki_nilReason = null,
             NilReason? przyczynaRozbiorki_nilReason = null)
        {
            this.dataOddaniaDoUzytkowania = dataOddaniaDoUzytkowania;
            this.dataRozbiorki_nilReason = dataRozbiorki_nilReason;
            this.dataRozbiorki = dataRozbiorki;
            this.oznaczenieCzesciBudynku = oznaczenieCzesciBudynku;
            this.przyczynaRozbiorki_nilReason = przyczynaRozbiorki_nilReason;
            this.przyczynaRozbiorki = przyczynaRozbiorki;

        }
        /// <summary>
        /// If the element itself carries a nil reason, that reason is returned through nilReason
        /// and no children are read, so every field stays null and the caller's list is untouched.
        /// Otherwise each child element is matched by name and parsed into its field.
        /// </summary>
        public EGB_InfOCzesciBudynku(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            var bledyTmp = new List<Blad>();
            nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledyTmp);
            if (!nilReason.HasValue)
            {
                // The designation and commissioning date share this scratch nil reason, so a nil
                // reason on those children is not kept. The demolition children write straight
                // into their own nil reason fields.
                NilReason? nilReasonTmp = null;
                var children = xmlElement.ChildNodes.OfType<XmlElement>();
                foreach (var c in children)
                {
                    var name = c.Name;
                    if (name == StringTable.FZ())
                    {
                        oznaczenieCzesciBudynku = c.GetStringFromXml(ref nilReasonTmp, ref this.bledy);
                    }
                    else if (name == StringTable.Fz())
                    {
                        dataOddaniaDoUzytkowania = c.GetDateTimeFromXml(ref nilReasonTmp, ref this.bledy);
                    }
                    else if (name == StringTable.fA())
                    {
                        dataRozbiorki = c.GetDateTimeFromXml(ref dataRozbiorki_nilReason, ref this.bledy);
                    }
                    else if (name == StringTable.fa())
                    {
                        przyczynaRozbiorki = (EGB_PrzyczynaRozbiorki?)c.GetEnumFromXml(ref przyczynaRozbiorki_nilReason, ref this.bledy);
                    }
                    else
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49065), this, c.Name, c.Name));

                }
                // Errors are copied into the caller's list only after the loop, so the caller gets
                // the same entries that Bledy holds.
                bledy.AddRange(this.bledy);
            }
        }
        /// <summary>
        /// Each call starts from an empty list, so two calls give two separate lists. The xml flag
        /// does not change any check here.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            if (!dataOddaniaDoUzytkowania.HasValue)
            {

                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49066), this, StringTable.fB(), StringTable.CachedString50()));
            }
            if (oznaczenieCzesciBudynku == null)
            {

                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49067), this, StringTable.fb(), StringTable.CachedString50()));
            }
            // A demolition date or demolition reason counts as present when either its value or
            // its nil reason is set.
            if (!dataRozbiorki.HasValue && !dataRozbiorki_nilReason.HasValue)
            {

                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49068), this, StringTable.fC(), StringTable.CachedString51()));
            }
            if (!przyczynaRozbiorki.HasValue && !przyczynaRozbiorki_nilReason.HasValue)
            {

                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49069), this, StringTable.fc(), StringTable.CachedString51()));
            }

            if (oznaczenieCzesciBudynku != null)
            {
                // A null designation is already reported as 49067, so this adds 49070 only for a
                // designation that exists but is empty.
                if (oznaczenieCzesciBudynku == string.Empty)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49070), this, StringTable.fb(), StringTable.CachedString50()));
                }
            }

            // A commissioning date later than the date parsed from the string table needs a
            // designation. A null designation has already raised 49067 above, so such an object
            // gets both 49067 and 49701. The second message value is the prefix alone, because
            // concatenating a null string adds nothing.
            if (dataOddaniaDoUzytkowania.HasValue
                && dataOddaniaDoUzytkowania > DateTime.Parse(StringTable.fD()) 
                && oznaczenieCzesciBudynku == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49701),
                    this, 
                    new List<string>() { StringTable.fB(), StringTable.fb() }, 
                    new List<string>() { StringTable.fd() + dataOddaniaDoUzytkowania.ToString(), StringTable.fE() + oznaczenieCzesciBudynku }
                    )
                    );
            }
            return bledy;

        }
        /// <summary>
        /// Writes the four children in a fixed order, using the names the XML constructor matches,
        /// so the output can be read back. The demolition children also carry their nil reasons.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement infOCzesciBudynkuXmlElement = xmlDocument.CreateElement(StringTable.CachedString44(), StringTable.fe(), StringTable.CachedString1());
            infOCzesciBudynkuXmlElement.AppendXmlElement(StringTable.FZ(), oznaczenieCzesciBudynku);
            infOCzesciBudynkuXmlElement.AppendXmlElement(StringTable.Fz(), dataOddaniaDoUzytkowania.Krotka());
            infOCzesciBudynkuXmlElement.AppendXmlElement(StringTable.fA(), dataRozbiorki.Krotka(), null, null, null, null, dataRozbiorki_nilReason);
            infOCzesciBudynkuXmlElement.AppendXmlElement(StringTable.fa(), przyczynaRozbiorki, null, null, null, null, przyczynaRozbiorki_nilReason);
            return infOCzesciBudynkuXmlElement;
        }
        /// <summary>
        /// Starts from a fixed string and appends each present value in field order, with a
        /// separator before every value after the designation. For example, a designation plus a
        /// demolition date with no commissioning date gives the fixed text, the designation, the
        /// separator, then the date.
        /// </summary>
        public override string ToString()
        {
            string text = StringTable.CachedString50();
            if (this.OznaczenieCzesciBudynku != null)
            {
                text = text + this.OznaczenieCzesciBudynku;
            }
            if (this.DataOddaniaDoUzytkowania.HasValue)
            {
                text = text + StringTable.dh() + this.DataOddaniaDoUzytkowania.ToString();
            }
            if (this.DataRozbiorki.HasValue)
            {
                text = text + StringTable.dh() + this.DataRozbiorki.ToString();
            }
            if (this.PrzyczynaRozbiorki.HasValue)
            {
                text = text + StringTable.dh() + Dictionaries.GetValue(this.PrzyczynaRozbiorki);
            }
            return text;
        }
    }
}
