using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Schema;
using System.Reflection;
using System.Linq;
using System.IO;
using System.Globalization;

namespace SytaVio
{
    /// <summary>
    /// Klasa zawierająca metody rozszerzające klasy bibliotek .net.
    /// </summary>
    public static partial class ExtensionMethods
    {

        /// <summary>
        /// Metoda wywołuje zdarzene o ile ono odpowiednie.
        /// </summary>
        /// <param name="eventHandler">Zdarzenie.</param>
        /// <param name="sender">Obiekt będący źródłem zdarzenia.</param>
        public static void Fire(this EventHandler eventHandler, object sender)
        {
            // The delegate arrives as a parameter copy, so a handler removed after this check
            // cannot make the call hit null. Null only means there are no subscribers.
            if (eventHandler != null)
            {
                eventHandler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Metoda wywołuje zdarzene o ile ono odpowiednie.
        /// </summary>
        /// <typeparam name="T">Typ danych przekazywanych w zdarzeniu.</typeparam>
        /// <param name="eventHandler">Zdarzenie.</param>
        /// <param name="sender">Obiekt będący źródłem zdarzenia.</param>
        /// <param name="e">Argument zdarzenia.</param>
        public static void Fire<T>(this EventHandler<T> eventHandler, object sender, T e) where T : EventArgs
        {
            // Same as the non-generic form: the check and the call both use the same local copy of
            // the delegate.
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Metoda zwraca przestrzeń nazw dla wszystkich wystąpień prefiksów w schemacie GML.
        /// </summary>
        /// <param name="name">Pełna nazwa elementu.</param>
        /// <returns>Przestrzeń nazw.</returns>
        public static string GetNameSpace(string name)
        {
            // The first matching prefix wins, so if one prefix is itself the start of another, the
            // longer one must be tested first. A name with no listed prefix gets null.
            if (name.StartsWith(StringTable.CachedString0()))
            {
                return StringTable.CachedString1();
            }
            else if (name.StartsWith(StringTable.CachedString2()))
            {
                return StringTable.CachedString3();
            }
            else if (name.StartsWith(StringTable.CachedString4()))
            {
                return StringTable.CachedString5();
            }
            else if (name.StartsWith(StringTable.CachedString6()))
            {
                return StringTable.CachedString7();
            }
            else if (name.StartsWith(StringTable.CachedString8()))
            {
                return StringTable.CachedString9();
            }
            else if (name.StartsWith(StringTable.CachedString10()))
            {
                return StringTable.CachedString11();
            }
            else if (name.StartsWith(StringTable.CachedString12()))
            {
                return StringTable.CachedString13();
            }
            else if (name.StartsWith(StringTable.CachedString14()))
            {
                return StringTable.CachedString15();
            }
            else if (name.StartsWith(StringTable.CachedString16()))
            {
                return StringTable.CachedString17();
            }
            else if (name.StartsWith(StringTable.CachedString18()))
            {
                return StringTable.CachedString19();
            }
            else if (name.StartsWith(StringTable.CachedString20()))
            {
                return StringTable.CachedString21();
            }
            else if (name.StartsWith(StringTable.CachedString22()))
            {
                return StringTable.CachedString23();
            }
            else if (name.StartsWith(StringTable.CachedString24()))
            {
                return StringTable.CachedString25();
            }
            else if (name.StartsWith(StringTable.CachedString26()))
            {
                return StringTable.CachedString27();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda kopiuje kompletne dzieci podanego dokumentu dodając je do wywołującego dokumentu.
        /// </summary>
        /// <param name="xmlElement">Dodawany element.</param>
        /// <param name="xmlElement2">Source.</param>
        public static void ImportChildNodes(this XmlElement xmlElement, XmlElement xmlElement2)
        {
            XmlDocument xmlDocument1 = xmlElement.OwnerDocument;
            foreach (XmlNode node in xmlElement2.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Text)
                {
                    // Assigning InnerText replaces whatever the target holds at that moment with
                    // this single text.
                    xmlElement.InnerText = node.Value;
                }
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Nodes cannot be appended across documents, so each element is rebuilt in the
                    // target's owner document rather than appended from the source.
                    XmlElement element = xmlDocument1.CreateElement(node.Prefix, node.LocalName, node.NamespaceURI);
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        // Attributes with the prefix given by CachedString28 are not copied; all
                        // others keep their prefix, local name and namespace.
                        if (attribute.Prefix != StringTable.CachedString28())
                        {
                            XmlAttribute xmlAttribute1 = xmlDocument1.CreateAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI);
                            xmlAttribute1.Value = attribute.Value;
                            element.Attributes.Append(xmlAttribute1);
                        }
                    }

                    // Children are filled in before the copy is attached, so recursion depth
                    // follows the nesting depth of the source.
                    element.ImportChildNodes((XmlElement)node);
                    xmlElement.AppendChild(element);
                }
            }
        }

        /// <summary>
        /// Metoda kopiuje cały podany element dodając go do wywołującego dokumentu.
        /// </summary>
        /// <param name="xmlElement">Dodawany element.</param>
        /// <param name="xmlElement2">Source.</param>
        public static void ImportElement(this XmlElement xmlElement, XmlElement xmlElement2)
        {
            XmlDocument xmlDocument1 = xmlElement.OwnerDocument;
            XmlElement element = xmlDocument1.CreateElement(xmlElement2.Prefix, xmlElement2.LocalName, xmlElement2.NamespaceURI);
            element.Attributes.RemoveNamedItem(StringTable.CachedString28());
            foreach (XmlAttribute attribute in xmlElement2.Attributes)
            {
                if (attribute.Prefix != StringTable.CachedString28())
                {
                    XmlAttribute xmlAttribute1 = xmlDocument1.CreateAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI);
                    xmlAttribute1.Value = attribute.Value;
                    element.Attributes.Append(xmlAttribute1);
                }
            }

            // The same attribute filter applies at every nested level through ImportChildNodes.
            element.ImportChildNodes(xmlElement2);
            xmlElement.AppendChild(element);
        }

