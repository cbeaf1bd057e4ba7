/*
 * Extends BT_OperatTech with a list of control-point objects and the reference relations read for
 * them, and converts the whole object to and from XML. The XML constructor runs the base
 * constructor, then walks each child element and dispatches on its name to fill the inherited
 * fields; unknown names are recorded as errors in bledy and do not stop parsing. ToXml lets the
 * base build the outer element, finds the first descendant with a fixed tag name, and appends
 * every field to it in a fixed order. The migrateMode flag chooses whether the reference entries
 * are written from the object list or from the relations kept from parsing.
 */
using SytaVio.ModelPodstawowy;
using Hashing;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.OS
{
    public class OS_OperatTech : BT_OperatTech, IConstrainedXmlObject
    {
        /// <summary>
        /// Ogólny Punkt Osnowy
        /// </summary>
        public List<OS_OgolnyPunktOsnowy> OgPktOsnowy2 { get { return _OgPktOsnowy2; } set { _OgPktOsnowy2 = value; } }
        /// <summary>
        /// Starts as an empty list, but the setter can assign null; ToXml checks for null and then
        /// writes a single empty element.
        /// </summary>
        private List<OS_OgolnyPunktOsnowy> _OgPktOsnowy2 = new List<OS_OgolnyPunktOsnowy>();
        /// <summary>
        /// Relacje referencyjne
        /// </summary>
        public List<Relation> OgPktOsnowy2_relation { get { return _OgPktOsnowy2_relation; } set { _OgPktOsnowy2_relation = value; } }
        /// <summary>
        /// Only the XML constructor fills this, with one Relation per matching child. ToXml reads
        /// it only when migrateMode is true, so references read from XML can be written out again
        /// even though OgPktOsnowy2 stays empty after parsing.
        /// </summary>
        private List<Relation> _OgPktOsnowy2_relation = new List<Relation>();

        public OS_OperatTech(DateTime? dataUtworzenia, List<string> idOpracowania, XmlElement metadane, List<BT_Baza?> odniesienieDoBazy, XmlElement wykonawca, SytaVio.GML.Geometry.LinearRing zasiegRoboty, List<BT_Zbior> zawartosc, string idZgloszenia, NilReason? idZgloszenia_nilReason, XmlElement zleceniodawca, NilReason? zleceniodawca_nilReason, List<OS_OgolnyPunktOsnowy> ogPktOsnowy2, List<XmlElement> zasobSieciowy = null)
            : base(dataUtworzenia, idOpracowania, metadane, odniesienieDoBazy, wykonawca, zasiegRoboty, zawartosc, idZgloszenia, idZgloszenia_nilReason, zleceniodawca, zleceniodawca_nilReason, zasobSieciowy)
        {
            // A null argument becomes an empty list; the relation list keeps its empty initial
            // value.
            this._OgPktOsnowy2 = ogPktOsnowy2 ?? new List<OS_OgolnyPunktOsnowy>();
        }

        /// <summary>
        /// Constructor from XmlDocument
        /// </summary>
        /// <param name="xmlElement"></param>
        public OS_OperatTech(XmlElement xmlElement)
            : base(xmlElement)
        {
            // This one scratch variable receives the nil reason for every field that has no
            // nil-reason field of its own, so each read overwrites it.
            NilReason? nilReason = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case string name when name == StringTable.EV():
                        // If the element repeats, the last value wins.
                        this.dataUtworzenia = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case string name when name == StringTable.HL():
                        // Each occurrence appends, so repeated elements become separate list
                        // entries.
                        this.idOpracowania.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case string name when name == StringTable.Hl():
                        // Only the last child element is kept, and an element with no children
                        // leaves metadane unchanged.
                        foreach (XmlElement el in element.ChildNodes.OfType<XmlElement>()) { this.metadane = el; }
                        break;
                    case string name when name == StringTable.HM():
                        // Empty text skips the entry with continue, which goes straight to the
                        // next child. Non-empty text is parsed a second time as a BT_Baza value,
                        // and a value that cannot be mapped is reported under error 22200.
                        if (String.IsNullOrEmpty(element.GetStringFromXml(ref nilReason, ref bledy)))
                        {
                            continue;
                        }
                        else { this.odniesienieDoBazy.Add(element.GetEnumByValueFromXml<BT_Baza>(ref nilReason, ref bledy, 22200, this, StringTable.HP())); }
                        break;
                    case string name when name == StringTable.Hm():
                        foreach (XmlElement el in element.ChildNodes.OfType<XmlElement>()) { this.wykonawca = el; }
                        break;
                    case string name when name == StringTable.HN():
                        foreach (XmlElement el in element.ChildNodes.OfType<XmlElement>())
                        {
                            // Only a child with the expected name becomes the ring, and with
                            // several such children the last one wins. Every other child adds
                            // error 22201 with its name.
                            if (el.Name == StringTable.FF())
                            {
                                this.zasiegRoboty = new SytaVio.GML.Geometry.LinearRing(el, ref nilReason, ref bledy, true, true, true);
                            }
                            else
                            {
                                this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22201), this, StringTable.Hp(), el.Name));
                            }
                        }
                        break;
                    case string name when name == StringTable.EY():
                        foreach (XmlElement el in element.ChildNodes.OfType<XmlElement>())
                        {
                            // All children are appended, so zasobSieciowy keeps any entries the
                            // base constructor already put there.
                            this.zasobSieciowy.Add(el);
                        }
                        break;
                    case string name when name == StringTable.Hn():
                        this.zawartosc.Add(new BT_Zbior(element, ref this.bledy));
                        break;
                    case string name when name == StringTable.HO():
                        // The nil reason is written into its own field, and ToXml passes it back
                        // when it writes this element.
                        this.idZgloszenia = element.GetStringFromXml(ref this.idZgloszenia_nilReason, ref bledy);
                        break;
                    case string name when name == StringTable.Ho():
                        // Errors from reading the nil-reason attribute go into this local list,
                        // not into bledy.
                        List<Blad> _bledy = new List<Blad>();
                        foreach (XmlElement el in element.ChildNodes.OfType<XmlElement>())
                        {
                            this.zleceniodawca_nilReason = ExtensionMethods.GetNilReasonAttributeFromXml(el, ref _bledy);
                            // Stores the child element; ToXml adds the enclosing tag again.
                            this.zleceniodawca = el;
                        }
                        break;
                    case string name when name == StringTable.hR():
                        this.OgPktOsnowy2_relation.Add(new Relation(element, ref bledy));
                        break;
                    default:
                        // Each unrecognised child adds error 22202 with its element name, and
                        // parsing continues.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22202), this, StringTable.HQ(), element.Name));
                        break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base must produce a descendant with this tag, because every later append targets
            // the first match.
            XmlElement _xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement _opisOpracowania = (XmlElement)_xmlElement.GetElementsByTagName(StringTable.CachedString104())[0];

            _opisOpracowania.AppendXmlElement(StringTable.EV(), dataUtworzenia.Krotka());

            // A null or empty list still emits one empty element, so the tag is always present.
            // The same holds for odniesienieDoBazy and the reference entries.
            if (this.idOpracowania != null && this.idOpracowania.Count > 0)
            {
                foreach (var temp in idOpracowania) { _opisOpracowania.AppendXmlElement(StringTable.HL(), temp); }
            }
            else
            {
                _opisOpracowania.AppendXmlElement(StringTable.HL());
            }

            _opisOpracowania.AppendXmlElement(StringTable.Hl(), metadane);
            if (this.odniesienieDoBazy != null && this.odniesienieDoBazy.Count > 0)
            {
                // Enum values are written through Dictionaries.GetValue rather than as enum names.
                foreach (var e in odniesienieDoBazy) { _opisOpracowania.AppendXmlElement(StringTable.HM(), Dictionaries.GetValue(e)); }
            }
            else
            {
                _opisOpracowania.AppendXmlElement(StringTable.HM());
            }

            _opisOpracowania.AppendXmlElement(StringTable.Hm(), wykonawca);
            _opisOpracowania.AppendXmlElement(StringTable.HN(), zasiegRoboty);
            // Unlike idOpracowania, these two lists are left out entirely when they are empty.
            if (zasobSieciowy.Count > 0)
            {
                foreach (var temp in zasobSieciowy) { _opisOpracowania.AppendXmlElement(StringTable.EY(), temp); }
            }
            if (zawartosc.Count > 0)
            {
                foreach (var temp in zawartosc) { _opisOpracowania.AppendXmlElement(StringTable.Hn(), temp); }
            }
            // Passing the nil reason lets an empty value carry its reason in the output.
            _opisOpracowania.AppendXmlElement(StringTable.HO(), idZgloszenia, null, null, null, null, idZgloszenia_nilReason);
            _opisOpracowania.AppendXmlElement(StringTable.Ho(), zleceniodawca, null, null, null, null, zleceniodawca_nilReason);

            // For example, after parsing XML with two reference entries, OgPktOsnowy2 is empty and
            // the relation list holds two items. ToXml(doc) then writes one empty element, while
            // ToXml(doc, true) writes two elements with href attributes.
            if (migrateMode == false)
            {
                if (this.OgPktOsnowy2 != null && this.OgPktOsnowy2.Count > 0)
                {
                    foreach (var el in OgPktOsnowy2)
                    {
                        // Each object adds only its Href, as an attribute on an element with no
                        // content.
                        _opisOpracowania.AppendXmlElement(StringTable.hR(), null, StringTable.CachedString52(), el.Href);
                    }
                }
                else
                {
                    _opisOpracowania.AppendXmlElement(StringTable.hR());
                }
            }
            else
            {
                if (this.OgPktOsnowy2_relation != null && this.OgPktOsnowy2_relation.Count > 0)
                {
                    foreach (var el in OgPktOsnowy2_relation)
                    {
                        _opisOpracowania.AppendXmlElement(StringTable.hR(), null, StringTable.CachedString52(), el.Href);
                    }
                }
                else
                {
                    _opisOpracowania.AppendXmlElement(StringTable.hR());
                }
            }

            return _xmlElement;
        }
    }
}
