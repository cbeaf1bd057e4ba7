/*
 * Extends OS_Obserwacja with two lists of Angle values and two single OS_OgolnyPunktOsnowy
 * references, one left and one right. The XML constructor routes recognised children into these
 * members and records unrecognised names in the inherited bledy list. CheckConstraints runs the
 * base checks, then the nested point and angle checks, then a presence check for each of the four
 * members. ToXml extends the base element with the two points followed by the non-null angles, and
 * writes an empty element for anything absent.
 */
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.OS.Obserwacje
{
    public class OS_ObserwacjaKata : OS_Obserwacja
    {
        private List<Angle> kat = new List<Angle>();
        private List<Angle> mKat = new List<Angle>();
        private OS_OgolnyPunktOsnowy lewyTMP;
        private OS_OgolnyPunktOsnowy prawyTMP;
        public List<Angle> Kat { get { return kat; } set { kat = value; } }
        public OS_OgolnyPunktOsnowy LewyTMP { get { return lewyTMP; } set { lewyTMP = value; } }
        public List<Angle> MKat { get { return mKat; } set { mKat = value; } }
        public OS_OgolnyPunktOsnowy PrawyTMP { get { return prawyTMP; } set { prawyTMP = value; } }

        /// <summary>
        /// The arguments are stored as given, with no null replacement, so kat or mKat can be null.
        /// The constraint checks and ToXml test for null before using them.
        /// </summary>
        public OS_ObserwacjaKata(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, List<Angle> kat, List<Angle> mKat, OS_OgolnyPunktOsnowy lewyTMP, OS_OgolnyPunktOsnowy prawyTMP) : base(gmlid, wskazujeStanowisko)
        {
            this.kat = kat;
            this.mKat = mKat;
            this.lewyTMP = lewyTMP;
            this.prawyTMP = prawyTMP;
        }

        /// <summary>
        /// If a point child repeats, the later one replaces the earlier. Angle children append in
        /// document order, and all Angle reads share nilReasonWithValue and bledy by ref.
        /// </summary>
        public OS_ObserwacjaKata(XmlElement xmlElement) : base(xmlElement)
        {
            var nilReasonWithValue = default(NilReason?);
            foreach (var xmlObs in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = xmlObs.Name;
                if (name == StringTable.CachedString734())
                {
                    continue;
                }
                if (name == StringTable.CachedString826())
                {
                    kat.Add(new Angle(xmlObs, ref nilReasonWithValue, ref bledy));
                    continue;
                }
                if (name == StringTable.CachedString827())
                {
                    mKat.Add(new Angle(xmlObs, ref nilReasonWithValue, ref bledy));
                    continue;
                }
                if (name == StringTable.CachedString828())
                {
                    // The point is stored as a full nested object, and ConstraintObsKat023
                    // validates it later.
                    lewyTMP = new OS_OgolnyPunktOsnowy(xmlObs);
                    continue;
                }
                if (name == StringTable.CachedString829())
                {
                    prawyTMP = new OS_OgolnyPunktOsnowy(xmlObs);
                    continue;
                }
                // Any name not matched above is reported with catalog code 514000 and the
                // element's name, and parsing goes on with the next child.
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(514000), this, StringTable.CachedString830(), xmlObs.Name));
            }
        }

        #region constraints
        /// <summary>
        /// Errors from the nested points come before those from the angles. The four presence
        /// checks follow in the order kat, mKat, left point, right point.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> c = new List<Blad>();
            c.AddRange(base.CheckConstraints(xml));
            ConstraintObsKat023(c, xml);
            ConstraintObsKat022(c, xml);
            ConstraintObsKat00(c);
            ConstraintObsKat01(c);
            ConstraintObsKat02(c);
            ConstraintObsKat03(c);
            return c;
        }

        /// <summary>
        /// Runs CheckConstraints on every Angle in kat and then in mKat, so the errors keep that
        /// order. The xml flag is passed through unchanged.
        /// </summary>
        private List<Blad> ConstraintObsKat022(List<Blad> lista = null, bool xml = false)
        {
            List<Blad> krytLista = new List<Blad>();

            if (kat != null && kat.Count() != 0)
            {
                foreach (Angle angle in kat)
                {
                    krytLista.AddRange(angle.CheckConstraints(xml));
                }
            }
            if (mKat != null && mKat.Count() != 0)
            {
                foreach (Angle angle in mKat)
                {
                    krytLista.AddRange(angle.CheckConstraints(xml));
                }
            }
            lista?.AddRange(krytLista);
            return krytLista;
        }

        /// <summary>
        /// Collects the nested errors from whichever of the two points are present. Missing points
        /// are reported separately by ConstraintObsKat02 and ConstraintObsKat03.
        /// </summary>
        private List<Blad> ConstraintObsKat023(List<Blad> lista = null, bool xml = false)
        {
            List<Blad> krytLista = new List<Blad>();

            if (lewyTMP != null)
            {
                krytLista.AddRange(lewyTMP.CheckConstraints(xml));
            }
            if (prawyTMP != null)
            {
                krytLista.AddRange(prawyTMP.CheckConstraints(xml));
            }
            lista?.AddRange(krytLista);
            return krytLista;
        }

        /// <summary>
        /// Null and empty lists are both reported: kat = [] gives one error, while kat = [a1, a2]
        /// gives none.
        /// </summary>
        private Blad ConstraintObsKat00(List<Blad> lista)
        {
            Blad blad = null;
            if (kat == null || kat.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(514001), this, StringTable.CachedString831(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }
        private Blad ConstraintObsKat01(List<Blad> lista)
        {
            Blad blad = null;
            if (mKat == null || mKat.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(514002), this, StringTable.CachedString832(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }
        /// <summary>
        /// The left and right points are checked separately, so when both are missing there are two
        /// errors, 514003 and 514004.
        /// </summary>
        private Blad ConstraintObsKat02(List<Blad> lista)
        {
            Blad blad = null;
            if (lewyTMP == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(514003), this, StringTable.CachedString833(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }
        private Blad ConstraintObsKat03(List<Blad> lista)
        {
            Blad blad = null;
            if (prawyTMP == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(514004), this, StringTable.CachedString834(), StringTable.CachedString50());
                lista?.Add(blad);
            }
            return blad;
        }

        #endregion

        /// <summary>
        /// The output order is left point, right point, kat values, then mKat values. A missing
        /// point, or a list with no non-null Angle, still yields an empty element of that name, so
        /// each of the four names appears at least once.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ret = base.ToXml(xmlDocument, migrateMode);
            var busElement = (XmlElement)ret.GetElementsByTagName(StringTable.CachedString736())[0];
            // Renames the base's inner element and uses the returned element as the parent for
            // everything appended below.
            busElement = busElement.RenameNode(StringTable.CachedString149(), StringTable.CachedString9());

            if (lewyTMP != null)
            {
                busElement.AppendXmlElement(StringTable.CachedString828(), lewyTMP);
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString828());

            if (prawyTMP != null)
            {
                busElement.AppendXmlElement(StringTable.CachedString829(), prawyTMP);
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString829());

            if (kat != null && kat.Count != 0 && kat.Any(c => c != null))
            {
                foreach (Angle xmlItem in kat.Where(c => c != null))
                {
                    busElement.AppendXmlElement(StringTable.CachedString826(), xmlItem);
                }
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString826());
            if (mKat != null && mKat.Count != 0 && mKat.Any(c => c != null))
            {
                foreach (Angle xmlItem in mKat.Where(c => c != null))
                {
                    busElement.AppendXmlElement(StringTable.CachedString827(), xmlItem);
                }
            }
            else
                busElement.AppendXmlElement(StringTable.CachedString827());
            return ret;
        }

    }
}
