using System.Xml;
using Schema;

namespace SytaVio.OS
{
    /// <summary>
    /// Names for the BDSOG elements.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// The BDSOG prefix, the one Manager recognises BDSOG features by.
        /// </summary>
        public static string GetNamePrefix()
        {
            return StringTable.CachedString8();
        }

        /// <summary>
        /// The element's name without its prefix; empty when no element is given.
        /// </summary>
        public static string GetXmlName(XmlElement element = null)
        {
            return element?.LocalName ?? string.Empty;
        }
    }
}
