/*
 * Runs quality-control checks 107 to 124 on the cadastral parcels in dzialki, one rule per method.
 * Each checking method walks dzialki.Values and tests each parcel, optionally against its sheet,
 * precinct, class areas, boundary points or addresses. A violation becomes a Blad built from the
 * KatalogBledow entry with the same number and is passed to DopiszBlad together with the local
 * list and the addErrors flag; the list is then returned. MJNoticeForProcedure reports progress
 * after each parcel with a 1-based counter and the total. Geometric checks read NetTopologySuite
 * geometries from ntsDzialki and related lookups by object Id, and query spatialIndexEGiB, so
 * those must be filled before these methods are called. Methods 108, 109 and 112 inspect no data
 * and record a single entry marking the check as not automatable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using SytaVio;
using System.Text.RegularExpressions;
using NetTopologySuite.Index.Strtree;
using SytaVio.GML;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.EGiB.Adres;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Metoda wykonuje procedurę kontroli jakości dla działek ewidencyjnych
        /// </summary>
        /// <param name="addErrors">Flaga decydująca o dodawaniu błędów do list</param>
        /// <returns>Metoda zwraca listę błędów wykrytych przez procedurę kontrolną</returns>
        public List<Blad> MJEGiB_107(bool addErrors = true)
        {
            // The total is read once so every progress event reports the same denominator; i
            // starts at 1 so the last event reports count of count.
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // The pattern match skips parcels with no area object, and the HasValue test below
                // skips areas without a number, so neither raises an error.
                if (dzialka.PowierzchniaEwidencyjna is SytaVio.Area pow)
                {
                    // An area below 0.01 is flagged unless its precision is gt10_tys_m2: 0.005
                    // with any other precision is reported, 0.005 with gt10_tys_m2 is not, and
                    // 0.01 itself passes. Negative values also fall under the threshold.
                    if (pow.Value.HasValue && pow.Value < 0.01 && pow.Precyzja != Precyzja.gt10_tys_m2) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(107), dzialka, "PowierzchniaEwidencyjna", pow.Value.ToString()));
                }
                // Raised for every parcel, flagged or not, and only if a handler is attached.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_108(bool addErrors = true)
        {
            var errors = new List<Blad>();
            // No parcel is examined; one Blad with no object and weight
            // brak_mozliwosci_kontroli_automatycznej is recorded, with a remark that the check is
            // left for manual work.
            DopiszBlad(errors, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(108), null, "numerElektronicznejKW", "") { WagaBledu = WagaBledu.brak_mozliwosci_kontroli_automatycznej, Uwagi = "Nie wykonano - kontrola manualna" });
            return errors;
        }

        public List<Blad> MJEGiB_109(bool addErrors = true)
        {
            var errors = new List<Blad>();
            // Same pattern as check 108, for the monument register number attribute.
            DopiszBlad(errors, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(109), null, "nrRejestruZabytkow", "") { WagaBledu = WagaBledu.brak_mozliwosci_kontroli_automatycznej, Uwagi = "Nie wykonano - kontrola manualna" });
            return errors;
        }

        public List<Blad> MJEGiB_110(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Parcels without a statistical region id are not checked at all.
                if (dzialka.IdRejonuStatystycznego is string idrs)
                {
                    // Stays empty when neither location path yields a unit; since every string
                    // starts with an empty string, such parcels pass.
                    string idjednostkierejstaw = "";
                    // The unit id is taken from the precinct in LokalizacjaDzialki2 first; the
                    // sheet's precinct via LokalizacjaDzialki1 is only a fallback.
                    if (dzialka.LokalizacjaDzialki2?.LokalizacjaObrebu is EGB_JednostkaEwidencyjna obreb)
                    {
                        idjednostkierejstaw = obreb.IdJednostkiEwid;
                    }
                    else if (dzialka.LokalizacjaDzialki1?.LokalizacjaArkusza?.LokalizacjaObrebu is EGB_JednostkaEwidencyjna obr)
                    {
                        idjednostkierejstaw = obr.IdJednostkiEwid;
                    }
                    // A prefix test: with unit id "X1", a region id "X1.RS5" passes while "X2.RS5"
                    // is flagged.
                    if (!idrs.StartsWith(idjednostkierejstaw)) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(110), dzialka, "idRejonuStatystycznego", idrs));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_111(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka.IdRejonuStatystycznego is string idrs)
                {
                    // The pattern is not anchored and both wildcards accept anything, so this only
                    // tests that the id contains "RS" in upper case: "1.RS02" passes, "1.rs02" is
                    // flagged.
                    string regexp = ".*RS.*";
                    if (!Regex.IsMatch(idrs, regexp)) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(111), dzialka, "idRejonuStatystycznego", idrs));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_112(bool addErrors = true)
        {
            var errors = new List<Blad>();
            // Recorded without inspecting data, with an empty attribute name and a remark that the
            // check is external.
            DopiszBlad(errors, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(112), null, "", "") { WagaBledu = WagaBledu.brak_mozliwosci_kontroli_automatycznej, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return errors;
        }

        public List<Blad> MJEGiB_113(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Archival parcels are skipped; only active ones must have an active land-use
                // class.
                if (!dzialka.Archiwalny)
                {
                    bool isBrakKlas = false;
                    // A missing or empty class list counts as having no class.
                    if (dzialka.KlasouzytekWGranicachDzialki == null || dzialka.KlasouzytekWGranicachDzialki.Count == 0)
                    {
                        isBrakKlas = true;
                    }
                    else if (dzialka.KlasouzytekWGranicachDzialki != null && dzialka.KlasouzytekWGranicachDzialki.Count > 0)
                    {
                        // Starts as missing and is cleared only when a non-archival class is
                        // found, so a parcel whose two classes are both archival is flagged.
                        isBrakKlas = true;
                        foreach (EGB_Klasouzytek klas in dzialka.KlasouzytekWGranicachDzialki)
                        {
                            if (!klas.Archiwalny)
                            {
                                isBrakKlas = false;
                                break;
                            }
                        }
                    }
                    if (isBrakKlas) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(113), dzialka, "KlasouzytekWGranicachDzialki", "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_114(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Parcels without classes or without an area object are skipped; archival parcels
                // are not filtered here.
                if (dzialka.KlasouzytekWGranicachDzialki != null && dzialka.KlasouzytekWGranicachDzialki.Count > 0 && dzialka.PowierzchniaEwidencyjna != null)
                {
                    double? pow = dzialka.PowierzchniaEwidencyjna.Value;
                    if (pow.HasValue)
                    {
                        pow = dzialka.PowierzchniaEwidencyjna.Value;
                        double powierzchniaDzialki = (double)pow.Value;
                        double sumowanieKlas = 0;
                        foreach (EGB_Klasouzytek klas in dzialka.KlasouzytekWGranicachDzialki)
                        {
                            if (klas.PowierzchniaEwidencyjnaKlasouzytku != null)
                            {
                                pow = klas.PowierzchniaEwidencyjnaKlasouzytku.Value;
                                // Classes with no area object or no numeric value add nothing to
                                // the sum.
                                if (pow.HasValue) sumowanieKlas = sumowanieKlas + (double)klas.PowierzchniaEwidencyjnaKlasouzytku.Value;
                            }
                        }
                        pow = dzialka.PowierzchniaEwidencyjna.Value;
                        // The parcel area is compared exactly with the class sum rounded to four
                        // decimals: area 0.5 with classes 0.3 and 0.2 passes, with 0.3 and 0.19 it
                        // is flagged. The remark shows the unrounded sum.
                        if (pow != Math.Round(sumowanieKlas, 4)) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(114), dzialka, "KlasouzytekWGranicachDzialki", powierzchniaDzialki.ToString()) { Uwagi = string.Format("pow. działki: {0}, pow. klasoużytków: {1}", powierzchniaDzialki, sumowanieKlas) });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_115(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Only active parcels need a registration unit.
                if (!dzialka.Archiwalny)
                {
                    // Two distinct reports: "brak" when no unit is linked, the unit's Id when the
                    // linked unit is archival.
                    if (dzialka.Jrg2 == null)
                    {
                        DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(115), dzialka, "Jrg2", "brak"));
                    }
                    else if (dzialka.Jrg2.Archiwalny)
                    {
                        DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(115), dzialka, "Jrg2", dzialka.Jrg2.Id));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_116(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka.LokalizacjaDzialki1 != null)
                {
                    // Geometries are looked up by parcel and sheet Id; a null geometry on either
                    // side skips the test.
                    var dzialkaGeom = (Polygon)ntsDzialki[dzialka.Id];
                    var arkuszEwidGeom = (MultiPolygon)ntsArkuszeEwidencyjne[dzialka.LokalizacjaDzialki1.Id];
                    // NetTopologySuite Contains requires no point of the parcel outside the sheet,
                    // so a parcel lying partly or wholly outside is flagged, while one sharing
                    // part of the sheet's edge still passes.
                    if (dzialkaGeom != null && arkuszEwidGeom != null && arkuszEwidGeom != null && dzialkaGeom != null && !arkuszEwidGeom.Contains(dzialkaGeom))
                    {
                        string iddzialki = (dzialka.IdDzialki ?? "");
                        string idobrebu = "";
                        // The precinct id in the remark comes from LokalizacjaDzialki2 and stays
                        // empty when that link is absent.
                        if (dzialka.LokalizacjaDzialki2 != null) idobrebu = (dzialka.LokalizacjaDzialki2.IdObrebu ?? "");
                        DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(116), dzialka, "LokalizacjaDzialki1", iddzialki) { Uwagi = string.Format("dzialka: {0}, obreb: {1}", iddzialki, idobrebu) });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_117(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Only the combination of an active parcel and an archival sheet is reported;
                // parcels without a sheet pass.
                if (!dzialka.Archiwalny && dzialka.LokalizacjaDzialki1 != null && dzialka.LokalizacjaDzialki1.Archiwalny)
                {
                    DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(117), dzialka, "LokalizacjaDzialki1", dzialka.LokalizacjaDzialki1.Id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_118(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka.LokalizacjaDzialki2 != null)
                {
                    // Same containment test as check 116, against the precinct geometry instead of
                    // the sheet.
                    var dzialkaGeom = (Polygon)ntsDzialki[dzialka.Id];
                    var obrebyEwidGeom = (MultiPolygon)ntsObrebyEwidencyjne[dzialka.LokalizacjaDzialki2.Id];
                    if (dzialkaGeom != null && obrebyEwidGeom != null && obrebyEwidGeom != null && dzialkaGeom != null && !obrebyEwidGeom.Contains(dzialkaGeom))
                    {
                        string iddzialki = (dzialka.IdDzialki ?? "");
                        string idobrebu = (dzialka.LokalizacjaDzialki2.IdObrebu ?? "");
                        DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(118), dzialka, "LokalizacjaDzialki2", iddzialki) { Uwagi = string.Format("dzialka: {0}, obreb: {1}", iddzialki, idobrebu) });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_119(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Mirrors check 117 for the precinct link.
                if (!dzialka.Archiwalny && dzialka.LokalizacjaDzialki2 != null && dzialka.LokalizacjaDzialki2.Archiwalny)
                {
                    DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(119), dzialka, "LokalizacjaDzialki2", dzialka.LokalizacjaDzialki2.Id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_120(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Applies only to active parcels that have a geometry.
                if (!dzialka.Archiwalny && dzialka.Geometria != null)
                {
                    // Fewer than three boundary points, or none, produce a single "brak" error and
                    // the per-point loop is skipped.
                    if (dzialka.PunktGranicyDzialki == null || dzialka.PunktGranicyDzialki.Count < 3)
                    {
                        DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(120), dzialka, "PunktGranicyDzialki", "brak"));
                    }
                    else
                    {
                        for (int j = 0; j < dzialka.PunktGranicyDzialki.Count; j++)
                        {
                            var pg = dzialka.PunktGranicyDzialki[j];
                            NilReason? nilr = null;
                            // The nilReason list is matched by index and may be shorter; an index
                            // past its end means no reason, so with four points, two reasons and a
                            // null at index 3 the null is flagged.
                            if (dzialka.PunktGranicyDzialki_nilReason.Count > j) nilr = dzialka.PunktGranicyDzialki_nilReason[j];
                            if (pg == null)
                            {
                                // A null point is accepted only when it carries a nilReason;
                                // archival points are reported by their Id, so one parcel can
                                // yield several errors.
                                if (!nilr.HasValue) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(120), dzialka, "PunktGranicyDzialki", "brak"));
                            }
                            else if (pg.Archiwalny)
                            {
                                DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(120), dzialka, "PunktGranicyDzialki", pg.Id));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_121(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Null entries in the point list are skipped; the other points are tested even on
                // archival parcels.
                if (dzialka.PunktGranicyDzialki != null && dzialka.PunktGranicyDzialki.Count > 0)
                {
                    foreach (EGB_PunktGraniczny pg in dzialka.PunktGranicyDzialki)
                    {
                        if (pg != null)
                        {
                            var dzialkaGeom = (Polygon)ntsDzialki[dzialka.Id];
                            var punktGranicznyGeom = (Point)ntsPunktyGraniczne[pg.Id];
                            // For a point and a polygon, Touches holds only when the point lies on
                            // the polygon's boundary, so a boundary point inside the parcel or
                            // away from it is flagged, with its coordinates as WKT in the remark.
                            if (dzialkaGeom != null && punktGranicznyGeom != null && punktGranicznyGeom != null && dzialkaGeom != null && !punktGranicznyGeom.Touches(dzialkaGeom))
                            {
                                DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(121),dzialka, "PunktGranicyDzialki", pg.Id) { Uwagi = string.Format("współrzędne punktu granicznego: {0}", punktGranicznyGeom.AsText()) });
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_122(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Works in the opposite direction to check 121: starts from the parcel's vertices
                // and looks for indexed boundary points there.
                var dzialkaGeom = (Polygon)ntsDzialki[dzialka.Id];
                if (dzialkaGeom != null)
                {
                    // Coordinates covers every ring, and a ring's closing vertex repeats its
                    // first, so a point missing from the parcel's list at that vertex is reported
                    // twice.
                    foreach (var coor in dzialkaGeom.Coordinates)
                    {
                        var pkt = new Point(coor);
                        // The index is queried with the vertex's envelope and only entries holding
                        // an EGB_PunktGraniczny are kept; matching against the parcel is then by
                        // Id alone.
                        foreach (var pgEGB in spatialIndexEGiB.Query(pkt.EnvelopeInternal).Where(x => x.UserData is EGB_PunktGraniczny).Select(x => (EGB_PunktGraniczny)x.UserData))
                        {
                            if (pgEGB != null)
                            {
                                bool isOK = false;
                                // With no point list, isOK stays false and every point found at a
                                // vertex is reported.
                                if (dzialka.PunktGranicyDzialki != null)
                                foreach (EGB_PunktGraniczny pgEGB_dzialki in dzialka.PunktGranicyDzialki)
                                {
                                    if (pgEGB_dzialki != null && pgEGB_dzialki.Id == pgEGB.Id)
                                    {
                                        isOK = true;
                                        break;
                                    }
                                }
                                if (!isOK) DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(122), dzialka, "PunktGranicyDzialki", pgEGB.Id) { Uwagi = string.Format("współrzędne werteksu działki: {0}", pkt.AsText()) });
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_123(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Used as a general geometry here, without the Polygon cast of the other checks.
                var dzialkaGeom = ntsDzialki[dzialka.Id];
                if (dzialkaGeom != null)
                {
                    var zawarteAdresyWDzialce = new List<FeatureMember>();
                    // The envelope query is only a coarse filter; candidates are collected first
                    // and tested for real containment below.
                    foreach (var adr in spatialIndexEGiB.Query(dzialkaGeom.EnvelopeInternal).Where(x => x.UserData is EGB_Adres).Select(x => (EGB_Adres)x.UserData))
                    {
                        zawarteAdresyWDzialce.Add(adr);
                    }
                    foreach (var adresWDzialce in zawarteAdresyWDzialce)
                    {
                        var adresGeom = (Point)ntsAdresy[adresWDzialce.Id];
                        // An address point inside the parcel must be listed in AdresDzialki; when
                        // that list is null the null-coalescing yields false, so every contained
                        // address is reported.
                        if (dzialkaGeom != null && adresGeom != null && dzialkaGeom.Contains(adresGeom) && !(dzialka.AdresDzialki?.Any(adr => adr.Id == adresWDzialce.Id) ?? false))
                        {
                            DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(123), dzialka, "AdresDzialki", adresWDzialce.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }

        public List<Blad> MJEGiB_124(bool addErrors = true)
        {
            int count = dzialki.Count;
            int i = 1;
            var errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                // Only active parcels with at least one address are checked; each archival address
                // is reported separately by its Id.
                if (!dzialka.Archiwalny && dzialka.AdresDzialki != null && dzialka.AdresDzialki.Count > 0)
                {
                    foreach (EGB_Adres adres in dzialka.AdresDzialki)
                    {
                        if (adres.Archiwalny)
                        {
                            DopiszBlad(errors, dzialka, addErrors, new Blad(KatalogBledow.BladKatalogowy(124), dzialka, "AdresDzialki", adres.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dzialka.Id, i++, count));
            }
            return errors;
        }
    }
}
