/*
 * Runs the data-quality checks with catalogue codes 3116 to 3144 over water, unidentified, other,
 * electrical and telecommunication lines and over line casings, each returning the list of Blad it
 * found. Most checks loop over one collection, test an attribute, build a Blad from
 * KatalogBledow.BladKatalogowy(code), hand it to DopiszBlad with the addErrors flag, and raise
 * MJNoticeForProcedure as progress. Geometry checks read NetTopologySuite geometries from
 * dictionaries keyed by object Id and query spatialIndexGESUT, whose entries carry their source
 * object in UserData, so both must be filled before those checks run. Some checks only forward a
 * catalogue code to KontrolaManualna or SprawdzPrzewodyPrzylegajace.
 */
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using LicenseManager;
using NetTopologySuite.Index.Strtree;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;

namespace ModelJakosci
{
    public partial class MJ
    {
        //GESUT
        public List<Blad> MJGESUT_116(bool addErrors = true)
        {
            // count and k feed the progress event: k is 1-based and advances after every pipe,
            // whether or not it failed, so the last notice carries k equal to count.
            int count = gES_PrzewodyWodociagowe.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodWodociagowy wodociag in gES_PrzewodyWodociagowe.Values)
            {
                // Any Przebieg other than _3 fails; the reported value comes from GetEnumName,
                // which also receives the nil reason so the Blad can show it.
                if (wodociag.Przebieg != GES_Przebieg._3)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3116), wodociag, nameof(wodociag.Przebieg), GetEnumName(wodociag.Przebieg, wodociag.Przebieg_nilReason));
                    DopiszBlad(blady, wodociag, addErrors, blad);
                }
                // The event is null-conditional, so the check still runs when nobody listens; it
                // passes the pipe Id, its 1-based position and the total.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(wodociag.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_117(bool addErrors = true)
        {
            // This check only forwards its catalogue code 3117 to KontrolaManualna and returns
            // that helper's list unchanged.
            return KontrolaManualna(addErrors, 3117);
        }
        public List<Blad> MJGESUT_118(bool addErrors = true)
        {
            // The whole unidentified-pipe collection goes, as a list, to the shared adjacency
            // helper under code 3118; its result is returned as is.
            return SprawdzPrzewodyPrzylegajace(gES_PrzewodyNiezidentyfikowane.ToList<GES_PrzewodNiezidentyfikowany>(), 3118, addErrors);
        }
        public List<Blad> MJGESUT_119(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            return blady;
        }
        public List<Blad> MJGESUT_120(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            return blady;
        }
        public List<Blad> MJGESUT_121(bool addErrors = true)
        {
            int count = gES_PrzewodyNiezidentyfikowane.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodNiezidentyfikowany niezidentyfikowany in gES_PrzewodyNiezidentyfikowane.Values)
            {
                // The explicit null test is needed because lifted comparisons on a null value are
                // false, so without it a missing diameter would pass; e.g. 0 fails, 1 and 4000
                // pass, 4001 fails.
                if (niezidentyfikowany.Srednica == null || niezidentyfikowany.Srednica < 1 || niezidentyfikowany.Srednica > 4000)
                {
                    // The offending diameter is reported as its string form.
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3121), niezidentyfikowany, nameof(niezidentyfikowany.Srednica), niezidentyfikowany.Srednica.ToString());
                    DopiszBlad(blady, niezidentyfikowany, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(niezidentyfikowany.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_122(bool addErrors = true)
        {
            // Same adjacency helper as check 3118, applied to the other-pipe collection under code
            // 3122.
            return SprawdzPrzewodyPrzylegajace(gES_PrzewodyInne.ToList<GES_PrzewodInny>(), 3122, addErrors);
        }
        public List<Blad> MJGESUT_123(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            return blady;
        }
        public List<Blad> MJGESUT_124(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            return blady;
        }
        public List<Blad> MJGESUT_125(bool addErrors = true)
        {
            int count = gES_PrzewodyInne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodInny inny in gES_PrzewodyInne.Values)
            {
                // Same bounds and null rule as check 3121, applied to other pipes under code 3125.
                if (inny.Srednica == null || inny.Srednica < 1 || inny.Srednica > 4000)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3125), inny, nameof(inny.Srednica), inny.Srednica.ToString());
                    DopiszBlad(blady, inny, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(inny.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_126(bool addErrors = true)
        {
            // Adjacency helper again, for electrical lines under code 3126.
            return SprawdzPrzewodyPrzylegajace(gES_PrzewodyElektroenergetyczne.ToList<GES_PrzewodElektroenergetyczny>(), 3126, addErrors);
        }
        public List<Blad> MJGESUT_127(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodElektroenergetyczny przewod in gES_PrzewodyElektroenergetyczne.Values)
            {
                // A line with no NTS entry, or whose NTS geometry is null, is skipped without an
                // error.
                if (ntsGES_PrzewodyElektroenergetyczne.ContainsKey(przewod.Id))
                {
                    NetTopologySuite.Geometries.Geometry ntsPrzewod = ntsGES_PrzewodyElektroenergetyczne[przewod.Id];
                    if (ntsPrzewod != null)
                    {
                        NetTopologySuite.Geometries.Envelope buffer = przewod.Geometria == null ? ntsPrzewod.EnvelopeInternal : ntsPrzewod.Buffer(mjParams.TolerancjaTopologii / 2).EnvelopeInternal;
                        int dopuszczalnaNadbudowaKonce = 0;
                        // Each control point from GetPoints is tested against poles; the counter
                        // ends up holding how many of them touch one.
                        IEnumerable<NetTopologySuite.Geometries.Point> punktyKontrolne = GetPoints(ntsPrzewod, true);
                        foreach (NetTopologySuite.Geometries.Point punkt in punktyKontrolne)
                        {
                            // The index is searched with the point's envelope grown by the
                            // topology tolerance; only pole entries are kept, and a pole whose
                            // source geometry is a GM_Curve is buffered by half the tolerance so a
                            // point lying near the line still counts as touching.
                            if (spatialIndexGESUT.Query(punkt.Buffer(mjParams.TolerancjaTopologii).EnvelopeInternal)
                                .Where(x=> x.UserData != null && x.UserData is GES_SlupIMaszt)
                                .Select(x => ((GES_SlupIMaszt)x.UserData).Geometria is GM_Curve ? x.Buffer(mjParams.TolerancjaTopologii / 2) : x)
                                .Where(x => x.Intersects(punkt))
                                .Any())
                            {
                                dopuszczalnaNadbudowaKonce++;
                                continue; //Koniec przewodu przylega do słupa
                            }
                        }

                        // All control points touch poles, so Przebieg must be _1, and any other
                        // value gives error 3127 with the geometry's WKT, or an empty string if
                        // there is none; e.g. 2 of 2 points on poles with Przebieg _1 gives no
                        // error.
                        if (dopuszczalnaNadbudowaKonce != 0 && dopuszczalnaNadbudowaKonce == punktyKontrolne.Count())
                        {
                            //Sprawdź czy nie ma błędu
                            if (przewod.Przebieg != GES_Przebieg._1)
                            {
                                //Wyrzuć błąd
                                Blad blad = new Blad(KatalogBledow.BladKatalogowy(3127), przewod, nameof(przewod.Geometria), przewod?.Geometria?.ToWKT() ?? "");
                                DopiszBlad(blady, przewod, addErrors, blad);
                            }
                            // Skips the partial-contact branch, since this line has already been
                            // judged.
                            continue;
                        }
                        else if(dopuszczalnaNadbudowaKonce != punktyKontrolne.Count())
                        {
                            // Some points, or none, touch a pole, so Przebieg _1 is wrong here;
                            // e.g. 1 of 2 points on a pole with Przebieg _1 gives error 3127. With
                            // zero control points both counts are 0 and neither branch fires.
                            if (przewod.Przebieg == GES_Przebieg._1)
                            {
                                //Wyrzuć błąd
                                Blad blad = new Blad(KatalogBledow.BladKatalogowy(3127), przewod, nameof(przewod.Geometria), przewod?.Geometria?.ToWKT() ?? "");
                                DopiszBlad(blady, przewod, addErrors, blad);
                                continue;
                            }
                        }

                    }
                }
            }
            return blady;
        }
        public List<Blad> MJGESUT_128(bool addErrors = true)
        {
            int count = gES_PrzewodyElektroenergetyczne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodElektroenergetyczny przewod in gES_PrzewodyElektroenergetyczne.Values)
            {
                // Only RodzajPrzewodu _2 is accepted for electrical lines; the reported value
                // comes from GetEnumValue, not GetEnumName as in the other enum checks.
                if (przewod.RodzajPrzewodu != GES_RodzPrzewodu._2)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3128), przewod, nameof(przewod.RodzajPrzewodu), GetEnumValue(przewod.RodzajPrzewodu, przewod.RodzajPrzewodu_nilReason));
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_129(bool addErrors = true)
        {
            int count = gES_PrzewodyElektroenergetyczne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodElektroenergetyczny przewod in gES_PrzewodyElektroenergetyczne.Values)
            {
                // Only a bundle with exactly one conductor is flagged; a count of 0 or a null
                // count does not match here.
                if (przewod.Wiazka == true && przewod.LiczbaPrzewodow == 1)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3129), przewod, nameof(przewod.Wiazka), przewod.Wiazka.ToString());
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_130(bool addErrors = true)
        {
            int count = gES_PrzewodyElektroenergetyczne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodElektroenergetyczny przewod in gES_PrzewodyElektroenergetyczne.Values)
            {
                // Flags a single, non-bundled line that declares more than one conductor, e.g.
                // Wiazka false with LiczbaPrzewodow 3.
                if (przewod.Wiazka == false && przewod.LiczbaPrzewodow > 1)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3130), przewod, nameof(przewod.Wiazka), przewod.Wiazka.ToString());
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_131(bool addErrors = true)
        {
            int count = gES_PrzewodyElektroenergetyczne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodElektroenergetyczny przewod in gES_PrzewodyElektroenergetyczne.Values)
            {
                // When Funkcja is _1, TypElektr must be _1; other Funkcja values are not checked.
                if (przewod.Funkcja == GES_Funkcja._1 && przewod.TypElektr != GES_TypElektr._1)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3131), przewod, nameof(przewod.Funkcja), GetEnumName(przewod.Funkcja, przewod.Funkcja_nilReason));
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_132(bool addErrors = true)
        {
            // Manual-control helper with code 3132.
            return KontrolaManualna(addErrors, 3132);
        }
        public List<Blad> MJGESUT_133(bool addErrors = true)
        {
            // Manual-control helper with code 3133.
            return KontrolaManualna(addErrors, 3133);
        }
        public List<Blad> MJGESUT_134(bool addErrors = true)
        {
            // Adjacency helper for telecommunication lines under code 3134.
            return SprawdzPrzewodyPrzylegajace(gES_PrzewodyTelekomunikacyjne.ToList<GES_PrzewodTelekomunikacyjny>(), 3134, addErrors);
        }
        public List<Blad> MJGESUT_135(bool addErrors = true)
        {
            int count = gES_PrzewodyTelekomunikacyjne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodTelekomunikacyjny przewod in gES_PrzewodyTelekomunikacyjne.Values)
            {
                // Telecommunication lines must have Przebieg _1; every other value gives error
                // 3135.
                if (przewod.Przebieg != GES_Przebieg._1)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3135), przewod, nameof(przewod.Przebieg), GetEnumName(przewod.Przebieg, przewod.Przebieg_nilReason));
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_136(bool addErrors = true)
        {
            int count = gES_PrzewodyTelekomunikacyjne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodTelekomunikacyjny przewod in gES_PrzewodyTelekomunikacyjne.Values)
            {
                // Two kinds are allowed, _2 and _3; any other value gives error 3136.
                if (przewod.RodzajPrzewodu != GES_RodzPrzewodu._2 && przewod.RodzajPrzewodu != GES_RodzPrzewodu._3)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3136), przewod, nameof(przewod.RodzajPrzewodu), GetEnumName(przewod.RodzajPrzewodu, przewod.RodzajPrzewodu_nilReason));
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;

        }
        public List<Blad> MJGESUT_137(bool addErrors = true)
        {
            // Manual-control helper with code 3137.
            return KontrolaManualna(addErrors, 3137);
        }
        public List<Blad> MJGESUT_138(bool addErrors = true)
        {
            int count = gES_PrzewodyTelekomunikacyjne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodTelekomunikacyjny przewod in gES_PrzewodyTelekomunikacyjne.Values)
            {
                // Same rule as electrical check 3130, applied to telecommunication lines under
                // code 3138.
                if (przewod.Wiazka == false && przewod.LiczbaPrzewodow > 1)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3138), przewod, nameof(przewod.Wiazka), przewod.Wiazka.ToString());
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_139(bool addErrors = true)
        {
            int count = gES_PrzewodyTelekomunikacyjne.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_PrzewodTelekomunikacyjny przewod in gES_PrzewodyTelekomunikacyjne.Values)
            {
                // Unlike the electrical check 3129, a bundle with 0 conductors also fails here,
                // because the test is <= 1.
                if (przewod.Wiazka == true && przewod.LiczbaPrzewodow <= 1)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3139), przewod, nameof(przewod.Wiazka), przewod.Wiazka.ToString());
                    DopiszBlad(blady, przewod, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_140(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            int j = 1;
            int count = gES_ObudowyPrzewodu.Count;
            foreach (GES_ObudowaPrzewodu obudowa in gES_ObudowyPrzewodu.Values)
            {
                // Casings without geometry are skipped, and they also raise no progress event, so
                // the final k can stay below count.
                if (obudowa.Geometria != null)
                {
                    // The NTS geometry is looked up by the casing's Id, so it must have been
                    // registered under that key.
                    NetTopologySuite.Geometries.Geometry geometry = ntsGES_ObudowyPrzewodu[obudowa.Id];
                    if (geometry != null && geometry != null)
                    {
                        // Candidates are index entries whose envelopes overlap this casing's
                        // envelope and whose UserData is another casing; the Id test keeps the
                        // casing from matching itself.
                        foreach (NetTopologySuite.Geometries.Geometry ntsOberlapping in spatialIndexGESUT.Query(geometry.EnvelopeInternal)
                            .Where(x => x.UserData is GES_ObudowaPrzewodu z && z.Id != obudowa.Id))
                        {
                            // Topological equality means both describe the same point set even if
                            // their vertices differ in order; break records at most one error per
                            // casing, though each casing of an equal pair is flagged in its own
                            // pass.
                            if (geometry != null && ntsOberlapping != null && geometry.EqualsTopologically(ntsOberlapping))
                            {
                                // The duplicated geometry is reported as WKT text.
                                DopiszBlad(blady, obudowa, addErrors, new Blad(KatalogBledow.BladKatalogowy(3140), obudowa, nameof(obudowa.Geometria), geometry.AsText()));
                                break;
                            }
                        }
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obudowa.Id, j++, count));
                }
            }
            return blady;
        }
        public List<Blad> MJGESUT_141(bool addErrors = true)
        {
            int count = gES_ObudowyPrzewodu.Count;
            int k = 1;
            List<Blad> blady = new List<Blad>();
            foreach (GES_ObudowaPrzewodu obudowa in gES_ObudowyPrzewodu.Values)
            {
                if (obudowa.Geometria != null)
                {
                    // SelfIntersection works on the curve's segments; any returned coordinate
                    // means error 3141, reported as "X Y" pairs joined by semicolons.
                    List<NetTopologySuite.Geometries.Coordinate> punkty = SelfIntersection(obudowa.Geometria.Segments);

                    if (punkty.Count > 0)
                    {
                        //Wyrzuć Błąd
                        DopiszBlad(blady, obudowa, addErrors, new Blad(KatalogBledow.BladKatalogowy(3141), obudowa, nameof(obudowa.Geometria), string.Join(";", punkty.Select(x => $"{x.X} {x.Y}"))));
                    }
                }
                // Here progress is raised for every casing, including those without geometry.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obudowa.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_142(bool addErrors = true)
        {
            int k = 1;
            int count = gES_ObudowyPrzewodu.Count;
            List<Blad> blady = new List<Blad>();
            foreach (GES_ObudowaPrzewodu obudowa in gES_ObudowyPrzewodu.Values)
            {
                if (obudowa.Geometria != null)
                {
                    // Repeated vertices are looked for in the curve's coordinate sequence; each
                    // one found is listed as "X Y" and the pairs are joined by semicolons.
                    var duplicates = FindVerticeDupliactes(obudowa.Geometria.Coordinates);
                    if (duplicates.Count > 0)
                    {
                        //Wyrzuć Błąd
                        DopiszBlad(blady, obudowa, addErrors, new Blad(KatalogBledow.BladKatalogowy(3142), obudowa, nameof(obudowa.Geometria), string.Join(";", duplicates.Select(x => $"{x.X} {x.Y}"))));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obudowa.Id, k++, count));
            }
            return blady;
        }
        public List<Blad> MJGESUT_143(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            int k = 1;
            int count = gES_ObudowyPrzewodu.Count;
            foreach (GES_ObudowaPrzewodu obudowa in gES_ObudowyPrzewodu.Values)
            {
                // A fresh list per casing keeps overlap points from one casing out of the next
                // casing's error.
                List<NetTopologySuite.Geometries.Coordinate> udp = new List<NetTopologySuite.Geometries.Coordinate>();
                if (obudowa.Geometria != null)
                {
                    GM_Curve geom = obudowa.Geometria ?? null;
                    if (geom != null)
                    {
                        // SelfOverlaps works on the curve's segments; any returned coordinate
                        // means error 3143.
                        udp = SelfOverlaps(geom.Segments);
                    }

                    if (udp.Count > 0)
                    {
                        //Wyrzuć Błąd
                        DopiszBlad(blady, obudowa, addErrors, new Blad(KatalogBledow.BladKatalogowy(3143), obudowa, nameof(obudowa.Geometria), string.Join(";", udp.Select(x => $"{x.X} {x.Y}"))));
                    }

                    // Progress is raised only for casings with geometry.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obudowa.Id, k++, count));
                }
            }
            return blady;
        }
        public List<Blad> MJGESUT_144(bool addErrors = true)
        {
            List<Blad> blady = new List<Blad>();
            int count = gES_ObudowyPrzewodu.Count;
            int k = 1;
            foreach (GES_ObudowaPrzewodu obudowa in gES_ObudowyPrzewodu.Values)
            {
                if (obudowa.Geometria != null)
                {
                    // Small angles are looked for in the coordinate sequence; the error value is
                    // whatever ToString gives for the returned collection.
                    var smallAngels = FindSmallAngles(obudowa.Geometria.Coordinates);
                    if (smallAngels.Count > 0)
                    {
                        //Wyrzuć Błąd
                        DopiszBlad(blady, obudowa, addErrors, new Blad(KatalogBledow.BladKatalogowy(3144), obudowa, nameof(obudowa.Geometria), smallAngels.ToString()));
                    }
                    // Progress is raised only for casings with geometry, as in checks 3140 and
                    // 3143.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obudowa.Id, k++, count));
                }
            }

            return blady;
        }
    }
}
