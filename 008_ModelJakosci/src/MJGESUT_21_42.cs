/*
 * Runs a set of per-object quality checks over the GESUT objects in gES_ObiektyGESUT, and each
 * check returns the errors it found as a list of Blad. Most checks share one shape: read the
 * object count, walk every object and test one rule. When the rule fails, the check builds a Blad
 * from a catalog number through KatalogBledow.BladKatalogowy and passes it to DopiszBlad with the
 * result list and the addErrors flag. After each object it raises MJNoticeForProcedure with the
 * object's Id, its 1-based position and the total. The rules pair Istnienie with Zrodlo, bound
 * dates, inspect material identifiers or test object types. Several checks hand the work to
 * KontrolaManualna, and MJGESUT_32 reuses errors already attached to objects instead of testing
 * attributes.
 */
using SytaVio;
using SytaVio.GESUT;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Weryfikacja GESUT wartości atrybutów: Istnienie, Zrodlo
        /// </summary>
        public List<Blad> MJGESUT_21(bool addErrors = true)
        {
            // The count is read once before the loop and sent as the progress total, cast to int
            // for the event arguments. With 4 objects the events carry positions 1, 2, 3 and 4
            // against a total of 4.
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            // The progress event fires after each object's test whether or not an error was found,
            // so a listener sees one step per object.
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                // Only objects in operation are tested; every other Istnienie value passes without
                // a check.
                if (gesutObjectData.Istnienie == GES_Istnienie.wEksploatacji)
                {
                // This is a whitelist: an in-operation object passes only when Zrodlo is one of
                // these three values, and any other Zrodlo value is reported.
                if (!(gesutObjectData.Zrodlo == GES_Zrodlo.wywiadPrzyRealizacji ||
                    gesutObjectData.Zrodlo == GES_Zrodlo.wywiadPrzyEksploatacji ||
                      gesutObjectData.Zrodlo == GES_Zrodlo.gs_WywPrzyEksCiagla))
                {
                    // The error records the attribute name and the readable name of the Zrodlo
                    // value from Dictionaries.GetName, so the report shows the offending source
                    // rather than an enum number.
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3021), gesutObjectData, nameof(gesutObjectData.Zrodlo), Dictionaries.GetName(gesutObjectData.Zrodlo));
                    // What happens to the error is left to DopiszBlad, which receives the list,
                    // the object and addErrors unchanged.
                    DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                }
                }

                // The null-conditional call lets the check run the same with no subscribers, and
                // the post-increment sends the current position before advancing it.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            // A new list is created on each call, so the result holds only errors from this run.
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu Istnienie, Zrodlo
        /// </summary>
        public List<Blad> MJGESUT_22(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                // Objects under construction need exactly one source: any Zrodlo other than
                // tyczenieProjektu is reported.
                if (gesutObjectData.Istnienie == GES_Istnienie.w_Realizacji )
                {
                    if (gesutObjectData.Zrodlo != GES_Zrodlo.tyczenieProjektu)
                    {
                var blad = new Blad(KatalogBledow.BladKatalogowy(3022), gesutObjectData, nameof(gesutObjectData.Zrodlo), Dictionaries.GetName(gesutObjectData.Zrodlo));
                DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT wartości atrybutu Istnienie, Zrodlo
        /// </summary>
        public List<Blad> MJGESUT_23(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                if (gesutObjectData.Istnienie == GES_Istnienie.oGranicyPomiaru)
                {
                // This mirrors MJGESUT_21: boundary objects are reported when Zrodlo is one of the
                // same three values that in-operation objects are required to have.
                if ((gesutObjectData.Zrodlo == GES_Zrodlo.wywiadPrzyRealizacji ||
                    gesutObjectData.Zrodlo == GES_Zrodlo.wywiadPrzyEksploatacji ||
                    gesutObjectData.Zrodlo == GES_Zrodlo.gs_WywPrzyEksCiagla))
                {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3023), gesutObjectData, nameof(gesutObjectData.Zrodlo), Dictionaries.GetName(gesutObjectData.Zrodlo));
                        DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT wartości atrybutu Eksploatacja
        /// </summary>
        public List<Blad> MJGESUT_24(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                if (gesutObjectData.Istnienie == GES_Istnienie.oGranicyPomiaru)
                {
                    // Boundary objects must carry an Eksploatacja value.
                    if (!gesutObjectData.Eksploatacja.HasValue)
                    {
                        // The error value is the literal text "null" because there is no value to
                        // show.
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3024), gesutObjectData, nameof(gesutObjectData.Eksploatacja), "null");
                        DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_25(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                // Only a missing DataPomiaru is considered, and it is reported only for the three
                // listed sources. An object with Zrodlo tyczenie and no date is reported, while an
                // object with any other source and no date passes.
                if (!gesutObject.DataPomiaru.HasValue)
                {
                    if (gesutObject.Zrodlo == GES_Zrodlo.tyczenie ||
                        gesutObject.Zrodlo == GES_Zrodlo.pomiarNaOsnowe || gesutObject.Zrodlo == GES_Zrodlo.tyczenieProjektu)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3025), gesutObject, nameof(gesutObject.DataPomiaru), "null");
                        DopiszBlad(bledy, gesutObject, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_26(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                // Missing dates are skipped here; MJGESUT_25 deals with them.
                if (gesutObject.DataPomiaru.HasValue)
                {
                    // Both branches raise the same catalog error 3026, so a date is accepted only
                    // from 1900-01-01 00:00 up to now. The lower bound is strict: exactly midnight
                    // of 1900-01-01 passes, and any earlier moment is reported.
                    if (gesutObject.DataPomiaru < new DateTime(1900, 1, 1, 0, 0, 0))
                    {
                        // ToString on the nullable DateTime formats with the current culture, so
                        // the reported text can differ between machines.
                        Blad x = new Blad(KatalogBledow.BladKatalogowy(3026), gesutObject, nameof(gesutObject.DataPomiaru), gesutObject.DataPomiaru.ToString());
                        DopiszBlad(bledy, gesutObject, addErrors, x);
                    }
                    else if (gesutObject.DataPomiaru > DateTime.Now)
                    {
                        Blad x = new Blad(KatalogBledow.BladKatalogowy(3026), gesutObject, nameof(gesutObject.DataPomiaru), gesutObject.DataPomiaru.ToString());
                        DopiszBlad(bledy, gesutObject, addErrors, x);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_27(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                if (gesutObject.DataPomiaru.HasValue)
                {
                    // A measurement date later than StartObiekt is reported, and an equal date
                    // passes. A lifted comparison with a null operand is false, so a null bound
                    // never produces an error.
                    if (gesutObject.DataPomiaru > gesutObject.StartObiekt)
                    {
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3027), gesutObject, nameof(gesutObject.DataPomiaru), gesutObject.DataPomiaru.ToString());
                    DopiszBlad(bledy, gesutObject, addErrors, blad);
                }
                }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_28(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                if (gesutObject.DataPomiaru.HasValue)
                {
                    // This is the same rule as MJGESUT_27, but against KoniecObiekt and with
                    // catalog number 3028.
                    if (gesutObject.DataPomiaru > gesutObject.KoniecObiekt)
                    {
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3028), gesutObject, nameof(gesutObject.DataPomiaru), gesutObject.DataPomiaru.ToString());
                    DopiszBlad(bledy, gesutObject, addErrors, blad);
                }
                }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_29(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                if (gesutObject.DataPomiaru.HasValue)
                {
                    // This is the same pattern, but the bound is the version start taken from
                    // CyklZyciaObiektu.
                    if (gesutObject.DataPomiaru > gesutObject.CyklZyciaObiektu.PoczatekWersjiObiektu)
                    {
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3029), gesutObject, nameof(gesutObject.DataPomiaru), gesutObject.DataPomiaru.ToString());
                    DopiszBlad(bledy, gesutObject, addErrors, blad);
                }
                }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_30(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                if (gesutObject.DataPomiaru.HasValue)
                {
                    // This is the same pattern against the version end; it differs from the three
                    // checks above only in the bound and the catalog number.
                    if (gesutObject.DataPomiaru > gesutObject.CyklZyciaObiektu.KoniecWersjiObiektu)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3030), gesutObject, nameof(gesutObject.DataPomiaru), gesutObject.DataPomiaru.ToString());
                        DopiszBlad(bledy, gesutObject, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu Wladajacy
        /// </summary>
        public List<Blad> MJGESUT_31(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                // Only in-operation objects are required to name a holder.
                if (gesutObjectData.Istnienie == GES_Istnienie.wEksploatacji)
                {
                    // The nested tests raise an error only when all three name fields are null or
                    // empty, so any one filled name satisfies the rule. The null-conditional turns
                    // a missing Wladajacy into null, which IsNullOrEmpty treats as empty, so a
                    // missing holder is reported too. For example, NazwaPelna "" with
                    // NazwaSkrocona null and a filled ImieNazwisko gives no error.
                    if (string.IsNullOrEmpty(gesutObjectData.Wladajacy?.NazwaPelna))
                    {
                        if (string.IsNullOrEmpty(gesutObjectData.Wladajacy?.NazwaSkrocona))
                        {
                            if (string.IsNullOrEmpty(gesutObjectData.Wladajacy?.ImieNazwisko))
                            {
                                var blad = new Blad(KatalogBledow.BladKatalogowy(3031), gesutObjectData, nameof(gesutObjectData.Wladajacy), "null");
                                DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu DataPomiaru
        /// </summary>
        public List<Blad> MJGESUT_32(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                // No attribute is tested here. Every error already attached to the object with
                // number 10160 is copied by KlonujBlad under number 3032 and passed on, so an
                // object with two such errors yields two. The result depends on what already
                // filled gesutObject.Bledy, so this check has to run after whatever adds those
                // errors.
                foreach (Blad blad in gesutObject.Bledy.Where(x => x.NrBledu == 10160))
                {
                    DopiszBlad(bledy, gesutObject, addErrors, KlonujBlad(blad, 3032));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// No check of its own runs here; KontrolaManualna builds the result for catalog number
        /// 3033.
        /// </summary>
        public List<Blad> MJGESUT_33(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3033);
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu IdMaterialu
        /// </summary>
        public List<Blad> MJGESUT_34(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                // Each IdMaterialu entry is checked separately, so one object can yield several
                // errors.
                foreach (BT_IdMaterialu bt in gesutObject.IdMaterialu)
                {
                    if (bt.PierwszyCzlon == BT_OznaczenieZasobu.kartoteka)
                    {
                        // Only entries whose first part is kartoteka are tested, and their second
                        // part must equal "PL" exactly. String != is ordinal and case-sensitive,
                        // so "pl" or a null second part is reported.
                        if (bt.DrugiCzlon != "PL")
                        {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3034), gesutObject, nameof(gesutObject.IdMaterialu), bt.DrugiCzlon);
                        DopiszBlad(bledy, gesutObject, addErrors, blad);
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }



        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu IdMaterialu
        /// </summary>
        public List<Blad> MJGESUT_35(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                foreach (BT_IdMaterialu bt in gesutObject.IdMaterialu)
                {
                    // The guard skips years from 1900 through the current year inclusive, and
                    // anything else falls through to the error. If run in year Y, a TrzeciCzlon of
                    // Y passes, while Y+1 and 1899 are both reported.
                    if (!(bt.TrzeciCzlon >= (DateTime.Now.Year + 1)) && !(bt.TrzeciCzlon < 1900))
                    {
                        continue;
                    }
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3035), gesutObject, nameof(gesutObject.IdMaterialu), bt.TrzeciCzlon.ToString());
                    DopiszBlad(bledy, gesutObject, addErrors, blad);
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT wartości atrybutu StartObiekt
        /// </summary>
        public List<Blad> MJGESUT_36(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                // A StartObiekt earlier than 1900-01-01 00:00 is reported. The Blad built for it
                // carries the name and value of DataPomiaru.
                if (gesutObjectData.StartObiekt < new DateTime(1900, 01, 01))
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3036), gesutObjectData, nameof(gesutObjectData.DataPomiaru), gesutObjectData.DataPomiaru.ToString());
                    DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu IdMaterialu
        /// </summary>
        public List<Blad> MJGESUT_37(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {
                // Entries are grouped by their ToString text, so two entries count as duplicates
                // whenever they print the same. Entries printing A, B, A give one group of two and
                // a clean group for B.
                var group = gesutObject.IdMaterialu.ToLookup(x => x.ToString());

                // An empty IdMaterialu already gives an empty lookup, so this test only spares the
                // scan below.
                if (gesutObject.IdMaterialu.Count != 0)
                {
                    if (group.Any(x => x.Count() > 1))
                    {
                        {
                            // Each object yields at most one error: the entries of every group of
                            // two or more are flattened, passed through Distinct and joined with
                            // ";" using their ToString text.
                            var blad = new Blad(KatalogBledow.BladKatalogowy(3037), gesutObject, nameof(gesutObject.IdMaterialu), string.Join(";", group.Where(x => x.Count() > 1).SelectMany(x => x).Distinct()));
                            DopiszBlad(bledy, gesutObject, addErrors, blad);
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu KorytarzPrzesylowy
        /// </summary>
        public List<Blad> MJGESUT_38(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObjectData in gES_ObiektyGESUT.Values)
            {
                // Only objects that are themselves GES_KorytarzPrzesylowy are tested. They are
                // reported when they reference a KorytarzPrzesylowy, and the error value is that
                // referenced object's Id.
                if ((gesutObjectData is GES_KorytarzPrzesylowy) && gesutObjectData.KorytarzPrzesylowy != null)
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3038), gesutObjectData, nameof(gesutObjectData.KorytarzPrzesylowy), gesutObjectData.KorytarzPrzesylowy.Id);
                    DopiszBlad(bledy, gesutObjectData, addErrors, blad);
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObjectData.Id, i++, (int)N));
            }
            return bledy;
        }

        /// <summary>
        /// Weryfikacja GESUT dotyczącej wartości atrybutu RodzajPunkt
        /// </summary>
        public List<Blad> MJGESUT_39(bool addErrors = true)
        {
            double N = gES_ObiektyGESUT.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_ObiektGESUT gesutObject in gES_ObiektyGESUT.Values)
            {

                // Height points are reported when RodzajPunkt holds any entries. The value lists
                // the entries' Id values separated by single spaces, so two entries give two Ids
                // with one space between.
                if ((gesutObject is GES_PunktOOkreslonejWysokosci) && gesutObject.RodzajPunkt != null && gesutObject.RodzajPunkt.Count > 0)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3039), gesutObject, nameof(gesutObject.RodzajPunkt), string.Join(" ", gesutObject.RodzajPunkt.Select(x => x.Id)));
                    DopiszBlad(bledy, gesutObject, addErrors, blad);
                }
                else
                {
                // A height point with an empty list is not reported here. A null RodzajPunkt is
                // never reported, on any object type.
                if (!(gesutObject is GES_PunktOOkreslonejWysokosci) && gesutObject.RodzajPunkt != null && gesutObject.RodzajPunkt.Count == 0)
                {
                    // Other objects are reported when RodzajPunkt exists but is empty; the value
                    // is an empty string because there is nothing to list.
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3039), gesutObject, nameof(gesutObject.RodzajPunkt), "");
                    DopiszBlad(bledy, gesutObject, addErrors, blad);
                }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gesutObject.Id, i++, (int)N));
            }
            return bledy;
        }


        /// <summary>
        /// This method and MJGESUT_33, 41, 42 and 43 hand the whole check to KontrolaManualna, each
        /// with its own catalog number, and run no object loop of their own.
        /// </summary>
        public List<Blad> MJGESUT_40(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3040);
        }

        public List<Blad> MJGESUT_41(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3041);
        }

        public List<Blad> MJGESUT_42(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3042);
        }

        public List<Blad> MJGESUT_43(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3043);
        }

        /// <summary>
        /// Returns a new empty list on every call without visiting any object or raising
        /// MJNoticeForProcedure, so callers get no errors from this check.
        /// </summary>
        public List<Blad> MJGESUT_44(bool addErrors = true)
        {
            return new List<Blad>();
        }
    }
}
