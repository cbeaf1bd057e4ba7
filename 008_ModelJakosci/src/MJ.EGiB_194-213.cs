/*
 * Quality checks numbered 194 to 213 for building records, written as one method per catalogue
 * number in the partial class MJ. Most checks walk every building in budynki and apply one test to
 * its attributes, identifiers or geometry. Each failure is passed to DopiszBlad with the catalogue
 * entry from KatalogBledow.BladKatalogowy, the building, the field name and the offending value,
 * together with the caller's addErrors flag. Progress is reported through MJNoticeForProcedure.
 * The geometric checks read NetTopologySuite geometries from ntsBudynki, ntsUzytki, ntsDzialki and
 * ntsBudynkiGeoref, looked up by object Id, so those dictionaries must be filled before the checks
 * run. Checks 205, 206, 208 and 209 inspect no data; each returns a single entry marking the check
 * for manual review.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using Npgsql;

namespace ModelJakosci {
    public partial class MJ {

        /// <summary>
        /// Compares every building against every land-use contour, so the work grows as buildings
        /// times contours. A building is tested only when it has geometry and a positive count of
        /// above-ground storeys.
        /// </summary>
        public List<Blad> MJEGiB_194(bool addErrors = true) {  //  budynki nadziemne leżące na użytkach innych niż B, Ba, Bi, Br
            int totalCount = this.budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();  // stworzenie kolekcji błędów

            foreach (EGB_Budynek budynek in this.budynki.Values) {
                var buf_budynek = (NetTopologySuite.Geometries.MultiPolygon)ntsBudynki[budynek.Id];  // wyciągnięcie geometrii obiektu wielopoligonowego
                if (budynek.Geometria != null) {
                    // A null or zero storey count skips the building entirely, so records without
                    // above-ground storeys are never compared with land use.
                    if (budynek.LiczbaKondygnacjiNadziemnych != null && (int)budynek.LiczbaKondygnacjiNadziemnych > 0) {
                        foreach (EGB_KonturUzytkuGruntowego uzytek in this.uzytki.Values) {
                            var buf_uzytek = (NetTopologySuite.Geometries.Polygon)ntsUzytki[uzytek.Id];
                            // Both looked-up geometries are checked for null, because the
                            // dictionaries can hold null for objects without usable geometry and
                            // the casts pass null through.
                            if (buf_budynek != null && buf_uzytek != null) {
                                if (buf_budynek.Intersects(buf_uzytek)) {
                                    // Only the land-use kinds B, Ba, Bi and Br are accepted
                                    // here; an overlap with any other kind is reported, each
                                    // overlapping area once per building.
                                    if (uzytek.Ofu != EGB_OFU.B && uzytek.Ofu != EGB_OFU.Ba && uzytek.Ofu != EGB_OFU.Bi && uzytek.Ofu != EGB_OFU.Br) {
                                        // The area of the actual overlap, not of the whole
                                        // building, is what the threshold below is compared with.
                                        double area = buf_budynek.Intersection(buf_uzytek).Area;
                                        // Strict comparison: with a threshold of 0.5, an overlap
                                        // of 0.3 or exactly 0.5 is ignored and an overlap of 0.8
                                        // is reported. Tiny edge slivers between a building and a
                                        // neighbouring contour therefore do not count.
                                        if (area > mjParams.MinimalnaPowierzchnia) {
                                            // The remark names the contour's kind through
                                            // Dictionaries.GetValue, gives both ids and the
                                            // overlap area, so one building can produce several
                                            // entries, one per offending contour.
                                            DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(194), budynek, nameof(uzytek.Ofu), uzytek.Ofu.ToString()) { Uwagi = $"Budynek nie leży w pełni na użytku B, Ba, Bi, Br, leży na: { Dictionaries.GetValue(uzytek.Ofu) }, id budynku: { budynek.Id }, id użytku: { uzytek.Id }, powierzchnia przecięcia: { area } m2" });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The counter starts at 1 and is raised once per building, so the last notice
                // carries count equal to totalCount.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }
            return lbledow;
        }

        /// <summary>
        /// Reports buildings whose georeference point does not lie inside their outline. Only
        /// buildings that have both a geometry and a georeference are tested.
        /// </summary>
        public List<Blad> MJEGiB_195(bool addErrors = true) {  // szukanie georeferencji spoza obrysu budynku
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.Geometria != null && budynek.Georeferencja != null) {
                    var buf_budynek = (NetTopologySuite.Geometries.MultiPolygon)ntsBudynki[budynek.Id];
                    var buf_budynek_geoef = (NetTopologySuite.Geometries.Point)ntsBudynkiGeoref[budynek.Id];
                    if (buf_budynek != null && buf_budynek_geoef != null) {
                        // NetTopologySuite Contains is false for a point lying exactly on the
                        // outline's boundary, so a georeference placed on an edge or vertex is
                        // reported as well.
                        if (!buf_budynek.Contains(buf_budynek_geoef)) {
                            DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(195), budynek, nameof(EGB_Budynek.Georeferencja), "brak"));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// Reports buildings that have neither a geometry nor a georeference; a building with only
        /// one of the two passes this check.
        /// </summary>
        public List<Blad> MJEGiB_196(bool addErrors = true) {  // brak wpisanych wartości zarówno georeferencji, jak i geometrii
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.Geometria == null && budynek.Georeferencja == null) {
                    DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(196), budynek, nameof(EGB_Budynek.Georeferencja), "brak"));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// Buildings without a georeference are skipped; for the rest, the result of WspWUkl2000
        /// alone decides whether an entry is added.
        /// </summary>
        public List<Blad> MJEGiB_197(bool addErrors = true) {  //  wartości współrzędnych w obowiązującym układzie
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.Georeferencja != null) {
                    if (!WspWUkl2000(budynek)) {
                        DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(197), budynek, nameof(EGB_Budynek.Georeferencja), "brak"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// Same pattern as the previous check, but the verdict comes from WspWeWlasStrefieUkl2000;
        /// buildings without a georeference are not tested.
        /// </summary>
        public List<Blad> MJEGiB_198(bool addErrors = true) {  //  współrzędne we właściwej strefie układu 2000
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.Georeferencja != null) {
                    if (!WspWeWlasStrefieUkl2000(budynek)) {
                        DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(198), budynek, nameof(EGB_Budynek.Georeferencja), "brak"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// A null IdBudynku becomes an empty string, which contains no forbidden character, so a
        /// missing identifier passes here.
        /// </summary>
        public List<Blad> MJEGiB_199(bool addErrors = true) {  //  sprawdzenie dozwolonych znaków w identyfikatorze budynku
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                var value = budynek.IdBudynku ?? "";
                // The negated class matches any single character other than digits, uppercase A to
                // Z, underscore, dot and slash. For example, "12.3/4_BUD" passes, while "12-3_BUD"
                // and "12.3_bud" are reported because of the hyphen and the lowercase letters.
                string pattern = @"[^0-9A-Z_./]";
                if (Regex.IsMatch(value, pattern)) {
                    DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(199), budynek, "idBudynku", value));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// Groups buildings by the local part of their IdIIP and expects every building in a group
        /// to carry the same IdBudynku. Buildings without IdIIP are skipped.
        /// </summary>
        public List<Blad> MJEGiB_200(bool addErrors = true) {
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.IdIIP != null) {
                    // Null values on both sides fold into empty strings, so all buildings with a
                    // null LokalnyId form one group keyed by "".
                    var value = budynek.IdBudynku ?? "";
                    var key = budynek.IdIIP.LokalnyId ?? "";
                    // The first building met with a key sets the expected identifier. Later
                    // buildings are compared with it, not with each other: for key A with "X_BUD",
                    // then "Y_BUD", then "X_BUD", only the second is reported. Which building
                    // counts as first follows the enumeration order of budynki.Values.
                    if (!dict.ContainsKey(key)) {
                        dict.Add(key, value);
                    } else {
                        if (dict[key] != value) {
                            DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(200), budynek, "idBudynku", value));
                            MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
                        }
                    }
                }
            }

            return lbledow;
        }

        /// <summary>
        /// Reports repeated IdBudynku values among non-archival buildings. The first occurrence is
        /// accepted and each later repeat is reported.
        /// </summary>
        public List<Blad> MJEGiB_201(bool addErrors = true) {   //  sprawdzenie unikalności bd
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            HashSet<string> tmp = new HashSet<string>();
            foreach (EGB_Budynek budynek in budynki.Values) {
                // Archival buildings are neither recorded nor checked, so an archival building may
                // share an identifier with a current one without an entry.
                if (!budynek.Archiwalny) {
                    // A null identifier counts as "", so two current buildings that both lack
                    // IdBudynku are reported as duplicates of each other.
                    var value = budynek.IdBudynku ?? "";
                    if (!tmp.Contains(value)) {
                        tmp.Add(value);
                    } else {
                        DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(201), budynek, "idBudynku", value));
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
                    }
                }
            }

            return lbledow;
        }

        /// <summary>
        /// For every plot linked to the building, the building identifier must begin with that
        /// plot's precinct identifier. A building can therefore be reported once per mismatching
        /// plot.
        /// </summary>
        public List<Blad> MJEGiB_202(bool addErrors = true) {  //  weryfikacja bd z identyfikatorem obrębu działki zabudowanej budynkiem
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                var idBudynek = budynek.IdBudynku ?? "";
                if (budynek.DzialkaZabudowanaBudynkiem != null && budynek.DzialkaZabudowanaBudynkiem.Count > 0) {
                    foreach (EGB_DzialkaEwidencyjna dzialka in budynek.DzialkaZabudowanaBudynkiem) {
                        var idDzialki = "";
                        // The precinct id is taken from LokalizacjaDzialki2 when present,
                        // otherwise from the sheet location in LokalizacjaDzialki1.
                        if (dzialka.LokalizacjaDzialki2 != null) {
                            idDzialki = dzialka.LokalizacjaDzialki2.IdObrebu ?? "";
                        } else if (dzialka.LokalizacjaDzialki1 != null && dzialka.LokalizacjaDzialki1.LokalizacjaArkusza != null) {
                            idDzialki = dzialka.LokalizacjaDzialki1.LokalizacjaArkusza.IdObrebu ?? "";
                        }

                        // When neither location is available, idDzialki stays "" and
                        // StartsWith("") is true, so such a plot never causes an entry.
                        if (!idBudynek.StartsWith(idDzialki)) {
                            DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(202), budynek, "idBudynku", idBudynek));
                        }

                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
                    }
                }
            }

            return lbledow;
        }

        public List<Blad> MJEGiB_203(bool addErrors = true) {  //  idBudynku spełnia format *_BUD
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                var value = budynek.IdBudynku ?? "";
                string pattern = @".*_BUD$";
                if (!Regex.IsMatch(value, pattern)) {
                    DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(203), budynek, "idBudynku", value));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// Picks the single linked plot the building mostly stands on and requires the building
        /// identifier to contain that plot's identifier. Only buildings with geometry and at least
        /// one linked plot are tested.
        /// </summary>
        public List<Blad> MJEGiB_204(bool addErrors = true) {  //  weryfikacja bd między identyfikatorem terytorialnym a numerem działki, na której znajduje się bd
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.Geometria != null) {
                    var value = budynek.IdBudynku ?? "";
                    var poly = (NetTopologySuite.Geometries.MultiPolygon)ntsBudynki[budynek.Id];
                    if (budynek.DzialkaZabudowanaBudynkiem != null && budynek.DzialkaZabudowanaBudynkiem.Count > 0) {
                        // The first listed plot is the default, and it stays the choice when there
                        // is only one plot or when none of several plots has geometry.
                        EGB_DzialkaEwidencyjna dzialka = budynek.DzialkaZabudowanaBudynkiem[0];
                        if (budynek.DzialkaZabudowanaBudynkiem.Count > 1) {
                            // Starting from Double.MinValue makes the first plot with geometry win
                            // the first comparison, even when its intersection area is zero.
                            double max = Double.MinValue;
                            foreach (EGB_DzialkaEwidencyjna d in budynek.DzialkaZabudowanaBudynkiem) {
                                if (d.Geometria != null) {
                                    var polyD = (NetTopologySuite.Geometries.Polygon)ntsDzialki[d.Id];
                                    var inter = poly.Intersection(polyD);
                                    if (inter.Area > max) {
                                        max = inter.Area;
                                        dzialka = d;
                                    } else if (inter.Area == max) {
                                        if (dzialka.NrDzialkiLicznik > d.NrDzialkiLicznik) {
                                            dzialka = d;
                                        } else if (dzialka.NrDzialkiLicznik == d.NrDzialkiLicznik && dzialka.NrDzialkiMianownik > d.NrDzialkiMianownik) {
                                            dzialka = d;
                                        }
                                    }
                                }
                            }
                        }
                        var idDzialki = dzialka.IdDzialki ?? "";
                        // The test is a substring match anywhere in IdBudynku, not a prefix match.
                        // An empty or null plot id matches every building.
                        if (!value.Contains(idDzialki)) {
                            // The remark carries both identifiers so the mismatch can be read
                            // without opening the object.
                            DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(204), budynek, "idBudynku", value) { Uwagi = $"id budynku: { value }, id działki: { idDzialki }" });
                        }


                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
                    }
                }
            }

            return lbledow;
        }

        /// <summary>
        /// Performs no test on the data. It adds one entry with no object attached, weight WN and a
        /// remark saying the check was not run and must be done manually.
        /// </summary>
        public List<Blad> MJEGiB_205(bool addErrors = true) {
            List<Blad> lbledow = new List<Blad>();
            DopiszBlad(lbledow,
                null,
                addErrors,
                new Blad(KatalogBledow.BladKatalogowy(205), null, "statusBudynku", "") { WagaBledu = WagaBledu.WN, Uwagi = "Nie wykonano - kontrola manualna" });

            return lbledow;
        }

        /// <summary>
        /// Same manual-review placeholder as the previous method, for the electronic land register
        /// number field.
        /// </summary>
        public List<Blad> MJEGiB_206(bool addErrors = true) {
            List<Blad> lbledow = new List<Blad>();
            DopiszBlad(lbledow,
               null,
               addErrors,
               new Blad(KatalogBledow.BladKatalogowy(206), null, "numerElektronicznejKW", "") { WagaBledu = WagaBledu.WN, Uwagi = "Nie wykonano - kontrola manualna" });


            return lbledow;
        }

        /// <summary>
        /// Both codes must be present; buildings missing either are skipped. The pair must appear
        /// in the table of allowed combinations below.
        /// </summary>
        public List<Blad> MJEGiB_207(bool addErrors = true) {     //  sprawdzenie spójności rodzajów budynków z klasami PKOB
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.RodzajWgKST != null) {
                    if (budynek.KlasaWgPKOB != null) {
                        int rodzaj = (int)budynek.RodzajWgKST;
                        int klasa = (int)budynek.KlasaWgPKOB;
                        // Each rodzaj value lists the klasa values it accepts. For example, 102
                        // accepts 1241 or 1242, and both 225 and 226 accept 2153. Any rodzaj not
                        // listed is reported whatever its klasa.
                        if (!(
                            ((rodzaj == 101) && (klasa == 1251)) ||
                            ((rodzaj == 102) && (klasa == 1241 || klasa == 1242)) ||
                            ((rodzaj == 103) && (klasa == 1230)) ||
                            ((rodzaj == 104) && (klasa == 1252)) ||
                            ((rodzaj == 105) && (klasa == 1220)) ||
                            ((rodzaj == 106) && (klasa == 1264)) ||
                            ((rodzaj == 107) && (klasa == 1261 || klasa == 1262 || klasa == 1263 || klasa == 1265)) ||
                            ((rodzaj == 108) && (klasa == 1271)) ||
                            ((rodzaj == 109) && (klasa == 1211 || klasa == 1272 || klasa == 1273 || klasa == 1274)) ||
                            ((rodzaj == 110) && (klasa == 1110 || klasa == 1121 || klasa == 1122 || klasa == 1130)) ||
                            ((rodzaj == 200) && (klasa == 2301)) ||
                            ((rodzaj == 201) && (klasa == 2302)) ||
                            ((rodzaj == 202) && (klasa == 2303)) ||
                            ((rodzaj == 203) && (klasa == 2304)) ||
                            ((rodzaj == 210) && (klasa == 2211 || klasa == 2212 || klasa == 2213 || klasa == 2214)) ||
                            ((rodzaj == 211) && (klasa == 2221 || klasa == 2222 || klasa == 2223 || klasa == 2224)) ||
                            ((rodzaj == 220) && (klasa == 2111 || klasa == 2112)) ||
                            ((rodzaj == 221) && (klasa == 2121 || klasa == 2122)) ||
                            ((rodzaj == 222) && (klasa == 2130)) ||
                            ((rodzaj == 223) && (klasa == 2141 || klasa == 2142)) ||
                            ((rodzaj == 224) && (klasa == 2151 || klasa == 2152)) ||
                            ((rodzaj == 225) && (klasa == 2153)) ||
                            ((rodzaj == 226) && (klasa == 2153)) ||
                            ((rodzaj == 290) && (klasa == 2411 || klasa == 2412)) ||
                            ((rodzaj == 291) && (klasa == 2420))
                            )) {
                            // The entry carries both field names and both values in two parallel
                            // lists, kept in the same order.
                            DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(207), budynek, new List<string> { nameof(budynek.RodzajWgKST), nameof(budynek.KlasaWgPKOB) }, new List<string> { rodzaj.ToString(), klasa.ToString() }));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }
        /// <summary>
        /// Manual-review placeholder for the PKOB class field; no building is examined.
        /// </summary>
        public List<Blad> MJEGiB_208(bool addErrors = true) {
            List<Blad> lbledow = new List<Blad>();
            DopiszBlad(lbledow,
                null,
                addErrors,
                new Blad(KatalogBledow.BladKatalogowy(208), null, "klasaWgPKOB", "") { WagaBledu = WagaBledu.WN, Uwagi = "Nie wykonano - kontrola manualna" });

            return lbledow;
        }

        /// <summary>
        /// Manual-review placeholder for the building's main function; no building is examined.
        /// </summary>
        public List<Blad> MJEGiB_209(bool addErrors = true) {  //   weryfikacja funckji budynków mieszkalnych
            List<Blad> lbledow = new List<Blad>();
            DopiszBlad(lbledow,
                null,
                addErrors,
                new Blad(KatalogBledow.BladKatalogowy(209), null, "glownaFunkcjaBudynku", "") { WagaBledu = WagaBledu.WN, Uwagi = "Nie wykonano - kontrola manualna" });

            return lbledow;
        }

        /// <summary>
        /// A building value without a valuation date is reported. A valuation date without a value
        /// passes, since the date is only checked when a value is present.
        /// </summary>
        public List<Blad> MJEGiB_210(bool addErrors = true) {  //  podana wartość budynku wymaga daty wyceny
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                if (budynek.WartoscBudynku != null) {
                    if (budynek.DataWyceny == null) {
                        DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(210), budynek, nameof(budynek.DataWyceny), "Brak"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

        /// <summary>
        /// Buildings without the area of non-separated units are skipped. For the rest, any
        /// precision other than Precyzja.P2 is reported together with the area value.
        /// </summary>
        public List<Blad> MJEGiB_211(bool addErrors = true) {  //  precyzja powierzchni lokali niewyodrębnionych
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                var powBudynek = budynek.LacznaPowUzytkLokaliNiewyodrebnionych;
                if (powBudynek != null) {
                    if (powBudynek.Precyzja != Precyzja.P2) {
                        DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(211), budynek, nameof(budynek.LacznaPowUzytkLokaliNiewyodrebnionych), powBudynek.Value.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }
        /// <summary>
        /// Looks at the same area as the previous check and reports any unit other than UOM.Item1.
        /// The remark shows both the value and the unit found.
        /// </summary>
        public List<Blad> MJEGiB_212(bool addErrors = true) {  //  jednostka uom powierzchni powinna być "m2"
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                var powBudynek = budynek.LacznaPowUzytkLokaliNiewyodrebnionych;
                if (powBudynek != null) {
                    if (powBudynek.Uom != UOM.Item1) { 
                        DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(212), budynek, nameof(budynek.LacznaPowUzytkLokaliNiewyodrebnionych), powBudynek.Value.ToString()) { Uwagi = $"pow: { powBudynek.Value }, jednostka: { powBudynek.Uom }"});
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }
        /// <summary>
        /// Tested only when all three areas and their values are present. The expected relation is:
        /// non-separated area equals area from measurements minus separated area.
        /// </summary>
        public List<Blad> MJEGiB_213(bool addErrors = true) {  // Suma powierzchni użytkowej lokali wyodrębnionych i niewyodrębnionych powinna być równa powierzchni użytkowej obliczonej ze szkiców powierzchni.
            int totalCount = budynki.Count;
            int count = 1;
            List<Blad> lbledow = new List<Blad>();

            foreach (EGB_Budynek budynek in budynki.Values) {
                var powBudynek = budynek.LacznaPowUzytkLokaliNiewyodrebnionych;
                var powBudynWyliczona = budynek.PowierzchniaUzytkowaBudynkuZObmiarow;
                var powUzytkLokali = budynek.LacznaPowUzytkowaLokaliWyodrebnionych;
                if (powBudynek != null && powBudynek.Value != null) {
                    if (powBudynWyliczona != null && powBudynWyliczona.Value != null) {
                        if (powUzytkLokali != null && powUzytkLokali.Value != null) {
                            // The comparison is exact, with no tolerance. For example, with 250
                            // from measurements and 180 separated, 70 passes and 69.99 is
                            // reported.
                            if (powBudynek.Value != powBudynWyliczona.Value - powUzytkLokali.Value) {
                                DopiszBlad(lbledow, budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(213), budynek, nameof(budynek.LacznaPowUzytkLokaliNiewyodrebnionych), powBudynek.Value.ToString()) { Uwagi = $"łączna powierzchnia lokali niewyodrębnionych: { powBudynek.Value }, łączna powierzchnia lokali wyodrębnionych: { powUzytkLokali.Value }, pow. użytkowa budynku z obmiarów: { powBudynWyliczona.Value }" });
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(budynek.Id, count++, totalCount));
            }

            return lbledow;
        }

    }
}
