/*
 * Checks, parcel by parcel, whether the land-use classes recorded in each parcel's description
 * match those rebuilt from the map. The map classes come from overlaying land-use contours and
 * classification contours on the parcel geometry. MJZSIN2_1 builds the map-derived entries and has
 * ZsumujKlasouzytki merge them. It then compares them with the recorded entries in both directions
 * and raises catalogue errors 1010, 1011 and 1012. Each parcel gets a clone from KlonujDzialke
 * that carries the map entries and the errors, and the clones go into a presentation collection.
 * UtworzOznaczenie builds designations for the new entries, and PrzepiszIdentyfikator moves
 * identifiers from a recorded entry onto its matched map entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Presentation collection from the last completed MJZSIN2_1 run: each parcel clone
        /// followed by its merged map-derived entries. It is set only after every parcel has been
        /// processed.
        /// </summary>
        public FeatureCollection cacheDzialkiGrafikaPorownanie;
        /// <summary>
        /// Error list from the last completed MJZSIN2_1 run; it is the same list instance that the
        /// run returns.
        /// </summary>
        public List<Blad> cacheBledyMJzsin2_1;

        /// <summary>
        /// MJZSIN2.1 - test porównania przebiegu kontura klasyfikacyjnego z przebiegiem bieżącej geometrii działki ewidencyjnej
        /// </summary>
        /// <param name="addErrors">dodać informacje o błędzie do obiektu; optymalizacja wydajnościowa</param>
        /// <param name="refKlasouzytkiDlaDzialkiZMapy">Klony działek z klasoużytkami umieszczanymi dla celów prezentacji, przekazywana docelowa kolekcja</param>
        /// <param name="listaDzialek">Lista działek do testu - domyślnie cały ZSIN obręb.</param> 
        public List<Blad> MJZSIN2_1(bool addErrors = true, FeatureCollection refKlasouzytkiDlaDzialkiZMapy = null, FeatureCollection listaDzialek = null)
        {
            // A null parcel list means the whole set held in this.dzialki is tested.
            if (listaDzialek == null)
                listaDzialek = this.dzialki;
            
            // With no target collection given, results still collect in a fresh one, which becomes
            // cacheDzialkiGrafikaPorownanie at the end.
            if (refKlasouzytkiDlaDzialkiZMapy == null)
                refKlasouzytkiDlaDzialkiZMapy = new FeatureCollection();

            // Total and 1-based counter for the progress event raised after each parcel; with 3
            // parcels the event sees 1/3, 2/3 and 3/3.
            int dzialkMax = listaDzialek.Count;
            int dzialkNum = 1;

            // Collects the errors of all parcels; each error is also attached to the clone of its
            // own parcel.
            List<Blad> bledy = new List<Blad>();
            // foreach casts every value to EGB_DzialkaEwidencyjna, so the collection must hold
            // only parcels.
            foreach (EGB_DzialkaEwidencyjna egb_DzialkaEwidencyjna in listaDzialek.Values)
            {
                // Per-parcel working sets: candidate contours from the index, the new map-derived
                // entries, and each new entry's geometry keyed by its Id, which is used later for
                // the error WKT.
                FeatureCollection konturyUzytkuGruntowego = new FeatureCollection();
                FeatureCollection konturyKlasyfikacyjne = new FeatureCollection();
                FeatureCollection nowyKlasouzytekList = new FeatureCollection();
                Dictionary<string, Geometry> nowyKlasouzytekWkt = new Dictionary<string, Geometry>();
                #region porownanie
                // A parcel with no geometry produces no map entries, so every recorded entry on it
                // is reported as missing from the map (1010).
                if (egb_DzialkaEwidencyjna.Geometria != null)
                {
                    Geometry ntsDzialka = this.ntsDzialki[egb_DzialkaEwidencyjna.Id];
                    if (ntsDzialka != null)
                    {
                        // The envelope query returns only candidates whose bounding boxes overlap;
                        // exact intersection is checked below for every pair.
                        var intersects = spatialIndexEGiB.Query(ntsDzialka.EnvelopeInternal);
                        //obrysy klasouzytków kontury klasyfikacyjne i uzytki
                        konturyKlasyfikacyjne.AddRange(intersects.Select(x => x.UserData).OfType<EGB_KonturKlasyfikacyjny>(), false);
                        // Both contour kinds come from the same index and are split by the type of
                        // the UserData attached to each index entry.
                        konturyUzytkuGruntowego.AddRange(intersects.Select(x => x.UserData).OfType<EGB_KonturUzytkuGruntowego>(), false);

                        Geometry klbuf = null;
                        // Union of all classification contours that really intersect the parcel.
                        // Aggregate with a null seed takes the first geometry as the start, so
                        // klbuf stays null when none intersect. It is subtracted below from each
                        // land-use part to find land use that no classification contour covers.
                        klbuf = konturyKlasyfikacyjne.Enumerate<EGB_KonturKlasyfikacyjny>().Select(kontur => this.ntsKontury[kontur.Id]).Where(x => x != null && x.Intersects(ntsDzialka)).Aggregate(klbuf, (agr, next) => agr?.Union(next) ?? next);

                        // Each land-use contour is cut into one piece per intersecting
                        // classification contour, plus one remainder piece that no classification
                        // contour covers.
                        foreach (EGB_KonturUzytkuGruntowego uzytekGruntowy in konturyUzytkuGruntowego.Values)
                        {
                            var mj = this.ntsUzytki[uzytekGruntowy.Id];
                            if (ntsDzialka != null && mj != null && ntsDzialka.Intersects(mj))
                            {
                                foreach (EGB_KonturKlasyfikacyjny kontur in konturyKlasyfikacyjne.Values)
                                {
                                    var ntsKontur = this.ntsKontury[kontur.Id];
                                    if (ntsKontur != null && ntsKontur.Intersects(mj) && ntsKontur.Intersects(ntsDzialka))
                                    {
                                        // The triple intersection of land-use contour,
                                        // classification contour and parcel is the map area of one
                                        // land-use class. Pieces up to MalaPowierzchnia, compared
                                        // in raw geometry area, are dropped as slivers.
                                        var nowaGeometriaWMJ = mj.Intersection(ntsKontur).Intersection(ntsDzialka);
                                        if (nowaGeometriaWMJ.Area > this.mjParams.MalaPowierzchnia)
                                        {
                                            // The corrected area is divided by 10 000, giving the
                                            // hectares the error messages report; for example, 5
                                            // 250 becomes 0.525.
                                            double powGeomKlasouzytku = PowierzchniaZPoprawka(nowaGeometriaWMJ) / 10000.0;

                                            var gmlid = egb_DzialkaEwidencyjna.GmlId;
                                            var identifier = egb_DzialkaEwidencyjna.Identifier;
                                            // The local id joins the land-use and classification
                                            // contour local ids, so each pair gets its own id
                                            // within the parcel's namespace.
                                            var idIIP = new BT_Identyfikator(
                                                uzytekGruntowy.IdIIP.LokalnyId + kontur.IdIIP.LokalnyId,
                                                egb_DzialkaEwidencyjna.IdIIP.PrzestrzenNazw); 
                                            // Lifecycle and legal-basis attributes are taken from
                                            // the parcel, not from the contours.
                                            var startObiekt = egb_DzialkaEwidencyjna.StartObiekt;
                                            var startWersjaObiekt = egb_DzialkaEwidencyjna.StartWersjaObiekt;
                                            // The designation carries OFU from the land-use
                                            // contour and OZU/OZK from the classification contour.
                                            var oznaczenieKlasouzytku = UtworzOznaczenie(egb_konturUzytkuGruntowego: uzytekGruntowy, egb_konturKlasyfikacyjny: kontur);
                                            var powierzchniaEwidencyjna = new Area(powGeomKlasouzytku);
                                            var koniecObiekt = egb_DzialkaEwidencyjna.KoniecObiekt;
                                            var koniecWersjaObiekt = egb_DzialkaEwidencyjna.KoniecWersjaObiekt;
                                            var podstawaPrawnaUtworzeniaWersjiObiektu = egb_DzialkaEwidencyjna.PodstawaPrawnaUtworzeniaWersjiObiektu;
                                            var podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = egb_DzialkaEwidencyjna.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
                                            var podstawaPrawnaUsunieciaObiektu = egb_DzialkaEwidencyjna.PodstawaPrawnaUsunieciaObiektu;

                                            var conturKlasUzytek = new EGB_Klasouzytek(
                                                    gmlid, identifier, idIIP, startObiekt, startWersjaObiekt,
                                                    oznaczenieKlasouzytku, powierzchniaEwidencyjna, koniecObiekt,
                                                    koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu,
                                                    podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, egb_DzialkaEwidencyjna.Dokument2
                                                );

                                            // The geometry is stored under the new entry's Id so
                                            // the comparison can attach WKT to errors;
                                            // Dictionary.Add throws if the same Id appears twice.
                                            nowyKlasouzytekList.Add(conturKlasUzytek, false);
                                            nowyKlasouzytekWkt.Add(conturKlasUzytek.Id, nowaGeometriaWMJ);
                                        }
                                    }
                                }
                                // Remainder step: the land-use contour clipped to the parcel is
                                // passed through ExtractPolygons, and a null result skips the
                                // remainder.
                                var remainingClouzytekRozwazania = ExtractPolygons(mj.Intersection(ntsDzialka));
                                if (remainingClouzytekRozwazania != null)
                                {
                                    var remainingUzytekAfter = remainingClouzytekRozwazania;
                                    // Without any intersecting classification contour, the whole
                                    // clipped land-use part becomes the remainder.
                                    if (klbuf != null)
                                        try
                                        {
                                            // On TopologyException, continue moves on to the next
                                            // land-use contour. This contour then gets no
                                            // remainder entry, while its pieces from the loop
                                            // above stay in the list.
                                            remainingUzytekAfter = remainingUzytekAfter.Difference(klbuf);
                                        }
                                        catch (TopologyException)
                                        {
                                            //gdy brzegiem leżą na sobie
                                            continue;
                                        }
                                    // Same sliver threshold as for the pieces above.
                                    if (remainingUzytekAfter.Area > this.mjParams.MalaPowierzchnia)
                                    {
                                        double powGeomUzytku = PowierzchniaZPoprawka(remainingUzytekAfter) / 10000.0;

                                        var gmlid = egb_DzialkaEwidencyjna.GmlId;
                                        var identifier = egb_DzialkaEwidencyjna.Identifier;
                                        // Only the land-use local id is used here, since no
                                        // classification contour is involved.
                                        var idIIP = new BT_Identyfikator(
                                                uzytekGruntowy.IdIIP.LokalnyId,
                                                egb_DzialkaEwidencyjna.IdIIP.PrzestrzenNazw);
                                        var startObiekt = egb_DzialkaEwidencyjna.StartObiekt;
                                        var startWersjaObiekt = egb_DzialkaEwidencyjna.StartWersjaObiekt;
                                        // A null classification contour leaves OZU and OZK null,
                                        // so the designation is the land-use class alone.
                                        var oznaczenieKlasouzytku = UtworzOznaczenie(egb_konturUzytkuGruntowego: uzytekGruntowy, egb_konturKlasyfikacyjny: null);
                                        var powierzchniaEwidencyjna = new Area(powGeomUzytku);
                                        var koniecObiekt = egb_DzialkaEwidencyjna.KoniecObiekt;
                                        var koniecWersjaObiekt = egb_DzialkaEwidencyjna.KoniecWersjaObiekt;
                                        var podstawaPrawnaUtworzeniaWersjiObiektu = egb_DzialkaEwidencyjna.PodstawaPrawnaUtworzeniaWersjiObiektu;
                                        var podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = egb_DzialkaEwidencyjna.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
                                        var podstawaPrawnaUsunieciaObiektu = egb_DzialkaEwidencyjna.PodstawaPrawnaUsunieciaObiektu;

                                        var uzytekZLukiKonturaKlas = new EGB_Klasouzytek(
                                                gmlid, identifier, idIIP, startObiekt, startWersjaObiekt,
                                                oznaczenieKlasouzytku, powierzchniaEwidencyjna, koniecObiekt,
                                                koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu,
                                                podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, egb_DzialkaEwidencyjna.Dokument2
                                            );

                                        nowyKlasouzytekList.Add(uzytekZLukiKonturaKlas, false);
                                        // The remainder geometry is stored for the error WKT, like
                                        // the pieces above.
                                        nowyKlasouzytekWkt.Add(uzytekZLukiKonturaKlas.Id, remainingUzytekAfter);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion porownanie
                #region porownanie_testy

                // ZsumujKlasouzytki merges the raw pieces, and all comparisons below use the
                // merged collection. A merged entry takes part in the area test only if its Id is
                // a key of nowyKlasouzytekWkt.
                var nowyKlasouzytekListSumowany = ZsumujKlasouzytki(nowyKlasouzytekList);
                List<EGB_Klasouzytek> encjeZOrgOpisu = new List<EGB_Klasouzytek>(nowyKlasouzytekListSumowany.Enumerate<EGB_Klasouzytek>());

                // The clone carries the merged map entries in place of the recorded ones and
                // receives this parcel's errors.
                var dzialkaDoTestow = KlonujDzialke(egb_DzialkaEwidencyjna, encjeZOrgOpisu);

                // The clone is added before its entries, so the presentation collection holds each
                // parcel followed by its entries.
                refKlasouzytkiDlaDzialkiZMapy.Add(dzialkaDoTestow, false);
                refKlasouzytkiDlaDzialkiZMapy.AddRange(nowyKlasouzytekListSumowany, false);

                // Each recorded entry is matched to the first merged map entry with an equal
                // designation. Several recorded entries with the same designation all match that
                // same map entry.
                foreach (EGB_Klasouzytek egb_Klasouzytek in egb_DzialkaEwidencyjna.KlasouzytekWGranicachDzialki)
                {
                    var nowyAnalogKli = false;
                    foreach (EGB_Klasouzytek egb_Klasouzytek_Analog in nowyKlasouzytekListSumowany.Values)
                        if (egb_Klasouzytek_Analog.OznaczenieKlasouzytku.Equals(egb_Klasouzytek.OznaczenieKlasouzytku)
                            && nowyKlasouzytekWkt.ContainsKey(egb_Klasouzytek_Analog.Id))
                        {
                            nowyAnalogKli = true;

                            double powGeomKli = 0.0, roznica = 1e-05;
                            double? powGeomEwidKli = null;

                            // The map area is rounded to the recorded precision: 2 decimals when
                            // the recorded area has precision Dziesiec, otherwise 4. For example,
                            // 0.52347 ha becomes 0.52 or 0.5235.
                            if (egb_Klasouzytek.PowierzchniaEwidencyjnaKlasouzytku?.Precyzja == Precyzja.Dziesiec)
                                powGeomKli = Math.Round((double)egb_Klasouzytek_Analog.PowierzchniaEwidencyjnaKlasouzytku.Value, 2);
                            else
                                powGeomKli = Math.Round((double)egb_Klasouzytek_Analog.PowierzchniaEwidencyjnaKlasouzytku.Value, 4);
                            // roznica starts at 1e-05 and stays there when the recorded area is
                            // null or zero, so such entries are flagged only if DPMax is below
                            // that value.
                            powGeomEwidKli = egb_Klasouzytek.PowierzchniaEwidencyjnaKlasouzytku?.Value;
                            if (powGeomEwidKli != null && 0.0 != powGeomEwidKli)
                            {
                                const double scale = 100.0;
                                // Percent difference relative to the recorded area, rounded to a
                                // whole number. A map area of 0.52 ha against a recorded 0.50 ha
                                // gives 100 − 104 = −4, so 4%.
                                roznica = ((double)(scale - ((powGeomKli / powGeomEwidKli) * scale)));
                                roznica = Math.Round(Math.Abs(roznica));
                            }
                            // Error 1012 is raised when the difference exceeds DPMax; the WKT of
                            // the map geometry goes with it.
                            if (roznica > this.mjParams.DPMax)
                            {
                                var addbled = new Blad(KatalogBledow.BladKatalogowy(1012), egb_DzialkaEwidencyjna, "egb_klasouzytek", nowyKlasouzytekWkt[egb_Klasouzytek_Analog.Id].AsText());
                                addbled.Uwagi = $"Przekroczona dopuszczalna różnica powierzchni dla klasoużytku - działka: {egb_DzialkaEwidencyjna.IdDzialki}, klasoużytek: ofu/ozu/ozk: {Dictionaries.GetValue(egb_Klasouzytek_Analog.OznaczenieKlasouzytku.OFU) + "/" + Dictionaries.GetValue(egb_Klasouzytek_Analog.OznaczenieKlasouzytku.OZU) + "/" + Dictionaries.GetValue(egb_Klasouzytek_Analog.OznaczenieKlasouzytku.OZK)}, pow geom: {powGeomKli} [ha], pow ewid: {powGeomEwidKli} [ha], różnica pow: {roznica}%";
                                DopiszBlad(bledy, egb_DzialkaEwidencyjna, addErrors, addbled);

                                dzialkaDoTestow.Bledy.Add(addbled);
                            }

                            // After the test, the map entry takes over the recorded entry's
                            // identifiers. break ends the search, so only one map entry is renamed
                            // per recorded entry.
                            PrzepiszIdentyfikator(egb_Klasouzytek, egb_Klasouzytek_Analog);
                            break;
                        }
                    // Error 1010: a recorded entry with no map counterpart, so the text "brak" is
                    // passed where the geometry WKT would go.
                    if (!nowyAnalogKli)
                    {
                        Blad analog = new Blad(KatalogBledow.BladKatalogowy(1010), egb_DzialkaEwidencyjna, "egb_klasouzytek", "brak");
                        analog.Uwagi = $"Brak klasoużytku na mapie - działka: {egb_DzialkaEwidencyjna.IdDzialki}, klasoużytek: ofu/ozu/ozk: {egb_Klasouzytek.OznaczenieKlasouzytku.Oznaczenie}, pow: {egb_Klasouzytek.PowierzchniaEwidencyjnaKlasouzytku?.Value} [ha]";
                        DopiszBlad(bledy, egb_DzialkaEwidencyjna, addErrors, analog);

                        dzialkaDoTestow.Bledy.Add(analog);
                    }
                }

                // Reverse check, error 1011: map entries whose designation appears nowhere in the
                // description. Only designations are compared, not areas or ids.
                foreach (EGB_Klasouzytek kopiaKlasouzytkow in nowyKlasouzytekListSumowany.Values)
                    if (!egb_DzialkaEwidencyjna.KlasouzytekWGranicachDzialki.Any(x => x.OznaczenieKlasouzytku.Equals(kopiaKlasouzytkow.OznaczenieKlasouzytku)))
                    {
                        Blad analog = new Blad(KatalogBledow.BladKatalogowy(1011), egb_DzialkaEwidencyjna, "egb_klasouzytek", nowyKlasouzytekWkt[kopiaKlasouzytkow.Id].AsText());
                        analog.Uwagi = $"Brak klasoużytku w opisówce - działka: {egb_DzialkaEwidencyjna.IdDzialki}, klasoużytek: ofu/ozu/ozk: {kopiaKlasouzytkow.OznaczenieKlasouzytku.Oznaczenie}, pow: {kopiaKlasouzytkow.PowierzchniaEwidencyjnaKlasouzytku} [{kopiaKlasouzytkow.PowierzchniaEwidencyjnaKlasouzytku.Uom }]";
                        DopiszBlad(bledy, egb_DzialkaEwidencyjna, addErrors, analog);

                        dzialkaDoTestow.Bledy.Add(analog);
                    }

                #endregion porownanie_testy
                // Progress event, raised once per parcel after its tests, including parcels
                // without geometry.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(egb_DzialkaEwidencyjna.Id, dzialkNum++, dzialkMax));
            }

            // The caches are set only here, so an exception midway leaves the values from the
            // previous run.
            cacheDzialkiGrafikaPorownanie = refKlasouzytkiDlaDzialkiZMapy;
            cacheBledyMJzsin2_1 = bledy;

            return bledy;
        }

        /// <summary>
        /// Przepisuje ID na obiekt docelowy, przez co odziedzicza referencje do działki ewidencyjnej.
        /// </summary>
        /// <param name="zrodlowy">Obiekt zrodlowy</param>
        /// <param name="docelowy">Obiekt docelowy</param>
        private EGB_Klasouzytek PrzepiszIdentyfikator(EGB_Klasouzytek zrodlowy, EGB_Klasouzytek docelowy)
        {
            // GmlId, Identifier and IdIIP from the recorded entry replace the ids that MJZSIN2_1
            // built from the parcel and contours.
            docelowy.GmlId = zrodlowy.GmlId;
            docelowy.Identifier = zrodlowy.Identifier;
            docelowy.IdIIP = zrodlowy.IdIIP;

            return docelowy;
        }

        //Tworzenie wymaganych typów z ich wymaganym arguemntem.
        private EGB_OznaczenieKlasouzytku UtworzOznaczenie(EGB_KonturUzytkuGruntowego egb_konturUzytkuGruntowego = null, EGB_KonturKlasyfikacyjny egb_konturKlasyfikacyjny = null)
        {
            // Either contour may be null, and the parts of the designation it would supply are
            // then null, as for the remainder entries in MJZSIN2_1.
            var ofu = egb_konturUzytkuGruntowego?.Ofu ?? null;
            var ozu = egb_konturKlasyfikacyjny?.Ozu ?? null;
            var ozk = egb_konturKlasyfikacyjny?.Ozk ?? null;
            return new EGB_OznaczenieKlasouzytku(ofu, ozu, ozk);
        }

        /// <summary>
        /// Klonuje działkę, aby mieć ją dla celów prezentacji wyników testowania, obujmuje również komplet składowych.
        /// </summary>
        /// <param name="egb_dzialkaEwidencyjna">Dział do sklonowania</param>
        /// <param name="klaList">Lista z nowymi danymi klasoużytków</param>
        /// <returns>Pełną instancję nowego klona działki</returns>
        private EGB_DzialkaEwidencyjna KlonujDzialke(EGB_DzialkaEwidencyjna egb_dzialkaEwidencyjna, List<EGB_Klasouzytek> klaList)
        {
            // Every attribute of the source parcel is passed to the constructor unchanged, except
            // the land-use entries, which come from klaList.
            string gmlId = egb_dzialkaEwidencyjna.GmlId;
            Identifier identifier = egb_dzialkaEwidencyjna.Identifier;
            BT_Identyfikator idIIP = egb_dzialkaEwidencyjna.IdIIP;
            DateTime? startObiekt = egb_dzialkaEwidencyjna.StartObiekt;
            DateTime? startWersjaObiekt = egb_dzialkaEwidencyjna.StartWersjaObiekt;
            string idDzialki = egb_dzialkaEwidencyjna.IdDzialki;
            Area powierzchniaEwidencyjna = egb_dzialkaEwidencyjna.PowierzchniaEwidencyjna;
            // Replaced by the merged map-derived entries, so the clone shows the map view of the
            // parcel's land use.
            List<EGB_Klasouzytek> klasouzytekWGranicachDzialki = klaList;
            DateTime? dataWyceny = egb_dzialkaEwidencyjna.DataWyceny;
            NilReason? dataWyceny_nilReason = egb_dzialkaEwidencyjna.DataWyceny_nilReason;
            bool? dzialkaObjetaFormaOchronyPrzyrody = egb_dzialkaEwidencyjna.DzialkaObjetaFormaOchronyPrzyrody;
            NilReason? dzialkaObjetaFormaOchronyPrzyrody_nilReason = egb_dzialkaEwidencyjna.DzialkaObjetaFormaOchronyPrzyrody_nilReason;
            GM_Surface geometria = egb_dzialkaEwidencyjna.Geometria;
            NilReason? geometria_nilReason = egb_dzialkaEwidencyjna.Geometria_nilReason;
            SytaVio.GML.Geometry.Point georeferencja = egb_dzialkaEwidencyjna.Georeferencja;
            string idRejonuStatystycznego = egb_dzialkaEwidencyjna.IdRejonuStatystycznego;
            NilReason? idRejonuStatystycznego_nilReason = egb_dzialkaEwidencyjna.IdRejonuStatystycznego_nilReason;
            EGB_ReprezentacjaPowDzialki? informacjaODokladnReprezentacjiPola = egb_dzialkaEwidencyjna.InformacjaODokladnReprezentacjiPola;
            NilReason? informacjaODokladnReprezentacjiPola_nilReason = egb_dzialkaEwidencyjna.InformacjaODokladnReprezentacjiPola_nilReason;
            string nrRejestruZabytkow = egb_dzialkaEwidencyjna.NrRejestruZabytkow;
            NilReason? nrRejestruZabytkow_nilReason = egb_dzialkaEwidencyjna.NrRejestruZabytkow_nilReason;
            decimal? wartoscGruntu = egb_dzialkaEwidencyjna.WartoscGruntu;
            NilReason? wartoscGruntu_nilReason = egb_dzialkaEwidencyjna.WartoscGruntu_nilReason;
            DateTime? waznoscOd = egb_dzialkaEwidencyjna.WaznoscOd;
            NilReason? waznoscOd_nilReason = egb_dzialkaEwidencyjna.WaznoscOd_nilReason;
            DateTime? waznoscDo = egb_dzialkaEwidencyjna.WaznoscDo;
            NilReason? waznoscDo_nilReason = egb_dzialkaEwidencyjna.WaznoscDo_nilReason;
            EGB_JednostkaRejestrowaGruntow jrg2 = egb_dzialkaEwidencyjna.Jrg2;
            List<EGB_PunktGraniczny> punktGranicyDzialki = egb_dzialkaEwidencyjna.PunktGranicyDzialki;
            List<NilReason?> punktGranicyDzialki_nilReason = egb_dzialkaEwidencyjna.PunktGranicyDzialki_nilReason;
            EGB_ArkuszEwidencyjny lokalizacjaDzialki1 = egb_dzialkaEwidencyjna.LokalizacjaDzialki1;
            EGB_ObrebEwidencyjny lokalizacjaDzialki2 = egb_dzialkaEwidencyjna.LokalizacjaDzialki2;
            List<SytaVio.EGiB.Adres.EGB_Adres> adresDzialki = egb_dzialkaEwidencyjna.AdresDzialki;
            string dodatkoweInformacje = egb_dzialkaEwidencyjna.DodatkoweInformacje;
            List<string> numerElektronicznejKW = egb_dzialkaEwidencyjna.NumerElektronicznejKW;
            List<string> numerKW = egb_dzialkaEwidencyjna.NumerKW;
            DateTime? koniecObiekt = egb_dzialkaEwidencyjna.KoniecObiekt;
            DateTime? koniecWersjaObiekt = egb_dzialkaEwidencyjna.KoniecWersjaObiekt;
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = egb_dzialkaEwidencyjna.PodstawaPrawnaUtworzeniaWersjiObiektu;
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = egb_dzialkaEwidencyjna.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = egb_dzialkaEwidencyjna.PodstawaPrawnaUsunieciaObiektu;
            var dokument2 = egb_dzialkaEwidencyjna.Dokument2;


            // Named arguments bind each value to its parameter even though many parameters share a
            // type, such as the NilReason? companions.
            return new EGB_DzialkaEwidencyjna(gmlId: gmlId, identifier: identifier, idIIP: idIIP, startObiekt: startObiekt, startWersjaObiekt: startWersjaObiekt, idDzialki: idDzialki,
                powierzchniaEwidencyjna: powierzchniaEwidencyjna, klasouzytekWGranicachDzialki: klasouzytekWGranicachDzialki, dataWyceny: dataWyceny, dataWyceny_nilReason: dataWyceny_nilReason,
                dzialkaObjetaFormaOchronyPrzyrody: dzialkaObjetaFormaOchronyPrzyrody, dzialkaObjetaFormaOchronyPrzyrody_nilReason: dzialkaObjetaFormaOchronyPrzyrody_nilReason, geometria: geometria,
                geometria_nilReason: geometria_nilReason, georeferencja: georeferencja, idRejonuStatystycznego: idRejonuStatystycznego, idRejonuStatystycznego_nilReason: idRejonuStatystycznego_nilReason,
                informacjaODokladnReprezentacjiPola: informacjaODokladnReprezentacjiPola, informacjaODokladnReprezentacjiPola_nilReason: informacjaODokladnReprezentacjiPola_nilReason,
                nrRejestruZabytkow: nrRejestruZabytkow, nrRejestruZabytkow_nilReason: nrRejestruZabytkow_nilReason, wartoscGruntu: wartoscGruntu, wartoscGruntu_nilReason: wartoscGruntu_nilReason,
                waznoscOd: waznoscOd, waznoscOd_nilReason: waznoscOd_nilReason, waznoscDo: waznoscDo, waznoscDo_nilReason: waznoscDo_nilReason, jrg2: jrg2, punktGranicyDzialki: punktGranicyDzialki,
                punktGranicyDzialki_nilReason: punktGranicyDzialki_nilReason, lokalizacjaDzialki1: lokalizacjaDzialki1, lokalizacjaDzialki2: lokalizacjaDzialki2, adresDzialki: adresDzialki,
                dodatkoweInformacje: dodatkoweInformacje, numerElektronicznejKW: numerElektronicznejKW, numerKW: numerKW, koniecObiekt: koniecObiekt, koniecWersjaObiekt: koniecWersjaObiekt,
                podstawaPrawnaUtworzeniaWersjiObiektu: podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason: podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                podstawaPrawnaUsunieciaObiektu: podstawaPrawnaUsunieciaObiektu, dokument2: dokument2);
        }
    }
}
