using System.Collections.Generic;
using System.Xml;

namespace SytaVio.GML
{
    /// <summary>
    /// The feature's identifier element: a value in a code space.
    /// </summary>
    public class Identifier
    {
        // The attribute's name is not in the source; like the constant holders, it is its own
        // member name.
        private const string nameOf_codeSpace = nameof(nameOf_codeSpace);

        public string CodeSpace { get; set; }

        public string Value { get; set; }

        public Identifier(string codeSpace, string value)
        {
            CodeSpace = codeSpace;
            Value = value;
        }

        public Identifier(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            Value = xmlElement.GetStringFromXml(ref nilReason, ref bledy);
            CodeSpace = xmlElement.GetAttributeFromXml(nameOf_codeSpace, ref bledy);
        }

        /// <summary>
        /// Reading already reports an empty value or a missing code space, so nothing is added here.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            return new List<Blad>();
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(Feature.nameOf_identifier, ExtensionMethods.GetNameSpace(Feature.nameOf_identifier));
            if (!string.IsNullOrEmpty(CodeSpace))
                xmlElement.SetAttribute(nameOf_codeSpace, CodeSpace);
            xmlElement.InnerText = Value;
            return xmlElement;
        }
    }
}
