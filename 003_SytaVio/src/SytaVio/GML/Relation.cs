using System.Collections.Generic;
using System.Xml;

namespace SytaVio
{
    /// <summary>
    /// A reference to another feature (an xlink href), or the nil reason given instead of one.
    /// Manager resolves it to the feature whose Id equals <see cref="Id"/>.
    /// </summary>
    public class Relation
    {
        public string Href { get; set; }

        public NilReason? NilReason { get; set; }

        /// <summary>
        /// The referenced id: the href after its last '#' ("#" + Id), or else after its last ':'
        /// (a URN ending with the Id).
        /// </summary>
        public string Id => Href?.Substring((Href.Contains("#") ? Href.LastIndexOf('#') : Href.LastIndexOf(':')) + 1);

        public Relation(string href, NilReason? nilReason = null)
        {
            Href = href;
            NilReason = nilReason;
        }

        /// <summary>
        /// An element with a nil reason attribute gives the reason; any other must carry the
        /// href, and the reading errors go to bledy.
        /// </summary>
        public Relation(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            if (xmlElement.Attributes[Schema.StringTable.CachedString33()] != null)
                nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
            else
                Href = xmlElement.GetHrefAttributeFromXml(ref nilReason, ref bledy);
            NilReason = nilReason;
        }

        /// <summary>
        /// A relation must carry either an href or a nil reason.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            if (string.IsNullOrEmpty(Href) && NilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10003), this, nameof(Href), Href));
            return bledy;
        }
    }
}
