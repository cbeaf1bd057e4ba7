/*
 * Runs numbered data-quality checks 299 to 334 over four kinds of subject: natural persons,
 * institutions, marriages and group subjects. Each check reads its entities from dictionaries
 * shared by the partial class (osoby, instytucje, malzenstwa, podmiotyGrupowe), so those must be
 * non-null and filled before any loop-based check runs. Two shapes recur. A placeholder builds one
 * error with no entity, an empty value, high weight and a remark that the check was not performed
 * because it is manual. A loop check walks one dictionary, passes each offending entity to
 * DopiszBlad together with the addErrors flag, and raises MJNoticeForProcedure for every entity as
 * progress. Every method builds and returns its own new list, so the checks share no results and
 * can be called in any order.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB;
using MigracjaDanych;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Performs no test on the data: hands DopiszBlad exactly one error with a null entity and
        /// an empty value for the named attribute, marked Bardzo_Istotny, so the report still lists
        /// the check as one left for manual review.
        /// </summary>
        public List<Blad> MJEGiB_299(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(299), null, "oznDokumentuStwierdzajacegoTozsamosc", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Manual-check placeholder in the same form as MJEGiB_299, naming the first-name
        /// attribute.
        /// </summary>
        public List<Blad> MJEGiB_300(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(300), null, "pierwszeImie", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Walks every natural person and reports each one whose non-empty PESEL fails the length
        /// test or CheckPESEL; one error per person at most.
        /// </summary>
        public List<Blad> MJEGiB_301(bool addErrors = true)
        {
            int allMembers = osoby.Count;
            // The counter starts at 1 and is post-incremented inside each progress event, so 3
            // persons produce the events 1/3, 2/3 and 3/3. An empty dictionary produces no events
            // and an empty list.
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_OsobaFizyczna person in osoby.Values)
            {
                // A missing or empty PESEL is skipped here, so absent numbers are not reported by
                // this check.
                if (person.Pesel != null && !String.IsNullOrEmpty(person.Pesel))
                {
                    string pesel = person.Pesel;
                    // The length test runs first and || short-circuits, so CheckPESEL only ever
                    // receives 11-character strings. A 10-character value, for example, is
                    // reported without calling CheckPESEL, and it still gets the checksum remark
                    // below.
                    if (pesel.Length != 11 || !CheckPESEL(pesel))
                    {
                        // The raw PESEL goes in as the error value and into the remark, so the
                        // report shows exactly what was stored.
                        DopiszBlad(bledy, person, addErrors, new Blad(KatalogBledow.BladKatalogowy(301), person, "pesel", pesel)
                        {
                            Uwagi = String.Format("Nieprawidłowa suma kontrolna dla nr PESEL: {0}", pesel)
                        });
                    }
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(person.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the surname's first part; it produces one unattached manual-check error.
        /// </summary>
        public List<Blad> MJEGiB_302(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(302), null, "pierwszyCzlonNazwiska", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the death-information attribute, in the same single-error form.
        /// </summary>
        public List<Blad> MJEGiB_303(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(303), null, "informacjaOSmierci", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the sex attribute; the real sex value is only tested indirectly by the
        /// marriage checks 322 and 323.
        /// </summary>
        public List<Blad> MJEGiB_304(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(304), null, "plec", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Checks the status of every natural person against an allowed set of two raw enum values.
        /// </summary>
        public List<Blad> MJEGiB_305(bool addErrors = true)
        {
            int allMembers = osoby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_OsobaFizyczna person in osoby.Values)
            {
                // A person without a status is skipped, so a missing status raises no error here.
                if (person.Status.HasValue)
                {
                    int enumValue = (int)person.Status.Value;
                    // The comparison uses the enum's integer value, so only 1 and 2 pass. A status
                    // stored as 3 is reported with the text "3" as its value.
                    if (enumValue != 1 && enumValue != 2)
                    {
                        DopiszBlad(bledy, person, addErrors, new Blad(KatalogBledow.BladKatalogowy(305), person, "Status", enumValue.ToString()));
                    }
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(person.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the person's address attribute; the archival state of that address is
        /// tested separately in MJEGiB_307.
        /// </summary>
        public List<Blad> MJEGiB_306(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(306), null, "adresOsobyFizycznej", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Flags active natural persons whose address record is archival.
        /// </summary>
        public List<Blad> MJEGiB_307(bool addErrors = true)
        {
            int allMembers = osoby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_OsobaFizyczna person in osoby.Values)
            {
                // Archival persons are skipped, and a null address is skipped rather than
                // reported, so only a present, archival address on an active person counts.
                if (!person.Archiwalny && person.AdresOsobyFizycznej != null && person.AdresOsobyFizycznej.Archiwalny)
                {
                    // The error value is the address Id, not the person's, so the report points at
                    // the address record that must change.
                    DopiszBlad(bledy, person, addErrors, new Blad(KatalogBledow.BladKatalogowy(307), person, "AdresOsobyFizycznej", person.AdresOsobyFizycznej.Id));
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(person.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the correspondence address; its archival state is tested in MJEGiB_309.
        /// </summary>
        public List<Blad> MJEGiB_308(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(308), null, "adresDoKoresOsobyFiz", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Same rule as MJEGiB_307, applied to the correspondence address of each natural person.
        /// </summary>
        public List<Blad> MJEGiB_309(bool addErrors = true)
        {
            int allMembers = osoby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_OsobaFizyczna person in osoby.Values)
            {
                // Both the person and the address must be present. Only an active person with an
                // archival correspondence address is reported.
                if (!person.Archiwalny && person.AdresDoKoresOsobyFiz != null && person.AdresDoKoresOsobyFiz.Archiwalny)
                {
                    DopiszBlad(bledy, person, addErrors, new Blad(KatalogBledow.BladKatalogowy(309), person, "AdresDoKoresOsobyFiz", person.AdresDoKoresOsobyFiz.Id));
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(person.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Checks the status of every institution against a numeric range with a gap.
        /// </summary>
        public List<Blad> MJEGiB_310(bool addErrors = true)
        {
            int allMembers = instytucje.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_Instytucja instytucja in instytucje.Values)
            {
                // An institution with no status is skipped.
                if (instytucja.Status.HasValue)
                {
                    int enumValue = (int)instytucja.Status.Value;
                    // Values 3 to 47 pass, except 32 to 35. Those four are the values accepted for
                    // group subjects (32, 33) and marriages (34, 35) further on, so they are
                    // refused here. Traced: 2 fails as below 3, 31 passes, 33 fails, 36 passes and
                    // 48 fails.
                    if (enumValue < 3 || enumValue > 47 || enumValue == 32 || enumValue == 33 || enumValue == 34 || enumValue == 35)
                    {
                        DopiszBlad(bledy, instytucja, addErrors, new Blad(KatalogBledow.BladKatalogowy(310), instytucja, "Status", enumValue.ToString()));
                    }
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(instytucja.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the institution's full name, in manual-check form.
        /// </summary>
        public List<Blad> MJEGiB_311(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(311), null, "nazwaPelna", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the short name.
        /// </summary>
        public List<Blad> MJEGiB_312(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(312), null, "nazwaSkrocona", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the REGON attribute. Unlike PESEL in MJEGiB_301, it is not validated
        /// here.
        /// </summary>
        public List<Blad> MJEGiB_313(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(313), null, "regon", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the NIP attribute, with no validation of the value.
        /// </summary>
        public List<Blad> MJEGiB_314(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(314), null, "nip", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the register name.
        /// </summary>
        public List<Blad> MJEGiB_315(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(315), null, "nazwaRejestruOsobPrawnych", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the register number.
        /// </summary>
        public List<Blad> MJEGiB_316(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(316), null, "nrRejestruOsobPrawnych", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the institution's address; its archival state is checked in MJEGiB_318.
        /// </summary>
        public List<Blad> MJEGiB_317(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(317), null, "adresInstytucji", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Flags active institutions whose address record is archival. The error value is the
        /// address Id.
        /// </summary>
        public List<Blad> MJEGiB_318(bool addErrors = true)
        {
            int allMembers = instytucje.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_Instytucja instytucja in instytucje.Values)
            {
                // An archival institution or a null address is skipped. Only an active institution
                // linked to an archival address is reported.
                if (!instytucja.Archiwalny && instytucja.AdresInstytucji != null && instytucja.AdresInstytucji.Archiwalny)
                {
                    DopiszBlad(bledy, instytucja, addErrors, new Blad(KatalogBledow.BladKatalogowy(318), instytucja, "AdresInstytucji", instytucja.AdresInstytucji.Id));
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(instytucja.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the institution's correspondence address.
        /// </summary>
        public List<Blad> MJEGiB_319(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(319), null, "adresDoKoresInstytucji", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Same archival-address rule as MJEGiB_318, applied to the correspondence address of
        /// institutions.
        /// </summary>
        public List<Blad> MJEGiB_320(bool addErrors = true)
        {
            int allMembers = instytucje.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_Instytucja instytucja in instytucje.Values)
            {
                // The short-circuit order means AdresDoKoresInstytucji.Archiwalny is read only
                // after the null test passes.
                if (!instytucja.Archiwalny && instytucja.AdresDoKoresInstytucji != null && instytucja.AdresDoKoresInstytucji.Archiwalny)
                {
                    DopiszBlad(bledy, instytucja, addErrors, new Blad(KatalogBledow.BladKatalogowy(320), instytucja, "AdresDoKoresInstytucji", instytucja.AdresDoKoresInstytucji.Id));
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(instytucja.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Checks each marriage's status. Only the raw values 34 and 35 pass, and a marriage
        /// without a status is skipped.
        /// </summary>
        public List<Blad> MJEGiB_321(bool addErrors = true)
        {
            int allMembers = malzenstwa.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_Malzenstwo marriage in malzenstwa.Values)
            {
                if (marriage.Status.HasValue)
                {
                    int enumValue = (int)marriage.Status.Value;
                    // For example, a marriage stored with 33 is reported with the value "33". That
                    // value is one of those accepted for group subjects in MJEGiB_324.
                    if (enumValue != 34 && enumValue != 35)
                    {
                        DopiszBlad(bledy, marriage, addErrors, new Blad(KatalogBledow.BladKatalogowy(321), marriage, "Status", enumValue.ToString()));
                    }
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(marriage.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Checks that every active marriage has a valid OsobaFizyczna2: present, not archival, and
        /// with Plec equal to _1_Kobieta.
        /// </summary>
        public List<Blad> MJEGiB_322(bool addErrors = true)
        {
            int allMembers = malzenstwa.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_Malzenstwo marriage in malzenstwa.Values)
            {
                // Archival marriages are skipped entirely, so their partners are never examined.
                if (!marriage.Archiwalny)
                {
                    // A missing partner is reported with the value "brak", which separates it from
                    // the invalid-partner case below.
                    if (marriage.OsobaFizyczna2 == null)
                    {
                        DopiszBlad(bledy, marriage, addErrors, new Blad(KatalogBledow.BladKatalogowy(322), marriage, "OsobaFizyczna2", "brak"));
                    }
                    else
                    {
                        // A present partner fails if archival or of any other Plec. This branch
                        // reports the marriage Id rather than the partner's, so a maintainer must
                        // open the marriage to see which partner failed.
                        if (marriage.OsobaFizyczna2.Archiwalny || marriage.OsobaFizyczna2.Plec != EGB_Plec._1_Kobieta)
                        {
                            DopiszBlad(bledy, marriage, addErrors, new Blad(KatalogBledow.BladKatalogowy(322), marriage, "OsobaFizyczna2", marriage.Id));
                        }
                    }
                    
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(marriage.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Mirror of MJEGiB_322 for OsobaFizyczna3, which must be present, not archival and with
        /// Plec equal to _0_Mężczyzna.
        /// </summary>
        public List<Blad> MJEGiB_323(bool addErrors = true)
        {
            int allMembers = malzenstwa.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_Malzenstwo marriage in malzenstwa.Values)
            {
                if (!marriage.Archiwalny)
                {
                    // Null produces the "brak" value, as in MJEGiB_322. At most one error is
                    // reported per marriage.
                    if (marriage.OsobaFizyczna3 == null)
                    {
                        DopiszBlad(bledy, marriage, addErrors, new Blad(KatalogBledow.BladKatalogowy(323), marriage, "OsobaFizyczna3", "brak"));
                    }
                    else
                    {
                        // Either condition alone fails the partner. For example, an active partner
                        // of the other Plec is reported with the marriage Id.
                        if (marriage.OsobaFizyczna3.Archiwalny || marriage.OsobaFizyczna3.Plec != EGB_Plec._0_Mężczyzna)
                        {
                            DopiszBlad(bledy, marriage, addErrors, new Blad(KatalogBledow.BladKatalogowy(323), marriage, "OsobaFizyczna3", marriage.Id));
                        }
                    }

                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(marriage.Id, i++, allMembers));
            }

            return bledy;
        }
        /// <summary>
        /// Checks the status of each group subject. Only the raw values 32 and 33 pass, and a group
        /// without a status is skipped.
        /// </summary>
        public List<Blad> MJEGiB_324(bool addErrors = true)
        {
            int allMembers = podmiotyGrupowe.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_PodmiotGrupowy pg in podmiotyGrupowe.Values)
            {
                if (pg.Status.HasValue)
                {
                    int enumValue = (int)pg.Status.Value;
                    // These are the values excluded from the institution range in MJEGiB_310, so a
                    // group stored with 35 is reported here with the value "35".
                    if (enumValue != 32 && enumValue != 33)
                    {
                        DopiszBlad(bledy, pg, addErrors, new Blad(KatalogBledow.BladKatalogowy(324), pg, "Status", enumValue.ToString()));
                    }
                }

                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(pg.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the group subject's full name.
        /// </summary>
        public List<Blad> MJEGiB_325(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(325), null, "nazwaPelna", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the group subject's short name.
        /// </summary>
        public List<Blad> MJEGiB_326(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(326), null, "nazwaSkrocona", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the group's REGON, with no value check.
        /// </summary>
        public List<Blad> MJEGiB_327(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(327), null, "regon", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Placeholder for the group's NIP, with no value check.
        /// </summary>
        public List<Blad> MJEGiB_328(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(328), null, "nip", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Requires each group subject to have at least two members, counted across institutions,
        /// natural persons and marriages together.
        /// </summary>
        public List<Blad> MJEGiB_329(bool addErrors = true)
        {
            int allMembers = podmiotyGrupowe.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_PodmiotGrupowy group in podmiotyGrupowe.Values)
            {
                // The count restarts for each group. Each null or empty collection adds nothing,
                // so a group with all three null counts 0.
                int count = 0;

                if (group.Instytucja != null && group.Instytucja.Count > 0)
                {
                    count += group.Instytucja.Count;
                }

                if (group.OsobaFizyczna4 != null && group.OsobaFizyczna4.Count > 0)
                {
                    count += group.OsobaFizyczna4.Count;
                }

                if(group.Malzenstwo3 != null && group.Malzenstwo3.Count > 0)
                {
                    count += group.Malzenstwo3.Count;
                }

                // For example, 1 institution, 0 persons and a null marriage list gives 1, which is
                // reported. 1 person plus 1 marriage gives 2, which passes. The group's archival
                // flag is not consulted, so archival groups are checked too.
                if(count < 2)
                {
                    // This error uses the list form of the Blad constructor: it names all three
                    // member collections as fields with one "brak" value, because no single field
                    // is at fault.
                    DopiszBlad(bledy, group, addErrors, new Blad(KatalogBledow.BladKatalogowy(329), group, new List<string>() {  "Instytucja", "OsobaFizyczna4", "Malzenstwo3" },
                        new List<string>() {"brak"}));
                }
                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(group.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Flags active group subjects that list archival natural persons among their members.
        /// </summary>
        public List<Blad> MJEGiB_330(bool addErrors = true)
        {
            int allMembers = podmiotyGrupowe.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_PodmiotGrupowy group in podmiotyGrupowe.Values)
            {
                // Archival groups and null or empty member lists are skipped before the inner
                // loop.
                if (!group.Archiwalny && group.OsobaFizyczna4 != null && group.OsobaFizyczna4.Count > 0)
                {
                    foreach (EGB_OsobaFizyczna person in group.OsobaFizyczna4)
                    {
                        // The inner loop does not stop at the first hit. Each archival member
                        // gives its own error on the same group, so 2 archival persons give 2
                        // errors.
                        if (person.Archiwalny)
                        {
                            // The error is attached to the group, but its value is the member
                            // person's Id, which identifies the offending member.
                            DopiszBlad(bledy, group, addErrors, new Blad(KatalogBledow.BladKatalogowy(330), group, "OsobaFizyczna4", person.Id));
                        }
                    }                   
                }
                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(group.Id, i++, allMembers));
            }

            return bledy;
        }
        /// <summary>
        /// Same rule as MJEGiB_330, applied to the group's member institutions. There is one error
        /// per archival institution, valued with its Id.
        /// </summary>
        public List<Blad> MJEGiB_331(bool addErrors = true)
        {
            int allMembers = podmiotyGrupowe.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_PodmiotGrupowy group in podmiotyGrupowe.Values)
            {
                if (!group.Archiwalny && group.Instytucja != null && group.Instytucja.Count > 0)
                {
                    foreach (EGB_Instytucja institution in group.Instytucja)
                    {
                        if (institution.Archiwalny)
                        {
                            DopiszBlad(bledy, group, addErrors, new Blad(KatalogBledow.BladKatalogowy(331), group, "Instytucja", institution.Id));
                        }
                    }
                }
                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(group.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Same rule as MJEGiB_330, applied to the group's member marriages. There is one error per
        /// archival marriage, valued with its Id.
        /// </summary>
        public List<Blad> MJEGiB_332(bool addErrors = true)
        {
            int allMembers = podmiotyGrupowe.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_PodmiotGrupowy group in podmiotyGrupowe.Values)
            {
                // Progress is still reported once per group, not per marriage, so event counts
                // match podmiotyGrupowe.Count.
                if (!group.Archiwalny && group.Malzenstwo3 != null && group.Malzenstwo3.Count > 0)
                {
                    foreach (EGB_Malzenstwo marriage in group.Malzenstwo3)
                    {
                        if (marriage.Archiwalny)
                        {
                            DopiszBlad(bledy, group, addErrors, new Blad(KatalogBledow.BladKatalogowy(332), group, "Malzenstwo3", marriage.Id));
                        }
                    }
                }
                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(group.Id, i++, allMembers));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for the group's address; its archival state is tested in MJEGiB_334.
        /// </summary>
        public List<Blad> MJEGiB_333(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            //bledy: KK
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(333), null, "adresPodmiotuGrupowego", "")
            {
                WagaBledu = WagaBledu.Bardzo_Istotny,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// Flags active group subjects whose address record is archival, using the address Id as
        /// the error value.
        /// </summary>
        public List<Blad> MJEGiB_334(bool addErrors = true)
        {
            int allMembers = podmiotyGrupowe.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            //bledy: KO

            foreach (EGB_PodmiotGrupowy group in podmiotyGrupowe.Values)
            {
                // An archival group or a null address is skipped. A group with no address produces
                // no error here.
                if (!group.Archiwalny && group.AdresPodmiotuGrupowego != null && group.AdresPodmiotuGrupowego.Archiwalny)
                {
                    DopiszBlad(bledy, group, addErrors, new Blad(KatalogBledow.BladKatalogowy(334), group, "AdresPodmiotuGrupowego", group.AdresPodmiotuGrupowego.Id));
                }
                //events: progress
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(group.Id, i++, allMembers));
            }

            return bledy;
        }
    }
}