        /// <summary>
        ///   Metoda tworząca element XML i dodająca go do wywołującego elementu.
        /// </summary>
        /// <param name="xmlElement">Element XML, do którego dodawany jest tworzony element .</param>
        /// <param name="name">Nazwa tworzonego elementu.</param>
        /// <param name="value">Wartość tworzonego elementu.</param>
        /// <param name="attribute1Name">Nazwa atrybutu tworzonego elementu.</param>
        /// <param name="attribute1Value">Wartość atrybutu tworzonego elementu.</param>
        /// <param name="attribute2Name">Nazwa drugiego atrybutu tworzonego elementu.</param>
        /// <param name="attribute2Value">Wartość drugiego atrybutu tworzonego elementu.</param>
        /// <param name="nilReason">Powód dla którego atrybut jest pusty.</param>
        /// <param name="migrateMode">
        /// 	<c>true</c> jeśli serializacja odbywa się dla importu migracyjnego, w przeciwnym przypadku <c>false</c>.
        /// </param>
        /// <returns>
        ///   Tworzony element.
        /// </returns>
        public static XmlElement AppendXmlElement(
            this XmlElement xmlElement,
            string name,
            object value = null,
            string attribute1Name = null,
            string attribute1Value = null,
            string attribute2Name = null,
            string attribute2Value = null,
            NilReason? nilReason = null,
            bool migrateMode = false)
        {
            XmlDocument xmlDocument1 = xmlElement.OwnerDocument;

            // A nil reason always wins: any value passed with it is dropped, and the element gets
            // the nil attributes instead of content.
            if (nilReason != null)
            {
                value = null;
            }

            // The namespace follows the prefix of name. When no known prefix matches, it is null.
            string s = GetNameSpace(name);
            XmlElement newXmlElement = xmlDocument1.CreateElement(name, s);

            if (value != null)
            {
                if (value is IToXml)
                {
                    newXmlElement.AppendChild(((IToXml)value).ToXml(xmlDocument1, migrateMode));
                }
                else if (value is Enum)
                {
                    // Unboxing a boxed enum to int only succeeds when the enum's underlying type
                    // is int, so every enum written here must be int-based. GetEnumFromXml reads
                    // the same number back.
                    newXmlElement.InnerText = ((int)value).ToString();
                }
                else if (value is DateTime)
                {
                    // forma czasu w xml date time wymaga ISO 8601 czyli dokłania T między datą a godziną 
                    newXmlElement.InnerText = ((DateTime)value).ToString(StringTable.CachedString29()).Replace(' ', 'T');
                }
                else if (value is bool)
                {
                    // bool.ToString gives "True"/"False"; the lower-case form is written, and
                    // bool.TryParse in GetBoolFromXml reads either case.
                    newXmlElement.InnerText = value.ToString().ToLower();
                }
                else if (value is double || value is decimal)
                {
                    // ToString uses the current culture, so a comma decimal separator is turned
                    // into a point. Example: 12,5 is written as "12.5". Neither double nor decimal
                    // gets group separators from a plain ToString, so no other comma appears.
                    newXmlElement.InnerText = value.ToString().Replace(',', '.');
                }
                else if (value is MeasureType)
                {
                    // wartości pomiarowe mają dodatkowy atrybut ofzyczczający jednostkę miary.
                    newXmlElement.InnerText = value.ToString().Replace(',', '.');

                    string s3 = GetNameSpace(StringTable.CachedString30());
                    XmlAttribute attribute = xmlDocument1.CreateAttribute(StringTable.CachedString30(), s3);
                    // The unit attribute carries the dictionary value text of Uom, not the enum
                    // name or number.
                    attribute.InnerText = ExtensionMethods.GetValueByAttribute(((MeasureType)value).Uom);
                    newXmlElement.Attributes.Append(attribute);
                }
                else if (value is XmlElement)
                {
                    // spodziewany typ wartości dla geometry members
                    newXmlElement.ImportElement((XmlElement)value);
                }
                else
                {
                    newXmlElement.InnerText = value.ToString();
                }
            }

            // An attribute is written only when both its name and a non-empty value are given, so
            // no empty attribute is ever produced.
            if ((attribute1Name != null) && (!string.IsNullOrEmpty(attribute1Value)))
            {
                var s2 = GetNameSpace(attribute1Name);
                XmlAttribute attribute = xmlDocument1.CreateAttribute(attribute1Name, s2);
                attribute.InnerText = attribute1Value;
                newXmlElement.Attributes.Append(attribute);
            }

            if ((attribute2Name != null) && (!string.IsNullOrEmpty(attribute2Value)))
            {
                string s2 = GetNameSpace(attribute2Name);
                XmlAttribute attribute = xmlDocument1.CreateAttribute(attribute2Name, s2);
                attribute.InnerText = attribute2Value;
                newXmlElement.Attributes.Append(attribute);
            }

            if (nilReason != null)
            {
                var s2 = GetNameSpace(StringTable.CachedString31());
                XmlAttribute attributeNil = xmlDocument1.CreateAttribute(StringTable.CachedString31(), s2);
                attributeNil.InnerText = StringTable.CachedString32();
                newXmlElement.Attributes.Append(attributeNil);

                // This attribute is created without a namespace, unlike the others, which take
                // theirs from GetNameSpace.
                XmlAttribute attributeNilReason = xmlDocument1.CreateAttribute(StringTable.CachedString33());
                // The reason is written as the enum member name, which Enum.TryParse in
                // GetNilReasonAttributeFromXml reads back.
                attributeNilReason.InnerText = nilReason.ToString();
                newXmlElement.Attributes.Append(attributeNilReason);
            }

            // The element is attached only after its content and attributes are set, and it is
            // appended after any existing children.
            xmlElement.AppendChild(newXmlElement);
            return newXmlElement;
        }

