/*
 * Represents a language code either as a value of NG_KodJezykaEnumeration or as free text in
 * kodJezykaOther. The XML constructor inspects grandchild elements, converts the enumerated code
 * through Dictionaries by its attribute value, and gathers reading problems in its own list before
 * appending them to the caller's list. CheckConstraints validates only the free-text code, against
 * a regular expression. ToXml writes whichever of the two values is set.
 */
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace SytaVio.PRNG
{
    public class NG_KodJezyka : IToXml
    {
        private NG_KodJezykaEnumeration? kodJezykaEnumeration;
        private string kodJezykaOther;

        public NG_KodJezykaEnumeration? KodJezykaEnumeration
        {
            get
            {
                return this.kodJezykaEnumeration;
            }
            set
            {
                this.kodJezykaEnumeration = value;
            }
        }

        public string KodJezykaOther
        {
            get
            {
                return this.kodJezykaOther;
            }
            set
            {
                this.kodJezykaOther = value;
            }
        }

        /// <summary>
        /// Per-instance list of read errors. The XML constructor copies its contents into the
        /// caller's list when it finishes.
        /// </summary>
        private List<Blad> bledyOdczytu = new List<Blad>();

        public NG_KodJezyka(NG_KodJezykaEnumeration? kodJezykaEnumeration = null, string kodJezykaOther = null)
        {
            this.kodJezykaEnumeration = kodJezykaEnumeration;
            this.kodJezykaOther = kodJezykaOther;
        }

        public NG_KodJezyka(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only grandchildren are examined. The names of the direct children are never
                // checked, so they act purely as wrappers.
                foreach (XmlElement subElement in element.ChildNodes.OfType<XmlElement>())
                {
                    string name = subElement.Name;
                    if (name == StringTable.CachedString411())
                    {
                        // An empty or missing code clears the enumeration rather than counting as
                        // an error. A code unknown to Dictionaries leaves the previous value in
                        // place, which is null on first read, and records error 10138.
                        string kod = subElement.GetStringFromXml(ref nilReason, ref bledyOdczytu);
                        if (string.IsNullOrEmpty(kod))
                            kodJezykaEnumeration = null;
                        else if (Dictionaries.GetNameByAttributeValue(typeof(NG_KodJezykaEnumeration), kod) != null)
                            kodJezykaEnumeration = (NG_KodJezykaEnumeration)Enum.Parse(typeof(NG_KodJezykaEnumeration), Dictionaries.GetNameByAttributeValue(typeof(NG_KodJezykaEnumeration), kod));
                        else
                            bledyOdczytu.Add(new Blad(KatalogBledow.BladKatalogowy(10138), this, StringTable.CachedString413(), kod));
                    }
                    else if (name == StringTable.CachedString412())
                    {
                        // Errors from this read go straight into the caller's bledy rather than
                        // bledyOdczytu, so they come before the collected errors appended at the
                        // end.
                        kodJezykaOther = subElement.GetStringFromXml(ref nilReason, ref bledy);
                    }
                    else
                    {
                        // Any other grandchild name is recorded as error 10139, and reading
                        // continues.
                        bledyOdczytu.Add(new Blad(KatalogBledow.BladKatalogowy(10139), this, StringTable.CachedString414(), subElement.Name));
                    }
                }
            }
            bledy.AddRange(bledyOdczytu);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> l = new List<Blad>();
            // A null free-text code passes. Only a set value has to match the pattern, and a
            // mismatch gives error 10140 carrying the offending text.
            if (kodJezykaOther != null && !Regex.IsMatch(kodJezykaOther, StringTable.CachedString415()))
            {
                l.Add(new Blad(KatalogBledow.BladKatalogowy(10140), this, StringTable.CachedString416(), kodJezykaOther));
            }
            return l;
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = xmlDocument.CreateElement(StringTable.CachedString342(), StringTable.CachedString414(), StringTable.CachedString343());
            // Each value is written on its own, so the output may hold both children, one or
            // neither.
            if (kodJezykaEnumeration.HasValue)
                xml.AppendXmlElement(StringTable.CachedString411(), kodJezykaEnumeration);
            if (kodJezykaOther != null)
                xml.AppendXmlElement(StringTable.CachedString412(), kodJezykaOther);
            return xml;
        }
    }
}
