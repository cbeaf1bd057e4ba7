/*
 * Checks the version histories of versioned objects for errors in their dates, and finds lines and
 * polygons that overshoot or fall short of another object's geometry. Each finding becomes a Blad
 * built from a catalogue error number. The version checks all read the shared obiektyWersje
 * collection and take the groups that are a List<T>. They treat list order as version order: the
 * first element is the first version and the last is the latest. Each check takes a version's
 * start and end from EGB_ObiektWersjonowany when present, otherwise from CyklZycia, while the
 * geometry check reads the per-type cache and spatial cache and queries a caller-supplied STRtree
 * whose entries carry their object in UserData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio.GML;
using SytaVio.EGiB;
using SytaVio;
using NetTopologySuite;
using NetTopologySuite.Geometries;
using SytaVio.GML.Geometry;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Reports a group's first version when its object start differs from its version start,
        /// giving the version start as the reported value.
        /// </summary>
        private List<Blad> ZbadajPierwszaWersjeObiektu<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
                // Groups with only one version are skipped, so a single-version object is never
                // reported by this or any other check that has this guard.
                if (podzielone.Count <= 1)
                    continue;

                var main = podzielone.First();
                // The CyklZycia value is used when the object is not an EGB_ObiektWersjonowany or
                // when its StartWersjaObiekt is null.
                var mainStartWersjaObiekt = (main as EGB_ObiektWersjonowany)?.StartWersjaObiekt
                                            ?? main.CyklZycia.PoczatekWersjiObiektu;

                if (main.StartObiekt != mainStartWersjaObiekt)
                    lista.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), main, "startWersjaObiekt",
                        mainStartWersjaObiekt.ToString()));
            }

            return lista;
        }

        /// <summary>
        /// Applies only to versions after the first, reporting each one whose version start is
        /// earlier than its object start; e.g. object start t=10 with version start t=8 is flagged,
        /// while t=10 or later passes.
        /// </summary>
        private List<Blad> ZbadajChronologie_StartWersjaObiekt_StartObiekt<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
                if (podzielone.Count <= 1)
                    continue;

                // Skip(1) leaves out the first version, which ZbadajPierwszaWersjeObiektu holds to
                // the stricter rule of equality.
                var rest = podzielone.Skip(1);

                foreach (var obiekt in rest)
                {
                    var rm = (T)obiekt;
                    var rmStartWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.StartWersjaObiekt
                                              ?? rm.CyklZycia.PoczatekWersjiObiektu;

                    if (rmStartWersjaObiekt < rm.StartObiekt)
                        lista.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), rm, "startWersjaObiekt",
                            rmStartWersjaObiekt.ToString()));
                }
            }

            return lista;
        }

        private List<Blad> ZbadajChronologie_StartWersjaObiekt<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
            }

            return lista;
        }

        private List<Blad> ZbadajChronologie_StartWersjaObiekt_KoniecWersjaObiekt<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
            }

            return lista;
        }

        private List<Blad> ZbadajChronologie_KoniecWersjaObiekt<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
            }

            return lista;
        }

        /// <summary>
        /// Checks version start and end against object start and end in groups of two or more
        /// versions. The first version gets a looser rule and each later one a strict ordering.
        /// Every failure reports the version end under koniecWersjaObiekt.
        /// </summary>
        private List<Blad> ZbadajChronologie_KoniecWErsjaObiekt_StartObiekt<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
                if (podzielone.Count <= 1)
                    continue;

                foreach (var obiekt in podzielone.Take(1)) //wersja pierwsza
                {
                    var rm = (T)obiekt;

                    var rmKoniecWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.KoniecWersjaObiekt
                                               ?? rm.CyklZycia.KoniecWersjiObiektu;
                    var rmStartWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.StartWersjaObiekt
                                              ?? rm.CyklZycia.PoczatekWersjiObiektu;

                    // For the first version, the object start must equal the version start, and
                    // the version start must not be after the version end. If the object has an
                    // end, the version end must not be after it.
                    if ((rm.KoniecObiekt == null && (rm.StartObiekt != rmStartWersjaObiekt ||
                                                     rmStartWersjaObiekt > rmKoniecWersjaObiekt))
                        || (rm.KoniecObiekt != null &&
                            (rm.StartObiekt != rmStartWersjaObiekt || rmStartWersjaObiekt > rmKoniecWersjaObiekt ||
                             rmKoniecWersjaObiekt > rm.KoniecObiekt)))
                        lista.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), rm, "koniecWersjaObiekt",
                            rmKoniecWersjaObiekt.ToString()));
                }

                foreach (var obiekt in podzielone.Skip(1)) //wersja druga
                {
                    var rm = (T)obiekt;

                    var rmStartWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.StartWersjaObiekt
                                              ?? rm.CyklZycia.PoczatekWersjiObiektu;
                    var rmKoniecWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.KoniecWersjaObiekt
                                               ?? rm.CyklZycia.KoniecWersjiObiektu;


                    // A later version passes only when object start < version start < version end,
                    // all strictly; e.g. object start 10 with a version from 15 to 18 passes, but
                    // 10 to 18 or 15 to 15 is reported. Unlike the first-version rule, the object
                    // end is not compared here.
                    if (rm.StartObiekt >= rmStartWersjaObiekt || rmStartWersjaObiekt >= rmKoniecWersjaObiekt)
                        lista.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), rm, "koniecWersjaObiekt",
                            rmKoniecWersjaObiekt.ToString()));
                }
            }

            return lista;
        }

        /// <summary>
        /// Reports the extra versions in a group that has more than one version with no end.
        /// </summary>
        private List<Blad> ZbadajIloscAktualnychObiektow<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            // Versions with a null end are counted in list order. Each such version after the
            // first is reported.
            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
                // The counter restarts for each group; e.g. version ends [null, e, null, null]
                // give counts 1, 1, 2, 3, so the third and fourth versions are reported and a
                // single-version group can never reach 2.
                int tmp = 0;
                foreach (var v in podzielone)
                {
                    var rm = (T) v;

                    var rmKoniecWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.KoniecWersjaObiekt
                                               ?? rm.CyklZycia.KoniecWersjiObiektu;
                    if (rmKoniecWersjaObiekt == null)
                    {
                        tmp += 1;
                    }

                    if (rmKoniecWersjaObiekt == null && tmp > 1)
                    {
                        lista.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), rm, "koniecWersjaObiekt",
                            rmKoniecWersjaObiekt.ToString()));
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Compares only the latest version with its object: when the object has an end, the latest
        /// version's end must equal it, and objects without an end pass. The reported value is the
        /// object end under KoniecObiekt.
        /// </summary>
        private List<Blad> ZbadajChronologie_KoniecObiekt_KoniecWersjaObiekt<T>(int numerBledu)
            where T : FeatureMember, IObiektWersjonowany
        {
            var lista = new List<Blad>();

            foreach (var podzielone in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {
                if (podzielone.Count <= 1)
                    continue;

                var rm = podzielone.Last(); //wersja ostatnia

                var rmKoniecWersjaObiekt = (rm as EGB_ObiektWersjonowany)?.KoniecWersjaObiekt
                                           ?? rm.CyklZycia.KoniecWersjiObiektu;


                if (rm.KoniecObiekt != null && rm.KoniecObiekt != rmKoniecWersjaObiekt)
                    lista.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), rm,
                        "KoniecObiekt", rm.KoniecObiekt.ToString()));
            }

            return lista;
        }

        /// <summary>
        /// For each T object with a cached geometry, finds K objects in the index whose lines
        /// overshoot or undershoot it or whose polygons overlap its edge irregularly. It reports
        /// one Blad per pair, with the T object as subject and the K object's Id as value. A null
        /// index throws ArgumentNullException, and a null filter accepts every K.
        /// </summary>
        private List<Blad> ZbadajPrzeciagnieciaNiedociagniecia<T, K>(STRtree<Geometry> index, int nrBledu,
            Func<K, bool> filter = null)
            where T : FeatureMember, IGeom
            where K : FeatureMember, IGeom
        {
            if (index == null)
                throw new ArgumentNullException(nameof(index));

            if (filter == null)
                filter = (x) => true;

            var lista = new List<Blad>();

            var Cache = this.GetCache<T>();
            var geomIndex = this.GetSpatialCache<T>();

            // Only objects whose Id has an entry in the spatial cache are visited, so objects
            // without geometry are not checked; entries holding null are skipped just below.
            foreach (T value in Cache.Where(x => geomIndex.ContainsKey(x.Id)).Values)
            {
                var candidateGeom = geomIndex[value.Id];

                if (candidateGeom == null)
                    continue;

                // With a tolerance of 0.5 the search buffer reaches 0.5 from the candidate, while
                // the plus and minus buffers lie 0.05 outside and inside it. For a polygon their
                // difference is a band about 0.1 wide along the boundary, the zone where a correct
                // join should land.
                var seachBuffer = candidateGeom.Buffer(this.mjParams.TolerancjaTopologii);
                var seachBufferPlus =
                    candidateGeom.Buffer(this.mjParams.TolerancjaTopologii /
                                         10.0);
                var seachBufferMinus =
                    candidateGeom.Buffer(-this.mjParams.TolerancjaTopologii / 10.0);
                var boundaryTolerance = seachBufferPlus.Difference(seachBufferMinus);

                // The index query matches by envelope only, so candidates are coarse and the tests
                // below decide; only entries whose UserData is a K accepted by the filter are
                // tested.
                foreach (var geometry in index.Query(seachBuffer.EnvelopeInternal).Where(x => x.UserData is K)
                    .Where(x => filter((K) x.UserData)))
                {
                    // Only LineString entries, including its subclasses, and Polygon entries are
                    // tested; any other geometry type, such as a multi-part one, yields no
                    // finding.
                    if (geometry is NetTopologySuite.Geometries.LineString curve)
                    {
                        var endpoints = GetEndpoints(geometry);

                        //Przeciagniecia
                        if (geometry.Intersects(boundaryTolerance) && (curve.Crosses(boundaryTolerance) || curve.Intersects(seachBufferMinus)))
                        {
                            lista.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), value, "",
                                ((K) curve.UserData).Id));
                        }
                        //Niedociagniecia
                        else if (endpoints.Any(x => x.Within(seachBuffer)) &&
                                 endpoints.All(x => !x.Within(boundaryTolerance)))
                        {
                            lista.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), value, "",
                                ((K) curve.UserData).Id));
                        }
                    }
                    else if (geometry is NetTopologySuite.Geometries.Polygon surface)
                    {
                        // && binds tighter than ||, so this reports when the polygon touches the
                        // band and overlaps both the plus and minus buffers, or when it overlaps
                        // the search buffer but not the plus buffer.
                        if (geometry.Intersects(boundaryTolerance) && surface.Overlaps(seachBufferPlus) &&
                            surface.Overlaps(seachBufferMinus) || surface.Overlaps(seachBuffer) &&
                            !surface.Overlaps(seachBufferPlus))
                        {
                            lista.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), value, "",
                                ((K) surface.UserData).Id));
                        }
                    }
                }
            }

            return lista;
        }
    }
}
