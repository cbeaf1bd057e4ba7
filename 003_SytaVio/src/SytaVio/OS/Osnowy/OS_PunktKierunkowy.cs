/*
 * Models a directional point tied to a horizontal control point, built from values or parsed from
 * an XML element, then validated and written back as XML. The XML constructor fills the fields
 * from child elements but keeps the linked horizontal point only as a Relation, while the value
 * constructor sets the object reference instead. CheckConstraints returns the base class errors
 * followed by this type's mandatory-value and unit checks. ToXml extends the base output and picks
 * the link source from migrateMode: the linked object's Id normally, or the stored Relation's Href
 * when migrating.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Hashing;
using Schema;

namespace SytaVio.OS.Osnowy
{
    public sealed partial class OS_PunktKierunkowy : GML.FeatureMember, IConstrainedXmlObject
    {
        private Angle azymut;
        private Distance dlugosc;
        private string nrGłow;
        private string numPkier;
        /// <summary>
        /// Object link used when writing in normal mode; the XML constructor never sets it, so
        /// after parsing it stays null unless assigned through the property.
        /// </summary>
        private OS_PunktOsnowyPoziomej pktOsnPoz2;
        /// <summary>
        /// Link as read from XML; ToXml reads it only in migrate mode.
        /// </summary>
        private Relation pktOsnPoz2_relation;

        public Angle Azymut
        {
            get { return azymut; }
            set { azymut = value; }
        }

        public Distance Dlugosc
        {
            get { return dlugosc; }
            set { dlugosc = value; }
        }

        public string NrGlow
        {
            get { return nrGłow; }
            set { nrGłow = value; }
        }

        public string NumPkier
        {
            get { return numPkier; }
            set { numPkier = value; }
        }

        /// <summary>
        /// Reference to this feature: nsPrefix followed by the gml id, while Id returns the bare
        /// id.
        /// </summary>
        public override string Href {
            get { return nsPrefix + gmlId; }
        }

        public override string Id
        {
            get { return gmlId; }
        }

        public OS_PunktOsnowyPoziomej HorizontalBasePoint
        {
            get { return pktOsnPoz2; }
            set { pktOsnPoz2 = value; }
        }

        public Relation PktOsnPoz2_relation
        {
            get { return pktOsnPoz2_relation; }
            set { pktOsnPoz2_relation = value; }
        }

        /// <summary>
        /// nrGlow is optional and stays null when omitted; ToXml then leaves out its element.
        /// </summary>
        public OS_PunktKierunkowy(string gmlId, Angle azymut, Distance dlugosc, string numPkier, OS_PunktOsnowyPoziomej pktOsnPoz2,  string nrGlow = null) : base(gmlId)
        {
            this.azymut = azymut;
            this.dlugosc = dlugosc;
            this.numPkier = numPkier;
            this.nrGłow = nrGlow;
            this.pktOsnPoz2 = pktOsnPoz2;
        }

        public OS_PunktKierunkowy(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason variable is passed by ref to every value read below, so it is shared
            // across all child elements rather than reset for each one.
            NilReason? nilReason = null;
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Child elements with names not listed here are skipped without an error, and a
                // repeated element overwrites the earlier value.
                switch (childNode.Name)
                {
                    case GMLConsts.azymut:
                        azymut = new Angle(childNode, ref nilReason, ref bledy);
                        break;
                    case GMLConsts.dlugosc:
                        dlugosc = new Distance(childNode, ref nilReason, ref bledy);
                        break;
                    case GMLConsts.nrGlow:
                        nrGłow = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.numPkier:
                        numPkier = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case GMLConsts.pktOsnPoz2:
                        // Only the reference is kept; this constructor does not resolve it into
                        // pktOsnPoz2.
                        pktOsnPoz2_relation = new Relation(childNode, ref bledy);
                        break;
                }
            }
        }

        /// <summary>
        /// Errors come out in a fixed order: base errors, then missing azymut, dlugosc and
        /// numPkier, then wrong units. A null azymut yields only 504001, because the unit check
        /// skips nulls; an azymut in a unit other than UOM.g yields 504004. The Blad values the
        /// checks return are not used here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var listaBledow = new List<Blad>();
            listaBledow.AddRange(base.CheckConstraints(xml));
            CheckMandatoryAzymutIsNotNil(listaBledow);
            CheckMandatoryDlugoscIsNotNil(listaBledow);
            CheckMandatoryNumPkierIsNotNil(listaBledow);
            CheckUomOfAzymutIsGon(listaBledow);
            CheckUomOfDlugoscIsGon(listaBledow);
            return listaBledow;
        }

        /// <summary>
        /// Each check builds a Blad only when its rule fails, adds it to the list when a list is
        /// given, and returns it, or null when the rule holds.
        /// </summary>
        private Blad CheckMandatoryAzymutIsNotNil(List<Blad> listaBledow)
        {
            Blad blad = null;
            if (azymut == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(504001), this, GMLConsts.AzymutAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        private Blad CheckMandatoryDlugoscIsNotNil(List<Blad> listaBledow)
        {
            Blad blad = null;
            if (dlugosc == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(504002), this, GMLConsts.DlugoscAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        private Blad CheckMandatoryNumPkierIsNotNil(List<Blad> listaBledow)
        {
            Blad blad = null;
            if (numPkier == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(504003), this, GMLConsts.NumPkierAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }
        private Blad CheckUomOfAzymutIsGon(List<Blad> listaBledow)
        {
            Blad blad = null;
            // The null guard stops a missing azymut from being reported a second time and keeps
            // Uom from being read on null.
            if (azymut != null && azymut.Uom != UOM.g) {
                blad = new Blad(KatalogBledow.BladKatalogowy(504004), this, GMLConsts.AzymutAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        private Blad CheckUomOfDlugoscIsGon(List<Blad> listaBledow)
        {
            Blad blad = null;
            // The length is checked against the length unit, UOM.m.
            if (dlugosc != null && dlugosc.Uom != UOM.m) {
                blad = new Blad(KatalogBledow.BladKatalogowy(504005), this, GMLConsts.DlugoscAsString, StringTable.CachedString50());
                listaBledow?.Add(blad);
            }
            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement fm = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with this type's tag inside the base output and replaces it
            // with one in the nsOsnowa namespace; the variable is reassigned so the appends below
            // go to the returned node.
            var OS_PunktKierunkowyNode = (XmlElement)fm.GetElementsByTagName(GMLConsts.OS_PunktKierunkowyAsString)[0];
            OS_PunktKierunkowyNode = OS_PunktKierunkowyNode.RenameNode(GMLConsts.OS_PunktKierunkowy, nsOsnowa);

            // When azymut is null the unit stays a valueless UOM?, and its ToString gives an empty
            // string, which is passed as the unit text.
            UOM? azymutUom = azymut?.Uom;
            UOM? azymutUomOrDefault = azymutUom ?? default(UOM?);
            OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.azymut, azymut, nsPomiary, azymutUomOrDefault.ToString());

            UOM? dlugoscUom = dlugosc?.Uom;
            UOM? dlugoscUomOrDefault = dlugoscUom ?? default(UOM?);
            OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.dlugosc, dlugosc, nsPomiary, dlugoscUomOrDefault.ToString());

            // nrGlow is the only value left out when null; azymut, dlugosc and numPkier are
            // appended even when they are null.
            if (nrGłow != null) {
                OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.nrGlow, nrGłow);
            }

            OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.numPkier, numPkier);

            // Normal mode writes the link from the object as nsPrefix plus its Id, and migrate
            // mode copies the Href of the Relation read from XML. In both modes a missing link
            // still produces an empty pktOsnPoz2 element.
            if (!migrateMode) {
                if (pktOsnPoz2 != null) {
                    OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.pktOsnPoz2, null, nsXlink, nsPrefix + pktOsnPoz2.Id);
                } else {
                    OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.pktOsnPoz2);
                }
            } else {
                if (pktOsnPoz2_relation != null) {
                    OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.pktOsnPoz2, null, nsXlink, pktOsnPoz2_relation.Href);
                } else {
                    OS_PunktKierunkowyNode.AppendXmlElement(GMLConsts.pktOsnPoz2);
                }
            }
            return fm;
        }
    }
}
