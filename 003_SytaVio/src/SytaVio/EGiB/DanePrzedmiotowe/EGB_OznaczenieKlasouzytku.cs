/*
 * Holds a land-use class designation made of OFU, OZU and OZK enum codes, and reads and writes it
 * as an XML wrapper element. The XML constructor looks for EGB_OznaczenieKlasouzytku children of
 * the given element and fills the three codes by enum value; ToXml produces that wrapper.
 * CheckConstraints requires OFU, and requires OZU and OZK to be both set or both absent. Equality
 * compares the three codes.
 */
using System;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using Schema;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    public class EGB_OznaczenieKlasouzytku : IToXml, IEquatable<EGB_OznaczenieKlasouzytku>
    {
        #region Składowe diagramu

        public EGB_OFU? OFU { get; set; }
        public EGB_OZK? OZK { get; set; }
        public EGB_OZU? OZU { get; set; }

        #endregion

        #region ErrorList
        public List<Blad> Bledy { get { return bledy; } }
        private readonly List<Blad> bledy = new List<Blad>();
        #endregion

        /// <summary>
        /// Gives the same text as ToString: the OFU value, then ", OZU = " and the OZU value, then
        /// the OZK value appended directly with no separator.
        /// </summary>
        public string Oznaczenie
        {
            get
            {
                string value = StringTable.CachedString50();
                if (OFU != null)
                    value += OFU.GetValue();
                if (OZU != null)
                    value += ", " + "OZU = " + OZU.GetValue();
                if (OZK != null)
                    value += OZK.GetValue();
                return value;
            }
        }

        public EGB_OznaczenieKlasouzytku(EGB_OFU? ofu, EGB_OZU? ozu = null, EGB_OZK? ozk = null)
        {
            OFU = ofu;
            OZU = ozu;
            OZK = ozk;
        }

        /// <summary>
        /// Expects the given element to contain the wrapper. Any other child element is logged
        /// under 32006 with the XML node, not this object, as source. If several wrappers appear,
        /// later codes overwrite earlier ones.
        /// </summary>
        public EGB_OznaczenieKlasouzytku(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? Nil = null;

            foreach (var wrapper in xmlElement.ChildNodes.OfType<XmlElement>())
                if (wrapper.Name == "EGB_OznaczenieKlasouzytku")
                {
                    foreach (var childXml in wrapper.ChildNodes.OfType<XmlElement>())
                        switch (childXml.Name)
                        {
                            case "OFU":
                                // An unknown enum value is reported through entry 32002 with field
                                // name OFU. OZU and OZK use 32003 and 32004 in the same way.
                                OFU = childXml.GetEnumByValueFromXml<EGB_OFU>(out Nil, ref this.bledy, 32002, this, "OFU");
                                break;
                            case "OZU":
                                OZU = childXml.GetEnumByValueFromXml<EGB_OZU>(out Nil, ref this.bledy, 32003, this, "OZU");
                                break;
                            case "OZK":
                                OZK = childXml.GetEnumByValueFromXml<EGB_OZK>(out Nil, ref this.bledy, 32004, this, "OZK");
                                break;
                            default:
                                this.bledy.Add(new Blad((32005).BladKatalogowy(), this, childXml.Name, childXml.Name));
                                break;
                        }
                }
                else
                    this.bledy.Add(new Blad((32006).BladKatalogowy(), wrapper, wrapper.Name, wrapper.Name));
            bledy.AddRange(this.bledy);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            var errors = new List<Blad>();

            if (OFU == null)
                errors.Add(new Blad((32007).BladKatalogowy(), this, "OFU", StringTable.CachedString50()));

            // Fires when exactly one of OZU and OZK is set. Example: OZU set and OZK null yields
            // one critical missing-attribute error naming both fields, while both null passes.
            if ((OZU != null && OZK == null) || (OZU == null && OZK != null))
                errors.Add(new Blad((32008).BladKatalogowy(), this, new List<string> { "OZU", "OZK" }, new List<string> { "OZU=" + OZU, "OZK=" + OZK }, KategoriaBledu.brakAtrybutu, WagaBledu.krytyczny));

            return errors;
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var wrapper = xmlDocument.CreateElement(StringTable.CachedString44(), "EGB_OznaczenieKlasouzytku", StringTable.CachedString1());
            // OFU is written first and without a null check. OZU and OZK follow only when they are
            // set.
            wrapper.AppendXmlElement("OFU", OFU.GetValue());

            if (OZU != null) wrapper.AppendXmlElement("OZU", OZU.GetValue());
            if (OZK != null) wrapper.AppendXmlElement("OZK", OZK.GetValue());
            return wrapper;
        }

        public override string ToString()
        {
            string value = StringTable.CachedString50();
            if (OFU != null)
                value += OFU.GetValue();
            if (OZU != null)
                value += ", " + "OZU = " + OZU.GetValue();
            if (OZK != null)
                value += OZK.GetValue();
            return value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EGB_OznaczenieKlasouzytku);
        }

        /// <summary>
        /// Nullable enum comparison treats two nulls as equal, so two objects with only OFU set
        /// match when their OFU values match.
        /// </summary>
        public bool Equals(EGB_OznaczenieKlasouzytku other)
        {
            return other != null &&
                   OFU == other.OFU &&
                   OZU == other.OZU &&
                   OZK == other.OZK;
        }
    }
}
