/*
 * Models one gravimetric span observation as a GML feature: lists of gravity differences, their
 * mean errors and observation moments, a single constant, start and end points, and links to point
 * observations. An object is built either from ready values or by walking the child elements of an
 * XmlElement. In that walk each recognised name fills one field, point links are kept as Relation
 * objects, and unknown names are reported as error 512000. CheckConstraints merges base errors,
 * nested point and relation errors, missing mandatory values and a class-three station condition
 * into one list. ToXml extends the base element by renaming one descendant and appending the
 * fields in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using Hashing;
using Schema;

namespace SytaVio.OS.Obserwacje
{
    /// <summary>
    /// The class is to record an instance of OS_ObserwacjaGrawimetrycznaPrzeslo.
    /// </summary>
    public class OS_ObserwacjaGrawimetrycznaPrzeslo : FeatureMember, IConstrainedXmlObject
    {
        #region private members

        /// <summary>
        /// Filled one entry per DiffG element while parsing; the value constructor replaces it with
        /// the caller's list, which may be null.
        /// </summary>
        private List<double?> diffG = new List<double?>();
        private List<double?> mDiffG = new List<double?>();
        private double? grawConst;
        private List<DateTime?> momentObserwacji = new List<DateTime?>();
        /// <summary>
        /// Resolved point observations, read by the class-three check and by ToXml outside migrate
        /// mode; the XML constructor never fills it.
        /// </summary>
        private List<OS_ObserwacjaGrawimetrycznaPunkt> obsGrawPunkt = new List<OS_ObserwacjaGrawimetrycznaPunkt>();
        /// <summary>
        /// Point links as read from XML, validated in CheckConstraints and written by ToXml in
        /// migrate mode.
        /// </summary>
        private List<Relation> obsGrawPunkt_relation = new List<Relation>();
        private OS_OgolnyPunktOsnowy tmpPocz;
        private OS_OgolnyPunktOsnowy tmpKoniec;

        #endregion

        #region public properties
        /// <summary>
        /// Array of the values of the relative differences of gravitational acceleration. 
        /// </summary>
        public List<double?> DiffG { get => diffG; set => diffG = value; }
        /// <summary>
        /// The value of the gravitational constant. 
        /// </summary>
        public double? GrawConst { get => grawConst; set => grawConst = value; }
        /// <summary>
        /// Array of the values of "mean square" abnormality of the relative difference in the gravitational acceleration of the "p" relationship. 
        /// </summary>
        public List<double?> MDiffG { get => mDiffG; set => mDiffG = value; }
        /// <summary>
        /// Array of observation moments. 
        /// </summary>
        public List<DateTime?> MomentObserwacji { get => momentObserwacji; set => momentObserwacji = value; }
        /// <summary>
        /// The end reference point 
        /// </summary>
        public OS_OgolnyPunktOsnowy TmpKoniec { get => tmpKoniec; set => tmpKoniec = value; }

        /// <summary>
        /// The starting reference point 
        /// </summary>
        public OS_OgolnyPunktOsnowy TmpPocz { get => tmpPocz; set => tmpPocz = value; }

        public override string Id => GmlId;

        /// <summary>
        /// Reference string made by prefixing gmlId with AppSettings.GmlSourcingMethod; ToXml
        /// writes the Href of linked objects the same way as gml:href attributes.
        /// </summary>
        public override string Href => AppSettings.GmlSourcingMethod + gmlId;

        /// <summary>
        /// A collection that keeps the point observations of the span.
        /// </summary>
        public List<OS_ObserwacjaGrawimetrycznaPunkt> ObsGrawPunkt { get => obsGrawPunkt; set => obsGrawPunkt = value; }
        /// <summary>
        /// A collection that keeps the value of the <see cref="ObsGrawPunkt"/> field required to create the Xml.
        /// </summary>
        public List<Relation> ObsGrawPunkt_relation { get => obsGrawPunkt_relation; set => obsGrawPunkt_relation = value; }

        #endregion

        /// <summary>
        /// Object constructor <see cref="OS_ObserwacjaGrawimetrycznaPrzeslo"/>.
        /// </summary>
        /// <param name="gmlId">gml:id</param>
        /// <param name="tmpPocz">Starting reference point</param>
        /// <param name="tmpKoniec">The end reference point</param>
        /// <param name="diffG">Values of relative differences of gravitational accelerations</param>
        /// <param name="mDiffG">"Mean square" abnormality of the relative difference of gravitational acceleration of the "p" pair</param>
        /// <param name="grawConst">Value of the gravitational constant</param>
        /// <param name="momentObserwacji">Observation moments</param>
        /// <param name="obsGrawPunkt">Point observations of the span</param>
        public OS_ObserwacjaGrawimetrycznaPrzeslo(string gmlId, List<double?> diffG, List<double?> mDiffG,
            double? grawConst, List<DateTime?> momentObserwacji, OS_OgolnyPunktOsnowy tmpPocz, OS_OgolnyPunktOsnowy tmpKoniec, List<OS_ObserwacjaGrawimetrycznaPunkt> obsGrawPunkt)
            : base(gmlId)
        {
            // The lists are stored as given, not copied, so later changes made by the caller show
            // up here; a null list is kept, and the Mandatory checks treat it like an empty one.
            this.diffG = diffG;
            this.mDiffG = mDiffG;
            this.grawConst = grawConst;
            this.momentObserwacji = momentObserwacji;
            this.tmpPocz = tmpPocz;
            this.tmpKoniec = tmpKoniec;
            // Only this list is swapped for an empty one on null; obsGrawPunkt_relation keeps its
            // empty initializer because this constructor never sets it.
            this.obsGrawPunkt = obsGrawPunkt ?? new List<OS_ObserwacjaGrawimetrycznaPunkt>();
        }

        /// <summary>
        /// Class constructor <see cref="OS_ObserwacjaGrawimetrycznaPrzeslo"/>.
        /// </summary>
        /// <param name="xmlElement">XmlElement to be made into a class.</param>
        public OS_ObserwacjaGrawimetrycznaPrzeslo(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One holder shared by every typed read and passed by reference, so each read may
            // overwrite it; its value is not used afterwards in this constructor.
            NilReason? nilTmp = null;
            // Only element children are visited, so text and comment nodes between elements are
            // ignored.
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Matching uses the qualified Name, so an element is recognised only when its
                // prefix is the one held in GmlConstants.gmlNsDefinitionsprzeslo.
                switch (node.Name)
                {
                    // An element whose name equals StringTable.HD() is passed over without an
                    // error; this case is tested before all the others.
                    case string skipped when skipped == StringTable.HD():
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "DiffG":
                        // Each DiffG element appends one entry, so list order follows document
                        // order; read problems go into the shared bledy list through the ref
                        // argument.
                        diffG.Add(node.GetDoubleFromXml(ref nilTmp, ref bledy));
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "GrawConst":
                        // A single value: if the element repeats, the last one read wins.
                        grawConst = node.GetDoubleFromXml(ref nilTmp, ref bledy);
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "MDiffG":
                        mDiffG.Add(node.GetDoubleFromXml(ref nilTmp, ref bledy));
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "MomentObserwacji":
                        momentObserwacji.Add(node.GetDateTimeFromXml(ref nilTmp, ref bledy));
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "TmpPocz":
                        // The point is built from the element itself; a repeated TmpPocz replaces
                        // the earlier one, as TmpKoniec does below.
                        tmpPocz = new OS_OgolnyPunktOsnowy(node);
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "TmpKoniec":
                        tmpKoniec = new OS_OgolnyPunktOsnowy(node);
                        break;
                    case GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt":
                        // Links are stored unresolved; nothing here turns them into
                        // OS_ObserwacjaGrawimetrycznaPunkt objects.
                        obsGrawPunkt_relation.Add(new Relation(node, ref bledy));
                        break;
                    default:
                        // Unknown names are reported with the offending element name and parsing
                        // goes on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(512000), this, AppSettings.NazwaCechyBledna, node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Checks the constraints of the class. And specifies the error.
        /// </summary>
        /// <param name="xml">Flag indicates validation for a class reconstructed from an xml element.</param>
        /// <returns>A collection containing validation failures.</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh list on each call, so errors are returned and not kept on the object.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // The call order fixes the order of errors in the result: nested objects first, then
            // the four mandatory values, then the class-three condition.
            Multiplicity_TmpKoniec(bledy, xml);
            Multiplicity_TmpPocz(bledy, xml);
            Mandatory_DiffG(bledy);
            Mandatory_GrawConst(bledy);
            Mandatory_MDiffG(bledy);
            Mandatory_MomentObserwacji(bledy);
            ConditionMax3_ObsGrawPunkt(bledy);

            return bledy;
        }
        /// <summary>
        /// Validates both nested points whatever the method's name says; a null point is skipped,
        /// so a missing point adds nothing here.
        /// </summary>
        private List<Blad> Multiplicity_TmpPocz(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledy1 = new List<Blad>();
            if (tmpPocz != null)
                bledy1.AddRange(tmpPocz.CheckConstraints(xml));
            if (tmpKoniec != null)
                bledy1.AddRange(tmpKoniec.CheckConstraints(xml));
            // With a null list the errors are only returned; with a list they are both appended
            // and returned.
            bledy?.AddRange(bledy1);
            return bledy1;
        }
        /// <summary>
        /// Collects the errors of every stored relation, again regardless of the method's name.
        /// </summary>
        private List<Blad> Multiplicity_TmpKoniec(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledy1 = new List<Blad>();
            if (obsGrawPunkt_relation != null)
            {
                foreach (var item in obsGrawPunkt_relation)
                {
                    bledy1.AddRange(item.CheckConstraints(xml));
                }
            }
            bledy?.AddRange(bledy1);
            return bledy1;
        }
        private Blad Mandatory_DiffG(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Error 512001 only for a null or empty list; [null] passes because its Count is 1.
            if (diffG == null || diffG.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(512001), this, AppSettings.DiffG, AppSettings.Value);
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad Mandatory_GrawConst(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Error 512002 when the constant has no value.
            if (grawConst == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(512002), this, AppSettings.GrawConst, AppSettings.Value);
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad Mandatory_MDiffG(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Error 512003 under the same null-or-empty rule as DiffG.
            if (mDiffG == null || mDiffG.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(512003), this, AppSettings.MDiffG, AppSettings.Value);
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad Mandatory_MomentObserwacji(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Error 512004 under the same rule; a list holding only null moments passes.
            if (momentObserwacji == null || momentObserwacji.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(512004), this, AppSettings.MomentObserwacji, AppSettings.Value);
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad ConditionMax3_ObsGrawPunkt(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Adds error 512005 once if at least one point's station has class Trzecia. For points
            // with stations of class Pierwsza and Trzecia plus one with no station, the count is
            // 1, giving one error; three such points would still give one.
            if (obsGrawPunkt != null && obsGrawPunkt.Count(X => X.WskazujeStanowisko != null && X.WskazujeStanowisko.KlasaOsn == OS_KlasaOsnowy.Trzecia) != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(512005), this, AppSettings.Value, AppSettings.Value);
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Saving the object to the xml element format.
        /// </summary>
        /// <param name="xmlDocument">xml document</param>
        /// <returns>Xml element</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is expected to contain a descendant tagged OS_ObserwacjaGraw; the
            // first match by tag name is taken.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            XmlElement xmlElementOS_ObserwacjaGrawimetryczna = (XmlElement)xmlElement.GetElementsByTagName("OS_ObserwacjaGraw")[0];
            // RenameNode returns the node to use from here on, so the variable is reassigned and
            // every later append goes to it.
            xmlElementOS_ObserwacjaGrawimetryczna = xmlElementOS_ObserwacjaGrawimetryczna.RenameNode(StringTable.CachedString147(), "OS_ObserwacjaGrawimetryczna");

            // When the point is null the one-argument overload still writes a TmpPocz element, so
            // the element is present either way.
            if (tmpPocz != null)
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "TmpPocz", TmpPocz);
            else
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "TmpPocz");

            if (tmpKoniec != null)
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "TmpKoniec", TmpKoniec);
            else
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "TmpKoniec");

            // Written unconditionally with the nullable value as it is.
            xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "GrawConst", grawConst);

            // Null entries are dropped. When the list is null, empty or all null, one element with
            // no value is written instead. For example, [t1, null, t2] gives two MomentObserwacji
            // elements and [null] gives one bare element.
            if (momentObserwacji != null && momentObserwacji.Count() != 0)
            {
                if (momentObserwacji.Any(X => X != null))
                {
                    foreach (var item in momentObserwacji.Where(X => X != null))
                    {
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "MomentObserwacji", item);
                    }
                }
                else
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "MomentObserwacji");
            }
            else
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "MomentObserwacji");

            // Same rule as the moments. Dropping nulls shifts positions, so DiffG [1.0, null, 2.0]
            // is written as two elements while a full three-entry MDiffG is written as three.
            if (diffG != null && diffG.Count() != 0)
            {
                if (diffG.Any(X => X != null))
                {
                    foreach (var item in diffG.Where(X => X != null))
                    {
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "DiffG", item);
                    }
                }
                else
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "DiffG");
            }
            else
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "DiffG");


            // Same null-dropping rule, with one bare MDiffG element when no value is present.
            if (mDiffG != null && mDiffG.Count() != 0)
            {
                if (mDiffG.Any(X => X != null))
                {
                    foreach (var item in mDiffG.Where(X => X != null))
                    {
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "MDiffG", item);
                    }
                }
                else
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "MDiffG");
            }
            else
                xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "MDiffG");


            // Outside migrate mode the links come from the resolved point objects; in migrate mode
            // they come from the relations read from XML. An object parsed from XML but written
            // with migrateMode false therefore writes bare elements unless ObsGrawPunkt was
            // filled.
            if (!migrateMode)
            {
                if (obsGrawPunkt != null && obsGrawPunkt.Count != 0)
                {
                    if (obsGrawPunkt.Any(X => X != null))
                    {
                        foreach (var item in obsGrawPunkt.Where(X => X != null))
                        {
                            // Each link is an empty-content element that carries only a gml:href
                            // taken from the point's Href.
                            xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt", null, GmlConstants.gmlNsgml + "href", item.Href);
                        }
                    }
                    else
                    {
                        // When no usable link exists, two bare obsGrawPunkt elements are written.
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                    }
                }
                else
                {
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                }
            }
            else
            {
                // Relations are used as read, with a null-or-all-null list handled like the
                // resolved-point branch above.
                if (obsGrawPunkt_relation != null && obsGrawPunkt_relation.Count != 0)
                {
                    if (obsGrawPunkt_relation.Any(X => X != null))
                    {
                        foreach (var item in obsGrawPunkt_relation.Where(X => X != null))
                        {
                            xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt", null, GmlConstants.gmlNsgml + "href", item.Href);
                        }
                    }
                    else
                    {
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                        xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                    }
                }
                else
                {
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                    xmlElementOS_ObserwacjaGrawimetryczna.AppendXmlElement(GmlConstants.gmlNsDefinitionsprzeslo + "obsGrawPunkt");
                }
            }


            // Returns the base root element, not the renamed descendant; all appended content sits
            // inside that descendant.
            return xmlElement;
        }
    }
}
