/*
 * Extends OS_Obserwacja with three nullable value lists (mG, observation moments and acceleration
 * values) and two span lists, one of objects and one of Relation links. The XML constructor walks
 * the child elements, routes each recognised name into the matching list, and records a Blad in
 * the inherited bledy list for any other name. CheckConstraints chains the base checks with the
 * relation checks, emptiness checks on the three lists and a station-class check, and gathers
 * every finding into one list. ToXml builds on the base element, renames an inner element, and
 * appends the non-null values of each list, writing an empty element when a value list has none.
 */
using ClosedXML.Excel;
using Schema;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace SytaVio.OS.Obserwacje
{
    public class OS_ObserwacjaGrawimetrycznaPunkt : OS_Obserwacja

    {
        /// <summary>
        /// Entries are nullable, and ToXml skips null entries when writing.
        /// </summary>
        private List<double?> mG = new List<double?>();
        private List<DateTime?> momentObserwacji = new List<DateTime?>();
        private List<double?> wartoscPrzyspieszenia = new List<double?>();
        private List<OS_ObserwacjaGrawimetrycznaPrzeslo> obsGrawPrzeslo = new List<OS_ObserwacjaGrawimetrycznaPrzeslo>();
        /// <summary>
        /// Only the XML constructor fills this list, with one Relation per matching child, and only
        /// ConstraintObsGrawimetria022 reads it. ToXml writes obsGrawPrzeslo instead, which only
        /// the value constructor or the setter fills.
        /// </summary>
        private List<Relation> obsGrawPrzeslo_relation = new List<Relation>();
        public List<double?> MG { get { return mG; } set { mG = value; } }
        public List<DateTime?> MomentObserwacji { get { return momentObserwacji; } set { momentObserwacji = value; } }
        public List<double?> WartoscPrzyspieszenia { get { return wartoscPrzyspieszenia; } set { wartoscPrzyspieszenia = value; } }
        /// <summary>
        /// When the field is null, the getter returns a new empty list on each call, so items added
        /// to that returned list are not stored. The setter turns null into an empty list.
        /// </summary>
        public List<OS_ObserwacjaGrawimetrycznaPrzeslo> ObsGrawPrzeslo { get { return obsGrawPrzeslo ?? new List<OS_ObserwacjaGrawimetrycznaPrzeslo>(); } set { obsGrawPrzeslo = value ?? new List<OS_ObserwacjaGrawimetrycznaPrzeslo>(); } }
        public List<Relation> ObsGrawPrzeslo_relation { get { return obsGrawPrzeslo_relation ?? new List<Relation>(); } set { obsGrawPrzeslo_relation = value ?? new List<Relation>(); } }


        /// <summary>
        /// Null list arguments become empty lists, so Count and Any calls later on never meet a
        /// null list from this path.
        /// </summary>
        public OS_ObserwacjaGrawimetrycznaPunkt(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, List<double?> mG, List<DateTime?> momentObserwacji, List<double?> wartoscPrzyspieszenia, List<OS_ObserwacjaGrawimetrycznaPrzeslo> obsGrawPrzeslo) : base(gmlid, wskazujeStanowisko)
        {
            this.mG = mG ?? new List<double?>();
            this.momentObserwacji = momentObserwacji ?? new List<DateTime?>();
            this.wartoscPrzyspieszenia = wartoscPrzyspieszenia ?? new List<double?>();
            this.obsGrawPrzeslo = obsGrawPrzeslo ?? new List<OS_ObserwacjaGrawimetrycznaPrzeslo>();
        }

        /// <summary>
        /// Repeated children with the same name append in document order. nilReasonWithValue is
        /// shared by ref across every read, so each helper call may overwrite it. Problems the
        /// helpers report go into bledy through ref.
        /// </summary>
        public OS_ObserwacjaGrawimetrycznaPunkt(XmlElement xmlElement) : base(xmlElement)
        {
            var nilReasonWithValue = default(NilReason?);
            foreach (var xmlObs in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = xmlObs.Name;
                // Children with this name are skipped without an error.
                if (name == StringTable.CachedString734())
                {
                    continue;
                }
                if (name == StringTable.CachedString820())
                {
                    mG.Add(xmlObs.GetDoubleFromXml(ref nilReasonWithValue, ref bledy));
                    continue;
                }
                if (name == StringTable.CachedString739())
                {
                    momentObserwacji.Add(xmlObs.GetDateTimeFromXml(ref nilReasonWithValue, ref bledy));
                    continue;
                }
                if (name == StringTable.CachedString821())
                {
                    wartoscPrzyspieszenia.Add(xmlObs.GetDoubleFromXml(ref nilReasonWithValue, ref bledy));
                    continue;
                }
                if (name == StringTable.CachedString822())
                {
                    obsGrawPrzeslo_relation.Add(new Relation(xmlObs, ref bledy));
                    continue;
                }
                // Any name not matched above is reported with catalog code 513000 and the
                // element's name, and parsing goes on with the next child.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(513000), this, StringTable.CachedString823(), xmlObs.Name));
            }
        }

        #region CheckConstraints
        /// <summary>
        /// The call order sets the order of errors in the result: base errors first, then relation
        /// errors, then the three list checks and the station-class check. Each helper both appends
        /// to c and returns its own result, which is ignored here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> c = new List<Blad>();
            c.AddRange(base.CheckConstraints(xml));
            ConstraintObsGrawimetria022(c, xml);
            ConstraintObsGrawimetria00(c);
            ConstraintObsGrawimetria01(c);
            ConstraintObsGrawimetria02(c);
            ConstraintObsGrawimetria03(c);
            return c;
        }

        /// <summary>
        /// Collects the errors from each Relation's own CheckConstraints and passes the xml flag
        /// through. With no relations the result is an empty list.
        /// </summary>
        private List<Blad> ConstraintObsGrawimetria022(List<Blad> lista = null, bool xml = false)
        {

            List<Blad> krytLista = new List<Blad>();
            if (obsGrawPrzeslo_relation != null && obsGrawPrzeslo_relation.Count() != 0)
            {
                foreach (Relation relation in obsGrawPrzeslo_relation)
                {
                    krytLista.AddRange(relation.CheckConstraints(xml));
                }
            }
            lista?.AddRange(krytLista);
            return krytLista;
        }
        /// <summary>
        /// A null or empty mG list is reported. A list such as [null] passes this check, yet ToXml
        /// then writes only an empty mG element.
        /// </summary>
        private Blad ConstraintObsGrawimetria00(List<Blad> lista)
        {
            Blad blad = null;
            if (mG == null || mG.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(513001), this, StringTable.CachedString824(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }
        private Blad ConstraintObsGrawimetria01(List<Blad> lista)
        {
            Blad blad = null;
            if (momentObserwacji == null || momentObserwacji.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(513002), this, StringTable.CachedString746(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }
        private Blad ConstraintObsGrawimetria02(List<Blad> lista)
        {
            Blad blad = null;
            if (wartoscPrzyspieszenia == null || wartoscPrzyspieszenia.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(513003), this, StringTable.CachedString825(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }
        /// <summary>
        /// Reports an error when the station point's class is Trzecia. A null station produces no
        /// error here.
        /// </summary>
        private Blad ConstraintObsGrawimetria03(List<Blad> lista)
        {
            Blad blad = null;
            if (wskazujeStanowisko != null && wskazujeStanowisko.KlasaOsn == OS_KlasaOsnowy.Trzecia)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(513004), this, StringTable.CachedString50(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        #endregion

        /// <summary>
        /// Takes the first element with the looked-up tag from the base output and renames it.
        /// Everything below is appended to the element that the rename returns.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ret = base.ToXml(xmlDocument, migrateMode);
            var busElement = (XmlElement)ret.GetElementsByTagName(StringTable.CachedString736())[0];
            busElement = busElement.RenameNode(StringTable.CachedString148(), StringTable.CachedString9());

            // The output order is acceleration values, then mG, then moments, then spans, while
            // the XML constructor accepts them in any order. Example: mG = [null, 1.2] writes one
            // mG element holding 1.2, and mG = [null] writes one empty element.
            if (wartoscPrzyspieszenia != null && wartoscPrzyspieszenia.Count != 0 && wartoscPrzyspieszenia.Any(c => c != null))
            {
                foreach (double? xmlItem in wartoscPrzyspieszenia.Where(c => c != null))
                {
                    busElement.AppendXmlElement(StringTable.CachedString821(), xmlItem);
                }
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString821());
            if (mG != null && mG.Count != 0 && mG.Any(c => c != null))
            {
                foreach (double? xmlItem in mG.Where(c => c != null))
                {
                    busElement.AppendXmlElement(StringTable.CachedString820(), xmlItem);
                }
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString820());
            if (momentObserwacji != null && momentObserwacji.Count != 0 && momentObserwacji.Any(c => c != null))
            {
                foreach (DateTime? xmlItem in momentObserwacji.Where(c => c != null))
                {
                    busElement.AppendXmlElement(StringTable.CachedString739(), xmlItem);
                }
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString739());
            // Each non-null span is appended with a null value plus its Href. An empty or all-null
            // list writes nothing, unlike the value lists above, which always write at least an
            // empty element.
            if (obsGrawPrzeslo != null && obsGrawPrzeslo.Count != 0)
            {
                if (obsGrawPrzeslo.Any(c => c != null))
                    foreach (OS_ObserwacjaGrawimetrycznaPrzeslo xmlItem in obsGrawPrzeslo.Where(c => c != null))
                    {
                        busElement.AppendXmlElement(StringTable.CachedString822(), null, StringTable.CachedString52(), xmlItem.Href);
                    }
            }
            return ret;
        }


    }
}
