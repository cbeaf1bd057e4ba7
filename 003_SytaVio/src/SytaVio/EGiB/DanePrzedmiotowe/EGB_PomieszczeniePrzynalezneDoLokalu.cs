/*
 * Models a room that belongs to a unit, extending the general object with the room's kind, area,
 * optional extra information and the building that holds it. The building is kept in two forms: an
 * object reference set by the value constructor, and a Relation read from XML. Which form is used
 * depends on the xml flag in CheckConstraints and on migrateMode in ToXml. The XML constructor
 * lets the base read shared data, then reads the room's own children into the shared error list.
 * CheckConstraints gathers base errors before its own, and ToXml extends the base element by
 * renaming one of its descendants and appending the room fields.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using Schema;
using SytaVio.ModelPodstawowy;
using SytaVio.EGiB.PodstawaPrawna;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    public class EGB_PomieszczeniePrzynalezneDoLokalu : OgolnyObiekt.EGB_OgolnyObiekt
    {
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }
        public EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? RodzajPomieszczeniaPrzynaleznego { get => rodzajPomieszczeniaPrzynaleznego; set => rodzajPomieszczeniaPrzynaleznego = value; }
        public Area PowierzchniaPomieszczeniaPrzynaleznego { get => powierzchniaPomieszczeniaPrzynaleznego; set => powierzchniaPomieszczeniaPrzynaleznego = value; }
        /// <summary>
        /// The building object and its Relation are separate fields, and neither is derived from
        /// the other. The value constructor sets only the object, and the XML constructor sets only
        /// the relation.
        /// </summary>
        public EGB_Budynek LokalizacjaPomieszczeniaPrzynaleznego { get => lokalizacjaPomieszczeniaPrzynaleznego; set => lokalizacjaPomieszczeniaPrzynaleznego = value; }
        public Relation LokalizacjaPomieszczeniaPrzynaleznego_relation { get => lokalizacjaPomieszczeniaPrzynaleznego_relation; set => lokalizacjaPomieszczeniaPrzynaleznego_relation = value; }
        private string dodatkoweInformacje;
        private Area powierzchniaPomieszczeniaPrzynaleznego;
        private EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? rodzajPomieszczeniaPrzynaleznego;
        private EGB_Budynek lokalizacjaPomieszczeniaPrzynaleznego;
        private Relation lokalizacjaPomieszczeniaPrzynaleznego_relation;

        /// <summary>
        /// Passes the general object data to the base and stores the room fields. The location
        /// relation stays null here, so CheckConstraints with xml true reports a missing location
        /// for objects built this way.
        /// </summary>
        public EGB_PomieszczeniePrzynalezneDoLokalu(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? rodzajPomieszczeniaPrzynaleznego, Area powierzchniaPomieszczeniaPrzynaleznego, EGB_Budynek lokalizacjaPomieszczeniaPrzynaleznego, string dodatkoweInformacje = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.rodzajPomieszczeniaPrzynaleznego = rodzajPomieszczeniaPrzynaleznego;
            this.powierzchniaPomieszczeniaPrzynaleznego = powierzchniaPomieszczeniaPrzynaleznego;
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.lokalizacjaPomieszczeniaPrzynaleznego = lokalizacjaPomieszczeniaPrzynaleznego;
        }

        public EGB_PomieszczeniePrzynalezneDoLokalu(XmlElement xmlElement) : base(xmlElement)
        {
            // One scratch nil reason serves all the room children, so a nil reason on any of them
            // is not stored on the object.
            NilReason? nilReasonTmp = null;

            var children = xmlElement.ChildNodes.OfType<XmlElement>();
            foreach (var c in children)
            {
                var name = c.Name;
                // These names are skipped without any error, so they never reach the
                // unknown-element branch below.
                if (name == StringTable.Hj()
                    || name == StringTable.iT()
                    || name == StringTable.JY()
                    || name == StringTable.Jy()
                    || name == StringTable.JZ()
                    || name == StringTable.Jz()
                    || name == StringTable.KR()
                    || name == StringTable.Kr()
                    || name == StringTable.KS())
                {
                    continue;
                }
                else if (name == StringTable.Pk())
                {
                    this.rodzajPomieszczeniaPrzynaleznego = (EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu?)c.GetEnumFromXml(ref nilReasonTmp, ref bledy);
                }
                else if (name == StringTable.PL())
                {
                    powierzchniaPomieszczeniaPrzynaleznego = new Area(c, ref nilReasonTmp, ref bledy);
                }
                else if (name == StringTable.MF())
                {
                    dodatkoweInformacje = c.GetStringFromXml(ref nilReasonTmp, ref bledy);
                }
                else if (name == StringTable.Pl())
                {
                    // Only the relation is kept from XML. The building object stays null until it
                    // is set through its property.
                    lokalizacjaPomieszczeniaPrzynaleznego_relation = new Relation(c, ref bledy);
                }
                else
                {
                    // An unrecognised child is recorded as 41006 and parsing carries on, so one
                    // stray element does not stop the rest from being read.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41006), this, StringTable.PM(), c.Name));
                }
            }
        }

        /// <summary>
        /// Errors appear in call order: base checks first, then the nested area and relation
        /// checks, then the room's own rules.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            this.CheckNestedConstraints(xml, bledy);
            this.CheckAreaRequired(bledy);
            this.CheckTypeRequired(bledy);
            this.CheckLocationRequired(xml, bledy);
            this.CheckAdditionalInfo(bledy);
            this.CheckAreaUnitAndPrecision(bledy);
            return bledy;
        }
        /// <summary>
        /// A unit that is set must equal m2, and an area with a value must have two-decimal
        /// precision. A missing unit or value skips the matching check, and a missing area is left
        /// to CheckAreaRequired.
        /// </summary>
        private void CheckAreaUnitAndPrecision(List<Blad> bledy)
        {
            if (powierzchniaPomieszczeniaPrzynaleznego != null)
            {
                if (powierzchniaPomieszczeniaPrzynaleznego.Uom != null)
                {
                    var u = powierzchniaPomieszczeniaPrzynaleznego.Uom;
                    if (u != UOM.m2)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41004), this, StringTable.nx(), powierzchniaPomieszczeniaPrzynaleznego.Uom.ToString()));
                    }
                }
            }
            if (powierzchniaPomieszczeniaPrzynaleznego != null)
            {
                if (powierzchniaPomieszczeniaPrzynaleznego.Value.HasValue)
                {
                    var p = powierzchniaPomieszczeniaPrzynaleznego.Precyzja;
                    if (p != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41005), this, StringTable.Pm(),
                                                    powierzchniaPomieszczeniaPrzynaleznego.ToString()));
                    }
                }
            }
        }
        private void CheckAdditionalInfo(List<Blad> bledy)
        {
            // Extra information is optional, so null passes and only an empty string is reported,
            // as 41003.
            if (dodatkoweInformacje != null)
            {
                if (dodatkoweInformacje == string.Empty)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41003), this, StringTable.Mn(), StringTable.CachedString50()));
                }
            }
        }
        private void CheckTypeRequired(List<Blad> bledy)
        {
            if (!rodzajPomieszczeniaPrzynaleznego.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41001), this, StringTable.PN(), StringTable.CachedString50()));
            }
        }
        private void CheckAreaRequired(List<Blad> bledy)
        {
            if (powierzchniaPomieszczeniaPrzynaleznego == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41000), this, StringTable.Pm(), StringTable.CachedString50()));
            }
        }
        private void CheckNestedConstraints(bool xml, List<Blad> bledy)
        {
            if (powierzchniaPomieszczeniaPrzynaleznego != null)
            {
                bledy.AddRange(powierzchniaPomieszczeniaPrzynaleznego.CheckConstraints(xml));
            }
            if (lokalizacjaPomieszczeniaPrzynaleznego_relation != null)
            {
                bledy.AddRange(lokalizacjaPomieszczeniaPrzynaleznego_relation.CheckConstraints(xml));
            }
        }
        /// <summary>
        /// Both branches raise 41002 but test different fields. With xml true they test the
        /// relation read from XML, otherwise the building object, and each names a different field
        /// in the error.
        /// </summary>
        private void CheckLocationRequired(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (lokalizacjaPomieszczeniaPrzynaleznego_relation == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41002), this, StringTable.CachedString214(), StringTable.CachedString50()));
                }
            }
            else
            {
                if (lokalizacjaPomieszczeniaPrzynaleznego == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41002), this, StringTable.Pn(), StringTable.CachedString50()));
                }
            }
        }

        /// <summary>
        /// Reuses the base element and fills in the first descendant whose tag matches the string
        /// table name, after renaming it. The result of RenameNode is used from then on, and the
        /// element returned is the outer one from the base.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var baseXmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement pomieszczeniePrzynalezneDoLokaluXmlElement = (XmlElement)baseXmlElement.GetElementsByTagName(StringTable.Kt())[0];

            pomieszczeniePrzynalezneDoLokaluXmlElement = pomieszczeniePrzynalezneDoLokaluXmlElement.RenameNode(StringTable.CachedString83(), StringTable.CachedString1());
            pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.Pk(), rodzajPomieszczeniaPrzynaleznego);
            // The unit stays null when there is no area, and ToString on an empty Nullable gives
            // an empty string for the unit attribute.
            UOM? powierzchniaPomieszczeniaPrzynaleznego_uOM = null;
            if (powierzchniaPomieszczeniaPrzynaleznego != null)
            {
                powierzchniaPomieszczeniaPrzynaleznego_uOM = powierzchniaPomieszczeniaPrzynaleznego.Uom;
            }
            pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.PL(), powierzchniaPomieszczeniaPrzynaleznego, StringTable.CachedString30(), powierzchniaPomieszczeniaPrzynaleznego_uOM.ToString());
            if (dodatkoweInformacje != null)
            {
                pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.MF(), dodatkoweInformacje);
            }
            // Normal mode points at the building by prefixing its Id, while migrate mode copies
            // the relation's Href unchanged. In both modes a missing target still writes an empty
            // location element.
            if (!migrateMode)
            {
                if (lokalizacjaPomieszczeniaPrzynaleznego != null)
                {
                    pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.Pl(), null, StringTable.CachedString52(), StringTable.Dx() + lokalizacjaPomieszczeniaPrzynaleznego.Id);
                }
                else
                {
                    pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.Pl());
                }
            }
            else
            {
                if (lokalizacjaPomieszczeniaPrzynaleznego_relation != null)
                {
                    pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.Pl(), null, StringTable.CachedString52(), lokalizacjaPomieszczeniaPrzynaleznego_relation.Href);
                }
                else
                {
                    pomieszczeniePrzynalezneDoLokaluXmlElement.AppendXmlElement(StringTable.Pl());
                }
            }



            return baseXmlElement;
        }
        /// <summary>
        /// Returns the enum name of the room kind, or a fixed string when no kind is set.
        /// </summary>
        public override string ToString()
        {
            if (!RodzajPomieszczeniaPrzynaleznego.HasValue)
                return StringTable.CachedString50();
            else
                return this.RodzajPomieszczeniaPrzynaleznego.ToString();
        }
    }
}
