/*
 * Runs a series of numbered quality checks over the parcels in dzialki, and each check returns its
 * own list of Blad entries. Each data-driven check walks dzialki.Values, tests one condition per
 * parcel, passes any hit to DopiszBlad with the catalogue error of the same number, and raises
 * MJNoticeForProcedure with the parcel Id, a running count and the total so a listener can show
 * progress. Checks 84 and 106 read the precomputed NetTopologySuite geometry from ntsDzialki by
 * parcel Id, so that map must already hold those geometries before they run, and mjParams must be
 * set for check 84. Checks 90, 93, 100, 104 and 105 inspect no data and add a single note-weight
 * entry marked for manual control.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using NetTopologySuite.Geometries;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using NetTopologySuite;
using NetTopologySuite.Operation.Union;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Flags a parcel when FindSmallAngles, run over all rings of its geometry, returns any
        /// positions. The text of that position list becomes the error value, so one parcel yields
        /// at most one entry however many angles are found.
        /// </summary>
        public List<SytaVio.Blad> MJEGiB_83(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            // The counter starts at 1 and is post-incremented inside the notice, so the first
            // parcel reports 1 of allcnt and the last reports allcnt of allcnt.
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.Geometria != null)
                {
                    DirectPositionList d = FindSmallAngles(ST_DumpRings(eg.Geometria));
                    if (d.Count > 0)
                    {
                        // The addErrors flag is passed straight to DopiszBlad, which decides how
                        // the entry is recorded, so every check behaves the same for a given flag
                        // value.
                        DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(83), eg, "Geometria", d.ToString()));
                    }
                }
                // The notice is raised for every parcel, including those without geometry, and the
                // null-conditional call lets the check run when nothing is subscribed.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        //CRGW20 - 84 F Stwierdzono nieadekwatne wartości powierzchni geometrycznej
        public List<SytaVio.Blad> MJEGiB_84(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.Geometria != null)
                {
                    // Uses the NetTopologySuite copy of the geometry keyed by eg.Id rather than
                    // eg.Geometria, so the area comes from whatever was built into ntsDzialki.
                    Geometry g = ntsDzialki[eg.Id];
                    if (g != null)
                    {
                        double a = g.Area;
                        // A zero area is excluded, so an empty or degenerate polygon is never
                        // reported here. For example, with MinimalnaPowierzchnia 1.0, an area of
                        // 0.4 is flagged while 0 and 1.0 are not.
                        if (a != 0 && a < mjParams.MinimalnaPowierzchnia)
                        {
                            DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(84), eg, "Geometria", a.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        } // 9.5
        public List<SytaVio.Blad> MJEGiB_85(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.Geometria != null)
                {
                    // FindSmallDistances gets the flat list of all coordinates of the geometry
                    // rather than ring by ring, and any returned position marks the parcel once.
                    DirectPositionList d = FindSmallDistances(eg.Geometria.Coordinates);
                    if (d.Count > 0)
                    {
                        DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(85), eg, "Geometria", d.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        } // 9.5
        public List<SytaVio.Blad> MJEGiB_86(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.Geometria != null)
                {
                    // Each ring is tested on its own, so one parcel can produce several entries,
                    // one per ring that IsHoleInside accepts, each carrying that ring's WKT.
                    foreach (LinearRing l in ST_DumpRings(eg.Geometria))
                    {
                        if (l != null && IsHoleInside(l))
                        {
                            DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(86), eg, "Geometria", l.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_87(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.Geometria != null)
                {
                    bool xyOver2 = false;
                    // The scan stops at the first coordinate whose Prec value exceeds 2, and the
                    // whole geometry is reported once rather than the offending point.
                    foreach (DirectPosition dp in eg.Geometria.Coordinates)
                    {
                        if (Prec(dp) > 2)
                        {
                            xyOver2 = true;
                            break;
                        }
                    }
                    if (xyOver2)
                    {
                        DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(87), eg, "Geometria", eg.Geometria.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_88(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // A parcel with no geometry is skipped. Otherwise it is flagged when WspWUkl2000
                // rejects it, and the full geometry WKT becomes the error value.
                if (eg.Geometria != null && !WspWUkl2000(eg))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(88), eg, "Geometria", eg.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_89(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // This is the same pattern as check 88, but it uses WspWeWlasStrefieUkl2000 as the
                // predicate.
                if (eg.Geometria != null && !WspWeWlasStrefieUkl2000(eg))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(89), eg, "Geometria", eg.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_90(bool addErrors = true)
        {
            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            // No data is examined. One entry with no parcel, weight uwaga and a manual-control
            // remark is added, so callers always get exactly one item here.
            DopiszBlad(lb, null, addErrors,
                new SytaVio.Blad(KatalogBledow.BladKatalogowy(90), null, "geometria", "")
                { WagaBledu = WagaBledu.uwaga, Uwagi = "Nie wykonano - kontrola manualna" });
            return lb;
        }

        public List<SytaVio.Blad> MJEGiB_91(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // Runs the same coordinate predicate as check 88, but only for parcels that carry
                // a georeferencing point. The error is attached to the Georeferencja field with
                // the fixed value "brak".
                if (eg.Georeferencja != null && !WspWUkl2000(eg))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(91), eg, "Georeferencja", "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_92(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // Runs the same zone predicate as check 89, gated on Georeferencja being present.
                if (eg.Georeferencja != null && !WspWeWlasStrefieUkl2000(eg))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(92), eg, "Georeferencja", "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_93(bool addErrors = true)
        {
            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            DopiszBlad(lb, null, addErrors,
                new SytaVio.Blad(KatalogBledow.BladKatalogowy(93), null, "georeferencja", "")
                { WagaBledu = WagaBledu.uwaga, Uwagi = "Nie wykonano - kontrola manualna" });
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_94(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // Flags a parcel unless exactly one of Georeferencja and Geometria is set. A
                // parcel with both, or with neither, is reported, while a parcel with only one of
                // them passes.
                if ((eg.Georeferencja == null && eg.Geometria == null) || (eg.Georeferencja != null && eg.Geometria != null))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(94), eg, "Georeferencja", "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_95(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // The condition is identical to check 94. Only the catalogue number 95 differs, so
                // the same parcels are reported under both numbers.
                if ((eg.Georeferencja == null && eg.Geometria == null) || (eg.Georeferencja != null && eg.Geometria != null))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(95), eg, "Georeferencja", "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        } // 10.2
        //CRGW20 - 96 w Regexie pominieto Ą w tablicach okreslajacych dozwolone znaki
        public List<SytaVio.Blad> MJEGiB_96(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // A null identifier becomes an empty string, which the pattern cannot match, so a
                // missing IdDzialki is never reported by this check.
                string s = eg.IdDzialki ?? "";
                // Matches any single character other than a digit, an upper-case Latin A–Z,
                // underscore, dot or slash. For example, "146101_1.0001.12/3" passes, while
                // "146101_1.0001.12a" or an identifier containing a space is flagged.
                string pattern = @"[^0-9A-Z_./]";
                if (Regex.IsMatch(s, pattern))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(96), eg, "IdDzialki", s));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        } // 10.5
        public List<SytaVio.Blad> MJEGiB_97(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                string idDzialki = eg.IdDzialki ?? "";
                // The expected prefix comes from the obreb id when LokalizacjaDzialki2 is present,
                // otherwise from the arkusz id of LokalizacjaDzialki1. With neither present it
                // stays empty.
                string kodJednostki = "";
                if (eg.LokalizacjaDzialki2 != null)
                {
                    kodJednostki = eg.LokalizacjaDzialki2.IdObrebu ?? "";
                }
                else if (eg.LokalizacjaDzialki1 != null)
                {
                    kodJednostki = eg.LokalizacjaDzialki1.IdArkusza ?? "";
                }
                // StartsWith an empty prefix is true, so parcels without any location, or whose
                // location id is null, are never flagged.
                if (!idDzialki.StartsWith(kodJednostki))
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(97), eg, "idDzialki", idDzialki));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_98(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            // Maps each IIP local id to the first IdDzialki seen with it. The first parcel of a
            // group is the reference and is never reported; each later parcel whose IdDzialki
            // differs from it is reported.
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.IdIIP != null)
                {
                    string idDzialki = eg.IdDzialki ?? "";
                    // A null LokalnyId and a null IdDzialki both fall back to an empty string, so
                    // all such parcels are grouped under the same key and compared against each
                    // other.
                    string idIIP = eg.IdIIP.LokalnyId ?? "";
                    if (!d.ContainsKey(idIIP))
                    {
                        d.Add(idIIP, idDzialki);
                    }
                    else if (d[idIIP] != idDzialki)
                    {
                        DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(98), eg, "idDzialki", idDzialki));
                    }
                    // The notice sits inside the IdIIP branch, so parcels without IdIIP are not
                    // counted and the final count can stay below allcnt.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
                }
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_99(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            // Only non-archival parcels take part. The first occurrence of an identifier is
            // accepted, and each later duplicate is reported, so three parcels sharing an id give
            // two entries.
            HashSet<string> d = new HashSet<string>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (!eg.Archiwalny)
                {
                    // Null identifiers become an empty string, so two non-archival parcels without
                    // IdDzialki count as duplicates of each other.
                    string idDzialki = eg.IdDzialki ?? "";
                    if (!d.Contains(idDzialki))
                    {
                        d.Add(idDzialki);
                    }
                    else
                    {
                        DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(99), eg, "idDzialki", idDzialki));
                    }
                    // As in check 98, the notice is raised only for parcels inside the filter,
                    // here the non-archival ones.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
                }
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_100(bool addErrors = true)
        {
            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            DopiszBlad(lb, null, addErrors,
                new SytaVio.Blad(KatalogBledow.BladKatalogowy(100), null, "waznoscOd", "")
                { WagaBledu = WagaBledu.uwaga, Uwagi = "Nie wykonano - kontrola manualna" });
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_101(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // Both dates must be set. An equal start and end date is treated as an error, just
                // like a start date after the end date.
                if (eg.WaznoscOd != null && eg.WaznoscDo != null && eg.WaznoscOd >= eg.WaznoscDo)
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(101), eg, "WaznoscOd", eg.WaznoscOd.ToString()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_102(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // Flags a valuation date that has no land value. Check 103 below is the mirror
                // case, so a parcel with only one of the two fields always falls into exactly one
                // of these checks.
                if (eg.WartoscGruntu == null && eg.DataWyceny != null)
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(102), eg, "WartoscGruntu", "Brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_103(bool addErrors = true)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                if (eg.WartoscGruntu != null && eg.DataWyceny == null)
                {
                    DopiszBlad(lb, eg, addErrors, new SytaVio.Blad(KatalogBledow.BladKatalogowy(103), eg, "DataWyceny", "Brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_104(bool addErrors = true)
        {
            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            DopiszBlad(lb, null, addErrors,
                new SytaVio.Blad(KatalogBledow.BladKatalogowy(104), null, "dzialkaObjetaFormaOchronyPrzyrody", "")
                { WagaBledu = WagaBledu.uwaga, Uwagi = "Nie wykonano - kontrola manualna" });
            return lb;
        }
        public List<SytaVio.Blad> MJEGiB_105(bool addErrors = true)
        {
            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            DopiszBlad(lb, null, addErrors,
                new SytaVio.Blad(KatalogBledow.BladKatalogowy(105), null, "powierzchniaEwidencyjna", "")
                { WagaBledu = WagaBledu.uwaga, Uwagi = "Nie wykonano - kontrola manualna" });
            return lb;
        } //10.16

        //CRGW20 - 106 Wykryto zbyt dużą wartość odchyłki pomiędzy powierzchnią geometryczną a wartością powierzchni prezentowanej w atrybucie "powierzchniaEwidencyjna" obiektu EGB_DzialkaEwidencyjna
        public List<SytaVio.Blad> MJEGiB_106(bool addErrors = true, double? mp = null)
        {
            //licznik postepu
            int allcnt = dzialki.Count;
            int cnt = 1;

            //obslugiwane bledy
            List<SytaVio.Blad> lb = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna eg in dzialki.Values)
            {
                // ekstras becomes true when any boundary point matched on a ring has one of the
                // listed data sources. In that case the area comparison for the whole parcel is
                // skipped.
                bool ekstras = false;
                if (eg.Geometria != null && eg.PowierzchniaEwidencyjna != null)
                {
                    if (((MeasureType)eg.PowierzchniaEwidencyjna).Value != null) 
                    {
                        List<SytaVio.GML.Geometry.Point> listaPunktow = new List<SytaVio.GML.Geometry.Point>();
                        // The recorded area is multiplied by 10000 to reach the unit that the
                        // Uwagi text labels m2. For example, a value of 0.1234 becomes 1234.
                        double Pe = ((double) ((MeasureType)eg.PowierzchniaEwidencyjna).Value * 10000);
                        // The explicit cast needs the ntsDzialki entry to be a Polygon or null.
                        // When it is null, Pg stays 0 and the whole recorded area counts as
                        // deviation.
                        NetTopologySuite.Geometries.Polygon ntspolygon = 
                            (NetTopologySuite.Geometries.Polygon) ntsDzialki[eg.Id]; 
                        double Pg = 0;
                        if (ntspolygon != null)
                        {
                            // The geometric area comes from PowierzchniaZPoprawka and is rounded
                            // to a whole number before it is compared.
                            Pg = Math.Round(PowierzchniaZPoprawka(ntspolygon));
                        }
                        int cInterior = eg.Geometria.Interiors.Count;
                        // dP collects one partial tolerance per ring, and the rings' values are
                        // combined after the loop.
                        List<double> dP = new List<double>();
                        List<LinearRing> rings = ST_DumpRings(eg.Geometria);
                        double mpUzyte = 0.1;
                        // mpMain is not reset between rings and only ever grows through Math.Max.
                        // A category seen while processing an earlier ring therefore raises the
                        // value used for all later rings.
                        double mpMain = 0.1;
                        // listaPunktow is cleared at the start of each ring, so each ring's sum
                        // uses only that ring's matched points.
                        foreach (LinearRing ring in rings)
                        {
                            int i = 0;
                            listaPunktow.Clear();
                            foreach (Pos pos in ring.PosList)
                            {
                                foreach (EGB_PunktGraniczny p in eg.PunktGranicyDzialki)
                                {
                                    // Vertices are matched to boundary points by exact equality of
                                    // X and Y, so any rounding difference leaves a vertex
                                    // unmatched and out of the sum.
                                    if(p.Geometria != null && p.Geometria.Pos.X == pos.X && p.Geometria.Pos.Y == pos.Y)
                                    {
                                        if (p.ZrodloDanychZRD == EGB_ZrodloDanychZRD.operat_pomiaru_osnowy_geodezyjnej_kategorii_wyzszej_niz_techniczna ||
                                            p.ZrodloDanychZRD == EGB_ZrodloDanychZRD.operat_pomiaru_osnowy_geodezyjnej_kategorii_technicznej ||
                                            p.ZrodloDanychZRD == EGB_ZrodloDanychZRD.ewidencja_gruntow_i_budynkow_EGiB ||
                                            p.ZrodloDanychZRD == EGB_ZrodloDanychZRD.ewidencja_gruntow_i_budynkow_EGiB_dawniej_kartoteka_budynkow ||
                                            p.ZrodloDanychZRD == EGB_ZrodloDanychZRD.inne)
                                        {
                                            ekstras = true;
                                        }
                                        listaPunktow.Add(p.Geometria);
                                    }                                    
                                    // The switch sits outside the match test, so it runs for every
                                    // point in PunktGranicyDzialki at every ring position, matched
                                    // or not. mpMain thus ends up as the largest category of all
                                    // the parcel's points, with 0.1 as the floor.
                                    switch (p.BladPolozeniaWzgledemOsnowy)
                                    {
                                        case EGB_BladPolozeniaWzgledemOsnowy.fCategory1:
                                            mpMain = Math.Max(0.1, mpMain);
                                            break;
                                        case EGB_BladPolozeniaWzgledemOsnowy.fCategory2:
                                            mpMain = Math.Max(0.3, mpMain);
                                            break;
                                        case EGB_BladPolozeniaWzgledemOsnowy.fCategory3:
                                            mpMain = Math.Max(0.6, mpMain);
                                            break;
                                        case EGB_BladPolozeniaWzgledemOsnowy.fCategory4:
                                            mpMain = Math.Max(1.5, mpMain);
                                            break;
                                        case EGB_BladPolozeniaWzgledemOsnowy.fCategory5:
                                            mpMain = Math.Max(3, mpMain);
                                            break;
                                        case EGB_BladPolozeniaWzgledemOsnowy.fCategory6:
                                            mpMain = Math.Max(3, mpMain);
                                            break;
                                    }
                                }
                            }
                            if (listaPunktow.Count > 1) 
                            {
                                // Appending the second point again lets the loop treat the closing
                                // vertex like any other. For example, matched A,B,C,A becomes
                                // A,B,C,A,B, and indices 1 to 3 use the neighbour pairs A–C, B–A
                                // and C–B.
                                listaPunktow.Add(listaPunktow[1]);
                            }
                            double suma = 0;
                            if (mp == null)
                            {
                                mpUzyte = mpMain;
                            }
                            else
                            {
                                mpUzyte = (double) mp;
                            }
                            // For each inner index the distance between the point before and the
                            // point after it is taken, and its square is added. Lists shorter than
                            // three points leave the sum at 0.
                            for (i = 1; i < listaPunktow.Count - 1; i++)
                            {
                                double xPoprzedni = listaPunktow[i - 1].Pos.X;
                                double yPoprzedni = listaPunktow[i - 1].Pos.Y;
                                double xNastepny = listaPunktow[i + 1].Pos.X;
                                double yNastepny = listaPunktow[i + 1].Pos.Y;
                                double di = Math.Sqrt((xNastepny - xPoprzedni)*(xNastepny - xPoprzedni) + (yNastepny - yPoprzedni)*(yNastepny - yPoprzedni));
                                suma = suma + (di*di);
                            }
                            // Example: a 10 m square matched as A,B,C,D,A,B gives four diagonals
                            // of length √200, so the sum is 800, √(800/8) is 10, and with mp 0.1
                            // the ring adds 1.0.
                            dP.Add(mpUzyte * Math.Sqrt(suma / 8d)); 
                        }
                        if (!ekstras)
                        {
                            double sumdP = 0;
                            foreach (double d in dP)
                            {
                                sumdP += d*d;
                            }
                            // The per-ring values are combined as the square root of their sum of
                            // squares and rounded. Two rings giving 3 and 4 yield a tolerance of
                            // 5.
                            sumdP = Math.Round(Math.Sqrt(sumdP));
                            double dP2 = Math.Round(Math.Abs(Pe - Pg));
                            // Flags only when the rounded deviation strictly exceeds the
                            // tolerance. For example, Pe 1234 with Pg 1231 gives a deviation of 3,
                            // which is flagged against a tolerance of 1 but not against a
                            // tolerance of 3.
                            if (dP2 > sumdP)
                            {
                                DopiszBlad(lb, eg, addErrors,
                                new SytaVio.Blad(KatalogBledow.BladKatalogowy(106), eg, "PowierzchniaEwidencyjna", Pe.ToString())
                                { Uwagi = $"Przekroczona dopuszczalna odchyłka powierzchni: pow.ewid.: {Pe} [m2], pow.geom: {Pg} [m2], dP: {dP2} [m2], dPmax: {sumdP} [m2], mp: {mpUzyte}" });
                            }
                        }                        
                    }
                }
                // The notice is raised for every parcel, whether or not its geometry or recorded
                // area allowed the check to run.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eg.Id, cnt++, allcnt));
            }
            return lb;
        }
    }
}
