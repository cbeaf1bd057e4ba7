/*
 * Runs geometry quality checks over the network-related technical devices in
 * gES_UrzadzeniaTechniczneZwiazaneZSiecia. Each public method walks that collection, builds Blad
 * entries from KatalogBledow codes in the 3181–3194 range, and returns them. Most methods hand
 * each error to DopiszBlad along with the errors list and the addErrors flag. Methods 188 and 189
 * instead get their list from ZbadajBrakujaceSegmenty and pass it to DopiszBledy only when
 * addErrors is set. Progress goes out through MJNoticeForProcedure as (Id, running index,
 * collection count); several methods skip that notice for some devices, so the index can stop
 * short of the count. Checks 184–186 only read the NTS copies in
 * ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia and the entries of spatialIndexGESUT, each of which
 * carries its device in UserData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using MigracjaDanych;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        ///  Geometria powinna być zapisana w państwowym układzie współrzędnych geodezyjnych PL-2000
        /// </summary>
        public List<Blad> MJGESUT_181(bool addErrors = true)
        {
            // size is the collection count sent with every progress notice, and i counts devices
            // from 1, so here the last notice carries i equal to size.
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;

            var errors = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // WspWUkl2000 decides the coordinate-system test for the whole device. A failing
                // device gets one 3181 error whose detail is its geometry as WKT, or an empty
                // string when the geometry is null.
                if(! WspWUkl2000(gES_UrzadzenieTechniczneZwiazaneZSiecia))
                    DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3181), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));

                // The notice is raised for every device, whether it passed or failed, so consumers
                // see one step per entry.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        public List<Blad> MJGESUT_182(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1, size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Devices without geometry are skipped entirely, including their progress notice,
                // so i can end below size in this method.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null)
                {
                    bool hasError = false;
                    // Prec is evaluated per coordinate and must return exactly 2. For example,
                    // coordinates giving 2, 2, 3 produce the error at the third coordinate, and
                    // any later coordinates are not read.
                    foreach (DirectPosition dp in gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria.Coordinates)
                    {
                        if (Prec(dp) != 2)
                        {
                            hasError = true;
                        }

                        // Once a coordinate fails, one error is added and the loop stops.
                        if (hasError)
                        {
                            DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3182), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));
                            break;
                        }
                    }

                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
                }
            }

            return errors;
        }

        public List<Blad> MJGESUT_183(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1, size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // A null geometry falls past this block straight to the progress notice, unlike
                // the geometry types rejected below.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null)
                {
                    // Only curves and surfaces are checked. Any other geometry type hits continue,
                    // which also skips the progress notice for that device.
                    if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Curve)
                    {
                        GM_Curve gmCurve = (GM_Curve) gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria;
                        // For a curve, CheckContinuity is called with false as its second argument
                        // and returns the points to report. Each point becomes its own 3183 error
                        // with "X Y" as the detail, so one device may yield several errors.
                        var cPoints = CheckContinuity(gmCurve, false);
                        foreach (var dp in cPoints)
                            DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3183), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", $"{dp.X} {dp.Y}"));
                    }
                    else if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Surface)
                    {
                        var gmSurface = (GM_Surface) gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria;
                        // Surfaces use the one-argument CheckContinuity overload, and the points
                        // it returns are reported the same way as for curves.
                        var cPoints = CheckContinuity(gmSurface);
                        foreach (var dp in cPoints)
                            DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3183), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", $"{dp.X} {dp.Y}"));
                    }
                    else
                        continue;
                }

                // Reached for curves, surfaces and devices with no geometry, so i counts only
                // those.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        /// <summary>
        /// Liniowe przebiegi sieci elektroenergetycznej powinny kończyć się wraz z końcem połączenia
        /// </summary>
        public List<Blad> MJGESUT_184(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1, size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
           
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTech in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Only devices that have GML geometry and also a non-null NTS counterpart under
                // the same Id are checked, and only those raise a progress notice.
                if (urzadzenieTech.Geometria != null)
                {
                    Geometry urzadz = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[urzadzenieTech.Id];
                    if (urzadz != null)
                    {
                        var candidates = new List<Geometry>();
                        // Candidates are looked up around each end point, not around the whole
                        // line. This way only devices lying near an end within the topology
                        // tolerance are compared. A device near both ends is kept only once.
                        NetTopologySuite.Geometries.Point[] endpoints = GetEndpoints(urzadz, null);
                        // GetEndpoints is called with null as its second argument. The first and
                        // last points it returns are treated below as the line's two ends.
                        foreach (var endpoint in endpoints)
                            foreach (var g in spatialIndexGESUT.Query(GetEnvelope(endpoint, mjParams.TolerancjaTopologii)))
                            {
                                if (!candidates.Any(x => ReferenceEquals(x, g))) candidates.Add(g);
                            }

                        // Index entries are kept only when their UserData is a device with a
                        // different Id, which drops the device itself and any entry of another
                        // type.
                        foreach (var possible in candidates.Where(x => x.UserData is GES_UrzadzenieTechniczneZwiazaneZSiecia && ((GES_UrzadzenieTechniczneZwiazaneZSiecia) x.UserData).Id != urzadzenieTech.Id))
                        {
                            // The tolerance only widens the search box; the end-to-end test here
                            // is an exact Intersects between points. Example: this line runs from
                            // A to B and a neighbour runs from C to D; if A matches neither C nor
                            // D, and B matches neither, this device gets a 3184 error with empty
                            // detail, once per such neighbour.
                            NetTopologySuite.Geometries.Point[] pp = GetEndpoints(possible, null);
                            if(!endpoints.First().Intersects(pp.First()) &&
                               !endpoints.First().Intersects(pp.Last())&&
                               !endpoints.Last().Intersects(pp.First()) &&
                               !endpoints.Last().Intersects(pp.Last()))
                                DopiszBlad(errors, urzadzenieTech, addErrors, new Blad(KatalogBledow.BladKatalogowy(3184), urzadzenieTech, "Geometria", ""));
                        }

                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTech.Id, i++, size));
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Przebiegi liniowe obiektów sieci elektroenergetycznej powinny przecinać się wraz ze swoimi przebiegami oraz stykać ze swoimi przebiegami powierzchniowymi
        /// </summary>
        public List<Blad> MJGESUT_185(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null)
                {
                    Geometry urzadz = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[gES_UrzadzenieTechniczneZwiazaneZSiecia.Id];
                    // A device without an NTS geometry leaves through continue and gets no
                    // progress notice, while a device without GML geometry still gets one.
                    if (urzadz == null) continue;
                    // The buffer widens the device by TolerancjaTopologii on every side. Its
                    // bounding box drives the index query, so candidates are only envelope matches
                    // and are tested against the buffer shape itself below.
                    Geometry buff = urzadz.Buffer(mjParams.TolerancjaTopologii);
                    var candidates = new List<Geometry>();
                    candidates.AddRange(spatialIndexGESUT.Query(buff.EnvelopeInternal));

                    // Each other device whose envelope falls in the box but whose shape stays
                    // outside the buffer adds its own 3185 error, so one device can collect
                    // several. A device with no such neighbours gets none.
                    foreach (var possible in candidates.Where(x => x.UserData is GES_UrzadzenieTechniczneZwiazaneZSiecia && ((GES_UrzadzenieTechniczneZwiazaneZSiecia) x.UserData).Id != gES_UrzadzenieTechniczneZwiazaneZSiecia.Id))
                    {
                        if (!possible.Intersects(buff))
                            DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3185), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        /// <summary>
        ///  Przebiegi liniowe obiektów sieci elektroenergetycznej nie powinny się przecinać ani nakładać na siebie
        /// </summary>
        public List<Blad> MJGESUT_186(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;

            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null)
                {
                    Geometry urzadz = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[gES_UrzadzenieTechniczneZwiazaneZSiecia.Id];
                    // As in 185, a missing NTS geometry skips the progress notice through
                    // continue.
                    if (urzadz == null) continue;
                    var candidates = new List<Geometry>();
                    // Unlike 185, the query uses the raw envelope with no tolerance, so only
                    // devices whose bounding boxes meet this one's are tested.
                    candidates.AddRange(spatialIndexGESUT.Query(urzadz.EnvelopeInternal));

                    // Each neighbour that overlaps or crosses this device adds a separate 3186
                    // error, so one device can collect several.
                    foreach (var possible in candidates.Where(x => x.UserData is GES_UrzadzenieTechniczneZwiazaneZSiecia && ((GES_UrzadzenieTechniczneZwiazaneZSiecia) x.UserData).Id != gES_UrzadzenieTechniczneZwiazaneZSiecia.Id))
                    {
                        // Overlaps is true only when the two geometries have the same dimension
                        // and share part of their interior without either containing the other.
                        // Crosses reports lines that cross each other at a point.
                        if (possible.Overlaps(urzadz) || possible.Crosses(urzadz))
                            DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3186), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        /// <summary>
        /// Na siebie nachodzące obiekty przestrzenne z przebiegów powierzchniowych i punktowych muszą być topologicznie spójne
        /// </summary>
        public List<Blad> MJGESUT_187(bool addErrors = true)
        {
            return new List<Blad>();
        }

        public List<Blad> MJGESUT_188(bool addErrors = true)
        {
            // ZbadajBrakujaceSegmenty receives the whole collection, a selector for each device's
            // geometry and catalogue code 3188, and returns the errors directly. This method
            // raises no progress notices of its own.
            var errors = this.ZbadajBrakujaceSegmenty<GES_UrzadzenieTechniczneZwiazaneZSiecia>(this.gES_UrzadzeniaTechniczneZwiazaneZSiecia, x => x.Geometria, 3188);

            // The list goes to DopiszBledy only when addErrors is set, but it is returned either
            // way.
            if (addErrors)
                DopiszBledy(errors);

            return errors;
        }

        public List<Blad> MJGESUT_189(bool addErrors = true)
        {
            // This makes the same call as 188, with code 3189, so the two checks run one routine
            // and differ only in the code stamped on their errors.
            var errors = this.ZbadajBrakujaceSegmenty<GES_UrzadzenieTechniczneZwiazaneZSiecia>(this.gES_UrzadzeniaTechniczneZwiazaneZSiecia, x => x.Geometria, 3189);

            if (addErrors)
                DopiszBledy(errors);

            return errors;
        }

        public List<Blad> MJGESUT_190(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // A device fails when its kind is one of the ten listed and its geometry is not a
                // GML Point. A null geometry also fails, because null is not a Point, and its
                // detail text is then empty.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia != null &&
                     !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is SytaVio.GML.Geometry.Point) &&
                     (gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._044_Muf || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._049_PrzelaczalnikSilowy || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._053_Baterie || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._056_Licznik || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._061_Rozlacznik || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._062_Wylacznik || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._065_Przeciwpozarowy || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._071_Bezpieczniki || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._077_MuszlaSBlokiemTransformatorowym || 
                      gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._079_Odogromnik))
                {
                    DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3190), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        public List<Blad> MJGESUT_191(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1;
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // The kinds listed here must carry a surface. Any other non-null geometry gives
                // 3191, while a device with no geometry is not reported.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Surface) &&
                    (gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._066_PowierzchniowyEleemntMagazynujacy || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._092_Magazyn || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._105_SkrzynkaLiniowa || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._106_SkrzynkaZlaczowaIsluzaca || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._115_Scieki))
                    DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3191), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        public List<Blad> MJGESUT_192(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1;
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Only _073_Latarnia is checked, and it must be a curve. Any non-curve geometry
                // for that kind gives 3192, while a missing geometry is not reported.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Curve) &&
                    (gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._073_Latarnia))
                    DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3192), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        public List<Blad> MJGESUT_193(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1;
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Both a point and a surface are accepted for these ten kinds, so 3193 is given
                // only for a non-null geometry of some other type.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is SytaVio.GML.Geometry.Point) &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Surface) &&
                    (gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._067_ElektrowniaFotowoltaiczna || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._068_Generator || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._069_Wentylator || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._070_Zasilacz || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._072_KabinaZlaczowa || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._076_OsprzetSieciowy || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._078_Odowadniacz || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._080_PunktLatarni || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._082_ZlaczePodtynkowe || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._084_PolePomiarowe))
                    DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3193), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }

        public List<Blad> MJGESUT_194(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int i = 1;
            int size = this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in this.gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // A point, a curve or a surface is accepted for these three kinds, so 3194 is
                // given only for a non-null geometry of some other type.
                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is SytaVio.GML.Geometry.Point) &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is SytaVio.GML.Geometry.GM_Curve) &&
                    !(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Surface) &&
                    (gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._083_PustyObiektEGESUT || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._085_Wypelnienie || 
                     gES_UrzadzenieTechniczneZwiazaneZSiecia.RodzajUrzadzenia == GES_Urzadz._117_Urzadzenie))
                    DopiszBlad(errors, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(3194), gES_UrzadzenieTechniczneZwiazaneZSiecia, "Geometria", gES_UrzadzenieTechniczneZwiazaneZSiecia?.Geometria?.ToWKT() ?? ""));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, i++, size));
            }

            return errors;
        }
    }
}
