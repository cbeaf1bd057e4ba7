/*
 * Validates GESUT utility features, mostly points of determined height, and returns a list of Blad
 * errors from each check. Each check that scans features walks one feature dictionary and builds a
 * Blad from a catalogue entry (KatalogBledow.BladKatalogowy), the feature, an attribute name and a
 * value text. It then hands the Blad to DopiszBlad together with the result list and the addErrors
 * flag. The spatial checks take the point's NTS geometry from ntsGES_PunktyOOkreslonejWysokosci by
 * Id, query spatialIndexGESUT by envelope to get candidate wires, and test exact relations on
 * those candidates, reading the wire object from UserData. Progress is reported through
 * MJNoticeForProcedure with the feature Id, a running ordinal and the collection size.
 */
using MigracjaDanych;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using Npgsql;
using NpgsqlTypes;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.IO;
using NetTopologySuite.Operation.Union;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Reports catalogue code 3251 for each pole or mast whose RodzajSieci list holds any
        /// network kind other than wn, sr, tel or tv.
        /// </summary>
        public List<Blad> MJGESUT_251(bool addErrors = true)
        {
            var count = gES_SlupyIMaszty.Count;
            var x = 1;
            List<Blad> ret = new List<Blad>();
            // True for every kind outside the four allowed ones. A null entry also yields true,
            // because null compares unequal to each of the four enum values.
            Func<GES_RodzSieci?, bool> isntSit = m => m != GES_RodzSieci.wn &&
                m != GES_RodzSieci.sr && m != GES_RodzSieci.tel && m != GES_RodzSieci.tv;

            foreach (GES_SlupIMaszt f in gES_SlupyIMaszty.Values)
            {
                // Produces one error per pole, however many offending kinds it lists.
                if (f.RodzajSieci.Any(isntSit))
                {
                    // The value text names only the offending kinds, joined by ';'. For example, a
                    // list of tel plus two other kinds gives just those two names and leaves tel
                    // out.
                    Blad b = new Blad(KatalogBledow.BladKatalogowy(3251), f, "RodzajSieci"
                        , string.Join(";",
                            f.RodzajSieci.Where(isntSit).Select(m => GetEnumName(m))));
                    DopiszBlad(ret, f, addErrors, b);
                }
                // x is post-incremented, so the first notice carries 1 and, when every item is
                // visited, the last one carries count.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
            }
            return ret;
        }

        /// <summary>
        /// Reports code 3252 for a point whose NTS geometry is topologically equal to a geometry
        /// stored in spatialIndexGESUT.
        /// </summary>
        public List<Blad> MJGESUT_252(bool addErrors = true)
        {
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            var x = 1;
            List<Blad> ret = new List<Blad>();
            foreach (GES_PunktOOkreslonejWysokosci punkt in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (punkt.Geometria != null)
                {
                    // The tested geometry is the NTS one looked up by Id, not one converted from
                    // punkt.Geometria.
                    var g = ntsGES_PunktyOOkreslonejWysokosci[punkt.Id];
                    if (g != null)
                    {
                        // The envelope query only narrows the candidates, and EqualsTopologically
                        // decides. Each equal candidate adds its own error, so a point matched by
                        // two index entries yields two Blad entries.
                        foreach (var item in spatialIndexGESUT.Query(g.EnvelopeInternal)
                            .Where(sk => g != null && sk != null && g.EqualsTopologically(sk)))
                        {
                            if (g != null && item != null && g.EqualsTopologically(item))
                            {
                                DopiszBlad(ret, punkt, addErrors
                                    , new Blad(KatalogBledow.BladKatalogowy(3252), punkt, "Geometria"
                                        , g.AsText()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, x++, count));
            }
            return ret;
        }


        /// <summary>
        /// Reports code 3253 for each point for which WspWUkl2000 returns false. The value is the
        /// point's WKT, or an empty string when Geometria is null.
        /// </summary>
        public List<Blad> MJGESUT_253(bool addErrors = true)
        {
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            var x = 1;
            List<Blad> ret = new List<Blad>();
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (!WspWUkl2000(f))
                {
                    DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3253), f, "Geometria"
                            , f?.Geometria?.ToWKT() ?? ""));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
            }
            return ret;
        }

        /// <summary>
        /// Reports code 3254 once per point when Prec of any of its coordinates exceeds 2.
        /// </summary>
        public List<Blad> MJGESUT_254(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                // A point with null Geometria is skipped entirely, including its progress notice,
                // which is raised inside this branch. When such points exist, the last ordinal
                // stays below count.
                if (f.Geometria != null)
                {
                    bool dalejJuzNie = false;
                    // The loop breaks at the first coordinate over the limit, so later coordinates
                    // are not inspected and a point gets at most one error.
                    foreach (DirectPosition item in f.Geometria.Coordinates)
                    {
                        if (Prec(item) > 2)
                        {
                            dalejJuzNie = true;
                            break;
                        }
                    }
                    if(dalejJuzNie)
                    {
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3254), f, "Geometria"
                            , f?.Geometria?.ToWKT() ?? ""));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
            return ret;
        }

        /// <summary>
        /// Reports code 3255 when a point intersects any candidate electrical or telecommunication
        /// wire and Prec of its RzednaGory exceeds 1.
        /// </summary>
        public List<Blad> MJGESUT_255(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (f.Geometria != null)
                {
                    var geom = ntsGES_PunktyOOkreslonejWysokosci[f.Id];
                    var querry = spatialIndexGESUT.Query(geom.EnvelopeInternal);
                    bool contiDo = false;
                    // Electrical wires are tested first. Once contiDo is set, the rest of this
                    // loop and the whole telecommunication loop end at once, so a single
                    // intersecting wire is enough.
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodElektroenergetyczny))
                    {
                        if (contiDo) break;
                        if (geom != null && item != null && item.Intersects(geom ))
                        {
                            contiDo = true;
                        }
                    }
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodTelekomunikacyjny))
                    {
                        if (contiDo) break;
                        if (geom != null && item != null && item.Intersects(geom))
                        {
                            contiDo = true;
                        }
                    }
                    if(contiDo)
                    {
                        // A missing RzednaGory produces no error here, even for a point lying on a
                        // wire.
                        if (f.RzednaGory.HasValue)
                        {
                            if (Prec(f.RzednaGory.Value) > 1)
                            {
                                DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3255)
                                    , f, "RzednaGory", f?.RzednaGory.ToString() ?? ""));
                            }
                        }
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
                return ret;
        }

        /// <summary>
        /// Same test as for code 3255, but applied to RzednaDolu, and it reports code 3256 under
        /// the attribute name RzednaDolu.
        /// </summary>
        public List<Blad> MJGESUT_256(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (f.Geometria != null)
                {
                    var geom = ntsGES_PunktyOOkreslonejWysokosci[f.Id];
                    var querry = spatialIndexGESUT.Query(geom.EnvelopeInternal);
                    bool contiDo = false;
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodElektroenergetyczny))
                    {
                        if (contiDo) break;
                        if (geom != null && item != null && item.Intersects(geom))
                        {
                            contiDo = true;
                        }
                    }
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodTelekomunikacyjny))
                    {
                        if (contiDo) break;
                        if (geom != null && item != null && item.Intersects(geom))
                        {
                            contiDo = true;
                        }
                    }
                    if (contiDo)
                    {
                        if (f.RzednaDolu.HasValue)
                        {
                            if (Prec(f.RzednaDolu.Value) > 1)
                            {
                                DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3256)
                                    , f, "RzednaDolu", f?.RzednaDolu.ToString() ?? ""));
                            }
                        }
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
            return ret;

        }

        /// <summary>
        /// Reports code 3257 when the point intersects any GES_Przewod (the type test on UserData
        /// also accepts derived wire types) whose Zrodlo is dane_projektowe, and Prec of the
        /// point's RzednaGory exceeds 1. The value is the point's WKT.
        /// </summary>
        public List<Blad> MJGESUT_257(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (f.Geometria != null)
                {
                    var geom = ntsGES_PunktyOOkreslonejWysokosci[f.Id];
                    // The candidates are materialised once with ToList before the type filter and
                    // the cast of UserData.
                    var querry = spatialIndexGESUT.Query(geom.EnvelopeInternal).ToList();
                    bool czyPrecz = false;
                    foreach (var item in querry.Where(n => n.UserData is GES_Przewod))
                    {
                        GES_Przewod p = (GES_Przewod)item.UserData;
                        if (geom != null && item != null && item.Intersects(geom))
                        {
                            // Prec depends only on the point, so the first intersecting
                            // design-data wire decides the result. The break then ends the scan.
                            if (p.Zrodlo == GES_Zrodlo.dane_projektowe)
                            {
                                if (f.RzednaGory.HasValue)
                                {
                                    if (Prec(f.RzednaGory.Value) > 1)
                                    {
                                        czyPrecz = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (czyPrecz)
                    {
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3257)
                            , f, "Geometria", f?.Geometria?.ToWKT() ?? ""));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
            return ret;
        }

        /// <summary>
        /// Same test as for code 3257, but on RzednaDolu, and it reports code 3258 with the point's
        /// WKT as the value.
        /// </summary>
        public List<Blad> MJGESUT_258(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (f.Geometria != null)
                {
                    var geom = ntsGES_PunktyOOkreslonejWysokosci[f.Id];
                    var querry = spatialIndexGESUT.Query(geom.EnvelopeInternal).ToList();
                    bool czyPrecz = false;
                    foreach (var item in querry.Where(n => n.UserData is GES_Przewod))
                    {
                        GES_Przewod p = (GES_Przewod)item.UserData;
                        if (geom != null && item != null && item.Intersects(geom))
                        {
                            if (p.Zrodlo == GES_Zrodlo.dane_projektowe)
                            {
                                if (f.RzednaDolu.HasValue)
                                {
                                    if (Prec(f.RzednaDolu.Value) > 1)
                                    {
                                        czyPrecz = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (czyPrecz)
                    {
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3258)
                            , f, "Geometria", f?.Geometria?.ToWKT() ?? ""));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
            return ret;
        }

        /// <summary>
        /// The logic is inverted here: czyPrecz starts true, so code 3259 is reported unless some
        /// electrical or telecommunication design-data candidate is disjoint from the point while
        /// Prec of RzednaGory exceeds 2. A point with no candidate wires, or with RzednaGory
        /// missing, is always reported.
        /// </summary>
        public List<Blad> MJGESUT_259(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (f.Geometria != null)
                {
                    var geom = ntsGES_PunktyOOkreslonejWysokosci[f.Id];
                    var querry = spatialIndexGESUT.Query(geom.EnvelopeInternal).ToList();
                    bool czyPrecz = true;
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodElektroenergetyczny))
                    {
                        GES_PrzewodElektroenergetyczny p = (GES_PrzewodElektroenergetyczny)item.UserData;
                        // Disjoint here means the candidate's envelope matched the point's
                        // envelope but its geometry does not touch the point. The loops have no
                        // break, and once czyPrecz is cleared it stays false.
                        if (geom != null && item != null && item.Disjoint(geom))
                        {
                            if (p.Zrodlo == GES_Zrodlo.dane_projektowe)
                            {
                                if (f.RzednaGory.HasValue)
                                {
                                    if (Prec(f.RzednaGory.Value) > 2)
                                    {
                                        czyPrecz = false;
                                    }
                                }
                            }
                        }
                    }
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodTelekomunikacyjny))
                    {
                        GES_PrzewodTelekomunikacyjny p = (GES_PrzewodTelekomunikacyjny)item.UserData;
                        if (geom != null && item != null && item.Disjoint(geom))
                        {
                            if (p.Zrodlo == GES_Zrodlo.dane_projektowe)
                            {
                                if (f.RzednaGory.HasValue)
                                {
                                    if (Prec(f.RzednaGory.Value) > 2)
                                    {
                                        czyPrecz = false;
                                    }
                                }
                            }
                        }
                    }
                    if (czyPrecz)
                    {
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3259)
                            , f, "Geometria", f?.Geometria?.ToWKT() ?? ""));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
            return ret;
        }

        /// <summary>
        /// Mirrors the code 3259 check on RzednaDolu and reports code 3260. It starts from an error
        /// state that only a disjoint design-data wire with Prec of RzednaDolu above 2 clears.
        /// </summary>
        public List<Blad> MJGESUT_260(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (f.Geometria != null)
                {
                    var geom = ntsGES_PunktyOOkreslonejWysokosci[f.Id];
                    var querry = spatialIndexGESUT.Query(geom.EnvelopeInternal).ToList();
                    bool czyPrecz = true;
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodElektroenergetyczny))
                    {
                        GES_PrzewodElektroenergetyczny p = (GES_PrzewodElektroenergetyczny)item.UserData;
                        if (geom != null && item != null && item.Disjoint(geom))
                        {
                            if (p.Zrodlo == GES_Zrodlo.dane_projektowe)
                            {
                                if (f.RzednaDolu.HasValue)
                                {
                                    if (Prec(f.RzednaDolu.Value) > 2)
                                    {
                                        czyPrecz = false;
                                    }
                                }
                            }
                        }
                    }
                    foreach (var item in querry.Where(n => n.UserData is GES_PrzewodTelekomunikacyjny))
                    {
                        GES_PrzewodTelekomunikacyjny p = (GES_PrzewodTelekomunikacyjny)item.UserData;
                        if (geom != null && item != null && item.Disjoint(geom))
                        {
                            if (p.Zrodlo == GES_Zrodlo.dane_projektowe)
                            {
                                if (f.RzednaDolu.HasValue)
                                {
                                    if (Prec(f.RzednaDolu.Value) > 2)
                                    {
                                        czyPrecz = false;
                                    }
                                }
                            }
                        }
                    }
                    if (czyPrecz)
                    {
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3260)
                            , f, "Geometria", f?.Geometria?.ToWKT() ?? ""));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
                }
            }
            return ret;
        }

        /// <summary>
        /// Reports code 3261 when RzednaDolu is greater than or equal to RzednaGory.
        /// </summary>
        public List<Blad> MJGESUT_261(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                // The lifted comparison is false when either height is null, so a point missing a
                // height is never reported here. For example, Dolu 5.0 with Gory 5.0 is reported,
                // while Dolu 4.9 with Gory 5.0 is not.
                if(f.RzednaDolu >= f.RzednaGory && f.RzednaDolu.HasValue && f.RzednaGory.HasValue)
                {
                    DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3261)
                        , f, "RzednaDolu", f.RzednaDolu.ToString()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
            }
            return ret;
        }

        /// <summary>
        /// Reports code 3262 only when RzednaGory is strictly below RzednaDolu, so equal heights
        /// pass here while the code 3261 check reports them. The value is the point's WKT rather
        /// than a height.
        /// </summary>
        public List<Blad> MJGESUT_262(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if(f.RzednaGory < f.RzednaDolu && f.RzednaGory.HasValue && f.RzednaDolu.HasValue)
                {
                    DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3262), f, "Geometria"
                            , f?.Geometria?.ToWKT() ?? ""));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
            }
            return ret;
        }

        /// <summary>
        /// Reports a point only when both heights are missing. It then adds two errors: code 3263
        /// for RzednaGory and code 3264 for RzednaDolu.
        /// </summary>
        public List<Blad> MJGESUT_263(bool addErrors = true)
        {
            var ret = new List<Blad>();
            var x = 1;
            var count = gES_PunktyOOkreslonejWysokosci.Count;
            foreach (GES_PunktOOkreslonejWysokosci f in gES_PunktyOOkreslonejWysokosci.Values)
            {
                // A point with exactly one height present passes this check.
                if(!f.RzednaDolu.HasValue)
                {
                    if(!f.RzednaGory.HasValue)
                    {
                        // ToString on an empty Nullable returns an empty string, so both value
                        // texts are empty.
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3263), f, "RzednaGory"
                            , f.RzednaGory.ToString()));
                        DopiszBlad(ret, f, addErrors, new Blad(KatalogBledow.BladKatalogowy(3264), f, "RzednaDolu"
                             , f.RzednaDolu.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(f.Id, x++, count));
            }
            return ret;
        }

        public List<Blad> MJGESUT_264(bool addErrors = true)
        {
            var ret = new List<Blad>();

            return ret;
        }
    }
}
