using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using NetTopologySuite;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region MJEGiB 274 - BŁĄD
        /// <summary>
        /// Nazwa reguły: Relacja pomiędzy OTZ i Budynkiem
        ///
        /// Kryteria walidacji:
        /// Obiekt EGB_ObiektTrwaleZwiazanyZBudynkiem.BudynekZElementamiTrwaleZwiazanymi.EGB_Budynek.geometria musi stykać się przynajmniej jednym punktem z obiektem EGB_ObiektTrwaleZwiazanyZBudynkiem.geometria.
        ///
        /// Wymagana weryfikacja sąsiedztwa: TAK
        ///</summary>
        public List<Blad> MJEGiB_274(bool addErrors = true)
        {
            // Progress is reported for every object that is checked, even ones skipped for having
            // no building relation, so the last event carries i equal to count.
            int count = obiektyTrwaleZwiazane.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem otz in obiektyTrwaleZwiazane.Values)
            {
                if (otz.BudynekZElementamiTrwaleZwiazanymi != null)
                {
                    // Indexing the dictionaries throws KeyNotFoundException if the object or
                    // building id has no entry, so both geometry maps must hold every id present
                    // in the source collections.
                    var geomOtz = (Geometry)ntsObiektyTrwaleZwiazane[otz.Id];
                    // The cast requires the building geometry to be stored as a MultiPolygon; any
                    // other geometry type stored under this key throws InvalidCastException.
                    var geomBud = (MultiPolygon)ntsBudynki[otz.BudynekZElementamiTrwaleZwiazanymi.Id];

                    // Touches is true only when the geometries share boundary points and their
                    // interiors do not meet, so an object overlapping the building's interior is
                    // reported just like one lying apart from it.
                    if (geomOtz != null && geomBud != null && geomBud != null && geomOtz != null && !geomBud.Touches(geomOtz))
                    {
                        // Empty strings stand in for missing identifiers so the remark text never
                        // prints a null.
                        string otzId = otz.Id ?? "";
                        string budId = otz.BudynekZElementamiTrwaleZwiazanymi.IdBudynku ?? "";

                        // The reported value is the building's IdBudynku, not its GML Id, so the
                        // error points at the business identifier.
                        DopiszBlad(bledy, otz, addErrors, new Blad(KatalogBledow.BladKatalogowy(274), otz, nameof(otz.BudynekZElementamiTrwaleZwiazanymi), budId)
                        {
                            Uwagi = $"obiekt trwale związany z budynkiem: {otzId}, budynek: {budId}"
                        });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(otz.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_275 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Jednoznaczność identyfikatora lokalu w relacji EGB_LokalSamodzielny.idIIP.EGB_IdIIPUslugi
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy istnieje jeden i tylko jeden atrybut GML_.id w klasie EGB_LokalSamodzielny dla warunku jednoczesnego istnienia wartości atrybutu EGB_LokalSamodzielny.idIIP.EGB_IdIIPUslugi.lokalnyId.id  
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_275(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            // Maps each LokalnyId seen so far to the IdLokalu of the first premises that used it;
            // dictionary order therefore decides which premises is kept as the reference and which
            // are reported.
            var wartosci = new Dictionary<string, string>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                if (lokal.IdIIP != null)
                {
                    string lokalIdLokalu = lokal.IdLokalu ?? "";
                    // A missing LokalnyId is treated as an empty string, so all premises with
                    // IdIIP but no LokalnyId are compared to one another under that single key.
                    string lokalIdIIP = lokal.IdIIP.LokalnyId ?? "";

                    // The first occurrence of a LokalnyId is never reported, only later ones whose
                    // IdLokalu differs from it.
                    if (!wartosci.ContainsKey(lokalIdIIP))
                    {
                        wartosci.Add(lokalIdIIP, lokalIdLokalu);
                    }
                    else
                    {
                        // A repeated LokalnyId with the same IdLokalu is not an error; for example
                        // two records with LokalnyId "A" and IdLokalu "X" pass, while a third with
                        // "A" and "Y" is reported.
                        if (wartosci[lokalIdIIP] != lokalIdLokalu)
                        {
                            DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(275), lokal, "idLokalu", lokalIdLokalu));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_276 - BŁĄD


        /// <summary>
        /// Nazwa reguły: Jednoznaczność identyfikatora w różnych lokalach
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy istnieje jeden i tylko jeden atrybut GML_.id w klasie EGB_LokalSamodzielny dla warunku różnych wartości atrybutu EGB_LokalSamodzielny.idIIP.EGB_IdIIPUslugi.lokalnyId.id
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_276(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            // The dictionary is the reverse of rule 275: IdLokalu mapped to the LokalnyId
            // of its first premises.
            var wartosci = new Dictionary<string, string>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                if (lokal.IdIIP != null)
                {
                    string lokalIdLokalu = lokal.IdLokalu ?? "";
                    string lokalIdIIP = lokal.IdIIP.LokalnyId ?? "";

                    if (!wartosci.ContainsKey(lokalIdLokalu))
                    {
                        wartosci.Add(lokalIdLokalu, lokalIdIIP);
                    }
                    else
                    {
                        // Reports premises sharing an IdLokalu but carrying a different LokalnyId,
                        // under catalogue entry 276.
                        if (wartosci[lokalIdLokalu] != lokalIdIIP)
                        {
                            DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(276), lokal, "idLokalu", lokalIdLokalu));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_277 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Atrybut EGB_LokalSamodzielny.idLokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza zgodność wzorca atrybutu EGB_LokalSamodzielny.idLokalu zakończenie "_LOK"
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_277(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // A missing IdLokalu becomes an empty string, which fails the pattern and is
                // reported.
                string id = lokal.IdLokalu ?? "";
                // The pattern only requires the value to end with "_LOK"; for example "ABC_LOK"
                // passes, while "ABC_LOK1" and "_lok" fail because matching is case-sensitive.
                string wzor = ".*_LOK$";

                if (!Regex.IsMatch(id, wzor))
                {
                    DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(277), lokal, "idLokalu", id));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_278 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Spójność idLokalu i idBudynku
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy EGB_LokalSamodzielny.idLokalu zawiera się w EGB_LokalSamodzielny.BudynekZWyodrebnionymLokalem.EGB_Budynek.idBudynku
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_278(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // A missing IdLokalu becomes an empty string, which contains only an empty
                // building id.
                string id = lokal.IdLokalu ?? "";
                if (lokal.BudynekZWyodrebnionymLokalem != null)
                {
                    // A missing building id becomes an empty string, and every string contains
                    // that, so such premises are never reported.
                    string idBudynek = lokal.BudynekZWyodrebnionymLokalem.IdBudynku ?? "";

                    // This is a plain substring test with no position rule; for example building
                    // id "B1" is found in "X_B1_7_LOK" and also in "B10_3_LOK".
                    if (!id.Contains(idBudynek))
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(278), lokal, "idLokalu", id));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_279 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Numer elektronicznej księgi wieczystej
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza zgodność wzorca atrybutu EGB_LokalSamodzielny.numerElektronicznejKW z wyrażeniem regularnym danym w EGiB 3.1.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_279(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();

            // Records one placeholder entry with no object, marked high severity, so the rule
            // shows up for manual checking instead of being run automatically.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(279), null, "numerElektronicznejKW", ""){WagaBledu = WagaBledu.Wysoka, Uwagi = "Nie wykonano - kontrola manualna"});

            return bledy;
        }
        #endregion
        #region MJEGiB_280 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Dokładność pomiaru powierzchni užytkowej
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy dla wartości atrybutu EGB_LokalSamodzielny.PowUzytkowaLokalu precyzja pomiaru ma wartość “szacowany”.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_280(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                var pomiar = lokal.PowUzytkowaLokalu;
                // Areas without a measurement object are skipped; only a present measurement whose
                // precision is not "szacowany" is reported.
                if (pomiar != null && pomiar.Precyzja != Precyzja.szacowany)
                {
                    DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(280), lokal, nameof(lokal.PowUzytkowaLokalu), pomiar.Value.ToString()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_281 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Jednostka miary powierzchni pomiaru bazy danych
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy dla powierzchni pomiaru atrybutu EGB_LokalSamodzielny.PowUzytkowaLokalu jednostka miary jest w metrach kwadratowych.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_281(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                var pomiar = lokal.PowUzytkowaLokalu;
                // Areas without a measurement object are skipped; any unit other than m2 is
                // reported together with its value and unit.
                if (pomiar != null && pomiar.Uom != UOM.m2)
                {
                    DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(281), lokal, nameof(lokal.PowUzytkowaLokalu), pomiar.Value.ToString()){Uwagi = $"pow: {pomiar.Value}, jednostka: {pomiar.Uom}"});
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_282 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Zgodność liczby Pomieszczeń z jego wartością zapisaną w egzemplarzu lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy w EGB_LokalSamodzielny wartość atrybutu liczbaPomieszczenPrzynaleznych jest zgodna z wartością obliczoną na podstawie liczby wystąpień obiektu EGB_PomieszczeniePrzynalezneDoLokalu
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_282(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // The rule runs only when the declared count is present; without one nothing is
                // compared.
                if (lokal.LiczbaPomieszczenPrzynaleznych.HasValue)
                {
                    int liczbaPomieszczen = 0;
                    // A null or empty relation list gives a computed count of zero, so a declared
                    // count of 0 passes and any other declared value is reported.
                    if (lokal.PomieszczeniePrzynalezne2 != null && lokal.PomieszczeniePrzynalezne2.Count > 0)
                    {
                        foreach (var pp in lokal.PomieszczeniePrzynalezne2)
                        {
                            liczbaPomieszczen++;
                        }
                    }
                    if (lokal.LiczbaPomieszczenPrzynaleznych.Value != liczbaPomieszczen)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(282), lokal, nameof(lokal.LiczbaPomieszczenPrzynaleznych), lokal.LiczbaPomieszczenPrzynaleznych.ToString()){Uwagi = $"liczba pomieszczeń przynależnych: {lokal.LiczbaPomieszczenPrzynaleznych}, liczba pomieszczeń przynależnych z relacji: {liczbaPomieszczen}"});
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_283 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Zgodność sumy powierzchni Pomieszczeń z powierzchnią wszystkich Pomieszczeń przynależnych do Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy w EGB_LokalSamodzielny.PowPomieszczenPrzynaleznychDoLokalu wartość atrybutu powierzchniaPomieszczeniaPrzynaleznego jest zgodna z sumą wartości na podstawie wystąpień obiektu EGB_PomieszczeniePrzynalezneDoLokalu. 
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_283(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // All three null checks must pass before comparing; if the declared area, its
                // value or the room list is missing, the premises is skipped.
                if (lokal.PowPomieszczenPrzynaleznychDoLokalu   != null)
                {
                    if (lokal.PowPomieszczenPrzynaleznychDoLokalu.Value.HasValue)
                    {
                        if (lokal.PomieszczeniePrzynalezne2 != null)
                        {
                            double pow = (double)lokal.PowPomieszczenPrzynaleznychDoLokalu.Value.Value;
                            double suma = 0;
                            // Rooms with no area value add nothing to the sum, so they count as
                            // zero area.
                            foreach (EGB_PomieszczeniePrzynalezneDoLokalu pp in lokal.PomieszczeniePrzynalezne2)
                            {
                                if (pp.PowierzchniaPomieszczeniaPrzynaleznego != null)
                                {
                                    if (pp.PowierzchniaPomieszczeniaPrzynaleznego.Value.HasValue)
                                    {
                                        suma += (double)pp.PowierzchniaPomieszczeniaPrzynaleznego.Value.Value;
                                    }
                                }
                            }
                            // Only the sum is rounded to four decimal places; the declared area is
                            // compared exactly. For example rooms of 10.1 and 5.2 sum to
                            // 15.299999999999999, which rounds to 15.3 and matches a declared
                            // 15.3.
                            if (pow != Math.Round(suma, 4))
                            {
                                DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(283), lokal, nameof(lokal.PowPomieszczenPrzynaleznychDoLokalu), pow.ToString()){Uwagi = $"pow. pom. prz. do lok.: {pow}, suma pow. pom. prz. do lok.: {suma}"});
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_284 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Dokładność pomiaru powierzchni Pomieszczeń przynależnych do Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy jeżeli istnieje wartość atrybutu EGB_LokalSamodzielny.PowPomieszczenPrzynaleznychDoLokalu oraz atrybut precyzja = “szacowany”, jeżeli nie wystąpi atrybut dPomieszczeniaPrzynaleznegoLokalu || PomieszczeniePrzynjalezne nilreason.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_284(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                var pomiar = lokal.PowPomieszczenPrzynaleznychDoLokalu;
                // A nilReason on the area means the value was deliberately left out, so precision
                // is not checked in that case.
                if (lokal?.PowPomieszczenPrzynaleznychDoLokalu_nilReason == null && pomiar != null && pomiar.Precyzja != Precyzja.szacowany)
                {
                    DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(284), lokal, nameof(lokal.PowPomieszczenPrzynaleznychDoLokalu), pomiar.Value.ToString()));

                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }

        #endregion
        #region MJEGiB_285 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Jednostka miary powierzchni Pomieszczeń przynależnych do Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy jeżeli istnieje wartość atrybutu EGB_LokalSamodzielny.PowPomieszczenPrzynaleznychDoLokalu wartość atrybutu uom jest w m2, jeżeli 
        /// nie wystąpi atrybut dPomieszczeniaPrzynaleznegoLokalu || PomieszczeniePrzynjalezne nilreason.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_285(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                var pomiar = lokal.PowPomieszczenPrzynaleznychDoLokalu;
                // As in rule 284, an area with a nilReason is skipped; otherwise any unit other
                // than m2 is reported.
                if (lokal?.PowPomieszczenPrzynaleznychDoLokalu_nilReason == null && pomiar != null && pomiar.Uom != UOM.m2)
                {
                    DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(285), lokal, nameof(lokal.PowPomieszczenPrzynaleznychDoLokalu), pomiar.Value.ToString()){Uwagi = $"pow: {pomiar.Value}, jednostka: {pomiar.Uom}"});

                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));

            }

            return bledy;
        }
        #endregion
        #region MJEGiB_286 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Wyznaczona wartość lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy w przypadku wystąpienia atrybutu EGB_LokalSamodzielny.DataWyceny wystąpił atrybut EGB_LokalSamodzielny.WartoscLokalu.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_286(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // This reports a valuation date without a value; rule 287 checks the reverse case.
                if (!lokal.WartoscLokalu.HasValue)
                {
                    if (lokal.DataWyceny.HasValue)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(286), lokal, nameof(lokal.WartoscLokalu), "Brak"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_287 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Data Wyceny
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy jeżeli istnieje wartość atrybutu EGB_LokalSamodzielny.WartoscLokalu wtedy wystąpiła wartośc atrybutu EGB_LokalSamodzielny.DataWyceny.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_287(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // This reports a value without a valuation date, the mirror of rule 286.
                if (lokal.WartoscLokalu.HasValue)
                {
                    if (!lokal.DataWyceny.HasValue)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(287), lokal, nameof(lokal.DataWyceny), "Brak"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));

            }

            return bledy;
        }
        #endregion
        #region MJEGiB_288 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Archiwizacja relacji z Budynkiem Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy relacja EGB_LokalSamodzielny.BudynekZWyodrebnionymLokalem nie wskazuje na budynek zarchiwizowany.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_288(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // Archived premises are exempt; a live one is reported both when it has no
                // building and when its building is archived.
                if (!lokal.Archiwalny)
                {
                    if (lokal.BudynekZWyodrebnionymLokalem == null)
                    {
                        // A missing relation is reported with the value "brak" under the same
                        // catalogue entry as an archived target.
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(288), lokal, nameof(lokal.BudynekZWyodrebnionymLokalem), "brak"));
                    }
                    else if (lokal.BudynekZWyodrebnionymLokalem.Archiwalny)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(288), lokal, nameof(lokal.BudynekZWyodrebnionymLokalem), lokal.BudynekZWyodrebnionymLokalem.Id));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_289 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Archiwizacja relacji z Adresem Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy relacja EGB_LokalSamodzielny.AdresLokalu nie wskazuje na adres zarchiwizowany.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_289(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                // As in rule 288, live premises are reported both for a missing address and for an
                // archived one.
                if (!lokal.Archiwalny)
                {
                    if (lokal.AdresLokalu == null)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(289), lokal, nameof(lokal.AdresLokalu), "brak"));
                    }
                    else if (lokal.AdresLokalu.Archiwalny)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(289), lokal, nameof(lokal.AdresLokalu), lokal.AdresLokalu.Id));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_290 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Archiwizacja relacji z jrdLokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy relacja EGB_LokalSamodzielny.JRdlaLokalu nie wskazuje na JRG zarchiwizowaną.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_290(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                if (!lokal.Archiwalny)
                {
                    // Unlike the building and address rules, a missing JRdlaLokalu is not
                    // reported; only an archived one is.
                    if (lokal.JRdlaLokalu != null && lokal.JRdlaLokalu.Archiwalny)
                    {
                        DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(290), lokal, nameof(lokal.JRdlaLokalu), lokal.JRdlaLokalu.Id));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion

        #region MJEGiB_291 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Archiwizacja relacji do Pomieszczenia przynależnego do lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy relacja EGB_LokalSamodzielny.PomieszczeniePrzynalezne nie wskazuje na Pomieszczenie zarchiwizowane.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_291(bool addErrors = true)
        {
            int count = lokale.Count;
            int i = 1;

            var bledy = new List<Blad>();
            foreach (EGB_LokalSamodzielny lokal in lokale.Values)
            {
                if (!lokal.Archiwalny)
                {
                    if (lokal.PomieszczeniePrzynalezne2 != null && lokal.PomieszczeniePrzynalezne2.Count > 0)
                    {
                        // Each archived room gives its own error, so one premises can produce
                        // several entries with catalogue entry 291.
                        foreach (var p in lokal.PomieszczeniePrzynalezne2)
                        {
                            if (p.Archiwalny)
                            {
                                DopiszBlad(bledy, lokal, addErrors, new Blad(KatalogBledow.BladKatalogowy(291), lokal, nameof(lokal.PomieszczeniePrzynalezne2), p.Id));
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(lokal.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_292 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Dokładność pomiaru powierzchni Pomieszczenia przynależnego do Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy precyzja pomiaru atrybutu EGB_PomieszczeniePrzynalezneDoLokalu.PowierzchniaPomieszczeniaPrzynaleznego ma wartość “szacowany”.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_292(bool addErrors = true)
        {
            // This iterates the standalone room collection, so progress counts rooms rather than
            // premises.
            int count = pomieszczeniaPrzynalezne.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PomieszczeniePrzynalezneDoLokalu pomieszczeniePrzynalezne in pomieszczeniaPrzynalezne.Values)
            {
                var pomiar = pomieszczeniePrzynalezne.PowierzchniaPomieszczeniaPrzynaleznego;
                // As in rule 280, a missing measurement is skipped and only precision other than
                // "szacowany" is reported.
                if (pomiar != null && pomiar.Precyzja != Precyzja.szacowany)
                {
                    DopiszBlad(bledy, pomieszczeniePrzynalezne, addErrors, new Blad(KatalogBledow.BladKatalogowy(292), pomieszczeniePrzynalezne, nameof(pomieszczeniePrzynalezne.PowierzchniaPomieszczeniaPrzynaleznego), pomiar.Value.ToString()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pomieszczeniePrzynalezne.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_293 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Jednostka miary powierzchni Pomieszczenia przynależnego do Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy schemat jednostki miary gml_uom PowierzchniPomieszczaPrzynaleznego jest m2.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_293(bool addErrors = true)
        {
            int count = pomieszczeniaPrzynalezne.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PomieszczeniePrzynalezneDoLokalu pomieszczeniePrzynalezne in pomieszczeniaPrzynalezne.Values)
            {
                var pomiar = pomieszczeniePrzynalezne.PowierzchniaPomieszczeniaPrzynaleznego;
                if (pomiar != null && pomiar.Uom != UOM.m2)
                {
                    DopiszBlad(bledy, pomieszczeniePrzynalezne, addErrors, new Blad(KatalogBledow.BladKatalogowy(293), pomieszczeniePrzynalezne, nameof(pomieszczeniePrzynalezne.PowierzchniaPomieszczeniaPrzynaleznego), pomiar.Value.ToString()) { Uwagi = $"pow: {pomiar.Value}, jednostka: {pomiar.Uom}" });
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pomieszczeniePrzynalezne.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_294 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Archiwizacja relacji do Lokalizacji Pomieszczenia przynależnego do Lokalu
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy relacja EGB_PomieszczeniePrzynaleznegoDoLokalu.LokalizacjaPomieszczeniaPrzynaleznego nie wskazuje na Lokalizację zarchiwizowaną.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_294(bool addErrors = true)
        {
            int count = pomieszczeniaPrzynalezne.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_PomieszczeniePrzynalezneDoLokalu pomieszczeniePrzynalezne in pomieszczeniaPrzynalezne.Values)
            {
                // Archived rooms are exempt; a live room is reported when its location is missing
                // or archived.
                if (!pomieszczeniePrzynalezne.Archiwalny)
                {
                    if (pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego == null)
                    {
                        DopiszBlad(bledy, pomieszczeniePrzynalezne, addErrors, new Blad(KatalogBledow.BladKatalogowy(294), pomieszczeniePrzynalezne, nameof(pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego), "brak"));
                    }
                    else if (pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego.Archiwalny)
                    {
                        DopiszBlad(bledy, pomieszczeniePrzynalezne, addErrors, new Blad(KatalogBledow.BladKatalogowy(294), pomieszczeniePrzynalezne, nameof(pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego), pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego.Id));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pomieszczeniePrzynalezne.Id, i++, count));
            }

            return bledy;
        }
        #endregion
        #region MJEGiB_295 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Informacja o śmierci
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza wpisaną informację na tem temat czy osoba nadal żyje lub jest już martwa na podstawie atrybut EGB_OsobaFizyczna.informacjaOSmierci
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_295(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();

            // This is a manual-review placeholder like rule 279: one high-severity entry with no
            // object.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(295), null, "informacjaOSmierci", ""){WagaBledu = WagaBledu.Wysoka, Uwagi = "Nie wykonano - kontrola manualna"});

            return bledy;
        }
        #endregion
        #region MJEGiB_296 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Drugi Człon Nazwiska
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy osoba nie posiada więcej niż jeden atrybut EGB_OsobaFizyczna.drugiCzlonNazwiska wpisany w bazie danych.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_296(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();

            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(296), null, "drugiCzlonNazwiska", ""){WagaBledu = WagaBledu.Wysoka, Uwagi = "Nie wykonano - kontrola manualna"});

            return bledy;
        }
        #endregion
        #region MJEGiB_297 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Drugie Imię
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy osoba nie posiada więcej niż jedno drugie imię wpisane w bazie danych EGB_OsobaFizyczna.drugieImie.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_297(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();

            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(297), null, "drugieImie", ""){WagaBledu = WagaBledu.Wysoka, Uwagi = "Nie wykonano - kontrola manualna"});

            return bledy;
        }
        #endregion
        #region MJEGiB_298 - BŁĄD

        /// <summary>
        /// Nazwa reguły: Imie Ojca
        /// 
        /// Kryteria walidacji:
        /// Reguła sprawdza czy osoba nie posiada więcej niż jedno imię ojca wpisane w bazie danych EGB_OsobaFizyczna.imieOjca.
        /// 
        /// Wymagana weryfikacja sąsiedztwa: NIE
        ///</summary>
        public List<Blad> MJEGiB_298(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();

            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(298), null, "imieOjca", ""){WagaBledu = WagaBledu.Wysoka, Uwagi = "Nie wykonano - kontrola manualna"});

            return bledy;
        }
        #endregion
    }
}
