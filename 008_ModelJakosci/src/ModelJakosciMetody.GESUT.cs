/*
 * Runs quality checks over the network-related technical devices held in
 * gES_UrzadzeniaTechniczneZwiazaneZSiecia, and each public method returns a list of Blad entries
 * tagged with a catalog code. Each loop looks up the device's NetTopologySuite geometry by Id in
 * ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia. It then tests envelope size and geometry type, a
 * required attribute, or a spatial relation to conduits and underground structures. Those
 * neighbours come from the shared STR-tree spatialIndexGESUT, whose items carry their source
 * object in UserData. Findings go through DopiszBlad with the caller's addErrors flag, and most
 * loops raise MJNoticeForProcedure with a running index and total for progress; the dictionaries,
 * geometry caches and index are only read here, so they must be filled before any check runs.
 */
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using Point = NetTopologySuite.Geometries.Point;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    /// <summary>
    /// Part of MJ class
    /// </summary>
    public partial class MJ
    {
        /// <summary>
        /// Flags devices of the listed kinds whose geometry is not a surface but whose envelope is
        /// larger than 0.75 in both width and height, reported under catalog code 3195.
        /// </summary>
        public List<Blad> MJGESUT_195(bool addErrors = true)
        {
            List<Blad> lista = new List<Blad>();
            // 1-based position handed to the progress notice, while count is the total, so a
            // listener can show i of count.
            int i = 1;
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // The size tests use the geometry from the Id-keyed cache, while Geometria is only
                // checked for its type and serialized to WKT for the error.
                Geometry currentGeometry = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                // A missing cached geometry skips the device entirely; the continue also bypasses
                // the progress notice, so i is not advanced for that device.
                if (Equals(currentGeometry, null)) continue;
                // Both sides must be strictly above 0.75: an envelope 2.0 wide and 1.0 high is
                // flagged, one 2.0 wide and 0.1 high is not, and a GM_Surface is never flagged
                // whatever its size.
                if (ges_urzadzenietechnicznezwiazanezsiecia.Geometria != null &&
                    currentGeometry.EnvelopeInternal.Width > 0.75 &&
                    currentGeometry.EnvelopeInternal.Height > 0.75 &&
                    !(ges_urzadzenietechnicznezwiazanezsiecia.Geometria is GM_Surface) &&
                    (ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Profil ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.KompensacjaObslizgowa ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.SystemPodejsciaOswietlenia ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.WezlowyPunktKontrolnyCzesciSieci ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.SystemPomiaruRuchu ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.PortalAntenowy ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Maszt ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.PrzedpolaPoleElektrowni ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Antena ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Latarnia ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Vasi ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Reper ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Oznaczatel))
                {
                    // The error names the Geometria field and carries its WKT text; the
                    // empty-string fallback cannot apply here because Geometria was already
                    // checked non-null.
                    DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(3195),
                            ges_urzadzenietechnicznezwiazanezsiecia, "Geometria",
                            ges_urzadzenietechnicznezwiazanezsiecia?.Geometria?.ToWKT() ?? ""));
                }

                // Raised for every device that passed the null-geometry guard, flagged or not.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++, count));
            }

            return lista;
        }

        /// <summary>
        /// Mirror of the 195 check: flags GM_Surface devices whose envelope is strictly below 0.75
        /// in both directions, under code 3196.
        /// </summary>
        public List<Blad> MJGESUT_196(bool addErrors = true)
        {
            List<Blad> lista = new List<Blad>();
            int i = 1;
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                Geometry currentGeometry = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                if (Equals(currentGeometry, null)) continue;
                // A surface 0.5 by 0.5 is flagged; 0.5 by 0.75 is not, because 0.75 fails the
                // strict less-than. The kind list matches 195 except that SystemPomiaruRuchu is
                // absent, so small surfaces of that kind pass.
                if (ges_urzadzenietechnicznezwiazanezsiecia.Geometria != null &&
                    currentGeometry.EnvelopeInternal.Width < 0.75 &&
                    currentGeometry.EnvelopeInternal.Height < 0.75 &&
                    ges_urzadzenietechnicznezwiazanezsiecia.Geometria is GM_Surface &&
                    (ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Profil ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.KompensacjaObslizgowa ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.SystemPodejsciaOswietlenia ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.WezlowyPunktKontrolnyCzesciSieci ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.PortalAntenowy ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Maszt ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.PrzedpolaPoleElektrowni ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Antena ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Latarnia ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Vasi ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Reper ||
                     ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Oznaczatel))
                {
                    DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(3196),
                            ges_urzadzenietechnicznezwiazanezsiecia, "Geometria",
                            ges_urzadzenietechnicznezwiazanezsiecia?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++, count));
            }

            return lista;
        }

        /// <summary>
        /// Flags curve geometries of kinds Vasi, Reper or Oznaczatel when either side of the
        /// envelope exceeds 0.75, under code 3197.
        /// </summary>
        public List<Blad> MJGESUT_197(bool addErrors = true)
        {
            List<Blad> lista = new List<Blad>();
            int i = 1;
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                Geometry currentGeometry = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                if (Equals(currentGeometry, null)) continue;
                if (ges_urzadzenietechnicznezwiazanezsiecia.Geometria != null &&
                    ges_urzadzenietechnicznezwiazanezsiecia.Geometria is GM_Curve)
                {
                    // Unlike 195 this uses OR: a curve 1.0 wide and 0.1 high is flagged, because
                    // one side above the limit is enough.
                    if (currentGeometry.EnvelopeInternal.Width > 0.75 ||
                        currentGeometry.EnvelopeInternal.Height > 0.75)
                    {
                        if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Vasi ||
                            ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Reper ||
                            ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia == GES_Urzadz.Oznaczatel)
                        {
                            DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(3197),
                                    ges_urzadzenietechnicznezwiazanezsiecia, "Geometria",
                                    ges_urzadzenietechnicznezwiazanezsiecia?.Geometria?.ToWKT() ?? ""));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++, count));
            }

            return lista;
        }

        /// <summary>
        /// Requires KsztaltUrzadz for PrzedpolaPoleElektrowni and WezlowyPunktKontrolnyCzesciSieci
        /// devices, code 3198; no geometry is read, so every device reaches the progress notice.
        /// </summary>
        public List<Blad> MJGESUT_198(bool addErrors = true)
        {
            List<Blad> lista = new List<Blad>();
            int i = 1;
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia ==
                    GES_Urzadz.PrzedpolaPoleElektrowni ||
                    ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia ==
                    GES_Urzadz.WezlowyPunktKontrolnyCzesciSieci)
                {
                    if (ges_urzadzenietechnicznezwiazanezsiecia.KsztaltUrzadz == null)
                    {
                        // The reported value is the literal text "null" rather than a serialized
                        // attribute value.
                        DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3198),
                                ges_urzadzenietechnicznezwiazanezsiecia,
                                "KsztaltUrzadz", "null"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++,
                    count));
            }

            return lista;
        }
        /// <summary>
        /// Passes catalog code 3199 to KontrolaManualna, which builds the whole result; no device
        /// is examined in this method.
        /// </summary>
        public List<Blad> MJGESUT_199(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3199);
        }
        /// <summary>
        /// Flags devices with geometry that touch no conduit, under code 3200.
        /// </summary>
        public List<Blad> MJGESUT_200(bool addErrors = true)
        {
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;
            List<Blad> lista = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Devices without Geometria are not checked but are still counted in the progress
                // notice.
                if (ges_urzadzenietechnicznezwiazanezsiecia.Geometria != null)
                {
                    Geometry currentUrzadz =
                        ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                    // This continue sits inside the Geometria branch and also skips the progress
                    // notice for the device.
                    if (Equals(currentUrzadz, null)) continue;
                    // The STR-tree query returns only candidates whose envelopes overlap the
                    // device envelope, so each candidate still needs the exact Intersects test
                    // below.
                    IList<Geometry> intersecting = spatialIndexGESUT.Query(currentUrzadz.EnvelopeInternal);
                    bool result = true;
                    // Any UserData that is a GES_Przewod counts, including derived conduit types.
                    foreach (Geometry przewod in
                             from x in intersecting where x.UserData is GES_Przewod select x)
                    {
                        if (currentUrzadz != null && przewod != null && currentUrzadz.Intersects(przewod))
                        {
                            // One intersecting conduit is enough to clear the device, so the
                            // search stops at the first hit.
                            result = false;
                            break;
                        }
                    }

                    // result stays true when the query yields no conduit at all, so an isolated
                    // device is reported.
                    if (result)
                    {
                        DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3200),
                                ges_urzadzenietechnicznezwiazanezsiecia, "Geometria",
                                ges_urzadzenietechnicznezwiazanezsiecia?.Geometria?.ToWKT() ?? ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++,
                    count));
            }

            return lista;
        }
        /// <summary>
        /// Flags PrzedpolaPoleElektrowni devices that lie entirely inside an underground structure,
        /// under code 3201.
        /// </summary>
        public List<Blad> MJGESUT_201(bool addErrors = true)
        {
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;
            List<Blad> lista = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia ==
                    GES_Urzadz.PrzedpolaPoleElektrowni &&
                    ges_urzadzenietechnicznezwiazanezsiecia.Geometria != null)
                {
                    Geometry currentUrzadz =
                        ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                    if (Equals(currentUrzadz, null)) continue;
                    // A point with a known Srednica is widened so the containment test covers an
                    // area: Srednica 600 gives Buffer(0.6), a disc of radius 0.6 around the point;
                    // other geometries, or points without Srednica, are tested as they are.
                    if (ges_urzadzenietechnicznezwiazanezsiecia.Srednica != null && ges_urzadzenietechnicznezwiazanezsiecia.Geometria is SytaVio.GML.Geometry.Point)
                    {
                        currentUrzadz = currentUrzadz.Buffer((double)ges_urzadzenietechnicznezwiazanezsiecia.Srednica / 1000);
                    }
                    // The index is queried with the envelope taken after buffering, so candidates
                    // are found for the whole disc and not just its centre point.
                    List<Geometry> intersecting = spatialIndexGESUT.Query(currentUrzadz.EnvelopeInternal).ToList();
                    bool result = true;
                    foreach (Geometry budynek in
                             from x in intersecting
                             where x.UserData is GES_BudowlaPodziemna
                             select x)
                    {
                        // Contains requires the whole device or disc to lie inside the structure;
                        // a disc that crosses the structure boundary does not count.
                        if (currentUrzadz != null && budynek != null &&
                            budynek.Contains(currentUrzadz))
                        {
                            result = false;
                            break;
                        }
                    }

                    // Reported when containment is found, the reverse of 3200, where a missing
                    // relation is what gets reported.
                    if (!result)
                    {
                        DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3201),
                                ges_urzadzenietechnicznezwiazanezsiecia,
                                "Geometria",
                                ges_urzadzenietechnicznezwiazanezsiecia?.Geometria?.ToWKT() ?? ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++,
                    count));
            }

            return lista;
        }
        public List<Blad> MJGESUT_202(bool addErrors = true)
        {
            return new List<Blad>();
        }
        /// <summary>
        /// For each PrzedpolaPoleElektrowni device contained in an underground structure, compares
        /// the two RodzajSieci values and reports a mismatch under 3203.
        /// </summary>
        public List<Blad> MJGESUT_203(bool addErrors = true)
        {
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;
            List<Blad> lista = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Unlike 201 there is no Geometria check and no buffering; the cached geometry
                // alone decides containment.
                if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajUrzadzenia ==
                    GES_Urzadz.PrzedpolaPoleElektrowni)
                {
                    Geometry currentUrzadz =
                        ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                    if (Equals(currentUrzadz, null)) continue;
                    List<Geometry> intersecting = spatialIndexGESUT.Query(currentUrzadz.EnvelopeInternal).ToList();
                    foreach (Geometry budowlaP in
                             from x in intersecting where x.UserData is GES_BudowlaPodziemna select x)
                    {
                        // The cast cannot fail, because the query already kept only entries whose
                        // UserData is GES_BudowlaPodziemna.
                        GES_BudowlaPodziemna budowlaPodziemnaSource = (GES_BudowlaPodziemna)budowlaP.UserData;
                        if (currentUrzadz != null && budowlaP != null &&
                            budowlaP.Contains(currentUrzadz))
                        {
                            // No break follows, so a device inside two structures of other
                            // networks gets two errors, one per structure.
                            if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajSieci !=
                                budowlaPodziemnaSource.RodzajSieci)
                            {
                                // Both field names are RodzajSieci; the value list pairs with them
                                // in order, the device's value first and the structure's second.
                                DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia,
                                    addErrors,
                                    new Blad(KatalogBledow.BladKatalogowy(3203),
                                        ges_urzadzenietechnicznezwiazanezsiecia,
                                        new List<string>() { "RodzajSieci", "RodzajSieci", },
                                        new List<string>()
                                        {
                                            ges_urzadzenietechnicznezwiazanezsiecia.RodzajSieci.ToString(),
                                            budowlaPodziemnaSource.RodzajSieci.ToString()
                                        }));
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++,
                    count));
            }

            return lista;
        }
        /// <summary>
        /// Compares a device's RodzajSieci with that of its WlazKomora and reports a difference
        /// under 3204; no geometry is involved.
        /// </summary>
        public List<Blad> MJGESUT_204(bool addErrors = true)
        {
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            List<Blad> lista = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                // Devices without a WlazKomora are not checked.
                if (ges_urzadzenietechnicznezwiazanezsiecia.WlazKomora != null)
                {
                    if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajSieci !=
                        ges_urzadzenietechnicznezwiazanezsiecia.WlazKomora.RodzajSieci)
                    {
                        // Only the device's own value is reported; the null-conditional call and
                        // fallback turn a null RodzajSieci into an empty string.
                        DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia,
                            addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3204),
                                ges_urzadzenietechnicznezwiazanezsiecia,
                                "RodzajSieci", ges_urzadzenietechnicznezwiazanezsiecia?.RodzajSieci?.ToString() ?? ""));
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Shared body of checks 205 to 214: each device that touches a conduit of type T must have
        /// RodzajSieci equal to rodzajSieci, otherwise numerBledu is reported; geomCache supplies
        /// the conduit geometries by Id.
        /// </summary>
        private List<Blad> MJGESUT_ZgodnoscSieci<T>(GES_RodzSieci rodzajSieci, Dictionary<string, Geometry> geomCache, int numerBledu, bool addErrors) where T : GES_Przewod
        {
            int count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int i = 1;
            List<Blad> lista = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia ges_urzadzenietechnicznezwiazanezsiecia in
                     gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                Geometry localUrzadzenie = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[ges_urzadzenietechnicznezwiazanezsiecia.Id];
                if (Equals(localUrzadzenie, null)) continue;
                // Points of the device geometry as GetPoints returns them, reused for every
                // conduit in the non-surface comparison.
                IEnumerable<Point> localUrzadzeniePoints = GetPoints(localUrzadzenie);
                // Candidates are the UserData objects of index entries whose envelopes overlap the
                // device, kept only when they are T; the projection is lazy, so it is evaluated
                // again by Count() below.
                var przewody = (from x in spatialIndexGESUT.Query(localUrzadzenie.EnvelopeInternal).ToList().Where(x => x.UserData is T) select (T)x.UserData);
                bool intersects = false;
                foreach (var source in przewody)
                {
                    if (source.Geometria != null)
                    {
                        // The conduit geometry comes from the cache passed in, keyed by conduit
                        // Id, not from the index entry itself.
                        Geometry geom = geomCache[source.Id];
                        if (Equals(geom, null)) continue;
                        IEnumerable<Point> przewodPoints = GetPoints(geom);
                        // A surface device matches when any conduit point lies in or on its area;
                        // for other devices, a conduit point must coincide with one of the points
                        // GetPoints returned for the device itself.
                        if (ges_urzadzenietechnicznezwiazanezsiecia.Geometria is GM_Surface)
                        {
                            intersects = przewodPoints.Any(x => localUrzadzenie.Intersects(x));
                        }
                        else
                        {
                            intersects = przewodPoints.Any(x => localUrzadzeniePoints.Any(y => y.Intersects(x)));
                        }

                        // intersects is overwritten for each conduit, so breaking on the first
                        // true is what keeps a match from being lost to a later conduit.
                        if (intersects)
                        {
                            break;
                        }
                    }
                }
                // Devices with no candidate conduit of type T are never reported, whatever their
                // RodzajSieci.
                if (przewody.Count() > 0)
                {
                    if (intersects)
                    {
                        // Example: in check 208, a device touching a gas conduit is reported
                        // unless its RodzajSieci is Gazowa.
                        if (ges_urzadzenietechnicznezwiazanezsiecia.RodzajSieci != rodzajSieci)
                        {
                            DopiszBlad(lista, ges_urzadzenietechnicznezwiazanezsiecia, addErrors, new Blad(KatalogBledow.BladKatalogowy(numerBledu),
                                ges_urzadzenietechnicznezwiazanezsiecia, "RodzajSieci", ges_urzadzenietechnicznezwiazanezsiecia.RodzajSieci.ToString()));
                        }
                    }
                }


                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ges_urzadzenietechnicznezwiazanezsiecia.Id, i++, count));
            }
            return lista;
        }

        /// <summary>
        /// Each wrapper from here to 214 pairs a conduit type, the network kind it expects, that
        /// type's geometry cache and its catalog code, which is 3000 plus the method number, as in
        /// 3205 here.
        /// </summary>
        public List<Blad> MJGESUT_205(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodBenzynowy>(GES_RodzSieci.PaliwoweNaftowociagowaBenzynowociagowa, ntsGES_PrzewodyBenzynowe, 3205, addErrors);
        }

        public List<Blad> MJGESUT_206(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodCieplowniczy>(GES_RodzSieci.Ciepłownicza, ntsGES_PrzewodyCieplownicze, 3206, addErrors);
        }

        public List<Blad> MJGESUT_207(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodElektroenergetyczny>(GES_RodzSieci.Energetyczna, ntsGES_PrzewodyElektroenergetyczne, 3207, addErrors);
        }
        public List<Blad> MJGESUT_208(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodGazowy>(GES_RodzSieci.Gazowa, ntsGES_PrzewodyGazowe, 3208, addErrors);
        }

        public List<Blad> MJGESUT_209(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodKanalizacyjny>(GES_RodzSieci.Kanalizacyjna, ntsGES_PrzewodyKanalizacyjne, 3209, addErrors);
        }

        public List<Blad> MJGESUT_210(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodNaftowy>(GES_RodzSieci.Naftowa, ntsGES_PrzewodyNaftowe, 3210, addErrors);
        }

        public List<Blad> MJGESUT_211(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodTelekomunikacyjny>(GES_RodzSieci.Telekomunikacyjna, ntsGES_PrzewodyTelekomunikacyjne, 3211, addErrors);
        }

        public List<Blad> MJGESUT_212(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodWodociagowy>(GES_RodzSieci.Wodociagowa, ntsGES_PrzewodyWodociagowe, 3212, addErrors);
        }

        public List<Blad> MJGESUT_213(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodNiezidentyfikowany>(GES_RodzSieci.Niezidentyfikowana, ntsGES_PrzewodyNiezidentyfikowane, 3213, addErrors);
        }

        public List<Blad> MJGESUT_214(bool addErrors = true)
        {
            return MJGESUT_ZgodnoscSieci<GES_PrzewodInny>(GES_RodzSieci.Inna, ntsGES_PrzewodyInne, 3214, addErrors);
        }
    }
}