        /// <summary>
        /// Metoda zmienia nazwę węzła XML.
        /// </summary>
        /// <param name="node">Węzeł, którego nazwa będzie zmieniana.</param>
        /// <param name="qualifiedName">Nowa nazwa węzła.</param>
        /// <param name="namespaceURI">Namespace.</param>
        /// <returns>Referencja na nowy węzeł.</returns>
        public static XmlElement RenameNode(this XmlNode node, string qualifiedName, string namespaceURI)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                XmlElement oldElement = (XmlElement)node;
                XmlElement newElement = node.OwnerDocument.CreateElement(qualifiedName, namespaceURI);

                while (oldElement.HasAttributes)
                {
                    // RemoveAttributeNode detaches the attribute from the old element so it can be
                    // set on the new one. Each pass removes index 0, so the loop ends when the old
                    // element has no attributes left.
                    newElement.SetAttributeNode(oldElement.RemoveAttributeNode(oldElement.Attributes[0]));
                }

                while (oldElement.HasChildNodes)
                {
                    // AppendChild moves the node out of the old element, so FirstChild advances
                    // each pass and the old element ends up empty.
                    newElement.AppendChild(oldElement.FirstChild);
                }

                if (oldElement.ParentNode != null)
                {
                    // A detached node gets no replacement in any tree. The new element is still
                    // returned but stays unattached.
                    oldElement.ParentNode.ReplaceChild(newElement, oldElement);
                }

