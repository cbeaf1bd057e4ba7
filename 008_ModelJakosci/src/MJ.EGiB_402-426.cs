/*
 * Quality checks for catalogue codes 402–426 on boundary points (punktyGraniczne) and leases
 * (dzierzawy), each method returning the list of Blad records for one code. Codes 402–406 and
 * 414–416 run no test and add only one auxiliary-weight record saying the check was not done. The
 * other methods loop over the shared punktyGraniczne or dzierzawy dictionary and test one rule per
 * item. Each hit is passed to DopiszBlad together with the caller's addErrors flag, and
 * MJNoticeForProcedure reports progress as a 1-based counter against the collection count. Code
 * 419 also needs ntsPunktyGraniczne and ntsDzialki to hold geometries keyed by Id before it is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NetTopologySuite;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.ModelPodstawowy;
using NetTopologySuite.Geometries;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PunktGraniczny;
using NetTopologySuite.IO;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region Kody bledow kartoteki budynkow i lokali


        /// <summary>
        /// Placeholder for code 402: it inspects no data and hands DopiszBlad a single record with
        /// no object, empty attribute and value, auxiliary weight and a remark that this is an
        /// external check that was not run.
        /// </summary>
        public List<Blad> MJEGiB_402(Boolean addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(402), null, "", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }

        /// <summary>
        /// Same placeholder pattern as 402, only with catalogue code 403.
        /// </summary>
        public List<Blad> MJEGiB_403(Boolean addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(403), null, "", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }

        /// <summary>
        /// Same placeholder pattern as 402, only with catalogue code 404.
        /// </summary>
        public List<Blad> MJEGiB_404(Boolean addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(404), null, "", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }

        /// <summary>
        /// Same placeholder pattern as 402, only with catalogue code 405.
        /// </summary>
        public List<Blad> MJEGiB_405(Boolean addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(405), null, "", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }

        /// <summary>
        /// Same placeholder pattern as 402, only with catalogue code 406.
        /// </summary>
        public List<Blad> MJEGiB_406(Boolean addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(406), null, "", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }
        #endregion

        #region Kody bledow punktów granicznych

        /// <summary>
        /// 407 - Punkt graniczny ma mniej niz 15 cm dokladnosci - blad formalny
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_407(Boolean addErrors = true)
        {
            // total and n feed the progress event; because n starts at 1 and is post-incremented,
            // the last point is reported as total of total.
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // A point with no geometry is not tested for this code, but it is still counted in
                // the progress event below.
                if (pg.Geometria != null)
                {
                    Boolean bladGeom = false;
                    // Each coordinate is passed to Prec, and the point is flagged as soon as any
                    // coordinate yields more than 2; the break stops the scan, so a point gives at
                    // most one record no matter how many coordinates exceed the limit.
                    foreach (SytaVio.GML.Geometry.DirectPosition p in pg.Geometria.Coordinates)
                    {
                        int s = Prec(p);
                        if (Prec(p) > 2)
                        {
                            bladGeom = true;
                            break;
                        }
                    }
                    if (bladGeom)
                    {
                        // The whole geometry is stored as WKT in the value field, so the record
                        // does not say which coordinate exceeded the limit.
                        DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(407), pg, "Geometria", pg.Geometria.ToWKT()));
                    }
                }
                // Progress is raised for every point, whether it was flagged, skipped for a null
                // geometry, or passed.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 408 - Punkt graniczny nie ma wspolrzednych XY w ukladzie 2000
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_408(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // A point is reported when it has a geometry and WspWUkl2000 returns false for it;
                // points without geometry are skipped.
                if (pg.Geometria != null && !WspWUkl2000(pg))
                {
                    DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(408), pg, "Geometria", pg.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 409 - Punkt graniczny nie ma wspolrzednych XY w ukladzie 2000 w odpowiednim dla powiatu pasie
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_409(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // Same pattern as 408, but the decision comes from WspWeWlasStrefieUkl2000, so a
                // point can pass 408 and still be reported here.
                if (pg.Geometria != null && !WspWeWlasStrefieUkl2000(pg))
                {
                    DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(409), pg, "Geometria", pg.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 410 - idPunktu ma zla skladnie.
        /// Identyfikator punktu granicznego powinien byc zapisany jako serie znakow ASCII z dozwolonego dla identyfikatora lokalnego zakresu
        /// dokladnie "[0-9A-Z_.]" (bez elementow ${userName}, ${host}, z prefiksem ${dataSet}).
        /// Wielkosc liter nie ma znaczenia
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_410(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // A null identifier is tested as an empty string, so the regex call never receives
                // null.
                string id = pg.IdPunktu ?? "";
                // The negated class matches any single character outside digits, uppercase A–Z,
                // underscore and dot, so one such character anywhere flags the id; for example
                // "D12.3_A" passes, while "D12-3" is flagged because of '-'.
                string name = "[^0-9A-Z_.]";
                if (Regex.IsMatch(id, name))
                {
                    DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(410), pg, "idPunktu", id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 411 - idPunktu nie rozpoczyna sie od nastepujacych liter PL, W, P, G, J, O, D.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_411(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                string id = pg.IdPunktu ?? "";
                // The id passes when it starts with one of the listed prefixes and is reported
                // otherwise; for example "G0012" passes and "X0012" gets a 411 record with the id
                // as its value.
                string name = "(^PL.*)|(^W.*)|(^P.*)|(^G.*)|(^O.*)|(^J.*)|(^D.*)";
                if (!Regex.IsMatch(id, name))
                {
                    DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(411), pg, "idPunktu", id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 412 - idPunktu niezgodny dla tego samego lokalnego id (czyli xlink:href)
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_412(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            // Maps each local identifier to the first idPunktu seen with it, in the dictionary's
            // enumeration order; the first point with a given local id is never reported, and only
            // later ones that differ from it are.
            Dictionary<string, string> dictIdLoc = new Dictionary<string, string>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // Points without an IdIIP object are not taken part in this comparison at all.
                if (pg.IdIIP != null)
                {
                    string id = pg.IdPunktu ?? "";
                    string idloc = pg.IdIIP.LokalnyId ?? "";
                    if (!dictIdLoc.ContainsKey(idloc))
                    {
                        dictIdLoc.Add(idloc, id);
                    }
                    else
                    {
                        // Example: point A has local id "1" and idPunktu "D5", point B has local
                        // id "1" and "D6"; A is stored, and B is reported with "D6" as its value.
                        if (dictIdLoc[idloc] != id)  //ten sam idloc wystepuje z innym idPunktu
                        {
                            DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(412), pg, "idPunktu", id));
                            // In this method progress is raised only when a record is added, so n
                            // counts reported points rather than visited ones.
                            MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
                        }
                    }
                }
            }
            return bledy;
        }

        /// <summary>
        /// 413 - idPunktu zdublowany dla punktow nie-archiwalnych
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_413(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            // Collects the idPunktu values of non-archival points; the first occurrence of an id
            // is accepted, and each later occurrence adds its own record.
            HashSet<string> dictNonArch = new HashSet<string>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // Archival points are left out entirely, so an archival point and a live point
                // with the same id never clash here.
                if (!pg.Archiwalny)
                {
                    string id = pg.IdPunktu ?? "";
                    if (!dictNonArch.Contains(id))
                    {
                        dictNonArch.Add(id);
                    }
                    else
                    {
                        DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(413),pg, "idPunktu", id));
                        // As in 412, progress is raised only for reported duplicates.
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
                    }
                }
            }
            return bledy;
        }

        /// <summary>
        /// 414 - Brak wartosci w xlink:href przy zrodloDanychZRD - wniosek o mozliwosc kontroli w OST: "bledne zrodlo danych punktu granicznego (zrodloDanychZRD)"
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_414(Boolean addErrors = true)
        {
            // Placeholder for code 414: no data is read, and one auxiliary record names the
            // zrodloDanychZRD attribute and notes that the check is manual and was not done.
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(414), null, "zrodloDanychZRD", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// 415 - Wartosc E formy 2005, pole 5 niewłaściwe. - wniosek o mozliwosc kontroli w OST: "bledne zrodlo danych punktu granicznego (zrodloDanychZRD)"
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_415(Boolean addErrors = true)
        {
            // Placeholder for code 415, naming the bladPolozeniaWzgledemOsnowy attribute, with the
            // same manual-check remark.
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(415), null, "bladPolozeniaWzgledemOsnowy", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// 416 - Błąd stabilizacji punktu granicznego - wniosek o mozliwosc kontroli w OST: kodStabilizacji - Na zewnątrz budynków stabilizacji nie stwierdzono ani w dokumentacji z pomiaru, ani na pomiarowym szkicu polowym
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_416(Boolean addErrors = true)
        {
            // Placeholder for code 416, naming the kodStabilizacji attribute, with the same
            // manual-check remark.
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(416), null, "kodStabilizacji", "") { WagaBledu = WagaBledu.Pomocniczy, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// 417 - Niewłaściwy kod rzędu granicy
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_417(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // The rule is tested only when both the boundary order code and the id are
                // present; otherwise the point is just counted for progress.
                if (pg.KodRzeduGranicy != null && pg.IdPunktu != null)
                    if (
                        (pg.IdPunktu.StartsWith("PL") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.WojewodztwoPl) ||
                        (pg.IdPunktu.StartsWith("W") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.Wojewodztwo) ||
                        (pg.IdPunktu.StartsWith("P") && !pg.IdPunktu.StartsWith("PL") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.Powiat) ||
                        (pg.IdPunktu.StartsWith("G") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.Gmina) ||
                        (pg.IdPunktu.StartsWith("J") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.Jednostka) ||
                        (pg.IdPunktu.StartsWith("O") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.Obreb) ||
                        (pg.IdPunktu.StartsWith("D") && pg.KodRzeduGranicy != EGB_KodRzeduGranicy.Dzialka)
                        )
                    {
                        // The remark shows the order code as its numeric enum value, through the
                        // cast to int?, next to the id, while the value field holds the enum name.
                        DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(417), pg, "KodRzeduGranicy", pg.KodRzeduGranicy.ToString()) { Uwagi = $"idPunktu: {pg.IdPunktu}, kod rzędu granicy: {(int?)pg.KodRzeduGranicy}" });
                    }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 418 - Brak wskazania na dział ewidencyjny lub wskazanie na dwie działki dla punktu granicznego typu D (grupy: 72.1, 72.3). 
        /// Brak wskazania na dwie działki (lub przynajmniej jedną dla PPK) dla punktu granicznego powiatu, gminy, jednostki ewidencyjnej lub obrębu (grupy: 72.2, 72.4, 72.5).
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_418(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                if (pg.IdPunktu != null)
                {
                    // A point whose id starts with "D" must be referenced by at least two parcels
                    // among its IncomingRelations; every other prefix needs just one. Only
                    // EGB_DzialkaEwidencyjna members are counted.
                    if (pg.IdPunktu.StartsWith("D"))                //P.G. typu d = dzialka
                    {
                        int cnt = 0;
                        foreach (SytaVio.GML.FeatureMember fm in pg.IncomingRelations)
                        {
                            if (fm is EGB_DzialkaEwidencyjna)
                            {
                                cnt++;
                            }
                        }
                        // Example: a "D" point referenced by one parcel gives cnt = 1, so it is
                        // reported with the remark "punkt graniczny należy do 1 działek".
                        if(cnt<2)
                            DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(418), pg, "punktGranicyDzialki", "brak") { Uwagi = $"punkt graniczny należy do {cnt} działek"});
                    }
                    else
                    {
                        int cnt = 0;
                        foreach (SytaVio.GML.FeatureMember fm in pg.IncomingRelations)
                        {
                            if (fm is EGB_DzialkaEwidencyjna)
                            {
                                cnt++;
                            }
                        }
                        // A non-"D" point is reported only when no parcel refers to it, which
                        // means cnt is 0.
                        if(cnt<1)
                            DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(418), pg, "punktGranicyDzialki", "brak") { Uwagi = $"punkt graniczny należy do {cnt} działek"});
                    }
                }
                // Points with a null id are not checked, but they still advance the progress
                // counter.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 419 - Punkt graniczny nie przylega do ksztaltu działki
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_419(Boolean addErrors = true)
        {
            int total = punktyGraniczne.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PunktGraniczny pg in punktyGraniczne.Values)
            {
                // The point's geometry comes from ntsPunktyGraniczne by pg.Id and is cast to an
                // NTS Point; a null entry skips the point.
                NetTopologySuite.Geometries.Point p = (NetTopologySuite.Geometries.Point)ntsPunktyGraniczne[pg.Id];
                if (p != null)
                {
                    // Every parcel that refers to the point is checked separately, so a point that
                    // fails against two parcels yields two records.
                    foreach (SytaVio.GML.FeatureMember fm in pg.IncomingRelations)
                    {
                        SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna dz = fm as SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna;
                        if (dz != null)
                        {
                            // The parcel outline comes from ntsDzialki by the parcel's Id and is
                            // cast to Polygon; a null entry skips that parcel.
                            NetTopologySuite.Geometries.Polygon poly = (NetTopologySuite.Geometries.Polygon)ntsDzialki[dz.Id];
                            if (poly != null)
                            {
                                Boolean intersect = false;
                                // Adjacency here means vertex coincidence: the point passes only
                                // if it intersects a Point built from one of the polygon's
                                // coordinates (shell and holes). A point lying on an edge between
                                // two vertices is still reported.
                                foreach (NetTopologySuite.Geometries.Coordinate c in poly.Coordinates)
                                {
                                    NetTopologySuite.Geometries.Point pp = new NetTopologySuite.Geometries.Point(c);
                                    // Two points intersect only when their coordinates are equal,
                                    // so the test compares positions exactly, with no tolerance.
                                    if (p != null && pp!=null && p.Intersects(pp))   //czy para coordinate-punkt sie pokrywa ?
                                    {
                                        intersect = true;
                                        break;
                                    }
                                }
                                if (!intersect)
                                {
                                    string index = pg.IdPunktu ?? "";
                                    // The value is the point's WKT, and the remark pairs the point
                                    // id (empty if null) with the parcel's IdDzialki.
                                    DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(419), pg, "geometria", p.AsText()) { Uwagi = $"punkt graniczny: {index}, działka: {dz.IdDzialki}" });
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, n++, total));
            }
            return bledy;
        }

        #endregion


        #region Kody bledow dzierzawy



        /// <summary>
        /// 420 - Dzierżawa powinna mieć zarejestrowany pomiar zakładając dokładność odpowiednio 1 lub 0.01
        /// Powinny być klastry odpowiadające pomiarowi takiej dokładności
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_420(Boolean addErrors = true)
        {
            // The lease area's precision must be Dokladnosc1 or Dokladnosc_002; any other Precyzja
            // value is reported with the area value, and leases without an area are skipped.
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                Area pow = p.PowGruntowDzierzawy;
                if (pow != null)
                {
                    if (pow.Precyzja != Precyzja.Dokladnosc1 && pow.Precyzja != Precyzja.Dokladnosc_002)
                    {
                        DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(420), p, "PowGruntowDzierzawy", pow.Value.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 421 - Wartość powierzchni gruntów dzierżawy ma niewłaściwe jednostki. Wartość w m2.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_421(Boolean addErrors = true)
        {
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                Area pow = p.PowGruntowDzierzawy;
                if (pow != null)
                {
                    // The area unit must be exactly UOM.m2; any other unit is reported with the
                    // value and the unit in the remark, and a lease with no area is not checked.
                    if (pow.Uom != UOM.m2)
                    {
                        DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(421), p, "PowGruntowDzierzawy", pow.Value.ToString()) { Uwagi = $"pow: {pow.Value}, jednostka: {pow.Uom}" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }


        /// <summary>
        /// 422 - Dzierżawa, której początek obowiązywania jest późniejszy niż koniec obowiązywania 
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_422(Boolean addErrors = true)
        {
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                // Both dates must be set. Equal dates also count as an error because of >=; for
                // example a lease valid from and to the same day is reported.
                if (p.WaznoscOd != null && p.WaznoscDo != null && p.WaznoscOd >= p.WaznoscDo)
                {
                    DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(422), p, "WaznoscOd", p.WaznoscOd.ToString()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 423 - Dzierżawa niearchiwalna odniesiona do budynku archiwalnego
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_423(Boolean addErrors = true)
        {
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                // Only non-archival leases with at least one covered building are examined; each
                // archival building yields its own record, with the building's Id as the value.
                if (!p.Archiwalny && p.BudynekObjetyDzierzawa != null && p.BudynekObjetyDzierzawa.Count > 0)
                {
                    foreach (EGB_Budynek f in p.BudynekObjetyDzierzawa)
                    {
                        if (f.Archiwalny)
                        {
                            DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(423), p, "BudynekObjetyDzierzawa", f.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 424 - Dzierżawa niearchiwalna odniesiona do lokalu archiwalnego
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_424(Boolean addErrors = true)
        {
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                // Same rule as 423 applied to covered units: each archival unit under a
                // non-archival lease is reported separately by its Id.
                if (!p.Archiwalny && p.LokalObjetyDzierzawa != null && p.LokalObjetyDzierzawa.Count > 0)
                {
                    foreach (EGB_LokalSamodzielny f in p.LokalObjetyDzierzawa)
                    {
                        if (f.Archiwalny)
                        {
                            DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(424), p, "LokalObjetyDzierzawa", f.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 425 - Dzierżawa niearchiwalna odniesiona do działki archiwalnej
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_425(Boolean addErrors = true)
        {
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                // Same rule applied to whole parcels covered by the lease; each archival parcel
                // adds a record holding that parcel's Id.
                if (!p.Archiwalny && p.DzialkaObjetaDzierzawa != null && p.DzialkaObjetaDzierzawa.Count > 0)
                {
                    foreach (EGB_DzialkaEwidencyjna f in p.DzialkaObjetaDzierzawa)
                    {
                        if (f.Archiwalny)
                        {
                            DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(425), p, "DzialkaObjetaDzierzawa", f.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }

        /// <summary>
        /// 426 - Dzierżawa niearchiwalna odniesiona do części działki archiwalnej
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_426(Boolean addErrors = true)
        {
            int total = dzierzawy.Count;
            int n = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (EGB_Dzierzawa p in dzierzawy.Values)
            {
                // Same rule applied to the list of partly covered parcels; its elements are read
                // as EGB_DzialkaEwidencyjna, and each archival one adds a record holding its Id.
                if (!p.Archiwalny && p.CzescDzialkiObjetaDzierzawa != null && p.CzescDzialkiObjetaDzierzawa.Count > 0)
                {
                    foreach (EGB_DzialkaEwidencyjna f in p.CzescDzialkiObjetaDzierzawa)
                    {
                        if (f.Archiwalny)
                        {
                            DopiszBlad(bledy, p, addErrors, new Blad(KatalogBledow.BladKatalogowy(426), p, "CzescDzialkiObjetaDzierzawa", f.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, n++, total));
            }
            return bledy;
        }

        #endregion
    }
}
