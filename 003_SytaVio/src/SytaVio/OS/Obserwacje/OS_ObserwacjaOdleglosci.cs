/*
 * Models a distance observation from a station point to a target point, holding two lists of
 * Distance values and an optional geodetic system value. It is built either from arguments or from
 * the child XML elements, where unknown children become entries in the inherited bledy list rather
 * than exceptions. CheckConstraints collects base errors, then errors from the nested target and
 * each Distance, then this class's own presence, unit and system rules, all into one list. ToXml
 * extends the element produced by the base class, renaming its inner node and appending the
 * target, both lists and the system name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.OS.Obserwacje
{
    public class OS_ObserwacjaOdleglosci : OS_Obserwacja {
        private OS_OgolnyPunktOsnowy celTMP;
        /// <summary>
        /// Both lists start empty and the constructors keep them non-null, but the public setters
        /// accept null, which is why every check below tests for null.
        /// </summary>
        private List<Distance> mOdl = new List<Distance>();
        private List<Distance> odleglosc = new List<Distance>();
        private BT_UkladGeod? ukladGeod;

        public OS_OgolnyPunktOsnowy CelTMP {
            get { return celTMP; }
            set { celTMP = value; }
        }

        public List<Distance> MOdl {
            get { return mOdl; }
            set { mOdl = value; }
        }

        public List<Distance> Odleglosc {
            get { return odleglosc; }
            set { odleglosc = value; }
        }

        public BT_UkladGeod? UkladGeod {
            get { return ukladGeod; }
            set { ukladGeod = value; }
        }

        /// <summary>
        /// Null lists become new empty lists, so the checks report them as missing instead of
        /// failing; celTMP and ukladGeod are stored as given and may stay null.
        /// </summary>
        public OS_ObserwacjaOdleglosci(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, OS_OgolnyPunktOsnowy celTMP,
            List<Distance> mOdl, List<Distance> odleglosc, BT_UkladGeod? ukladGeod) : base(gmlid,
            wskazujeStanowisko) {
            this.celTMP = celTMP;
            this.odleglosc = odleglosc ?? new List<Distance>();
            this.mOdl = mOdl ?? new List<Distance>();
            this.ukladGeod = ukladGeod;
        }

        public OS_ObserwacjaOdleglosci(XmlElement xmlElement) : base(xmlElement) {
            // One NilReason slot is passed by ref to every Distance and enum parser in the loop,
            // so a value written by one child is still there when later children are read.
            NilReason? napis = null;

            foreach (var node in xmlElement.ChildNodes.OfType<XmlElement>()) {
                string name = node.Name;
                // Children with this name are skipped silently; any other unrecognised name
                // reaches the final else and is recorded as an error with the node name.
                if (name == StringTable.CachedString734())
                    continue;

                // A repeated target child overwrites the earlier one, while repeated distance
                // children accumulate in document order.
                if (name == StringTable.CachedString816())
                    celTMP = new OS_OgolnyPunktOsnowy(node);
                else if (name == StringTable.CachedString861())
                    odleglosc.Add(new Distance(node, ref napis, ref bledy));
                else if (name == StringTable.CachedString862())
                    mOdl.Add(new Distance(node, ref napis, ref bledy));
                else if (name == StringTable.CachedString715())
                    ukladGeod = node.GetEnumByNameFromXml<BT_UkladGeod>(ref napis, ref bledy, 517008,
                        this, StringTable.CachedString724());
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(517000), this, StringTable.CachedString863(), node.Name));
            }
        }

        /// <summary>
        /// Each helper appends to bs itself, so their return values are unused; the order gives
        /// base errors first, nested errors next and this object's own rules last.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false) {
            List<Blad> bs = new List<Blad>();
            bs.AddRange(base.CheckConstraints(xml));
            b_Count(bs, xml);
            b_CountCelTMP(bs, xml);
            b_SprawdzCeltmpJestDolaczona(bs);
            b_SprawdzOMOdlJestDolaczona(bs);
            b_SprawdzOdlegloscIstnieje(bs);
            b_SprawdzUkladGeodJestDolaczony(bs);
            b_SprawdzUkladGeodNieoprozny(bs);
            b_SprawdzMOdlNienullTmD(bs);
            b_SprawdzOdlegloscNienulTmD(bs);
            return bs;
        }

        /// <summary>
        /// With the default null list it only returns the target's errors. A missing target adds
        /// nothing here because b_SprawdzCeltmpJestDolaczona reports that case.
        /// </summary>
        private List<Blad> b_CountCelTMP(List<Blad> bledy = null, bool xml = false) {
            List<Blad> lb = new List<Blad>();
            if (celTMP != null)
                lb.AddRange(celTMP.CheckConstraints(xml));

            if (bledy != null)
                bledy.AddRange(lb);

            return lb;
        }

        private List<Blad> b_Count(List<Blad> bledy, bool xml = false) {
            List<Blad> lb = new List<Blad>();
            if (odleglosc != null && odleglosc.Count != 0)
                foreach (Distance distance in odleglosc)
                    lb.AddRange(distance.CheckConstraints(xml));

            if (mOdl != null && mOdl.Count != 0)
                foreach (Distance rams in mOdl)
                    lb.AddRange(rams.CheckConstraints(xml));

            if (bledy != null)
                bledy.AddRange(lb);

            return lb;
        }

        private Blad b_SprawdzCeltmpJestDolaczona(List<Blad> bledy) {
            Blad blad = null;
            if (celTMP == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(517001), this, StringTable.CachedString819(), StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad b_SprawdzOMOdlJestDolaczona(List<Blad> bledy) {
            Blad blad = null;
            if (mOdl == null || mOdl.Count() == 0) {
                blad = new Blad(KatalogBledow.BladKatalogowy(517002), this, StringTable.CachedString864(), StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Reports only a null or empty list; a list holding at least one entry passes this check
        /// whatever the entries contain.
        /// </summary>
        private Blad b_SprawdzOdlegloscIstnieje(List<Blad> bledy) {
            Blad blad = null;
            if (odleglosc == null || odleglosc.Count == 0) {
                if (odleglosc == null || !odleglosc.Any(d => d != null)) {
                    blad = new Blad(KatalogBledow.BladKatalogowy(517003), this, StringTable.CachedString865(), StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }

            return blad;
        }

        private Blad b_SprawdzUkladGeodJestDolaczony(List<Blad> bledy) {
            Blad blad = null;
            if (ukladGeod == null) {
                blad = new Blad(KatalogBledow.BladKatalogowy(517004), this, StringTable.CachedString724(), StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Gathers every distance whose Uom is not UOM.m and, if any exist, raises one error whose
        /// detail joins them with a separator; two such entries give one error naming both.
        /// </summary>
        private Blad b_SprawdzOdlegloscNienulTmD(List<Blad> bledy) {
            Blad blad = null;
            IEnumerable<Distance> nan = odleglosc?.Where(d => d.Uom != UOM.m) ?? Enumerable.Empty<Distance>();

            if (odleglosc != null && nan.Count() != 0) {
                blad = new Blad(KatalogBledow.BladKatalogowy(517005), this, StringTable.CachedString865(), string.Join(StringTable.CachedString406(), nan));
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad b_SprawdzMOdlNienullTmD(List<Blad> bledy) {
            Blad blad = null;
            IEnumerable<Distance> nan = mOdl?.Where(d => d.Uom != UOM.m) ?? Enumerable.Empty<Distance>();
            if (mOdl != null && nan.Count() != 0) {
                blad = new Blad(KatalogBledow.BladKatalogowy(517006), this, StringTable.CachedString864(), string.Join(StringTable.CachedString406(), nan));
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Matches only a station of class Trzecia combined with PUWPBG; a null station or a null
        /// ukladGeod never matches, so the null case is left to b_SprawdzUkladGeodJestDolaczony.
        /// </summary>
        private Blad b_SprawdzUkladGeodNieoprozny(List<Blad> bledy) {
            Blad blad = null;
            if (wskazujeStanowisko != null)
                if (wskazujeStanowisko.KlasaOsn == OS_KlasaOsnowy.Trzecia)
                    if (ukladGeod == BT_UkladGeod.PUWPBG) {
                        blad = new Blad(KatalogBledow.BladKatalogowy(517007), this, StringTable.CachedString724(), ukladGeod.ToString());
                        bledy?.Add(blad);
                    }

            return blad;
        }

        /// <summary>
        /// Takes the first element with the looked-up tag from the base output, and el is
        /// reassigned to whatever RenameNode returns so all children go to that node.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement el = (XmlElement) xmlElement.GetElementsByTagName(StringTable.CachedString736())[0];
            el = el.RenameNode(StringTable.CachedString152(), StringTable.CachedString9());
            // An empty target element is still written when celTMP is null.
            if (celTMP != null)
                el.AppendXmlElement(StringTable.CachedString816(), celTMP);
            else
                el.AppendXmlElement(StringTable.CachedString816());

            // Null entries are skipped; a null list, an empty list or one of only nulls writes a
            // single empty element instead. For example [d1, null, d2] writes two elements.
            if (odleglosc != null && odleglosc.Count != 0 && odleglosc.Any(d => d != null))
                foreach (Distance distance in odleglosc.Where(d => d != null))
                    el.AppendXmlElement(StringTable.CachedString861(), distance);
            else
                el.AppendXmlElement(StringTable.CachedString861());

            if (mOdl != null && mOdl.Count != 0 && mOdl.Any(d => d != null))
                foreach (Distance rams in mOdl.Where(d => d != null))
                    el.AppendXmlElement(StringTable.CachedString862(), rams);
            else
                el.AppendXmlElement(StringTable.CachedString862());

            // The system child is written unconditionally, with its text taken from
            // Dictionaries.GetName even when ukladGeod is null.
            el.AppendXmlElement(StringTable.CachedString715(), Dictionaries.GetName(ukladGeod));

            return xmlElement;
        }
    }
}