                return newElement;
            }

            // Any node that is not an element is left untouched and null is returned.
            return null;
        }

        /// <summary>
        /// Metoda generuje ciąg znaków reprezentujący xml.
        /// </summary>
        /// <param name="xmlElement">Element, na którym wołana jest metoda.</param>
        /// <returns>Ciąg znaków reprezentujących xml.</returns>
        public static string ToXml(this XmlElement xmlElement)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A deep copy is made in a fresh document, so the attributes added below never touch
            // the caller's element or its document.
            XmlNode node          = xmlDoc.ImportNode(xmlElement, true);

            // Each attribute uses the prefix from CachedString28 and the namespace from
            // CachedString35. Its value reuses one of the namespace strings that GetNameSpace
            // returns, which keeps the two in step.
            XmlAttribute gmlAttribute                              = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString34(), StringTable.CachedString35());
               gmlAttribute.Value                                  = StringTable.CachedString15();
            XmlAttribute xlinksAttribute                           = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString36(), StringTable.CachedString35());
               xlinksAttribute.Value                               = StringTable.CachedString3();
            XmlAttribute xlinkshowAttribute                        = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString37(), StringTable.CachedString35());
               xlinkshowAttribute.Value                            = StringTable.CachedString17();
            XmlAttribute xlinkActuateAttribute                     = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString38(), StringTable.CachedString35());
               xlinkActuateAttribute.Value                         = StringTable.CachedString19();
            XmlAttribute xlinkTypeAttribute                        = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString39(), StringTable.CachedString35());
               xlinkTypeAttribute.Value                            = StringTable.CachedString21();
            XmlAttribute xlinkTitleAttribute                       = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString40(), StringTable.CachedString35());
               xlinkTitleAttribute.Value                           = StringTable.CachedString23();
            XmlAttribute xlinkHrefAttribute                        = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString41(), StringTable.CachedString35());
               xlinkHrefAttribute.Value                            = StringTable.CachedString25();
            XmlAttribute xlinkRoleAttribute                        = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString42(), StringTable.CachedString35());
               xlinkRoleAttribute.Value                            = StringTable.CachedString27();
            XmlAttribute schemaLocationAttribute                   = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString43(), StringTable.CachedString35());
               schemaLocationAttribute.Value                       = StringTable.CachedString13();
            XmlAttribute xsiAttribute                              = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString44(), StringTable.CachedString35());
               xsiAttribute.Value                                  = StringTable.CachedString1();
            XmlAttribute gmgAttribute                              = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString45(), StringTable.CachedString35());
               gmgAttribute.Value                                  = StringTable.CachedString5();
            XmlAttribute gssAttribute                              = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString46(), StringTable.CachedString35());
               gssAttribute.Value                                  = StringTable.CachedString7();
            XmlAttribute gsrAttribute                              = xmlDoc.CreateAttribute(StringTable.CachedString28(), StringTable.CachedString47(), StringTable.CachedString35());
               gsrAttribute.Value                                  = StringTable.CachedString9();
            
            // Append replaces an attribute of the same name already on the copy, so these values
            // override any the element carried.
            node.Attributes.Append(gmlAttribute);
            node.Attributes.Append(xlinksAttribute);
            node.Attributes.Append(xlinkshowAttribute);
            node.Attributes.Append(xlinkActuateAttribute);
            node.Attributes.Append(xlinkTypeAttribute);
            node.Attributes.Append(xlinkTitleAttribute);
            node.Attributes.Append(xlinkHrefAttribute);
            node.Attributes.Append(xlinkRoleAttribute);
            node.Attributes.Append(schemaLocationAttribute);
            node.Attributes.Append(xsiAttribute);
            node.Attributes.Append(gmgAttribute);
            node.Attributes.Append(gssAttribute);
            node.Attributes.Append(gsrAttribute);

            xmlDoc.AppendChild(node);

            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                xmlTextWriter.Formatting = Formatting.Indented;
                xmlDoc.WriteTo(xmlTextWriter);
                // The replacement runs over the whole serialized text, attribute values and
                // element text included.
                return stringWriter.ToString().Replace(StringTable.CachedString49(), StringTable.CachedString50());
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu string z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static string GetStringFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                // Empty text means "no value": the element must then carry a nil reason. Without
                // one, GetNilReasonAttributeFromXml records error 10000 and this adds 10006, so
                // the element gets two errors.
                if (s == string.Empty)
                {
                        nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        // With no reason the string getter returns the empty string, and with a
                        // reason it returns null. GetEnumByValueFromXml and GetEnumByNameFromXml
                        // rely on this difference.
                        return string.Empty;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Text is not trimmed, so whitespace-only content counts as a value.
                    return s;
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu int z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static int? GetIntFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    int number;
                    // NumberStyles.Any with the invariant culture allows surrounding whitespace, a
                    // sign, ',' as a group separator and a zero fraction. Example: "1,000" gives
                    // 1000 and "7.0" gives 7, while "7.5" or a value past int range records 10007.
                    if (int.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10007), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu uint z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static uint? GetUIntFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    uint number;
                    // Negative numbers and values above uint.MaxValue fail here and record 10142.
                    if (uint.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10142), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu long z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static long? GetLongFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    long number;
                    // The same NumberStyles.Any rules apply; text outside long range records
                    // 10008.
                    if (long.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10008), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu ulong z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static ulong? GetULongFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    ulong number;
                    // The same rules apply; negative numbers or text above ulong.MaxValue record
                    // 10143.
                    if (ulong.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10143), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu double z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static double? GetDoubleFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    double number;
                    // With the invariant culture '.' is the decimal point and ',' a group
                    // separator. Example: "1,5" reads as 15, not 1.5.
                    if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10009), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu $System.DateTime z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static DateTime? GetDateTimeFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    DateTime number;
                    // 'T' is replaced by a space, mirroring AppendXmlElement, and
                    // DateTime.TryParse then uses the current culture.
                    if (DateTime.TryParse(xmlElement.InnerText.Replace('T', ' '), out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10010), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu int z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static int? GetEnumFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    int number;
                    // Enums are read as their numeric value, matching the number AppendXmlElement
                    // writes. The number is not checked against the enum's defined members.
                    if (int.TryParse(xmlElement.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10011), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu bool z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w elemencie xmlElement.</returns>
        public static bool? GetBoolFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string s = xmlElement.InnerText;
                if (s == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    bool b;
                    // Only "true" or "false" in any case, with optional surrounding whitespace,
                    // are accepted; "1" or "0" record 10011.
                    if (bool.TryParse(xmlElement.InnerText, out b))
                    {
                        return b;
                    }
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10011), xmlElement, xmlElement.Name, s));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu NilReason? z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w atrybucie nazwanym StringTable.CachedString33().</returns>
        public static NilReason? GetNilReasonAttributeFromXml(this XmlElement xmlElement, ref List<Blad> bledy)
        {
            if (xmlElement.Attributes[StringTable.CachedString33()] != null)
            {
                string s = xmlElement.Attributes[StringTable.CachedString33()].Value;
                // An empty reason records 10002 and still goes on to parsing, which then fails and
                // records 10001 as well.
                if (s == string.Empty)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10002), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                }

                NilReason nilReason;
                // Enum.TryParse matches member names case-sensitively and also accepts numeric
                // text, even a number with no defined member.
                if (Enum.TryParse(s, out nilReason))
                {
                    return nilReason;
                }
                else
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10001), xmlElement, xmlElement.Name, s));
                    return null;
                }
            }
            else
            {
                // A missing reason attribute records 10000 and returns null.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10000), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu $System.String z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość znajdująca się w atrybucie nazwanym StringTable.CachedString52().</returns>
        public static string GetHrefAttributeFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.Attributes[StringTable.CachedString52()] != null)
            {
                var s = xmlElement.Attributes[StringTable.CachedString52()].Value;
                if (s == string.Empty)
                {
                    // With no reason already held, an empty link records 10004 and the empty
                    // string is returned.
                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10004), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                        return s;
                    }
                    else
                    {
                        // When the caller already holds a reason, it is replaced by the one read
                        // from this element's own attribute.
                        nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                    }
                }

                return s;
            }
            else
            {
                // A missing link attribute records 10003 and returns null, leaving nilReason as it
                // was.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10003), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu $System.String z elementu xmlElement.
        /// </summary>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="attributeName">Nazwa attrybutu.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <returns>Wartość atrybutu.</returns>
        public static string GetAttributeFromXml(this XmlElement xmlElement, string attributeName, ref List<Blad> bledy)
        {
            if (xmlElement.Attributes[attributeName] != null)
            {
                string s = xmlElement.Attributes[attributeName].Value;
                // An empty attribute records the same 10006 as empty element text, but its empty
                // value is still returned.
                if (s == string.Empty)
                {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, StringTable.CachedString50()));
                }

                return s;
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, StringTable.CachedString51()));
                return null;
            }
        }

        /// <summary>
        /// Metoda zwraca wartość typu Nullablei<T> z elementu xmlElement.
        /// </summary>
        /// <typeparam name="T">Typ wartości zwracanej.</typeparam>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <param name="nrBledu">Numer błędu używany w przypadku nie znalezienia dopasowania w słownikach.</param>
        /// <param name="blednyObiekt">blednyObiekt.</param>
        /// <param name="blednyAtrybut">Bledny atrybut.</param>
        /// <returns>Warotść elementu o podanej nazwie.</returns>
        public static Nullable<T> GetEnumByValueFromXml<T>(
            this XmlElement xmlElement, 
            ref NilReason? nilReason, 
            ref List<Blad> bledy, 
            int nrBledu, 
            object blednyObiekt, 
            string blednyAtrybut)
            where T : struct
        {
            Nullable<T> result = null;
            // Null means the text was nil with a reason, so nothing more is recorded. The empty
            // string means GetStringFromXml has already recorded the error.
            string s = GetStringFromXml(xmlElement, ref nilReason, ref bledy);
            if (!string.IsNullOrEmpty(s))
            {
                if (Dictionaries.GetNameByAttributeValue(typeof(T), s) != null)
                {
                    // The dictionary must return a member name of T and T must be an enum;
                    // otherwise Enum.Parse throws instead of recording an error.
                    result = (T?)Enum.Parse(typeof(T), Dictionaries.GetNameByAttributeValue(typeof(T), s));
                }
                else
                {
                    // An unknown text is recorded against blednyObiekt and blednyAtrybut rather
                    // than the XML element, and the result stays null.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), blednyObiekt, blednyAtrybut, s));
                }
            }
            else if (s == string.Empty)
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Metoda zwraca wartość typu Nullablei<T> z elementu xmlElement.
        /// </summary>
        /// <typeparam name="T">Typ wartości zwracanej.</typeparam>
        /// <param name="xmlElement">Element, z którego pobierana jest wartość.</param>
        /// <param name="nilReason">Atrybut informujący o braku wartości.</param>
        /// <param name="bledy">Lista błędów.</param>
        /// <param name="nrBledu">Numer błędu używany w przypadku nie znalezienia dopasowania w słownikach.</param>
        /// <param name="blednyObiekt">blednyObiekt.</param>
        /// <param name="blednyAtrybut">Bledny atrybut.</param>
        /// <returns>Warotść elementu o podanej nazwie.</returns>
        public static Nullable<T> GetEnumByNameFromXml<T>(
            this XmlElement xmlElement, 
            ref NilReason? nilReason, 
            ref List<Blad> bledy, 
            int nrBledu, 
            object blednyObiekt, 
            string blednyAtrybut)
            where T : struct
        {
            Nullable<T> result = null;
            string s = xmlElement.GetStringFromXml(ref nilReason, ref bledy);
            if (!string.IsNullOrEmpty(s))
            {
                if (Dictionaries.GetNameByAttributeName(typeof(T), s) != null)
                {
                    // The match here uses the dictionary name rather than the value text, and the
                    // same rules as GetEnumByValueFromXml apply.
                    result = (T?)Enum.Parse(typeof(T), Dictionaries.GetNameByAttributeName(typeof(T), s));
                }
                else
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), blednyObiekt, blednyAtrybut, s));
                }
            }
            else if (s == string.Empty)
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Metoda zwraca string ze słownika na podstawie podanego enuma.
        /// </summary>
        /// <param name="enumerator">Wartość enuma.</param>
        /// <returns>String w słowniku.</returns>
        public static String GetValueByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                // A value with no defined member, or a combined flags value, formats as a number
                // or "A, B", so GetField returns null and so does this method.
                FieldInfo fi = enumerator.GetType().GetField(enumerator.ToString());
                if (fi != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fi.GetCustomAttributes(typeof(EnumAttribute), false);
                    // A member without EnumAttribute falls back to its own name.
                    return attributes.Length > 0 ? attributes[0].value : enumerator.ToString();
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Metoda zwraca string ze słownika na podstawie podanego enuma.
        /// </summary>
        /// <param name="enumerator">Wartość enuma.</param>
        /// <returns>String w słowniku.</returns>
        public static String GetNameByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fi = enumerator.GetType().GetField(enumerator.ToString());
                if (fi != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fi.GetCustomAttributes(typeof(EnumAttribute), false);
                    return attributes.Length > 0 ? attributes[0].name : enumerator.ToString();
                }
            }

            return null;
        }

        /// <summary>
        /// Metoda zwraca string ze słownika na podstawie podanego enuma.
        /// </summary>
        /// <param name="enumerator">Wartość enuma.</param>
        /// <returns>String w słowniku.</returns>
        public static String GetAliasByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                // The member must be defined and single. For other values GetField returns null
                // and the chained call throws.
                EnumAttribute[] attributes = (EnumAttribute[])enumerator.GetType().GetField(enumerator.ToString()).GetCustomAttributes(typeof(EnumAttribute), false);
                return attributes.Length > 0 ? attributes[0].alias : enumerator.ToString();
            }

            return null;
        }

        /// <summary>
        /// Metoda zwraca string ze słownika na podstawie podanego enuma.
        /// </summary>
        /// <param name="enumerator">Wartość enuma.</param>
        /// <returns>String w słowniku.</returns>
        public static String GetDescriptionByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                // Same precondition as GetAliasByAttribute: only single defined members are
                // accepted.
                EnumAttribute[] attributes = (EnumAttribute[])enumerator.GetType().GetField(enumerator.ToString()).GetCustomAttributes(typeof(EnumAttribute), false);
                return attributes.Length > 0 ? attributes[0].description : enumerator.ToString();
            }

            return null;
        }

        /// <summary>
        /// Metoda zaokrągla date po stronie wywołującej obiektu DataTime
        /// </summary>
        /// <param name="dateTime">Zaokrąglane data wywołująca metodę.</param>
        /// <returns>Zaokrąglona data. Jeśli metoda jest wywołana na obiekcie bez wartości zwraca null</returns>
        public static string Krotka(this Nullable<DateTime> dateTime)
        {
            if (dateTime != null)
            {
                return ((DateTime)dateTime).ToString(StringTable.CachedString53());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Dodaje lub nie dodaje element do klasy w zależności od praywdy lub fałszu warunku
        /// </summary>
        /// <param name="list">Lista, do której dodajezmy element</param>
        /// <param name="o">Element do dodania</param>
        public static void AddIfNotNull<T>(this List<T> list, T o)
        {
            // For a non-nullable value type T the test is always true, so every value is added.
            // Only null references and empty nullables are skipped.
            if (o != null)
            {
                list.Add(o);
            }
        }

        /// <summary>
        /// Updates the values in a sequence to reflect the supplied conversion performed on those values (such as upper/lower case).
        /// </summary>
        /// <param name="iEnumerable"></param>
        /// <param name="converter">A <see cref="T:System.Converter`2"/> to represent the method to call.</param>
        /// <returns>A new collection with mapped values.</returns>
        public static IEnumerable ConvertAll2(this IEnumerable iEnumerable, Converter<object, object> converter)
        {
            foreach (var item in iEnumerable)
            {
                // The sequence is lazy: converter runs only while the result is enumerated, and
                // runs again on each enumeration. The source sequence is never changed.
                yield return converter(item);
            }
        }

        /// <summary>
        /// Metoda zliczająca elementy dla typu, który nie ma własności Count().
        /// </summary>
        /// <param name="iEnumerable">Wywołujący klasę.</param>
        /// <returns>Liczba elementów.</returns>
        public static int Count2(this IEnumerable iEnumerable)
        {
            int x = 0;
            // The whole sequence is enumerated, so a lazy source runs in full each time it is
            // counted.
            foreach (var a in iEnumerable)
            {
                x++;
            }

            return x;
        }

        /// <summary>
        /// Metoda bezpiecznie wywołuje akcję ustawiania właściwości formularza.
        /// </summary>
        /// <param name="control">Kontrolka.</param>
        /// <param name="action">Akcja.</param>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                // Invoke is synchronous: the calling thread waits until the UI thread has run the
                // action, and exceptions from the action come back to the caller. The UI thread
                // must not be blocked waiting on that caller.
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Metoda bezpiecznie wywołuje akcję ustawiania właściwości formularza.
        /// </summary>
        /// <typeparam name="T">Dowolny typ właściwości.</typeparam>
        /// <param name="control">Kontrolka.</param>
        /// <param name="action">Akcja.</param>
        /// <param name="parameter">Parametr metody.</param>
        public static void InvokeIfRequired<T>(this Control control, Action<T> action, T parameter)
        {
            if (control.InvokeRequired)
            {
                // The parameter travels as the single argument in Invoke's object array and
                // reaches action unchanged.
                control.Invoke(action, parameter);
            }
            else
            {
                action(parameter);
            }
        }

        /// <summary>
        /// Metoda zwraca liczbę wierszy w ciągu znaków.
        /// </summary>
        /// <param name="s">Dowolne s.</param>
        /// <returns>Liczba wierników.</returns>
        public static int GetLinesCount(this string s)
        {
            // Null and the empty string both count as zero lines.
            if (s == null || s == string.Empty)
            {
                return 0;
            }

            // A non-empty string with no break is one line, so counting starts at 1 and each break
            // adds one.
            var num = 1;

            for (int i = 0; i < s.Length; i++)
            {
                // A lone '\r' or a '\n' ends a line, but a '\r' followed by '\n' is skipped so the
                // pair counts once. Example: "a\r\nb\rc" counts 1 + 1 + 1 = 3, and a trailing
                // break adds one more, so "a\n" counts 2.
                if (s[i] == '\n' || (s[i] == '\r' && (i + 1 >= s.Length || s[i + 1] != '\n')))
                {
                    num++;
                }
            }

            return num;
        }
    }
}
