/*
 * Runs one quality check each over the version lists in obiektyWersje whose first entry is an
 * EGB_OperatTechniczny, or, for MJEGiB_472, over the records in operaty, and gathers the resulting
 * Blad objects through DopiszBlad with the caller's addErrors flag. The version checks each scan
 * every list and compare a version with the one before it, with the object's own start and end,
 * or, for MJEGiB_469, the last version with the object's end. Progress is reported through
 * MJNoticeForProcedure as the loop advances. Five methods examine no data and only return a single
 * manual-control Blad. The methods read the shared collections without changing them here.
 */
using SytaVio;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using System.Collections.Generic;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Reports a version whose StartWersjaObiekt is not strictly later than the previous
        /// version's. For example, starts of 5 then 5 flag the second version, and 5 then 6 pass.
        /// If either start is null, the lifted &lt;= is false and nothing is reported.
        /// </summary>
        public List<Blad> MJEGiB_464(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = obiektyWersje.Count;
            List<Blad> errors = new List<Blad>();

            // Each entry is compared only with the one before it, so the list is taken to be in
            // version order.
            foreach (var l in obiektyWersje.Values)
            {
                // Objects with a single version, or whose first entry is of another type, are
                // skipped. Only the first entry's type is tested before every entry is cast.
                if (l.Count > 1 && l[0] is EGB_OperatTechniczny)
                {
                    for (int i = 1; i < l.Count; i++)
                    {
                        var p1 = (EGB_OperatTechniczny)l[i - 1];
                        var p2 = (EGB_OperatTechniczny)l[i];

                        if (p2.StartWersjaObiekt <= p1.StartWersjaObiekt)
                        {
                            DopiszBlad(errors, p2,
                                addErrors, new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_464),
                                p2, "StartWersjaObiekt", p2.StartWersjaObiekt.ToString()));
                        }
                    }
                }

                // Raised once per list, skipped ones included, so the counter runs from 1 up to
                // ilObiektow.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", iter++, ilObiektow));
            }

            return errors;
        }
        /// <summary>
        /// Requires each version to start exactly when the previous one ends. For example, an end
        /// of 7 followed by a start of 8 is flagged. With the lifted !=, a null on only one side
        /// counts as a mismatch, while two nulls compare equal and pass.
        /// </summary>
        public List<Blad> MJEGiB_465(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = obiektyWersje.Count;
            List<Blad> errors = new List<Blad>();

            foreach (var l in obiektyWersje.Values)
            {
                if (l.Count > 1 && l[0] is EGB_OperatTechniczny)
                {
                    for (int i = 1; i < l.Count; i++)
                    {
                        var p1 = (EGB_OperatTechniczny)l[i - 1];
                        var p2 = (EGB_OperatTechniczny)l[i];

                        if (p2.StartWersjaObiekt != p1.KoniecWersjaObiekt)
                        {
                            DopiszBlad(errors, p2,
                                addErrors, new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_465),
                                p2, "StartWersjaObiekt", p2.StartWersjaObiekt.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", iter++, ilObiektow));
            }

            return errors;
        }
        /// <summary>
        /// Requires each version's KoniecWersjaObiekt to be strictly later than the previous
        /// version's. A null end on either side makes &lt;= false, so open versions are never
        /// flagged here.
        /// </summary>
        public List<Blad> MJEGiB_466(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = obiektyWersje.Count;
            List<Blad> errors = new List<Blad>();

            foreach (var l in obiektyWersje.Values)
            {
                if (l.Count > 1 && l[0] is EGB_OperatTechniczny)
                {
                    for (int i = 1; i < l.Count; i++)
                    {
                        var p1 = (EGB_OperatTechniczny)l[i - 1];
                        var p2 = (EGB_OperatTechniczny)l[i];

                        if (p2.KoniecWersjaObiekt <= p1.KoniecWersjaObiekt)
                        {
                            DopiszBlad(errors, p2,
                                addErrors, new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_466),
                                p2, "KoniecWersjaObiekt", p2.KoniecWersjaObiekt.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", iter++, ilObiektow));
            }

            return errors;
        }
        public List<Blad> MJEGiB_467(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = obiektyWersje.Count;
            List<Blad> errors = new List<Blad>();

            foreach (var l in obiektyWersje.Values)
            {
                if (l.Count > 1 && l[0] is EGB_OperatTechniczny)
                {
                    var p0 = (EGB_OperatTechniczny)l[0];

                    // The first version must start when the object starts and end after it starts;
                    // when the object has an end, the first version's end must not be after it.
                    // Comparisons on nullable dates are false when either side is null, so a
                    // missing KoniecWersjaObiekt passes both of these tests.
                    if ((p0.KoniecObiekt == null && (p0.StartObiekt != p0.StartWersjaObiekt || p0.StartWersjaObiekt >= p0.KoniecWersjaObiekt))
                        || (p0.KoniecObiekt != null && (p0.StartObiekt != p0.StartWersjaObiekt || p0.StartWersjaObiekt >= p0.KoniecWersjaObiekt || p0.KoniecWersjaObiekt > p0.KoniecObiekt))
                        )
                    {
                        // At most one error per first version, always recorded against
                        // KoniecWersjaObiekt, even when the start test is what failed.
                        DopiszBlad(errors, p0, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_467), p0, "KoniecWersjaObiekt", p0.KoniecWersjaObiekt.ToString()));
                    }

                    // Every version after the first, the last included; the first was checked
                    // above. Here the version must start strictly after the object starts, unlike
                    // the first version which must start exactly with it.
                    for (int i = 1; i < l.Count; i++)
                    {
                        var p = (EGB_OperatTechniczny)l[i];

                        // A null StartObiekt or StartWersjaObiekt makes the first test false, and
                        // a null end makes the second false. Versions after the first are not
                        // compared with KoniecObiekt here.
                        if (p.StartObiekt >= p.StartWersjaObiekt || p.StartWersjaObiekt >= p.KoniecWersjaObiekt)
                        {
                            DopiszBlad(errors, p, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_467),
                                p, "KoniecWersjaObiekt", p.KoniecWersjaObiekt.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", iter++, ilObiektow));
            }

            return errors;
        }


        /// <summary>
        /// Allows at most one version with a null KoniecWersjaObiekt per object. The first open
        /// version is never reported itself; reporting starts at the second one.
        /// </summary>
        public List<Blad> MJEGiB_468(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = obiektyWersje.Count;
            List<Blad> errors = new List<Blad>();

            foreach (var l in obiektyWersje.Values)
            {
                if (l.Count > 1 && l[0] is EGB_OperatTechniczny)
                {
                    // Declared inside the list loop, so each object's count starts again at zero.
                    int ilUniekalnych = 0;

                    for (int i = 0; i < l.Count; i++)
                    {
                        var p = (EGB_OperatTechniczny)l[i];
                        // The counter is not reset, so once a second open version is seen every
                        // following version is reported, open or not. For versions A(closed),
                        // B(open), C(closed), D(open) the error falls on D.
                        if (p.KoniecWersjaObiekt == null)
                        {
                            ilUniekalnych++;
                        }

                        if (ilUniekalnych > 1)
                        {
                            DopiszBlad(errors, p, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_468), p,
                                "KoniecWersjaObiekt", p.KoniecWersjaObiekt.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", iter++, ilObiektow));
            }

            return errors;
        }
        /// <summary>
        /// Looks only at the last version. When the object has a KoniecObiekt, that version's
        /// KoniecWersjaObiekt must equal it. A null version end against a set object end counts as
        /// a mismatch under the lifted !=.
        /// </summary>
        public List<Blad> MJEGiB_469(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = obiektyWersje.Count;
            List<Blad> errors = new List<Blad>();

            foreach (var l in obiektyWersje.Values)
            {
                if (l.Count > 1 && l[0] is EGB_OperatTechniczny)
                {
                    var p = (EGB_OperatTechniczny)l[l.Count - 1];

                    if (p.KoniecObiekt != null && p.KoniecObiekt != p.KoniecWersjaObiekt)
                    {
                        DopiszBlad(errors, p, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_469), p,
                                "KoniecObiekt", p.KoniecObiekt.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", iter++, ilObiektow));
            }

            return errors;
        }


        /// <summary>
        /// Examines no data and raises no progress event. It builds one Blad with no object, weight
        /// Wzgledny_3, and a remark that the check was not run and is left to manual control, then
        /// passes it to DopiszBlad like any other error.
        /// </summary>
        public List<Blad> MJEGiB_470(bool addErrors = true)
        {
            List<Blad> errors = new List<Blad>();
            Blad b = new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_470), null, "identyfikatorOperatuWgPZGIK", "")
            {
                WagaBledu = WagaBledu.Wzgledny_3,
                Uwagi = "Nie wykonano - kontrola manualna",
            };
            DopiszBlad(errors, null, addErrors, b);

            return errors;
        }

        /// <summary>
        /// Same manual-control placeholder as MJEGiB_470, for dataSporzadzenia.
        /// </summary>
        public List<Blad> MJEGiB_471(bool addErrors = true)
        {
            List<Blad> errors = new List<Blad>();
            Blad b = new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_471), null, "dataSporzadzenia", "")
            {
                WagaBledu = WagaBledu.Wzgledny_3,
                Uwagi = "Nie wykonano - kontrola manualna",
            };
            DopiszBlad(errors, null, addErrors, b);

            return errors;
        }
        /// <summary>
        /// Walks operaty instead of the version lists, casting each value to EGB_OperatTechniczny.
        /// Records missing either date are skipped. A record is reported when DataSporzadzenia is
        /// strictly later than DataPrzyjeciaDoPZGIK, so equal dates pass. The remark carries both
        /// values so the pair can be checked by hand.
        /// </summary>
        public List<Blad> MJEGiB_472(bool addErrors = true)
        {
            int iter = 1;
            int ilObiektow = operaty.Count;
            List<Blad> errors = new List<Blad>();

            foreach (EGB_OperatTechniczny operat in operaty.Values)
            {
                if (operat.DataSporzadzenia != null && operat.DataPrzyjeciaDoPZGIK != null)
                {
                    if (operat.DataSporzadzenia > operat.DataPrzyjeciaDoPZGIK)
                    {
                        Blad b = new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_472), operat, "DataSporzadzenia", operat.DataSporzadzenia.ToString())
                        {
                            Uwagi = $"data sporządzenia: {operat.DataSporzadzenia}, data przyjęcia operatu do PZGiK: {operat.DataPrzyjeciaDoPZGIK}"
                        };
                        DopiszBlad(errors, operat, addErrors, b);
                    }
                }

                // Here the progress label is the record's Id rather than fixed text, and the total
                // is operaty.Count.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(operat.Id, iter++, ilObiektow));
            }

            return errors;
        }
        /// <summary>
        /// Same manual-control placeholder as MJEGiB_470, for dataPrzyjeciaDoPZGIK.
        /// </summary>
        public List<Blad> MJEGiB_473(bool addErrors = true)
        {
            List<Blad> errors = new List<Blad>();
            Blad b = new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_473), null, "dataPrzyjeciaDoPZGIK", "")
            {
                WagaBledu = WagaBledu.Wzgledny_3,
                Uwagi = "Nie wykonano - kontrola manualna",
            };
            DopiszBlad(errors, null, addErrors, b);

            return errors;
        }

        /// <summary>
        /// Same manual-control placeholder as MJEGiB_470, for nazwaTworcy.
        /// </summary>
        public List<Blad> MJEGiB_474(bool addErrors = true)
        {
            List<Blad> errors = new List<Blad>();
            Blad b = new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_474), null, "nazwaTworcy", "")
            {
                WagaBledu = WagaBledu.Wzgledny_3,
                Uwagi = "Nie wykonano - kontrola manualna",
            };
            DopiszBlad(errors, null, addErrors, b);

            return errors;
        }
        /// <summary>
        /// Same manual-control placeholder as MJEGiB_470, for opisOperatu.
        /// </summary>
        public List<Blad> MJEGiB_475(bool addErrors = true)
        {
            List<Blad> errors = new List<Blad>();
            Blad b = new Blad(KatalogBledow.BladKatalogowy(Nr.MJEGiB_475), null, "opisOperatu", "")
            {
                WagaBledu = WagaBledu.Wzgledny_3,
                Uwagi = "Nie wykonano - kontrola manualna",
            };
            DopiszBlad(errors, null, addErrors, b);

            return errors;
        }
    }
}
