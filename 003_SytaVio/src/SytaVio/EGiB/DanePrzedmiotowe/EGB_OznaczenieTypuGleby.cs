/*
 * Holds a soil-type designation with six optional enum slots and reads and writes it as an XML
 * wrapper element. The XML constructor either accepts a nil reason or reads
 * EGB_OznaczenieTypuGleby wrapper children of the given element, mapping each lowercase child name
 * to its property. ToXml writes only the slots that are set. CheckConstraints imposes no rules,
 * and ToString shows only the first set slot.
 */
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using Schema;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    public class EGB_OznaczenieTypuGleby : IToXml
    {
        #region Składowe diagramu

        /// <summary>
        /// GruntyLesneNaTerGor and GruntyOrneNaTerGor share one enum type, so the same values are
        /// accepted for both. Each of the other four slots has its own type.
        /// </summary>
        public EGB_GlebyGruntowOrnychILesnychNaTerGor? GruntyLesneNaTerGor { get; set; }
        public EGB_GlebyGruntowLesnychNaTerNizIWyz? GruntyLesneNaTerNizIWyz { get; set; }
        public EGB_GlebyGruntowOrnychILesnychNaTerGor? GruntyOrneNaTerGor { get; set; }
        public EGB_GlebyGruntowOrnychNaTerNizIWyz? GruntyOrneNaTerNizIWyz { get; set; }
        public EGB_GlebyLakIPsNaTerGor? LakiIPsNaTerGor { get; set; }
        public EGB_GlebyLakIPsNaTerNizIWyz? LakiIPsNaTerNizIWyz { get; set; }

        #endregion

        #region ErrorList
        public List<Blad> Bledy { get { return bledy; } }
        private readonly List<Blad> bledy = new List<Blad>();
        #endregion

        public EGB_OznaczenieTypuGleby(EGB_GlebyGruntowOrnychILesnychNaTerGor? gruntyLesneNaTerGor = null, EGB_GlebyGruntowLesnychNaTerNizIWyz? gruntyLesneNaTerNizIWyz = null, EGB_GlebyGruntowOrnychILesnychNaTerGor? gruntyOrneNaTerGor = null, EGB_GlebyGruntowOrnychNaTerNizIWyz? gruntyOrneNaTerNizIWyz = null, EGB_GlebyLakIPsNaTerGor? lakiIPsNaTerGor = null, EGB_GlebyLakIPsNaTerNizIWyz? lakiIPsNaTerNizIWyz = null)
        {
            GruntyLesneNaTerGor = gruntyLesneNaTerGor;
            GruntyLesneNaTerNizIWyz = gruntyLesneNaTerNizIWyz;
            GruntyOrneNaTerGor = gruntyOrneNaTerGor;
            GruntyOrneNaTerNizIWyz = gruntyOrneNaTerNizIWyz;
            LakiIPsNaTerGor = lakiIPsNaTerGor;
            LakiIPsNaTerNizIWyz = lakiIPsNaTerNizIWyz;
        }

        /// <summary>
        /// If the element carries a nil reason, the reason is returned through nilReason and every
        /// slot stays null. Otherwise each EGB_OznaczenieTypuGleby child is read, and repeated
        /// wrappers or children overwrite earlier values.
        /// </summary>
        public EGB_OznaczenieTypuGleby(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            var errors = new List<Blad>();
            nilReason = xmlElement.GetNilReasonAttributeFromXml(ref errors);
            if (nilReason == null)
            {
                NilReason? Nil;
                foreach (var wrapper in xmlElement.ChildNodes.OfType<XmlElement>())
                    if (wrapper.Name == "EGB_OznaczenieTypuGleby")
                    {
                        foreach (var childXml in wrapper.ChildNodes.OfType<XmlElement>())
                            switch (childXml.Name)
                            {
                                case "gruntyLesneNaTerGor":
                                    // An invalid enum value is logged into this.bledy under 33013
                                    // for this slot. The next five slots use 33014 to 33018 in the
                                    // same way, with the property name as field.
                                    GruntyLesneNaTerGor = childXml.GetEnumByValueFromXml<EGB_GlebyGruntowOrnychILesnychNaTerGor>(out Nil, ref this.bledy, 33013, this, "GruntyLesneNaTerGor");
                                    break;
                                case "gruntyLesneNaTerNizIWyz":
                                    GruntyLesneNaTerNizIWyz = childXml.GetEnumByValueFromXml<EGB_GlebyGruntowLesnychNaTerNizIWyz>(out Nil, ref this.bledy, 33014, this, "GruntyLesneNaTerNizIWyz");
                                    break;
                                case "gruntyOrneNaTerGor":
                                    GruntyOrneNaTerGor = childXml.GetEnumByValueFromXml<EGB_GlebyGruntowOrnychILesnychNaTerGor>(out Nil, ref this.bledy, 33015, this, "GruntyOrneNaTerGor");
                                    break;
                                case "gruntyOrneNaTerNizIWyz":
                                    GruntyOrneNaTerNizIWyz = childXml.GetEnumByValueFromXml<EGB_GlebyGruntowOrnychNaTerNizIWyz>(out Nil, ref this.bledy, 33016, this, "GruntyOrneNaTerNizIWyz");
                                    break;
                                case "lakiIPsNaTerGor":
                                    LakiIPsNaTerGor = childXml.GetEnumByValueFromXml<EGB_GlebyLakIPsNaTerGor>(out Nil, ref this.bledy, 33017, this, "LakiIPsNaTerGor");
                                    break;
                                case "lakiIPsNaTerNizIWyz":
                                    LakiIPsNaTerNizIWyz = childXml.GetEnumByValueFromXml<EGB_GlebyLakIPsNaTerNizIWyz>(out Nil, ref this.bledy, 33018, this, "LakiIPsNaTerNizIWyz");
                                    break;
                                default:
                                    // Unknown children and foreign wrappers both use entry 33020
                                    // and go straight into the caller's list, not this.bledy. They
                                    // are therefore absent from Bledy and are not added a second
                                    // time by the AddRange below.
                                    bledy.Add(new Blad((33020).BladKatalogowy(), this, "EGB_OznaczenieTypuGleby", childXml.Name));
                                    break;
                            }
                    }
                    else
                        bledy.Add(new Blad((33020).BladKatalogowy(), this, "EGB_OznaczenieTypuGleby", wrapper.Name));
            }
            // Only enum-value errors reach the caller through this line. If a nil reason was
            // found, this.bledy is empty.
            bledy.AddRange(this.bledy);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            // No rules are enforced: any mix of set and unset slots, including all null, gives an
            // empty list.
            return new List<Blad>();
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The wrapper gets its prefix and namespace from StringTable. The reading constructor
            // expects this wrapper one level below the element it is given, so the caller must
            // nest it.
            var wrapper = xmlDocument.CreateElement(StringTable.CachedString44(), "EGB_OznaczenieTypuGleby", StringTable.CachedString1());
            // Slots are written in declaration order and only when set, so an object with no slots
            // yields an empty wrapper.
            if (GruntyLesneNaTerGor != null)
                wrapper.AppendXmlElement("gruntyLesneNaTerGor", GruntyLesneNaTerGor.GetValue());
            if (GruntyLesneNaTerNizIWyz != null)
                wrapper.AppendXmlElement("gruntyLesneNaTerNizIWyz", GruntyLesneNaTerNizIWyz.GetValue());
            if (GruntyOrneNaTerGor != null)
                wrapper.AppendXmlElement("gruntyOrneNaTerGor", GruntyOrneNaTerGor.GetValue());
            if (GruntyOrneNaTerNizIWyz != null)
                wrapper.AppendXmlElement("gruntyOrneNaTerNizIWyz", GruntyOrneNaTerNizIWyz.GetValue());
            if (LakiIPsNaTerGor != null)
                wrapper.AppendXmlElement("lakiIPsNaTerGor", LakiIPsNaTerGor.GetValue());
            if (LakiIPsNaTerNizIWyz != null)
                wrapper.AppendXmlElement("lakiIPsNaTerNizIWyz", LakiIPsNaTerNizIWyz.GetValue());
            return wrapper;
        }

        public override string ToString()
        {
            string value = StringTable.CachedString50();
            // The else-if chain renders only the first set slot in this order. Example: if
            // GruntyOrneNaTerGor and LakiIPsNaTerGor are both set, only the GruntyOrneNaTerGor
            // value follows the StringTable.CachedString50 prefix.
            if (GruntyLesneNaTerGor != null)
                value += GruntyLesneNaTerGor.GetValue();
            else if (GruntyLesneNaTerNizIWyz != null)
                value += GruntyLesneNaTerNizIWyz.GetValue();
            else if (GruntyOrneNaTerGor != null)
                value += GruntyOrneNaTerGor.GetValue();
            else if (GruntyOrneNaTerNizIWyz != null)
                value += GruntyOrneNaTerNizIWyz.GetValue();
            else if (LakiIPsNaTerGor != null)
                value += LakiIPsNaTerGor.GetValue();
            else if (LakiIPsNaTerNizIWyz != null)
                value += LakiIPsNaTerNizIWyz.GetValue();
            return value;
        }
    }
}
