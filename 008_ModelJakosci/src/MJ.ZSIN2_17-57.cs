/*
 * Runs quality-model checks over cadastral data held in the class's dictionaries of parcels,
 * classification contours, natural persons, institutions, group subjects and addresses, and
 * returns a list of Blad entries. Most checks walk one dictionary, test one attribute, pass a
 * catalogue error to DopiszBlad together with addErrors, and raise MJNoticeForProcedure with a
 * running index for progress. MJZSIN2_17 compares each parcel's recorded area with its geometric
 * area against a tolerance built from its rings and boundary points, and rewrites the shared
 * zestawienieDpMax summary. MJZSIN2_36a and MJZSIN2_36b reuse other checks and hand their results
 * to ZmienNrBledu. ZsumujKlasouzytki merges land-use entries that share a designation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MigracjaDanych;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML.Geometry;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.Adres;
using SytaVio;
using Npgsql;
using System.Security.Cryptography;
using NetTopologySuite.Geometries;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using Point = SytaVio.GML.Geometry.Point;
using NetTopologySuite.Operation.Union;
using System.Diagnostics.Contracts;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Groups the land-use entries by their designation text and folds each group into its
        /// first entry by adding the other entries' areas to it. The sum is written into that first
        /// feature object itself, so it carries the group total. Example: three entries with the
        /// same designation and areas 0.50, 0.25 and 0.05 produce one entry of 0.80; an entry whose
        /// designation is unique passes through unchanged.
        /// </summary>
        private FeatureCollection ZsumujKlasouzytki(FeatureCollection klasouzytkiWDzialceMapa)
        {
            FeatureCollection ret = new FeatureCollection();

            ret.AddRange(
                klasouzytkiWDzialceMapa.Enumerate<EGB_Klasouzytek>()
                .GroupBy(k => $"{k.OznaczenieKlasouzytku}")
                .Select(x => {
                    // Skip(1) keeps the seed entry from being added to itself, which would double
                    // its own area.
                    return x.Skip(1)
                        .Aggregate(x.First(), (aggr, current) =>
                        {
                            aggr.PowierzchniaEwidencyjnaKlasouzytku.Value += current.PowierzchniaEwidencyjnaKlasouzytku.Value;
                            return aggr;
                        });
                }), false);

            return ret;
        }


        /// <summary>
        /// Poprawność atrybutu Powierzchnia Ewidencyjna działki ewidencyjnej
        /// </summary>
        public List<Blad> MJZSIN2_17(bool addErrors = true, double? mp = 0.3)
        {
            // Boundary points are matched to ring vertices by this coordinate text, so a vertex
            // links to a point only when both coordinates format identically; no tolerance is
            // applied.
            Func<Pos, string> keySelector = (point) => $"{point.X}_{point.Y}";

            // The counters feed the progress event; index is advanced once per parcel, whether or
            // not that parcel is checked.
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            // The summary is rebuilt on each run, so after the loop it holds one row per parcel
            // that had geometry and an area value in this run only.
            zestawienieDpMax.Clear();

            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka.Geometria != null && dzialka.PowierzchniaEwidencyjna != null)
                {
                    if (dzialka.PowierzchniaEwidencyjna.Value != null)
                    {
                        // The recorded area is multiplied by 10000 to get square metres, so 0.1234
                        // becomes 1234 m2.
                        double a = (double)dzialka.PowierzchniaEwidencyjna.Value * 10000.0; // [m2]
                        var geom = ntsDzialki[dzialka.Id];
                        // A parcel with no entry geometry gets 0 m2 here, so its whole recorded
                        // area counts as the deviation below; the result is rounded to whole
                        // square metres.
                        double pp = geom == null ? 0 : Math.Round(PowierzchniaZPoprawka(geom)); // [m2]

                        List<double> listDPmax = new List<double>();

                        // Each ring of the parcel, outer boundary and any holes, contributes its
                        // own tolerance term, combined after the loop.
                        List<LinearRing> rings = ST_DumpRings(dzialka.Geometria);

                        double mpValue = 0.1;
                        // Worked out once per parcel from all its boundary points; it is used only
                        // when the caller passes mp as null.
                        double mpParametr = UzyskajParametrMP(dzialka);

                        // When any boundary point comes from point sets, the allowed deviation
                        // below is tripled and a different catalogue error is used.
                        bool czyNaDzialceSaZbioryPunktow = dzialka.PunktGranicyDzialki.Any(x => x.ZrodloDanychZRD == EGB_ZrodloDanychZRD.ZbioryPunktow);
                        // When two boundary points of a parcel share the same coordinates, only
                        // the first of them is kept. Points without geometry are filtered
                        // out first so that keySelector never dereferences a null.
                        Dictionary<string, EGB_PunktGraniczny> punktyGraniczne = dzialka.PunktGranicyDzialki
                            .Where(x => x.Geometria != null)
                            .GroupBy(x => keySelector(x.Geometria.Pos))
                            .ToDictionary(g => g.Key, g => g.First());

                        // Only ring vertices that match a boundary point are kept, in ring order;
                        // unmatched vertices are dropped, so the tolerance reflects the matched
                        // points only.
                        foreach (LinearRing ring in rings)
                        {
                            List<Point> points = new List<Point>();

                            foreach (Pos pos in ring.PosList)
                            {
                                var key = keySelector(pos);
                                if (punktyGraniczne.ContainsKey(key))
                                    points.Add(punktyGraniczne[key].Geometria);
                            }

                            // For a ring that repeats its first vertex at the end, as GML rings
                            // do, appending the second point gives that closing vertex a following
                            // neighbour. Each real vertex is then the middle of one triple in
                            // ObliczDpMax. Example: closed square of 5 positions becomes 6 points,
                            // and indices 1 to 4 cover all four corners.
                            if (points.Count > 1)
                                points.Add(points[1]);

                            // An explicit mp, 0.3 by default, overrides the value derived from the
                            // boundary points.
                            if (mp == null)
                                mpValue = mpParametr;
                            else
                                mpValue = (double)mp;

                            double DP = ObliczDpMax(points);
                            // Per-ring term mp * sqrt(DP / 8). Example: a 10 m by 10 m square
                            // gives DP = 4 * 200 = 800, sqrt(100) = 10, and with mp 0.3 the term
                            // is 3 m2. A ring with fewer than three matched points gives DP 0 and
                            // a term of 0.
                            listDPmax.Add(mpValue * Math.Sqrt(DP / 8.0));
                        }

                        // Ring terms are combined as the square root of their sum of squares, then
                        // rounded to whole square metres: terms 3 and 4 give 5 m2.
                        double dPmax = listDPmax.Sum(x => x * x);

                        dPmax = Math.Round(Math.Sqrt(dPmax));

                        // Both areas are already rounded, so the deviation is a whole number of
                        // square metres as well.
                        double wartoscBezwzględna = Math.Round(Math.Abs(a - pp));
                        // Example: recorded 1234 m2, geometric 1228 m2, deviation 6, dPmax 5. With
                        // point-set points the limit is 15, so no error; without them 6 exceeds 5
                        // and error 1002 is reported. Equal to the limit is allowed.
                        if (czyNaDzialceSaZbioryPunktow && wartoscBezwzględna > dPmax * 3)
                        {
                            DopiszBlad(
                                errors, dzialka, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(1001), dzialka, nameof(dzialka.PowierzchniaEwidencyjna), a.ToString())
                                {
                                    Uwagi = $"Przekroczona dopuszczalna odchyłka powierzchni dla działki z punktami granicznymi ZRD9: pow.ewid.: {a} [m2], pow.geom: {pp} [m2], dP: {wartoscBezwzględna} [m2], dPmax: {dPmax} [m2], 3 * dPmax: {dPmax * 3} [m2]"
                                }
                            );
                        }
                        else if (czyNaDzialceSaZbioryPunktow == false && wartoscBezwzględna > dPmax)
                        {
                            DopiszBlad(
                                errors, dzialka, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(1002), dzialka, nameof(dzialka.PowierzchniaEwidencyjna), a.ToString())
                                {
                                    Uwagi = $"Przekroczona dopuszczalna odchyłka powierzchni dla działki: pow.ewid.: {a} [m2], pow.geom: {pp} [m2], dP: {wartoscBezwzględna} [m2], dPmax: {dPmax} [m2]"
                                }
                            );
                        }
                        // The summary row is added whether or not an error was raised, carrying
                        // the rounded areas and limit used.
                        zestawienieDpMax.Add(new DpMax(dzialka, pp, wartoscBezwzględna, dPmax, czyNaDzialceSaZbioryPunktow));
                    }
                }

                // Progress is reported for every parcel, including those skipped for missing
                // geometry or area.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// For each inner point of the list, adds the squared distance between its previous and
        /// next points, i.e. the squared length of the chord that skips it. The first and last
        /// entries only serve as neighbours. Lists of fewer than three points return 0.
        /// </summary>
        private static double ObliczDpMax(List<Point> punkty)
        {
            double sumaWczorow = 0;

            for (int i = 1; i < punkty.Count - 1; i++)
            {
                double xA = punkty[i - 1].Pos.X;
                double yA = punkty[i - 1].Pos.Y;

                double xC = punkty[i + 1].Pos.X;
                double yC = punkty[i + 1].Pos.Y;

                double mianownikd = Math.Abs((xC - xA) * (xC - xA) + (yC - yA) * (yC - yA));
                sumaWczorow += mianownikd;
            }

            return sumaWczorow;
        }

        /// <summary>
        /// Returns the largest position error declared by any boundary point of the parcel, never
        /// below 0.1. Example: points marked 0.1 and 0.6 give 0.6. mpBrakDanych is treated like the
        /// worst class, 3. Points with no value or with other enum values are ignored, and a parcel
        /// with no points gets 0.1.
        /// </summary>
        private double UzyskajParametrMP(EGB_DzialkaEwidencyjna egb_dzialkaEwidencyjna)
        {
            double mpParametr = 0.1;

            foreach (var punkt in egb_dzialkaEwidencyjna.PunktGranicyDzialki)
            {
                if (punkt.BladPolozeniaWzgledemOsnowy != null)
                {
                    switch (punkt.BladPolozeniaWzgledemOsnowy)
                    {
                        case EGB_BladPolozeniaWzgledemOsnowy.mpBląd0_1:
                            mpParametr = Math.Max(0.1, mpParametr);
                            break;
                        case EGB_BladPolozeniaWzgledemOsnowy.mpBląd0_3:
                            mpParametr = Math.Max(0.3, mpParametr);
                            break;
                        case EGB_BladPolozeniaWzgledemOsnowy.mpBląd0_6:
                            mpParametr = Math.Max(0.6, mpParametr);
                            break;
                        case EGB_BladPolozeniaWzgledemOsnowy.mpBląd1_5:
                            mpParametr = Math.Max(1.5, mpParametr);
                            break;
                        case EGB_BladPolozeniaWzgledemOsnowy.mpBląd3:
                            mpParametr = Math.Max(3, mpParametr);
                            break;
                        case EGB_BladPolozeniaWzgledemOsnowy.mpBrakDanych:
                            mpParametr = Math.Max(3, mpParametr);
                            break;
                    }
                }
            }

            return mpParametr;
        }

        /// <summary>
        /// Predefiniowana treść (IdDokumentuTozsamosci)
        /// </summary>
        public List<Blad> MJZSIN2_36a(bool addErrors = true)
        {
            // The same list returned by MJEGiB_194 is passed to ZmienNrBledu with 1003 and then
            // returned, so both checks share one implementation of the test.
            var blad = MJEGiB_194(addErrors);
            ZmienNrBledu(blad, 1003);
            return blad;
        }

        /// <summary>
        /// Predefiniowana treść (Wojewodztwo)
        /// </summary>
        public List<Blad> MJZSIN2_36b(bool addErrors = true)
        {
            // Same pattern as MJZSIN2_36a, reusing MJEGiB_168 with number 1004.
            var blad = MJEGiB_168(addErrors);
            ZmienNrBledu(blad, 1004);
            return blad;
        }

        /// <summary>
        /// Poprawność atrybutu Typ Gleby w przypadku konturów klasyfikacyjnych
        /// </summary>
        public List<Blad> MJZSIN2_39(bool addErrors = true)
        {
            int max = kontury.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_KonturKlasyfikacyjny egb_KonturKlasyfikacyjny in kontury.Values)
            {
                // A soil-type object with all six fields empty is treated the same as a missing
                // object.
                if (egb_KonturKlasyfikacyjny.OznaczenieTypuGleby == null ||
                    (egb_KonturKlasyfikacyjny.OznaczenieTypuGleby != null &&
                    egb_KonturKlasyfikacyjny.OznaczenieTypuGleby.GruntyLesneNaTerGor == null &&
                    egb_KonturKlasyfikacyjny.OznaczenieTypuGleby.GruntyLesneNaTerNizIWyz == null &&
                    egb_KonturKlasyfikacyjny.OznaczenieTypuGleby.GruntyOrneNaTerGor == null &&
                    egb_KonturKlasyfikacyjny.OznaczenieTypuGleby.GruntyOrneNaTerNizIWyz == null &&
                    egb_KonturKlasyfikacyjny.OznaczenieTypuGleby.LakiIPsNaTerGor == null &&
                    egb_KonturKlasyfikacyjny.OznaczenieTypuGleby.LakiIPsNaTerNizIWyz == null))
                {
                    // Both branches give the same message; only the catalogue number differs, 1538
                    // when no nil reason is recorded and 1539 when one is.
                    if (egb_KonturKlasyfikacyjny.OznaczenieTypuGleby_nilReason == null)
                    {
                        // brak atrybutu
                        DopiszBlad(errors,
                            egb_KonturKlasyfikacyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1538), egb_KonturKlasyfikacyjny, nameof(egb_KonturKlasyfikacyjny.OznaczenieTypuGleby), "brak")
                            { Uwagi = $"Brak wartości atrybutu typ gleby" });

                    }
                    else
                    {
                        // atrybut specjalny - wartosc nil
                        DopiszBlad(errors,
                            egb_KonturKlasyfikacyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1539), egb_KonturKlasyfikacyjny, nameof(egb_KonturKlasyfikacyjny.OznaczenieTypuGleby), "brak")
                            { Uwagi = $"Brak wartości atrybutu typ gleby" });
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_KonturKlasyfikacyjny.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu DzialkaObjętaFormąOchronyPrzyrody działki ewidencyjnej
        /// </summary>
        public List<Blad> MJZSIN2_43(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // A missing value is accepted when a nil reason is recorded; only a value missing
                // with no reason at all is reported.
                if (egb_DzialkaEwidencyjna.DzialkaObjetaFormaOchronyPrzyrody == null)
                {
                    if (egb_DzialkaEwidencyjna.DzialkaObjetaFormaOchronyPrzyrody_nilReason == null)
                    {
                        // brak atrybutu
                        DopiszBlad(errors,
                             egb_DzialkaEwidencyjna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1543), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.DzialkaObjetaFormaOchronyPrzyrody), "brak")
                            { Uwagi = $"Brak wartości artybutu dzialkaobjetaformaochronyprzyrody lub brak artybutu specjalnego NilReason" });

                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu Waznosc_od 	
        /// </summary>
        public List<Blad> MJZSIN2_44(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // A missing start date is accepted only with the unpopulated nil reason; any other
                // reason, or none, raises 1544.
                if (egb_DzialkaEwidencyjna.WaznoscOd == null)
                {
                    if (egb_DzialkaEwidencyjna.WaznoscOd_nilReason != NilReason.unpopulated)
                    {
                        DopiszBlad(errors,
                            egb_DzialkaEwidencyjna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1544), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.WaznoscOd), "brak")
                            { Uwagi = $"Nieprawidłowa wartość atrybutu waznosc od" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }


        /// <summary>
        /// Poprawność atrybutu Waznosc_do 	
        /// </summary>
        public List<Blad> MJZSIN2_45(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                if (egb_DzialkaEwidencyjna.WaznoscDo == null)
                {
                    // A missing end date is accepted only with the other nil reason; any other
                    // reason, or none, raises 1545.
                    if (egb_DzialkaEwidencyjna.WaznoscDo_nilReason != NilReason.other)
                    {
                        DopiszBlad(errors,
                            egb_DzialkaEwidencyjna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1545), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.WaznoscDo), "brak")
                            { Uwagi = $"Nieprawidłowa wartość atrybutu waznosc do" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }


        /// <summary>
        /// Poprawność atrybutu NrRejestruZabytkow działki ewidencyjnej 	
        /// </summary>
        public List<Blad> MJZSIN2_48(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // As in MJZSIN2_43, only a number missing with no nil reason is reported.
                if (egb_DzialkaEwidencyjna.NrRejestruZabytkow == null)
                {
                    if (egb_DzialkaEwidencyjna.NrRejestruZabytkow_nilReason == null)
                    {
                        // brak atrybutu
                        DopiszBlad(errors,
                            egb_DzialkaEwidencyjna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1548), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.NrRejestruZabytkow), "brak")
                            { Uwagi = $"Brak artybutu nrrejestruzabytkow lub brak artybutu specjalnego NilReason" });

                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }


        /// <summary>
        /// Poprawność atrybutu IdRejonuStatystycznego 	
        /// </summary>
        public List<Blad> MJZSIN2_50(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // Null and empty identifiers are both reported with 1550.
                if (string.IsNullOrEmpty(egb_DzialkaEwidencyjna.IdRejonuStatystycznego))
                {
                    DopiszBlad(errors,
                        egb_DzialkaEwidencyjna, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(1550), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.IdRejonuStatystycznego), "brak")
                        { Uwagi = $"Brak artybutu idRejonuStatystycznego" });
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu pesel 	
        /// </summary>
        public List<Blad> MJZSIN2_54a(bool addErrors = true)
        {
            int max = osoby.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_OsobaFizyczna egb_OsobaFizyczna in osoby.Values)
            {
                // Persons without a PESEL, null or empty, are skipped and not reported.
                if (egb_OsobaFizyczna.Pesel != null && !string.IsNullOrEmpty(egb_OsobaFizyczna.Pesel))
                {
                    string pesel = egb_OsobaFizyczna.Pesel;

                    // Length is checked first, so CheckPESEL only ever receives an 11-character
                    // value and one person gets at most one of 1560 or 1555.
                    if (pesel.Length != 11)
                    {
                        DopiszBlad(errors,
                            egb_OsobaFizyczna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1560), egb_OsobaFizyczna, "pesel", pesel)
                            { Uwagi = $"Nieprawidłowa liczba cyfr w numerze PESEL: {pesel}" });
                    }
                    else if (CheckPESEL(pesel) == false)
                    {
                        DopiszBlad(errors,
                            egb_OsobaFizyczna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1555), egb_OsobaFizyczna, "pesel", pesel)
                            { Uwagi = $"Nieprawidłowa suma kontrolna dla nr PESEL: {pesel}" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_OsobaFizyczna.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu regon 	
        /// </summary>
        public List<Blad> MJZSIN2_54b(bool addErrors = true)
        {
            int max = instytucje.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_Instytucja instytucja in instytucje.Values)
            {
                if (instytucja.Regon != null && !string.IsNullOrEmpty(instytucja.Regon))
                {
                    string regon = instytucja.Regon;

                    // Both the 9-character and the 14-character REGON form are accepted; any other
                    // length raises 1554 and the checksum is not tested.
                    if (regon.Length != 14 && regon.Length != 9)
                    {
                        DopiszBlad(errors,
                            instytucja, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1554), instytucja, "regon", regon)
                            { Uwagi = $"Nieprawidłowa liczba cyfr w numerze REGON: {regon}" });
                    }
                    else if (CheckREGON(regon) == false)
                    {
                        DopiszBlad(errors,
                            instytucja, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1553), instytucja, "regon", regon)
                            { Uwagi = $"Nieprawidłowa suma kontrolna dla nr REGON: {regon}" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(instytucja.Id, index++, max));
            }
            return errors;
        }


        /// <summary>
        /// Poprawność atrybutu regon 	
        /// </summary>
        public List<Blad> MJZSIN2_54c(bool addErrors = true)
        {
            int max = podmiotyGrupowe.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_PodmiotGrupowy egb_PodmiotGrupowy in podmiotyGrupowe.Values)
            {
                if (egb_PodmiotGrupowy.Regon != null && !string.IsNullOrEmpty(egb_PodmiotGrupowy.Regon))
                {
                    string regon = egb_PodmiotGrupowy.Regon;

                    // Same test as MJZSIN2_54b for group subjects, with catalogue numbers 1552 and
                    // 1551 instead.
                    if (regon.Length != 14 && regon.Length != 9)
                    {
                        DopiszBlad(errors,
                            egb_PodmiotGrupowy, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1552), egb_PodmiotGrupowy, "regon", regon)
                            { Uwagi = $"Nieprawidłowa liczba cyfr w numerze REGON: {regon}" });
                    }
                    else if (CheckREGON(regon) == false)
                    {
                        DopiszBlad(errors,
                            egb_PodmiotGrupowy, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(1551), egb_PodmiotGrupowy, "regon", regon)
                            { Uwagi = $"Nieprawidłowa suma kontrolna dla nr REGON: {regon}" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_PodmiotGrupowy.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu udział we własności względem nieruchomości
        /// </summary>
        public List<Blad> MJZSIN2_55a(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // Parcels without this relation are skipped and not reported.
                if (egb_DzialkaEwidencyjna.Jrg2 != null)
                {
                    // Each ownership share pointing at the parcel's entity is checked on its own,
                    // so a parcel gets one 1557 error per share with none of the four holder types
                    // set.
                    foreach (var feature in egb_DzialkaEwidencyjna.Jrg2.IncomingRelations)
                    {
                        if (feature is EGB_UdzialWlasnosci egb_UdzialWlasnosci &&
                            egb_UdzialWlasnosci.PodmiotUdzialuWlasnosci.OsobaFizyczna5 == null &&
                            egb_UdzialWlasnosci.PodmiotUdzialuWlasnosci.Instytucja3 == null &&
                            egb_UdzialWlasnosci.PodmiotUdzialuWlasnosci.PodmiotGrupowy1 == null &&
                            egb_UdzialWlasnosci.PodmiotUdzialuWlasnosci.Malzenstwo4 == null)
                        {
                            DopiszBlad(errors,
                                egb_DzialkaEwidencyjna, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(1557), egb_DzialkaEwidencyjna, nameof(egb_UdzialWlasnosci.PodmiotUdzialuWlasnosci), "brak")
                                { Uwagi = $"Brak właściciela działki" });
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu Georeferencja działki ewidencyjnej
        /// </summary>
        public List<Blad> MJZSIN2_55b(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // Geometry present means no error whatever the georeferencing; missing geometry
                // gives 1556 when nothing else exists and 1558 when only a georeference exists.
                if (egb_DzialkaEwidencyjna.Geometria == null && egb_DzialkaEwidencyjna.Georeferencja == null)
                {
                    DopiszBlad(errors,
                        egb_DzialkaEwidencyjna, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(1556), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.Geometria), "brak")
                        { Uwagi = $"Brak geometrii działki" });
                }
                else if (egb_DzialkaEwidencyjna.Geometria == null && egb_DzialkaEwidencyjna.Georeferencja != null)
                {
                    DopiszBlad(errors,
                        egb_DzialkaEwidencyjna, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(1558), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.Georeferencja), "brak")
                        { Uwagi = $"Występuje tylko georeferencja działki" });
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }


        /// <summary>
        /// Poprawność obiektu EGB_NumerKW
        /// </summary>
        public List<Blad> MJZSIN2_56(bool addErrors = true)
        {
            int max = dzialki.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in dzialki.Values)
            {
                // Each electronic land-register number is checked separately, so one parcel can
                // collect several errors.
                if (egb_DzialkaEwidencyjna.NumerElektronicznejKW != null)
                {
                    foreach (string numer in egb_DzialkaEwidencyjna.NumerElektronicznejKW)
                    {
                        // Numbers of any length other than 15 are reported with 1546 without
                        // running CheckNKW.
                        if (numer.Length != 15)
                        {
                            DopiszBlad(errors,
                                egb_DzialkaEwidencyjna, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(1546), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.NumerElektronicznejKW), numer)
                                { Uwagi = $"Nieprawidłowa liczba znaków w numerze NKW: {numer}" });
                        }
                        else if (CheckNKW(numer) == false)
                        {
                            DopiszBlad(errors,
                                egb_DzialkaEwidencyjna, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(1547), egb_DzialkaEwidencyjna, nameof(egb_DzialkaEwidencyjna.NumerElektronicznejKW), numer)
                                { Uwagi = $"Nieprawidłowa suma kontrolna numeru NKW: {numer}" });
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, index++, max));
            }
            return errors;
        }

        /// <summary>
        /// Poprawność atrybutu Terytu ulicy
        /// </summary>
        public List<Blad> MJZSIN2_57(bool addErrors = true)
        {
            int max = adresy.Count;
            int index = 1;

            List<Blad> errors = new List<Blad>();

            foreach (EGB_Adres egb_Adres in adresy.Values)
            {
                // Only addresses that name a street but lack its TERYT code are considered.
                if (egb_Adres.TerytUlicy == null && egb_Adres.Ulica != null)
                {
                    // One 1559 error is raised for each parcel, building or premises that refers
                    // to the address; an address with no such references is not reported.
                    foreach (var feature in egb_Adres.IncomingRelations)
                    {
                        if (feature is EGB_DzialkaEwidencyjna || feature is EGB_Budynek || feature is EGB_LokalSamodzielny)
                        {
                            DopiszBlad(errors,
                                egb_Adres, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(1559), egb_Adres, nameof(egb_Adres.TerytUlicy), "brak")
                                { Uwagi = $"Brak terytu dla ulicy posiadającej nazwę. Adres dotyczy obiektu: {feature.GetType().Name} o id: {feature.Id}" });
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_Adres.Id, index++, max));
            }
            return errors;
        }
    }
}
