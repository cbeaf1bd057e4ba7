/*
 * Runs data-quality rules over EGiB objects and returns every violation found as a list of Blad
 * entries, one method per rule numbered oo2 to oo15. Some rules walk the ogolneObiekty collection
 * object by object. Others walk obiektyWersje, whose values are lists holding the versions of one
 * object. Each violation is built from a catalogue entry picked by number and passed to DopiszBlad
 * together with the result list and the caller's addErrors flag. Progress is reported through the
 * MJNoticeForProcedure event, which is skipped when it has no subscribers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SytaVio.EGiB;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using LicenseManager;
using SytaVio;
using SytaVio.GML;


namespace ModelJakosci
{
    public partial class MJ
    {

        /// <summary>
        /// Finds objects whose IIP identifier repeats. Objects with no IdIIP are skipped, and the
        /// first holder of an identifier is never reported; only the second and later holders are
        /// reported under catalogue entry 482.
        /// </summary>
        public List<Blad> MJEGiB_oo2(bool addErrors = true)
        {
            int liczbaObiektow = ogolneObiekty.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            // Holds each identifier seen so far, so a repeat is caught in one pass over the
            // collection.
            HashSet<string> tempListaObiektow = new HashSet<string>();
            foreach (DictionaryEntry item in ogolneObiekty)
            {
                EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)(item.Value);
                if (obiekt.IdIIP != null)
                {
                    // The key joins namespace, local id and version with no separator, and a null
                    // part adds nothing. For example, namespace "PL.X", local id "1" and version 2
                    // give "PL.X12", and a second object with the same three parts produces the
                    // same key.
                    string idIIPFull = (obiekt.IdIIP.PrzestrzenNazw ?? "") + (obiekt.IdIIP.LokalnyId ?? "") + (!obiekt.IdIIP.WersjaId.HasValue ? "" : obiekt.IdIIP.WersjaId.ToString());
                    if (!tempListaObiektow.Contains(idIIPFull))
                    {
                        tempListaObiektow.Add(idIIPFull);
                    }
                    else
                    {
                        DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(482), obiekt, "idIIP", idIIPFull));
                        this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, postep++, liczbaObiektow));
                    }
                }
            }

            return bledy;
        }


        /// <summary>
        /// Requires every version in a history to share one StartObiekt, taken from the last list
        /// entry. Each entry that differs is reported under entry 483, so one wrong value can flag
        /// several versions.
        /// </summary>
        public List<Blad> MJEGiB_oo3(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                // Only lists with more than one entry are checked, and only the first entry's type
                // decides whether the list counts as EGB_OgolnyObiekt.
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    DateTime? start = (lista[lista.Count - 1] as EGB_OgolnyObiekt).StartObiekt;
                    foreach (var item in lista)
                    {
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)item;
                        // This is lifted equality on DateTime?, so two nulls are equal, while a
                        // null against a set date counts as a difference and is reported.
                        if (start != obiekt.StartObiekt)
                        {
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(483), obiekt, "StartObiekt", obiekt.StartObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Checks only the first entry of each history: its version must start on the object's own
        /// start date, or entry 484 is reported.
        /// </summary>
        public List<Blad> MJEGiB_oo4(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                // Unlike the neighbouring rules, a single-version history is checked here too,
                // because the test is Count > 0.
                if (lista.Count > 0 && lista[0] is EGB_OgolnyObiekt)
                {
                    EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[0];
                    if (obiekt.StartObiekt != obiekt.StartWersjaObiekt)
                    {
                        DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(484), obiekt, "StartWersjaObiekt", obiekt.StartWersjaObiekt.ToString()));
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Versions after the first must not start before the object as a whole; violations are
        /// reported under entry 485.
        /// </summary>
        public List<Blad> MJEGiB_oo5(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    for (int i = 1; i < lista.Count; i++)
                    {
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[i];
                        // With nullable dates a comparison involving null is false, so a version
                        // missing either date is never reported by this rule.
                        if (obiekt.StartWersjaObiekt < obiekt.StartObiekt)
                        {
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(485), obiekt, "StartWersjaObiekt", obiekt.StartWersjaObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Requires version start dates to rise strictly along the list. A version that starts on
        /// the same date as the previous one counts as an error, so starts [1 Jan, 1 Jan] report
        /// the second entry under 486.
        /// </summary>
        public List<Blad> MJEGiB_oo6(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    for (int i = 1; i < lista.Count; i++)
                    {
                        EGB_OgolnyObiekt obiektPop = (EGB_OgolnyObiekt)lista[i - 1];
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[i];
                        if (obiekt.StartWersjaObiekt <= obiektPop.StartWersjaObiekt)
                        {
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(486), obiekt, "StartWersjaObiekt", obiekt.StartWersjaObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Requires the versions to follow one another with no gap or overlap: each version must
        /// start exactly where the previous list entry ended.
        /// </summary>
        public List<Blad> MJEGiB_oo7(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    for (int i = 1; i < lista.Count; i++)
                    {
                        EGB_OgolnyObiekt obiektPop = (EGB_OgolnyObiekt)lista[i - 1];
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[i];
                        // If the previous entry has no end date and this one has a start, the
                        // dates differ and entry 487 is reported; when both are null they are
                        // equal and nothing is reported.
                        if (obiekt.StartWersjaObiekt != obiektPop.KoniecWersjaObiekt)
                        {
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(487), obiekt, "StartWersjaObiekt", obiekt.StartWersjaObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }

        /// <summary>
        /// When an object names the change that created its version, the version start must equal
        /// that change's acceptance date; otherwise entry 488 is reported.
        /// </summary>
        public List<Blad> MJEGiB_oo8(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            int liczbaObiektow = ogolneObiekty.Count;
            int postep = 1;

            foreach (DictionaryEntry item in ogolneObiekty)
            {
                EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)(item.Value);
                if (obiekt.PodstawaPrawnaUtworzeniaWersjiObiektu != null)
                {
                    EGB_Zmiana zmiana = obiekt.PodstawaPrawnaUtworzeniaWersjiObiektu;
                    if (obiekt.StartWersjaObiekt != zmiana.DataAkceptacjiZmiany)
                    {
                        // Both field names and both values are passed as parallel lists, so the
                        // report shows the two dates side by side, in the same order.
                        DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(488), obiekt, new List<string> { "StartWersjaObiekt", "DataAkceptacjiZmiany" }, new List<string> { obiekt.StartWersjaObiekt.ToString(), zmiana.DataAkceptacjiZmiany.ToString() }));
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Requires version end dates to rise strictly along the list, reported under 489.
        /// </summary>
        public List<Blad> MJEGiB_oo9(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    for (int i = 1; i < lista.Count; i++)
                    {
                        EGB_OgolnyObiekt obiektPop = (EGB_OgolnyObiekt)lista[i - 1];
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[i];
                        // An open version whose KoniecWersjaObiekt is null makes this comparison
                        // false, so it is never reported here. A previous entry with a null end
                        // also makes the test false for the entry after it.
                        if (obiekt.KoniecWersjaObiekt <= obiektPop.KoniecWersjaObiekt)
                        {
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(489), obiekt, "KoniecWersjaObiekt", obiekt.KoniecWersjaObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Checks lista[0] under rule A or B depending on whether it has KoniecObiekt, and then
        /// checks every later entry, the last included.
        /// </summary>
        public List<Blad> MJEGiB_oo10(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    // Despite its name this variable holds the first list entry, whereas oo12 uses
                    // the last entry for its check.
                    EGB_OgolnyObiekt obiektOst = (EGB_OgolnyObiekt)lista[0];
                    //SPRAWDŹ OBIEKT OSTATECZNY, CZYLI: A) lub B)
                    //A)
                    if (obiektOst.KoniecObiekt == null && (obiektOst.StartObiekt != obiektOst.StartWersjaObiekt || obiektOst.StartWersjaObiekt >= obiektOst.KoniecWersjaObiekt))
                    {
                        // Under branch A an open version passes the end test, because
                        // StartWersjaObiekt >= null is false, so only a start date that differs
                        // from StartObiekt can fail it.
                        DopiszBlad(bledy, obiektOst, addErrors, new Blad(KatalogBledow.BladKatalogowy(490), obiektOst, "KoniecWersjaObiekt", obiektOst.KoniecWersjaObiekt.ToString()));
                    }
                    //B)
                    else if (obiektOst.KoniecObiekt != null && (obiektOst.StartObiekt != obiektOst.StartWersjaObiekt ||
                        obiektOst.StartWersjaObiekt >= obiektOst.KoniecWersjaObiekt || obiektOst.KoniecWersjaObiekt > obiektOst.KoniecObiekt))
                    {
                        // Branch B adds that the version must not end after the object itself
                        // ends. All three branches report entry 490 with the KoniecWersjaObiekt
                        // value, whichever condition actually failed.
                        DopiszBlad(bledy, obiektOst, addErrors, new Blad(KatalogBledow.BladKatalogowy(490), obiektOst, "KoniecWersjaObiekt", obiektOst.KoniecWersjaObiekt.ToString()));
                    }
                    //SPRAWDŹ POZOSTAŁE OBIEKTY
                    for (int i = 1; i < lista.Count; i++)
                    {
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[i];
                        // Later versions must start strictly after the object start, which is the
                        // opposite of the equality required for lista[0].
                        if (obiekt.StartObiekt >= obiekt.StartWersjaObiekt || obiekt.StartWersjaObiekt >= obiekt.KoniecWersjaObiekt)
                        {
                            // Entries are checked on their own dates only; how a version relates
                            // to its neighbours is left to oo6, oo7 and oo9.
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(490), obiekt, "KoniecWersjaObiekt", obiekt.KoniecWersjaObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// At most one version per history may be open, that is without an end date.
        /// </summary>
        public List<Blad> MJEGiB_oo11(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                // Single-version histories are skipped, so an object with one open version is
                // never reported here.
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    int licznik = 0;
                    for (int i = 0; i < lista.Count; i++)
                    {
                        EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)lista[i];
                        if (obiekt.KoniecWersjaObiekt == null)
                        {
                            // The counter includes lista[0] and never resets. Once it passes 1,
                            // every later entry is flagged even if it has an end. For example,
                            // with ends [d1, null, null], entry 2 is reported.
                            licznik++;
                        }
                        if (licznik > 1)
                        {
                            // The reported value is the entry's own end date, which for a flagged
                            // entry that has an end is a real date rather than empty.
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(491), obiekt, "KoniecWersjaObiekt", obiekt.KoniecWersjaObiekt.ToString()));
                        }
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Checks the last list entry. When the object has an end date, that entry's version must
        /// end on the same date, or entry 492 is reported.
        /// </summary>
        public List<Blad> MJEGiB_oo12(bool addErrors = true)
        {
            int liczbaObiektow = obiektyWersje.Count;
            int postep = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<IObiektWersjonowany> lista in obiektyWersje.Values)
            {
                if (lista.Count > 1 && lista[0] is EGB_OgolnyObiekt)
                {
                    EGB_OgolnyObiekt obiektOst = (EGB_OgolnyObiekt)lista[lista.Count - 1];
                    // A last version still open (null end) while the object has an end compares as
                    // different and is reported; an object with no end is never checked.
                    if (obiektOst.KoniecObiekt != null && obiektOst.KoniecObiekt != obiektOst.KoniecWersjaObiekt)
                    {
                        DopiszBlad(bledy, obiektOst, addErrors, new Blad(KatalogBledow.BladKatalogowy(492), obiektOst, "KoniecObiekt", obiektOst.KoniecObiekt.ToString()));
                    }
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Every object must either name the change behind its version or give a nil reason for
        /// leaving it out. Otherwise entry 493 is reported, with the fixed text "brak" as the
        /// value.
        /// </summary>
        public List<Blad> MJEGiB_oo13(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            int liczbaObiektow = ogolneObiekty.Count;
            int postep = 1;

            foreach (DictionaryEntry item in ogolneObiekty)
            {
                EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)(item.Value);
                // Setting only the nil reason is enough to pass, even though no change object is
                // present.
                if (obiekt.PodstawaPrawnaUtworzeniaWersjiObiektu == null && (!obiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason.HasValue))
                {
                    DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(493), obiekt, "PodstawaPrawnaUtworzeniaWersjiObiektu", "brak"));
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Reports entry 494 when an object has entries in Dokument2 but is not one of the eleven
        /// types listed in the condition below.
        /// </summary>
        public List<Blad> MJEGiB_oo14(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            int liczbaObiektow = ogolneObiekty.Count;
            int postep = 1;

            foreach (DictionaryEntry item in ogolneObiekty)
            {
                EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)(item.Value);
                // The is tests also match subclasses of the listed types. An object is reported at
                // most once however many documents it holds.
                if (obiekt.Dokument2 != null && obiekt.Dokument2.Count > 0 &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna)) &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny)) &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna)) &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek)) &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny)) &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny)) &&
                    (!(obiekt is SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego)) &&
                    (!(obiekt is SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna)) &&
                    (!(obiekt is SytaVio.EGiB.PrawaDoNieruchomosci.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)) &&
                    (!(obiekt is SytaVio.EGiB.PrawaDoNieruchomosci.EGB_UdzialWlasnosci)) &&
                    (!(obiekt is SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa)))
                {
                    DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(494), obiekt, "Dokument2", "dokument2"));
                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, postep++, liczbaObiektow));
            }
            return bledy;
        }


        /// <summary>
        /// Flags current objects that point to archival documents, reporting entry 495 once for
        /// each such document with the document id as the value.
        /// </summary>
        public List<Blad> MJEGiB_oo15(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            int liczbaObiektow = ogolneObiekty.Count;
            int postep = 1;

            foreach (DictionaryEntry item in ogolneObiekty)
            {
                EGB_OgolnyObiekt obiekt = (EGB_OgolnyObiekt)(item.Value);
                // Archival objects are skipped entirely, so they may still reference archival
                // documents.
                if (!obiekt.Archiwalny && obiekt.Dokument2 != null && obiekt.Dokument2.Count > 0)
                {
                    foreach (SytaVio.ModelPodstawowy.BT_Dokument dokument in obiekt.Dokument2)
                    {
                        // The loop does not stop at the first match, so an object with two
                        // archival documents yields two errors.
                        if (dokument.Archiwalny)
                        {
                            DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(495), obiekt, "Dokument2", dokument.Id));
                        }
                    }

                }
                this.MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, postep++, liczbaObiektow));
            }
            return bledy;
        }



    }
}
