/*
 * Registers the BDOT500 feature classes in two type-keyed maps and defines quality checks built on
 * two generic helpers. Each ZbadajNadmiernaSegmentacjeObiektow check passes a predicate that
 * decides whether two objects of one class have matching attribute values, plus spatialIndexBDOT
 * and a numeric identifier. Each ZbadajPrzyleganieObiektow check passes a pair of classes, the
 * same index and an identifier. Every check returns the helper's List of Blad unchanged and, when
 * addErrors is true, also passes it to DopiszBledy, so the caller chooses between recording the
 * findings and only inspecting them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Budowle;
using SytaVio.BDOT500.Inne;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.BDOT500.RzezbaTerenu;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.IO;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Pairs each of 27 BDZ types with two fields: an object collection in _typeIndex and an
        /// nts-prefixed counterpart in _typeSpatialIndex. Both blocks list the same types in the
        /// same order, so a type registered in one map is also a key in the other. A newly
        /// supported class needs a line in both blocks to keep them in step.
        /// </summary>
        private void InitializeTypeIndexBDOT()
        {
            _typeIndex.Add(typeof(BDZ_BudowlaHydrotechniczna), bDZ_BudowleHydrotechniczne);
            _typeIndex.Add(typeof(BDZ_BudowlaInzynierska), bDZ_BudowleInzynierskie);
            _typeIndex.Add(typeof(BDZ_BudowlaSportowa), bDZ_BudowleSportowe);
            _typeIndex.Add(typeof(BDZ_BudowlaZiemna), bDZ_BudowleZiemne);
            _typeIndex.Add(typeof(BDZ_InnaBudowla), bDZ_InneBudowle);
            _typeIndex.Add(typeof(BDZ_UmocnienieDrogoweKolejoweLubWodne), bDZ_UmocnieniaDrogoweKolejoweLubWodne);
            _typeIndex.Add(typeof(BDZ_UrzadzenieTransportowe), bDZ_UrzadzeniaTransportowe);
            _typeIndex.Add(typeof(BDZ_WysokaBudowlaTechniczna), bDZ_WysokieBudowleTechniczne);
            _typeIndex.Add(typeof(BDZ_ZbiornikTechniczny), bDZ_ZbiornikiTechniczne);
            _typeIndex.Add(typeof(BDZ_Mokradlo), bDZ_Morkadla);
            _typeIndex.Add(typeof(BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie), bDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie);
            _typeIndex.Add(typeof(BDZ_ObiektPrzyrodniczy), bDZ_ObiektyPrzyrodnicze);
            _typeIndex.Add(typeof(BDZ_Szuwary), bDZ_Szuwary);
            _typeIndex.Add(typeof(BDZ_CiagRuchuPieszegoIRowerowego), bDZ_CiagiRuchuPieszegoIRowerowego);
            _typeIndex.Add(typeof(BDZ_Jezdnia), bDZ_Jezdnie);
            _typeIndex.Add(typeof(BDZ_Kraweznik), bDZ_Krawezniki);
            _typeIndex.Add(typeof(BDZ_ObiektZwiazanyZKomunikacja), bDZ_ObiektyZwiazaneZKomunikacja);
            _typeIndex.Add(typeof(BDZ_Plac), bDZ_Place);
            _typeIndex.Add(typeof(BDZ_Przeprawa), bDZ_Przeprawy);
            _typeIndex.Add(typeof(BDZ_Tor), bDZ_Tory);
            _typeIndex.Add(typeof(BDZ_Ulica), bDZ_Ulice);
            _typeIndex.Add(typeof(BDZ_Cmentarz), bDZ_Cmentarze);
            _typeIndex.Add(typeof(BDZ_Row), bDZ_Rowy);
            _typeIndex.Add(typeof(BDZ_TerenLesnyZadrzewionyLubZakrzewiony), bDZ_TerenyLesneZadrzewioneLubZakrzewione);
            _typeIndex.Add(typeof(BDZ_TerenUprawTrwalychITrawnik), bDZ_TerenyUprawTrwalychITrawniki);
            _typeIndex.Add(typeof(BDZ_WodaPowierzchniowa), bDZ_WodaPowierzchniowa);
            _typeIndex.Add(typeof(BDZ_PunktOOkreslonejWysokosci), bDZ_PunktOOkreslonejWysokosci);
            // Second block: the same 27 types, each mapped to the nts-prefixed field that matches
            // the collection registered for it above.
            _typeSpatialIndex.Add(typeof(BDZ_BudowlaHydrotechniczna), ntsBDZ_BudowleHydrotechniczne);
            _typeSpatialIndex.Add(typeof(BDZ_BudowlaInzynierska), ntsBDZ_BudowleInzynierskie);
            _typeSpatialIndex.Add(typeof(BDZ_BudowlaSportowa), ntsBDZ_BudowleSportowe);
            _typeSpatialIndex.Add(typeof(BDZ_BudowlaZiemna), ntsBDZ_BudowleZiemne);
            _typeSpatialIndex.Add(typeof(BDZ_InnaBudowla), ntsBDZ_InneBudowle);
            _typeSpatialIndex.Add(typeof(BDZ_UmocnienieDrogoweKolejoweLubWodne), ntsBDZ_UmocnieniaDrogoweKolejoweLubWodne);
            _typeSpatialIndex.Add(typeof(BDZ_UrzadzenieTransportowe), ntsBDZ_UrzadzeniaTransportowe);
            _typeSpatialIndex.Add(typeof(BDZ_WysokaBudowlaTechniczna), ntsBDZ_WysokieBudowleTechniczne);
            _typeSpatialIndex.Add(typeof(BDZ_ZbiornikTechniczny), ntsBDZ_ZbiornikiTechniczne);
            _typeSpatialIndex.Add(typeof(BDZ_Mokradlo), ntsBDZ_Morkadla);
            _typeSpatialIndex.Add(typeof(BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie), ntsBDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie);
            _typeSpatialIndex.Add(typeof(BDZ_ObiektPrzyrodniczy), ntsBDZ_ObiektyPrzyrodnicze);
            _typeSpatialIndex.Add(typeof(BDZ_Szuwary), ntsBDZ_Szuwary);
            _typeSpatialIndex.Add(typeof(BDZ_CiagRuchuPieszegoIRowerowego), ntsBDZ_CiagiRuchuPieszegoIRowerowego);
            _typeSpatialIndex.Add(typeof(BDZ_Jezdnia), ntsBDZ_Jezdnie);
            _typeSpatialIndex.Add(typeof(BDZ_Kraweznik), ntsBDZ_Krawezniki);
            _typeSpatialIndex.Add(typeof(BDZ_ObiektZwiazanyZKomunikacja), ntsBDZ_ObiektyZwiazaneZKomunikacja);
            _typeSpatialIndex.Add(typeof(BDZ_Plac), ntsBDZ_Place);
            _typeSpatialIndex.Add(typeof(BDZ_Przeprawa), ntsBDZ_Przeprawy);
            _typeSpatialIndex.Add(typeof(BDZ_Tor), ntsBDZ_Tory);
            _typeSpatialIndex.Add(typeof(BDZ_Ulica), ntsBDZ_Ulice);
            _typeSpatialIndex.Add(typeof(BDZ_Cmentarz), ntsBDZ_Cmentarze);
            _typeSpatialIndex.Add(typeof(BDZ_Row), ntsBDZ_Rowy);
            _typeSpatialIndex.Add(typeof(BDZ_TerenLesnyZadrzewionyLubZakrzewiony), ntsBDZ_TerenyLesneZadrzewioneLubZakrzewione);
            _typeSpatialIndex.Add(typeof(BDZ_TerenUprawTrwalychITrawnik), ntsBDZ_TerenyUprawTrwalychITrawniki);
            _typeSpatialIndex.Add(typeof(BDZ_WodaPowierzchniowa), ntsBDZ_WodaPowierzchniowa);
            _typeSpatialIndex.Add(typeof(BDZ_PunktOOkreslonejWysokosci), ntsBDZ_PunktOOkreslonejWysokosci);
        }

        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_Plac
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_Plac(bool addErrors = true)
        {
            // The lambda gets two BDZ_Plac objects, x and y, and returns true only when every
            // listed attribute matches. The helper decides which pairs are compared, using
            // spatialIndexBDOT; 4001 is passed on with the index.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_Plac>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    // The two All/Contains clauses test set equality of RodzajKomun, ignoring
                    // order and repeats. For example, [A, B] and [B, A, A] match, because each
                    // element of one list occurs in the other. [A] and [A, B] do not match,
                    // because B fails the second clause. Plac also compares both nil-reason
                    // fields.
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.MaterialNaw == y.MaterialNaw &&
                        x.MaterialNaw_nilReason == y.MaterialNaw_nilReason &&
                        x.RodzajKomun_nilReason == y.RodzajKomun_nilReason &&
                        x.RodzajKomun.All(k => y.RodzajKomun.Contains(k)) &&
                        y.RodzajKomun.All(k => x.RodzajKomun.Contains(k));
                },
                spatialIndexBDOT, 4001);
            
            // Findings are passed to DopiszBledy only on request. With addErrors false, the check
            // has no effect beyond its return value.
            if (addErrors)
                DopiszBledy(bledy);
            // The same list is returned whether or not it was recorded.
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_CiagRuchuPieszegoIRowerowego
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_CiagRuchu(bool addErrors = true)
        {
            // The pair test for BDZ_CiagRuchuPieszegoIRowerowego adds Poziom and RodzajCiagu to
            // the date and surface-material fields. RodzajKomun_nilReason is not compared here, so
            // two objects that differ only in that field still count as matching.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_CiagRuchuPieszegoIRowerowego>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    // RodzajKomun is again compared as a set through mutual containment, so the
                    // order of values in either list does not matter.
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.MaterialNaw == y.MaterialNaw &&
                        x.MaterialNaw_nilReason == y.MaterialNaw_nilReason &&
                        x.Poziom == y.Poziom &&
                        x.RodzajCiagu == y.RodzajCiagu &&
                        x.RodzajKomun.All(k => y.RodzajKomun.Contains(k)) &&
                        y.RodzajKomun.All(k => x.RodzajKomun.Contains(k));
                },
                spatialIndexBDOT, 4002);
            
            // Recorded only when addErrors is true; the list is returned in both cases.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_Jezdnia
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_Jezdnia(bool addErrors = true)
        {
            // For BDZ_Jezdnia, the same fields as the pedestrian and cycle check are compared
            // except RodzajCiagu: date, surface material with its nil reason, Poziom, and the
            // RodzajKomun set. 4003 is passed to the helper.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_Jezdnia>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    // Two roadways on different levels (Poziom) never match, even when all other
                    // fields agree.
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.MaterialNaw == y.MaterialNaw &&
                        x.MaterialNaw_nilReason == y.MaterialNaw_nilReason &&
                        x.Poziom == y.Poziom &&
                        x.RodzajKomun.All(k => y.RodzajKomun.Contains(k)) &&
                        y.RodzajKomun.All(k => x.RodzajKomun.Contains(k));
                },
                spatialIndexBDOT, 4003);
            
            // Optional recording; the returned list is the same either way.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_Row
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_RowPowierzchniowy(bool addErrors = true)
        {
            // BDZ_Row objects match on only two fields, DataPomiaru and RodzajRowu. Any two
            // ditches with the same measurement date and ditch kind satisfy the predicate.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_Row>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.RodzajRowu == y.RodzajRowu;
                },
                spatialIndexBDOT, 4004);
            
            // Optional recording through DopiszBledy.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_Row
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_RowLiniowy(bool addErrors = true)
        {
            // Uses the same BDZ_Row predicate and the same identifier 4004 as
            // MJBDOT500_NadmiernaSegmentacja_RowPowierzchniowy, so for the same data the helper
            // gets identical arguments.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_Row>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.RodzajRowu == y.RodzajRowu;
                },
                spatialIndexBDOT, 4004);
            
            // Optional recording; the list is returned regardless.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_TerenUprawTrwalychITrawnik
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_TerenUpraw(bool addErrors = true)
        {
            // BDZ_TerenUprawTrwalychITrawnik objects match when DataPomiaru and RodzajUpraw are
            // equal; 4005 goes to the helper.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_TerenUprawTrwalychITrawnik>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.RodzajUpraw == y.RodzajUpraw;
                },
                spatialIndexBDOT, 4005);
            
            // Optional recording through DopiszBledy.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_Kraweznik
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_Kraweznik(bool addErrors = true)
        {
            // Kerbs have no attribute beyond the measurement date in this test. Two BDZ_Kraweznik
            // objects match when both DataPomiaru and DataPomiaru_nilReason are equal.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_Kraweznik>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.DataPomiaru_nilReason == y.DataPomiaru_nilReason;
                },
                spatialIndexBDOT, 4006);
            
            // Optional recording; the list is returned in both cases.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_ObiektZwiazanyZKomunikacja
        ///     dla obiektów liniowych
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_ObiektZwiazanyZKomunikacja_liniowe(bool addErrors = true)
        {
            // BDZ_ObiektZwiazanyZKomunikacja objects match on DataPomiaru and RodzajObKomun. The
            // predicate does not look at geometry type.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_ObiektZwiazanyZKomunikacja>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.RodzajObKomun == y.RodzajObKomun;
                },
                spatialIndexBDOT, 4007);
            
            // Optional recording through DopiszBledy.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa nadmierna segmentacje obiektow klasy BDZ_ObiektZwiazanyZKomunikacja
        ///     dla obiektów powierzchniowych
        /// </summary>
        public List<Blad> MJBDOT500_NadmiernaSegmentacja_ObiektZwiazanyZKomunikacja_powierzchnia(bool addErrors = true)
        {
            // Same predicate, class and identifier 4007 as the linear variant above, so both
            // methods hand the helper the same arguments.
            var bledy = ZbadajNadmiernaSegmentacjeObiektow<BDZ_ObiektZwiazanyZKomunikacja>(
                // wykrywanie obiektow
                (x, y) =>
                {
                    return
                        x.DataPomiaru == y.DataPomiaru &&
                        x.RodzajObKomun == y.RodzajObKomun;
                },
                spatialIndexBDOT, 4007);
            
            // Optional recording; the returned list is unchanged.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa brak przyległości obiektów klasy BDZ_Jezdnia
        ///     oraz BDZ_CiagRuchuPieszegoIRowerowego
        /// </summary>
        public List<Blad> MJBDOT500_CiagloscTopologiczna_JezdniaChodnik(bool addErrors = true)
        {
            // The adjacency helper receives BDZ_Jezdnia as its first type argument and
            // BDZ_CiagRuchuPieszegoIRowerowego as its second, with spatialIndexBDOT and 4008. No
            // attribute predicate is involved.
            var bledy = ZbadajPrzyleganieObiektow<BDZ_Jezdnia, BDZ_CiagRuchuPieszegoIRowerowego>(
                spatialIndexBDOT, 4008);
            // Optional recording; the list is returned either way.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa brak przyległości obiektów klasy BDZ_Jezdnia
        ///     oraz BDZ_Kraweznik
        /// </summary>
        public List<Blad> MJBDOT500_CiagloscTopologiczna_JezdniaKraweznika(bool addErrors = true)
        {
            // Roadway against kerb: BDZ_Jezdnia paired with BDZ_Kraweznik under 4009.
            var bledy = ZbadajPrzyleganieObiektow<BDZ_Jezdnia, BDZ_Kraweznik>(
                spatialIndexBDOT, 4009);
            // Optional recording through DopiszBledy.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa brak przyległości obiektów klasy BDZ_Jezdnia
        /// </summary>
        public List<Blad> MJBDOT500_CiagloscTopologiczna_Jezdnie(bool addErrors = true)
        {
            // Both type arguments are BDZ_Jezdnia, so roadways are checked against other roadways
            // of the same class, under 4010.
            var bledy = ZbadajPrzyleganieObiektow<BDZ_Jezdnia, BDZ_Jezdnia>(
                spatialIndexBDOT, 4010);
            // Optional recording; the list is returned regardless.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }


        /// <summary>
        ///     Wykrywa brak przyległości obiektów klasy BDZ_CiagRuchuPieszegoIRowerowego
        ///     oraz BDZ_Kraweznik
        /// </summary>
        public List<Blad> MJBDOT500_CiagloscTopologiczna_ChodnikKraweznik(bool addErrors = true)
        {
            // Pedestrian and cycle route against kerb, under 4011.
            var bledy = ZbadajPrzyleganieObiektow<BDZ_CiagRuchuPieszegoIRowerowego, BDZ_Kraweznik>(
                spatialIndexBDOT, 4011);
            // Optional recording through DopiszBledy; the returned list is the same either way.
            if (addErrors)
                DopiszBledy(bledy);
            return bledy;
        }
    }
}
