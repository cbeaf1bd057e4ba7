using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Npgsql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region INDEKSOWANIE
        #region indeksy przestrzenne
        /// <summary>
        /// Maps each GESUT type to the collections that Indexuj and IndexujPrzestrzennie fill, so
        /// lookups by type reach the same instances. Types not listed here have no typed entry.
        /// </summary>
        private void InitializeTypeIndexGESUT()
        {
            _typeIndex.Add(typeof(GES_BudowlaPodziemna), gES_BudowlePodziemne);
            _typeIndex.Add(typeof(GES_KorytarzPrzesylowy), gES_KorytarzePrzesylowe);
            _typeIndex.Add(typeof(GES_ObudowaPrzewodu), gES_ObudowyPrzewodu);
            _typeIndex.Add(typeof(GES_PrzewodBenzynowy), gES_PrzewodyBenzynowe);
            _typeIndex.Add(typeof(GES_PrzewodCieplowniczy), gES_PrzewodyCieplownicze);
            _typeIndex.Add(typeof(GES_PrzewodElektroenergetyczny), gES_PrzewodyElektroenergetyczne);
            _typeIndex.Add(typeof(GES_PrzewodGazowy), gES_PrzewodyGazowe);
            _typeIndex.Add(typeof(GES_PrzewodInny), gES_PrzewodyInne);
            _typeIndex.Add(typeof(GES_PrzewodKanalizacyjny), gES_PrzewodyKanalizacyjne);
            _typeIndex.Add(typeof(GES_PrzewodNaftowy), gES_PrzewodyNaftowe);
            _typeIndex.Add(typeof(GES_PrzewodNiezidentyfikowany), gES_PrzewodyNiezidentyfikowane);
            _typeIndex.Add(typeof(GES_PrzewodTelekomunikacyjny), gES_PrzewodyTelekomunikacyjne);
            _typeIndex.Add(typeof(GES_PrzewodWodociagowy), gES_PrzewodyWodociagowe);
            _typeIndex.Add(typeof(GES_PunktOOkreslonejWysokosci), gES_PunktyOOkreslonejWysokosci);
            _typeIndex.Add(typeof(GES_SlupIMaszt), gES_SlupyIMaszty);
            _typeIndex.Add(typeof(GES_UrzadzenieTechniczneZwiazaneZSiecia), gES_UrzadzeniaTechniczneZwiazaneZSiecia);
            _typeSpatialIndex.Add(typeof(GES_BudowlaPodziemna), ntsGES_BudowlePodziemne);
            _typeSpatialIndex.Add(typeof(GES_KorytarzPrzesylowy), ntsGES_KorytarzePrzesylowe);
            _typeSpatialIndex.Add(typeof(GES_ObudowaPrzewodu), ntsGES_ObudowyPrzewodu);
            _typeSpatialIndex.Add(typeof(GES_PrzewodBenzynowy), ntsGES_PrzewodyBenzynowe);
            _typeSpatialIndex.Add(typeof(GES_PrzewodCieplowniczy), ntsGES_PrzewodyCieplownicze);
            _typeSpatialIndex.Add(typeof(GES_PrzewodElektroenergetyczny), ntsGES_PrzewodyElektroenergetyczne);
            _typeSpatialIndex.Add(typeof(GES_PrzewodGazowy), ntsGES_PrzewodyGazowe);
            _typeSpatialIndex.Add(typeof(GES_PrzewodInny), ntsGES_PrzewodyInne);
            _typeSpatialIndex.Add(typeof(GES_PrzewodKanalizacyjny), ntsGES_PrzewodyKanalizacyjne);
            _typeSpatialIndex.Add(typeof(GES_PrzewodNaftowy), ntsGES_PrzewodyNaftowe);
            _typeSpatialIndex.Add(typeof(GES_PrzewodNiezidentyfikowany), ntsGES_PrzewodyNiezidentyfikowane);
            _typeSpatialIndex.Add(typeof(GES_PrzewodTelekomunikacyjny), ntsGES_PrzewodyTelekomunikacyjne);
            _typeSpatialIndex.Add(typeof(GES_PrzewodWodociagowy), ntsGES_PrzewodyWodociagowe);
            _typeSpatialIndex.Add(typeof(GES_PunktOOkreslonejWysokosci), ntsGES_PunktyOOkreslonejWysokosci);
            _typeSpatialIndex.Add(typeof(GES_SlupIMaszt), ntsGES_SlupyIMaszty);
            _typeSpatialIndex.Add(typeof(GES_UrzadzenieTechniczneZwiazaneZSiecia), ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia);
        }
        #endregion
        /// <summary>
        /// Puts an object into the one collection for its concrete type. The first matching test
        /// wins and returns, so each object lands in at most one collection. An object of an
        /// unlisted type is silently skipped.
        /// </summary>
        private void Indexuj(GES_ObiektGESUT obiektGESUT)
        {
            if (obiektGESUT is GES_BudowlaPodziemna budowlaPodziemna) { gES_BudowlePodziemne.Add(budowlaPodziemna, false); return; }
            if (obiektGESUT is GES_KorytarzPrzesylowy korytarzPrzesylowy) { gES_KorytarzePrzesylowe.Add(korytarzPrzesylowy, false); return; }
            if (obiektGESUT is GES_ObudowaPrzewodu obudowaPrzewodu) { gES_ObudowyPrzewodu.Add(obudowaPrzewodu, false); return; }
            if (obiektGESUT is GES_PrzewodBenzynowy przewodBenzynowy) { gES_PrzewodyBenzynowe.Add(przewodBenzynowy, false); return; }
            if (obiektGESUT is GES_PrzewodCieplowniczy przewodCieplowniczy) { gES_PrzewodyCieplownicze.Add(przewodCieplowniczy, false); return; }
            if (obiektGESUT is GES_PrzewodElektroenergetyczny przewodElektroenergetyczny) { gES_PrzewodyElektroenergetyczne.Add(przewodElektroenergetyczny, false); return; }
            if (obiektGESUT is GES_PrzewodGazowy przewodGazowy) { gES_PrzewodyGazowe.Add(przewodGazowy, false); return; }
            if (obiektGESUT is GES_PrzewodInny przewodInny) { gES_PrzewodyInne.Add(przewodInny, false); return; }
            if (obiektGESUT is GES_PrzewodKanalizacyjny przewodKanalizacyjny) { gES_PrzewodyKanalizacyjne.Add(przewodKanalizacyjny, false); return; }
            if (obiektGESUT is GES_PrzewodNaftowy przewodNaftowy) { gES_PrzewodyNaftowe.Add(przewodNaftowy, false); return; }
            if (obiektGESUT is GES_PrzewodNiezidentyfikowany przewodNiezidentyfikowany) { gES_PrzewodyNiezidentyfikowane.Add(przewodNiezidentyfikowany, false); return; }
            if (obiektGESUT is GES_PrzewodTelekomunikacyjny przewodTelekomunikacyjny) { gES_PrzewodyTelekomunikacyjne.Add(przewodTelekomunikacyjny, false); return; }
            if (obiektGESUT is GES_PrzewodWodociagowy przewodWodociagowy) { gES_PrzewodyWodociagowe.Add(przewodWodociagowy, false); return; }
            if (obiektGESUT is GES_PunktOOkreslonejWysokosci punktOOkreslonejWysokosci) { gES_PunktyOOkreslonejWysokosci.Add(punktOOkreslonejWysokosci, false); return; }
            if (obiektGESUT is GES_SlupIMaszt slupIMaszt) { gES_SlupyIMaszty.Add(slupIMaszt, false); return; }
            if (obiektGESUT is GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTechniczne) { gES_UrzadzeniaTechniczneZwiazaneZSiecia.Add(urzadzenieTechniczne, false); return; }
        }
        /// <summary>
        /// Builds the NTS geometry for an object and caches it. Only the call with
        /// spatialIndexGESUT places the geometry in the shared spatial index, so every object is
        /// inserted there once.
        /// </summary>
        private void IndexujPrzestrzennie(GES_ObiektGESUT obiektGESUT)
        {
            if (obiektGESUT is GES_BudowlaPodziemna budowlaPodziemna) { var geom = GetNTSGeometry(budowlaPodziemna.Geometria); InsertIntoCache(geom, budowlaPodziemna, ntsGES_BudowlePodziemne, fmGES_BudowlePodziemne, spatialIndexGESUT); return; }
            if (obiektGESUT is GES_KorytarzPrzesylowy korytarzPrzesylowy) { var geom = GetNTSGeometry(korytarzPrzesylowy.Geometria); InsertIntoCache(geom, korytarzPrzesylowy, ntsGES_KorytarzePrzesylowe, fmGES_KorytarzePrzesylowe, spatialIndexGESUT); return; }
            if (obiektGESUT is GES_ObudowaPrzewodu obudowaPrzewodu) { var geom = GetNTSGeometry(obudowaPrzewodu.Geometria); InsertIntoCache(geom, obudowaPrzewodu, ntsGES_ObudowyPrzewodu, fmGES_ObudowyPrzewodu, spatialIndexGESUT); return; }
            // Pipes are handled as a group. The generic pipe test must stay before the per-kind
            // tests because each pipe kind is a GES_Przewod.
            if (obiektGESUT is GES_Przewod przewod)
            {
                var geom = GetNTSGeometry(przewod.Geometria);
                // Every pipe goes into ntsGES_Przewody and the shared index.
                // SprawdzPrzewodyPrzylegajace looks geometries up in ntsGES_Przewody by Id, so a
                // pipe missing here cannot be checked.
                InsertIntoCache(geom, przewod, ntsGES_Przewody, fmGES_Przewody, spatialIndexGESUT);
                // The per-kind caches reuse the same geometry instance and pass no spatial index,
                // so the pipe is not added to the shared index a second time.
                if (przewod is GES_PrzewodBenzynowy przewodBenzynowy) { InsertIntoCache(geom, przewodBenzynowy, ntsGES_PrzewodyBenzynowe, fmGES_PrzewodyBenzynowe); return; }
                if (przewod is GES_PrzewodCieplowniczy przewodCieplowniczy) { InsertIntoCache(geom, przewodCieplowniczy, ntsGES_PrzewodyCieplownicze, fmGES_PrzewodyCieplownicze); return; }
                if (przewod is GES_PrzewodElektroenergetyczny przewodElektroenergetyczny) { InsertIntoCache(geom, przewodElektroenergetyczny, ntsGES_PrzewodyElektroenergetyczne, fmGES_PrzewodyElektroenergetyczne); return; }
                if (przewod is GES_PrzewodGazowy przewodGazowy) { InsertIntoCache(geom, przewodGazowy, ntsGES_PrzewodyGazowe, fmGES_PrzewodyGazowe); return; }
                if (przewod is GES_PrzewodInny przewodInny) { InsertIntoCache(geom, przewodInny, ntsGES_PrzewodyInne, fmGES_PrzewodyInne); return; }
                if (przewod is GES_PrzewodKanalizacyjny przewodKanalizacyjny) { InsertIntoCache(geom, przewodKanalizacyjny, ntsGES_PrzewodyKanalizacyjne, fmGES_PrzewodyKanalizacyjne); return; }
                if (przewod is GES_PrzewodNaftowy przewodNaftowy) { InsertIntoCache(geom, przewodNaftowy, ntsGES_PrzewodyNaftowe, fmGES_PrzewodyNaftowe); return; }
                if (przewod is GES_PrzewodNiezidentyfikowany przewodNiezidentyfikowany) { InsertIntoCache(geom, przewodNiezidentyfikowany, ntsGES_PrzewodyNiezidentyfikowane, fmGES_PrzewodyNiezidentyfikowane); return; }
                if (przewod is GES_PrzewodTelekomunikacyjny przewodTelekomunikacyjny) { InsertIntoCache(geom, przewodTelekomunikacyjny, ntsGES_PrzewodyTelekomunikacyjne, fmGES_PrzewodyTelekomunikacyjne); return; }
                if (przewod is GES_PrzewodWodociagowy przewodWodociagowy) { InsertIntoCache(geom, przewodWodociagowy, ntsGES_PrzewodyWodociagowe, fmGES_PrzewodyWodociagowe); return; }
                // A pipe of a kind not listed above stays only in the generic pipe caches.
                return;
            }
            if (obiektGESUT is GES_PunktOOkreslonejWysokosci punktOOkreslonejWysokosci) { var geom = GetNTSGeometry(punktOOkreslonejWysokosci.Geometria); InsertIntoCache(geom, punktOOkreslonejWysokosci, ntsGES_PunktyOOkreslonejWysokosci, fmGES_PunktyOOkreslonejWysokosci, spatialIndexGESUT); return; }
            if (obiektGESUT is GES_SlupIMaszt slupIMaszt) { var geom = GetNTSGeometry(slupIMaszt.Geometria); InsertIntoCache(geom, slupIMaszt, ntsGES_SlupyIMaszty, fmGES_SlupyIMaszty, spatialIndexGESUT); return; }
            if (obiektGESUT is GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTechniczne) { var geom = GetNTSGeometry(urzadzenieTechniczne.Geometria); InsertIntoCache(geom, urzadzenieTechniczne, ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia, fmGES_UrzadzeniaTechniczneZwiazaneZSiecia, spatialIndexGESUT); return; }
        }
        #endregion
        #region UST. 2.7 MODEL JAKOŚCI DANYCH PRZESTRZENNYCH GESUT
        /// <summary>
        /// Metoda sprawdza przylegania geometrii przewodu do obiektów typu <T>. 
        /// </summary>
        /// <typeparam name="T">Typ, dla którego sprawdzane są warunki.</typeparam>
        /// <param name="collection">Kolekcja przewodów lub obiektów dziedziczących po przewodzie.</param>
        /// <param name="errorNumber">Numer błędu.</param>
        /// <param name="addErrors">Flaga określająca, czy błędy odnajdywane w wyniku procedury mają być dodane do kolekcji ObiektyServicesWithErrors.
        /// Jeżeli wartość jest ustawiona na True, dodawanie jest realizowane w ramach tej procedury.
        /// Jeżeli wartość jest ustawiona na False, dodawanie nie jest realizowane, a odpowiednie błędy są dodawane do wynikowej kolekcji generycznej List<Blad>().</param>
        /// <param name="additionalCheck">Dodatkowy warunek sprawdzenia</param>
        /// <returns>Lista błędów.</returns>
        private List<Blad> SprawdzPrzewodyPrzylegajace<T>(IEnumerable<T> collection, int errorNumber, bool addErrors = true, Func<T, T, bool> additionalCheck = null) where T : GES_Przewod
        {
            // Count() walks the sequence once before the main loop, so the collection must give
            // the same items on a second pass for the progress total to match.
            int endI = collection.Count();
            int i = 1;
            var bledy = new List<Blad>();
            if (additionalCheck == null)
                additionalCheck = (x, y) => true;
            foreach (var przewod in collection)
            {
                // Pipes without geometry are skipped but still reported to progress, so the
                // counter reaches endI.
                if (przewod.Geometria != null)
                {
                    // Requires that IndexujPrzestrzennie has already run for this pipe. A missing
                    // Id throws here.
                    var geom = ntsGES_Przewody[przewod.Id];
                    var przewodEndPoints = GetEndpoints(geom);
                    // The envelope query returns candidates whose bounding boxes overlap, from
                    // every GESUT type in the shared index. Comparing with != removes this pipe's
                    // own geometry by reference.
                    var results = spatialIndexGESUT.Query(geom.EnvelopeInternal).Where(x => (x != geom));
                    foreach (var pGeom in results)
                    {
                        foreach (var point in GetEndpoints(pGeom))
                        {
                            // An endpoint of the neighbour counts only if it touches this pipe and
                            // is not one of this pipe's own endpoints. A meeting end to end is
                            // therefore not reported.
                            if (!przewodEndPoints.Any(x => x == point) && point.Touches(geom))
                            {
                                // Only neighbours whose UserData holds an object of type T are compared.
                                if (pGeom.UserData is T sasiad && additionalCheck(przewod, sasiad))
                                {
                                    // The error records the coordinates of the touching point as
                                    // "X Y".
                                    DopiszBlad(bledy, przewod, addErrors, new Blad(KatalogBledow.BladKatalogowy(errorNumber), przewod, nameof(GES_Przewod.Geometria), $"{point.X} {point.Y}"));
                                    // Leaves only the loop over this neighbour's endpoints, so
                                    // each neighbour gives at most one error. Further neighbours
                                    // are still checked.
                                    break;
                                }
                            }
                        }
                    }
                }
                // Progress runs from 1 to endI, one step per pipe.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, i++, endI));
            }
            return bledy;
        }
        /// <summary>
        /// Walidacja zgodności standardu przestrzennego danych, 2.7.1, MJGESUT_1
        /// Sprawdzenie czy atrybut: IIP_PrzestrzenNazw posiada wartość rozpoczynającą się od: ED.ES.GESUT.
        /// </summary>
        /// <param name="addErrors">Flaga określająca, czy błędy odnajdywane w wyniku procedury mają być dodane do kolekcji ObiektyServicesWithErrors.
        /// Jeżeli wartość jest ustawiona na True, dodawanie jest realizowane w ramach tej procedury.
        /// Jeżeli wartość jest ustawiona na False, dodawanie nie jest realizowane, a odpowiednie błędy są dodawane do wynikowej kolekcji generycznej List<Blad>().</param>
        /// <returns>Lista błędów.</returns>
        public List<Blad> MJGESUT_1(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int endI = gES_ObiektyGESUT.Count;
            int i = 1;
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                MJGESUT_1(obiekt, ref bledy, addErrors);
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, endI));
            }
            return bledy;
        }
        private void MJGESUT_1(GES_ObiektGESUT obiekt, ref List<Blad> bledy, bool addErrors = true)
        {
            // A missing identifier or a null namespace is tested as an empty string, so it is
            // reported unless the pattern accepts an empty value.
            string przestrzenNazw = "";
            if (obiekt.IdIIP != null)
                przestrzenNazw = obiekt.IdIIP.PrzestrzenNazw ?? "";
            if (!gesutPrzestrzenNazw.IsMatch(przestrzenNazw))
            {
                // The reported value is the original namespace and may be null.
                var blad = new Blad(KatalogBledow.BladKatalogowy(3001), obiekt, "PrzestrzenNazw", obiekt.IdIIP?.PrzestrzenNazw);
                DopiszBlad(bledy, obiekt, addErrors, blad);
            }
        }
        /// <summary>
        /// Walidacja zgodności standardu przestrzennego danych, 2.7.2, MJGESUT_2
        /// Sprawdzenie czy wartość atrybutu BT_ReferencyjnyObiektPrzestrzenny::GESUT_IIP::IIP_PrzestrzenNazw  + 
        /// BT_ReferencyjnyObiektPrzestrzenny::GESUT_IIP::IIP_LokalnyId (+ BT_ReferencyjnyObiektPrzestrzenny::GESUT_IIP::IIP_WersjaId  dla obiektów dziedziczących po obiektach wersjonowanych) jest atrybutem niepowtarzalnym na obrębie zasobu.
        /// </summary>
        /// <param name="addErrors">Flaga określająca, czy błędy odnajdywane w wyniku procedury mają być dodane do kolekcji ObiektyServicesWithErrors.
        /// Jeżeli wartość jest ustawiona na True, dodawanie jest realizowane w ramach tej procedury.
        /// Jeżeli wartość jest ustawiona na False, dodawanie nie jest realizowane, a odpowiednie błędy są dodawane do wynikowej kolekcji generycznej List<Blad>().</param>
        /// <returns>Lista błędów.</returns>
        public List<Blad> MJGESUT_2(bool addErrors = true)
        {
            int endI = gES_ObiektyGESUT.Count;
            int i = 1;
            var bledy = new List<Blad>();
            // Holds each identifier key seen so far. The first object with a key is accepted, and
            // only later objects with the same key are reported.
            HashSet<string> set = new HashSet<string>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                // Objects without an identifier take no part in the uniqueness check.
                if (obiekt.IdIIP != null)
                {
                    string s = obiekt.IdIIP.PrzestrzenNazw ?? "";
                    string l = obiekt.IdIIP.LokalnyId ?? "";
                    // A missing version gives an empty part, so an unversioned object and a
                    // versioned one differ only if the version text is non-empty.
                    string w = obiekt.IdIIP.WersjaId == null ? "" : obiekt.IdIIP.WersjaId.ToString();
                    // The parts are joined with no separator. For example, namespace "AB" with
                    // local id "C" and namespace "A" with local id "BC" both give "ABC" and count
                    // as duplicates.
                    string p = s + l + w;
                    if (!set.Contains(p))
                        set.Add(p);
                    else
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3002), obiekt, nameof(BT_ReferencyjnyObiektPrzestrzenny.IdIIP), p);
                        DopiszBlad(bledy, obiekt, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, endI));
            }
            return bledy;
        }
        /// <summary>
        /// Walidacja zgodności standardu przestrzennego danych, 2.7.3, MJGESUT_3
        /// Dla obiektów dziedziczących po obiektach wersjonowanych sprawdzenie, czy wartość atrybutu GES_ObiektWersjonowany::StartObiekt
        /// jest taka sama dla wszystkich obiektów wersjonowanych o niepowtarzalnym identyfikatorze (obiekty mogą jeszcze dziedziczyć po GIS_Element).
        /// </summary>
        /// <param name="addErrors">Flaga określająca, czy błędy odnajdywane w wyniku procedury mają być dodane do kolekcji ObiektyServicesWithErrors.
        /// Jeżeli wartość jest ustawiona na True, dodawanie jest realizowane w ramach tej procedury.
        /// Jeżeli wartość jest ustawiona na False, dodawanie nie jest realizowane, a odpowiednie błędy są dodawane do wynikowej kolekcji generycznej List<Blad>().</param>
        /// <returns>Lista błędów.</returns>
        public List<Blad> MJGESUT_3(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            // Progress here counts identifier groups, not single objects.
            int endI = obiektyWersje.Count;
            int i = 1;
            foreach (var item in obiektyWersje)
            {
                var list = item.Value;
                // Groups with one version have nothing to compare. The type of the whole group is
                // judged by its first element only.
                if (list.Count > 1 && list.First() is GES_ObiektGESUT)
                {
                    // The last element of the group is the reference. Every other version with a
                    // different StartObiekt is reported, and the reference itself never is.
                    var startObiekt = ((GES_ObiektGESUT)list.Last()).StartObiekt;
                    foreach (GES_ObiektGESUT o in list)
                    {
                        if (startObiekt != o.StartObiekt)
                        {
                            DopiszBlad(bledy, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(3003), o, nameof(o.StartObiekt), o.StartObiekt.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Key, i++, endI));
            }
            return bledy;
        }
        /// <summary>
        /// Walidacja zgodności standardu przestrzennego danych, 2.7.4, MJGESUT_4
        /// Dla obiektów dziedziczących po obiektach wersjonowanych sprawdzenie, czy wartość atrybutu GES_ObiektWersjonowany::StartObiekt 
        /// jest tożsama z wartością atrybutu GES_ObiektWersjonowany::BT_CyklZyciaInfo::PoczatekWersjiObiektu.
        /// </summary>
        /// <param name="addErrors">Flaga określająca, czy błędy odnajdywane w wyniku procedury mają być dodane do kolekcji ObiektyServicesWithErrors.
        /// Jeżeli wartość jest ustawiona na True, dodawanie jest realizowane w ramach tej procedury.
        /// Jeżeli wartość jest ustawiona na False, dodawanie nie jest realizowane, a odpowiednie błędy są dodawane do wynikowej kolekcji generycznej List<Blad>().</param>
        /// <returns>Lista błędów.</returns>
        public List<Blad> MJGESUT_4(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int endI = obiektyWersje.Count;
            int i = 1;
            foreach (var item in obiektyWersje)
            {
                var list = item.Value;
                // Only the first element of each group is checked. The remaining versions are not
                // compared with their own lifecycle data.
                if (list.Count > 0 && list.First() is GES_ObiektGESUT)
                {
                    GES_ObiektGESUT ostatniObiekt = (GES_ObiektGESUT)list.First();
                    // When CyklZyciaObiektu is null, the right side is null, so the object is
                    // reported unless StartObiekt also compares equal to null.
                    if (ostatniObiekt.StartObiekt != ostatniObiekt.CyklZyciaObiektu?.PoczatekWersjiObiektu)
                    {
                        // The reported value is the version start date, or an empty string when
                        // lifecycle data is missing.
                        DopiszBlad(bledy, ostatniObiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(3004), ostatniObiekt, "PoczatekWersjiObiektu", ostatniObiekt.CyklZyciaObiektu?.PoczatekWersjiObiektu.ToString() ?? ""));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Key, i++, endI));
            }
            return bledy;
        }
      #endregion
    }
}
