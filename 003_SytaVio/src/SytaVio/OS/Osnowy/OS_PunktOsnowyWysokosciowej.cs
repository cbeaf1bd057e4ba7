/*
 * Reads, checks and writes a height control point held as XML. The constructor walks the child
 * elements, skips names handled by the base class, and reads a height distance, height-type and
 * height-system enum values, and references kept as Relation objects. Any unknown element adds an
 * error to bledy. CheckConstraints adds relation checks and a unit check to the base checks. ToXml
 * extends the base element and writes references from either resolved objects or raw relations,
 * chosen by migrateMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;



using SytaVio.ModelPodstawowy;
using Schema;



namespace SytaVio.OS.Osnowy
{
    public sealed class OS_PunktOsnowyWysokosciowej : OS_OgolnyPunktOsnowy
    {
        #region private, public
        private Distance _MH;
        public Distance Height { get { return _MH; } set { _MH = value; } }



        /// <summary>
        /// Holds nullable enum values as returned by GetEnumByNameFromXml, and ToXml writes each
        /// entry in list order.
        /// </summary>
        private List<BT_UkladWys?> _UH = new List<BT_UkladWys?>();

        public List<BT_UkladWys?> HeightSystems { get { return _UH; } set { _UH = value; } }

        private List<OS_RodzajWys?> _TypH = new List<OS_RodzajWys?>();

        public List<OS_RodzajWys?> HeightTypes { get { return _TypH; } set { _TypH = value; } }

        /// <summary>
        /// The constructor never fills this list. ToXml reads it only when migrateMode is false.
        /// </summary>
        private List<OS_OdcinekLiniiNiwelacyjnej> _OdcinekLiniiNiw2 = new List<OS_OdcinekLiniiNiwelacyjnej>();
        public List<OS_OdcinekLiniiNiwelacyjnej> OdcinekLiniiNiw2 { get { return _OdcinekLiniiNiw2; } set { _OdcinekLiniiNiw2 = value; } }

        /// <summary>
        /// Filled by the constructor with one Relation per matching child element, in document
        /// order.
        /// </summary>
        private List<Relation> _OdcinekLiniiNiw2_relation = new List<Relation>();
        public List<Relation> OdcinekLiniiNiw2_relation { get { return _OdcinekLiniiNiw2_relation; } set { _OdcinekLiniiNiw2_relation = value; } }

        private List<Relation> _WektorGNSS1_relation = new List<Relation>();
        public List<Relation> WektorGNSS1_relation { get { return _WektorGNSS1_relation; } set { _WektorGNSS1_relation = value; } }

        private List<OS_WektorGNSS> _WektorGNSS1 = new List<OS_WektorGNSS>();
        public List<OS_WektorGNSS> WektorGNSS1 { get { return _WektorGNSS1; } set { _WektorGNSS1 = value; } }
        #endregion

        public OS_PunktOsnowyWysokosciowej(XmlElement xmlElement) : base(xmlElement)
        {
            // A single nullReason is passed by ref to every child read, so its value carries over
            // from one element to the next.
            NilReason? nullReason = null;
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = node.Name;
                // Without this skip, elements already read by the base constructor would fall
                // through to the unknown-element error at the end of the chain.
                if (IsInheritedElement(name))
                    continue;

                if (name == StringTable.Ig())
                {
                    _MH = new Distance(node, ref nullReason, ref bledy);
                }
                else if (name == StringTable.la())
                {
                    // An empty or missing text value adds nothing to the list. A non-empty value
                    // that is not a valid name is reported under code 506001.
                    if (!string.IsNullOrEmpty(node.GetStringFromXml(ref nullReason, ref bledy)))
                        _TypH.Add(node.GetEnumByNameFromXml<OS_RodzajWys>(ref nullReason, ref bledy, 506001, this, StringTable.lc()));
                }
                else if (name == StringTable.lB())
                {
                    if (!string.IsNullOrEmpty(node.GetStringFromXml(ref nullReason, ref bledy)))
                        _UH.Add(node.GetEnumByNameFromXml<BT_UkladWys>(ref nullReason, ref bledy, 506002, this, StringTable.lc()));
                }
                else if (name == StringTable.lb())
                {
                    // Only the reference is stored here. The constructor does not resolve it to an
                    // OS_OdcinekLiniiNiwelacyjnej object.
                    OdcinekLiniiNiw2_relation.Add(new Relation(node, ref bledy));
                }
                else if (name == StringTable.lC())
                {
                    _WektorGNSS1_relation.Add(new Relation(node, ref bledy));
                }
                else
                {
                    // Any other child name records catalog error 300000 and keeps the offending
                    // element name in the error. Parsing then continues with the next child.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, StringTable.Lw(), node.Name));
                }
            }
        }

        /// <summary>
        /// Rebuilds the 30-name array on every call and searches it linearly, so each lookup costs
        /// up to 30 string comparisons.
        /// </summary>
        private static bool IsInheritedElement(string name)
        {
            string[] names =
            {
                StringTable.Hj(), StringTable.HK(), StringTable.EO(), StringTable.jJ(), StringTable.jk(),
                StringTable.Jh(), StringTable.Ls(), StringTable.Ji(), StringTable.LT(), StringTable.jj(),
                StringTable.jK(), StringTable.jL(), StringTable.gQ(), StringTable.jn(), StringTable.jO(),
                StringTable.jp(), StringTable.jQ(), StringTable.Lt(), StringTable.jR(), StringTable.LU(),
                StringTable.jS(), StringTable.js(), StringTable.jl(), StringTable.jM(), StringTable.jm(),
                StringTable.jN(), StringTable.jP(), StringTable.ge(), StringTable.jT(), StringTable.gt()
            };
            return names.Contains(name);
        }

        // Warunki ograniczające
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Base errors come first, then relation errors, then the height unit error, so callers
            // see errors in that order.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            walidujRelacje(bledy, xml);
            walidujSposobPomiaru(bledy);
            return bledy;
        }

        /// <summary>
        /// Returns the new errors and also appends them to bledy when it is supplied.
        /// CheckConstraints uses only the append.
        /// </summary>
        private List<Blad> walidujRelacje(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyLista = new List<Blad>();
            // Null or empty relation lists add no errors.
            if ((OdcinekLiniiNiw2_relation != null) && (OdcinekLiniiNiw2_relation.Count() != 0))
                bledyLista.AddRange(OdcinekLiniiNiw2_relation.Select(relacja => relacja.CheckConstraints(xml)).SelectMany(bl => bl));
            if ((WektorGNSS1_relation != null) && (WektorGNSS1_relation.Count() != 0))
                foreach (Relation relacja in WektorGNSS1_relation)
                {
                    bledyLista.AddRange(relacja.CheckConstraints(xml));
                }
            if (bledy != null) bledy.AddRange(bledyLista);
            return bledyLista;
        }

        /// <summary>
        /// Yields at most one error. A null height produces none.
        /// </summary>
        private Blad walidujSposobPomiaru(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (_MH != null)
            {
                // Any unit other than UOM.m fails, including a null Uom. The reported value falls
                // back to StringTable.CachedString50() when Uom is null.
                if ((_MH.Uom != UOM.m))
                    blad = new Blad(KatalogBledow.BladKatalogowy(427008), this, StringTable.lD(), _MH.Uom?.ToString() ?? StringTable.CachedString50());
                if (bledy != null && blad != null) bledy.Add(blad);
            }
            return blad;
        }


        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with this tag anywhere under the base element. All later
            // appends go into it rather than into the root element.
            XmlElement dokladnoscElement = (XmlElement)element.GetElementsByTagName(StringTable.jy())[0];
            // The result must be reassigned, because the appends below have to target the renamed
            // node that is returned.
            dokladnoscElement = dokladnoscElement.RenameNode(StringTable.CachedString144(), StringTable.CachedString9());

            if (_MH != null)
            {
                var uom = Height?.Uom ?? null;
                dokladnoscElement.AppendXmlElement(StringTable.Ig(), Height, StringTable.CachedString30(), uom.ToString());
            }

            //typ_wysokosci
            if (_TypH != null && _TypH.Count > 0)
                foreach (var typH in _TypH)
                {
                    // Each stored enum value is written as the text of its own element, using the
                    // name that Dictionaries.GetName returns.
                    var idTypH = Dictionaries.GetName(typH);
                    dokladnoscElement.AppendXmlElement(StringTable.la(), idTypH);
                }

            //uklad_wysokosci
            if (_UH != null && HeightSystems.Count > 0)
                foreach (var uH in _UH)
                {
                    var idUh = Dictionaries.GetName(uH);
                    dokladnoscElement.AppendXmlElement(StringTable.lB(), idUh);
                }

            //odcinek_linii_niwelacyjnej
            if (!migrateMode)
            {
                // When the list is null or empty, a single empty element is still written. The
                // element therefore appears at least once either way.
                if (_OdcinekLiniiNiw2 != null && _OdcinekLiniiNiw2.Count > 0)
                    foreach (var line in _OdcinekLiniiNiw2)
                        dokladnoscElement.AppendXmlElement(StringTable.ld(), null, StringTable.CachedString52(), line.Href);
                else
                    dokladnoscElement.AppendXmlElement(StringTable.ld());

                //wektor_gnss
                if (_WektorGNSS1 != null && _WektorGNSS1.Count > 0)
                    foreach (var vector in _WektorGNSS1)
                        dokladnoscElement.AppendXmlElement(StringTable.lE(), null, StringTable.CachedString52(), vector.Href);
                else
                    dokladnoscElement.AppendXmlElement(StringTable.lE());
            }
            else
            {
                // In migrate mode, references come straight from the relations read at
                // construction, because no resolved objects are needed.
                if (_OdcinekLiniiNiw2_relation != null && _OdcinekLiniiNiw2_relation.Count > 0)
                    foreach (var line in _OdcinekLiniiNiw2_relation)
                        dokladnoscElement.AppendXmlElement(StringTable.ld(), null, StringTable.CachedString52(), line.Href);
                else
                    dokladnoscElement.AppendXmlElement(StringTable.ld());

                //wektor_gnss
                if (_WektorGNSS1_relation != null && _WektorGNSS1_relation.Count > 0)
                    foreach (var vector in _WektorGNSS1_relation)
                        dokladnoscElement.AppendXmlElement(StringTable.lE(), null, StringTable.CachedString52(), vector.Href);
                else
                    dokladnoscElement.AppendXmlElement(StringTable.lE());
            }

            // Returns the base element itself. The additions live inside its renamed descendant.
            return element;
        }
    }
}
