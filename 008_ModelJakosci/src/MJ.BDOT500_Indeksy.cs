/*
 * Sorts each BDOT500 object into collections of the MJ class chosen by its runtime type. Indexuj
 * adds the object itself to one bDZ_ collection. IndexujPrzestrzennie converts the object's
 * Geometria with GetNTSGeometry into a NetTopologySuite Geometry. It then hands that geometry, the
 * object, a matching ntsBDZ_ and fmBDZ_ collection and the single spatialIndexBDOT to
 * InsertIntoCache. Both methods test the same 27 types in the same order and stop at the first
 * match, so the type-to-collection mapping runs parallel between them.
 */
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Budowle;
using SytaVio.BDOT500.Inne;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.BDOT500.RzezbaTerenu;
using MigracjaDanych;
using NetTopologySuite.Geometries;
using Npgsql;
using System.Windows.Forms;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Walks a chain of type patterns and adds the object to the collection for the first type
        /// it matches. A null argument, or an object of none of these types, fails every test and
        /// is left unindexed without any error. Because the first match wins, if one listed type
        /// derived from another listed earlier, its objects would land in the earlier type's
        /// collection, so reordering branches can change where an object goes.
        /// </summary>
        private void Indexuj(BDZ_ObiektBDOT500 obiektBDOT500)
        {
            // Every branch calls Add with false as its second argument, so that flag is the same
            // for all 27 types. Worked case: a BDZ_Jezdnia fails the fourteen tests above its own
            // branch, then matches and goes to bDZ_Jezdnie.
            if (obiektBDOT500 is BDZ_BudowlaHydrotechniczna budowlaHydrotechniczna)
                bDZ_BudowleHydrotechniczne.Add(budowlaHydrotechniczna, false);
            else if (obiektBDOT500 is BDZ_BudowlaInzynierska budowlaInzynierska)
                bDZ_BudowleInzynierskie.Add(budowlaInzynierska, false);
            else if (obiektBDOT500 is BDZ_BudowlaSportowa budowlaSportowa)
                bDZ_BudowleSportowe.Add(budowlaSportowa, false);
            else if (obiektBDOT500 is BDZ_BudowlaZiemna budowlaZiemna)
                bDZ_BudowleZiemne.Add(budowlaZiemna, false);
            else if (obiektBDOT500 is BDZ_InnaBudowla innaBudowla)
                bDZ_InneBudowle.Add(innaBudowla, false);
            else if (obiektBDOT500 is BDZ_UmocnienieDrogoweKolejoweLubWodne umocnienieDrogoweKolejoweLubWodne)
                bDZ_UmocnieniaDrogoweKolejoweLubWodne.Add(umocnienieDrogoweKolejoweLubWodne, false);
            else if (obiektBDOT500 is BDZ_UrzadzenieTransportowe urzadzenieTransportowe)
                bDZ_UrzadzeniaTransportowe.Add(urzadzenieTransportowe, false);
            else if (obiektBDOT500 is BDZ_WysokaBudowlaTechniczna wysokaBudowlaTechniczna)
                bDZ_WysokieBudowleTechniczne.Add(wysokaBudowlaTechniczna, false);
            else if (obiektBDOT500 is BDZ_ZbiornikTechniczny zbiornikTechniczny)
                bDZ_ZbiornikiTechniczne.Add(zbiornikTechniczny, false);

            else if (obiektBDOT500 is BDZ_Mokradlo mokradlo)
                bDZ_Morkadla.Add(mokradlo, false);
            else if (obiektBDOT500 is BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie obiektOZnaczeniuOrientacyjnymWTerenie)
                bDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie.Add(obiektOZnaczeniuOrientacyjnymWTerenie, false);
            else if (obiektBDOT500 is BDZ_ObiektPrzyrodniczy obiektPrzyrodniczy)
                bDZ_ObiektyPrzyrodnicze.Add(obiektPrzyrodniczy, false);
            else if (obiektBDOT500 is BDZ_Szuwary szuwary)
                bDZ_Szuwary.Add(szuwary, false);

            else if (obiektBDOT500 is BDZ_CiagRuchuPieszegoIRowerowego ciagRuchuPieszegoIRowerowego)
                bDZ_CiagiRuchuPieszegoIRowerowego.Add(ciagRuchuPieszegoIRowerowego, false);
            else if (obiektBDOT500 is BDZ_Jezdnia jezdnia)
                bDZ_Jezdnie.Add(jezdnia, false);
            else if (obiektBDOT500 is BDZ_Kraweznik kraweznik)
                bDZ_Krawezniki.Add(kraweznik, false);
            else if (obiektBDOT500 is BDZ_ObiektZwiazanyZKomunikacja obiektZwiazanyZKomunikacja)
                bDZ_ObiektyZwiazaneZKomunikacja.Add(obiektZwiazanyZKomunikacja, false);
            else if (obiektBDOT500 is BDZ_Plac plac)
                bDZ_Place.Add(plac, false);
            else if (obiektBDOT500 is BDZ_Przeprawa przeprawa)
                bDZ_Przeprawy.Add(przeprawa, false);
            else if (obiektBDOT500 is BDZ_Tor tor)
                bDZ_Tory.Add(tor, false);
            else if (obiektBDOT500 is BDZ_Ulica ulica)
                bDZ_Ulice.Add(ulica, false);

            else if (obiektBDOT500 is BDZ_Cmentarz cmentarz)
                bDZ_Cmentarze.Add(cmentarz, false);
            else if (obiektBDOT500 is BDZ_Row row)
                bDZ_Rowy.Add(row, false);
            else if (obiektBDOT500 is BDZ_TerenLesnyZadrzewionyLubZakrzewiony terenLesnyZadrzewionyLubZakrzewiony)
                bDZ_TerenyLesneZadrzewioneLubZakrzewione.Add(terenLesnyZadrzewionyLubZakrzewiony, false);
            else if (obiektBDOT500 is BDZ_TerenUprawTrwalychITrawnik terenUprawTrwalychITrawnik)
                bDZ_TerenyUprawTrwalychITrawniki.Add(terenUprawTrwalychITrawnik, false);
            else if (obiektBDOT500 is BDZ_WodaPowierzchniowa wodaPowierzchniowa)
                bDZ_WodaPowierzchniowa.Add(wodaPowierzchniowa, false);

            else if (obiektBDOT500 is BDZ_PunktOOkreslonejWysokosci punktOOkreslonejWysokosci)
                bDZ_PunktOOkreslonejWysokosci.Add(punktOOkreslonejWysokosci, false);
        }

        /// <summary>
        /// Spatial counterpart of Indexuj: the same type tests, in the same order, select which
        /// geometry collections receive the object. Null or unlisted objects match nothing, so no
        /// geometry is converted and nothing is inserted. A type given a branch in Indexuj but not
        /// here would sit in its bDZ_ collection while being absent from the nts, fm and spatial
        /// structures.
        /// </summary>
        private void IndexujPrzestrzennie(BDZ_ObiektBDOT500 obiektBDOT500)
        {

            if (obiektBDOT500 is BDZ_BudowlaHydrotechniczna budowlaHydrotechniczna)
            {
                // The geometry is converted before InsertIntoCache is called, so InsertIntoCache
                // receives the NetTopologySuite form rather than the object's own Geometria value.
                Geometry NTSGeom = GetNTSGeometry(budowlaHydrotechniczna.Geometria);
                // The last argument is spatialIndexBDOT in every branch, so one index receives
                // entries of all 27 types, while the nts and fm collections differ per type. For a
                // BDZ_BudowlaHydrotechniczna, this call passes the converted geometry and the
                // object together with ntsBDZ_BudowleHydrotechniczne, fmBDZ_BudowleHydrotechniczne
                // and the shared index.
                InsertIntoCache(NTSGeom, budowlaHydrotechniczna, ntsBDZ_BudowleHydrotechniczne, fmBDZ_BudowleHydrotechniczne, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_BudowlaInzynierska budowlaInzynierska)
            {
                Geometry NTSGeom = GetNTSGeometry(budowlaInzynierska.Geometria);
                InsertIntoCache(NTSGeom, budowlaInzynierska, ntsBDZ_BudowleInzynierskie, fmBDZ_BudowleInzynierskie, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_BudowlaSportowa budowlaSportowa)
            {
                Geometry NTSGeom = GetNTSGeometry(budowlaSportowa.Geometria);
                InsertIntoCache(NTSGeom, budowlaSportowa, ntsBDZ_BudowleSportowe, fmBDZ_BudowleSportowe, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_BudowlaZiemna budowlaZiemna)
            {
                Geometry NTSGeom = GetNTSGeometry(budowlaZiemna.Geometria);
                InsertIntoCache(NTSGeom, budowlaZiemna, ntsBDZ_BudowleZiemne, fmBDZ_BudowleZiemne, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_InnaBudowla innaBudowla)
            {
                Geometry NTSGeom = GetNTSGeometry(innaBudowla.Geometria);
                InsertIntoCache(NTSGeom, innaBudowla, ntsBDZ_InneBudowle, fmBDZ_InneBudowle, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_UmocnienieDrogoweKolejoweLubWodne umocnienieDrogoweKolejoweLubWodne)
            {
                Geometry NTSGeom = GetNTSGeometry(umocnienieDrogoweKolejoweLubWodne.Geometria);
                InsertIntoCache(NTSGeom, umocnienieDrogoweKolejoweLubWodne, ntsBDZ_UmocnieniaDrogoweKolejoweLubWodne, fmBDZ_UmocnieniaDrogoweKolejoweLubWodne, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_UrzadzenieTransportowe urzadzenieTransportowe)
            {
                Geometry NTSGeom = GetNTSGeometry(urzadzenieTransportowe.Geometria);
                InsertIntoCache(NTSGeom, urzadzenieTransportowe, ntsBDZ_UrzadzeniaTransportowe, fmBDZ_UrzadzeniaTransportowe, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_WysokaBudowlaTechniczna wysokaBudowlaTechniczna)
            {
                Geometry NTSGeom = GetNTSGeometry(wysokaBudowlaTechniczna.Geometria);
                InsertIntoCache(NTSGeom, wysokaBudowlaTechniczna, ntsBDZ_WysokieBudowleTechniczne, fmBDZ_WysokieBudowleTechniczne, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_ZbiornikTechniczny zbiornikTechniczny)
            {
                Geometry NTSGeom = GetNTSGeometry(zbiornikTechniczny.Geometria);
                InsertIntoCache(NTSGeom, zbiornikTechniczny, ntsBDZ_ZbiornikiTechniczne, fmBDZ_ZbiornikiTechniczne, spatialIndexBDOT);
            }

            else if (obiektBDOT500 is BDZ_Mokradlo mokradlo)
            {
                Geometry NTSGeom = GetNTSGeometry(mokradlo.Geometria);
                // The bDZ_, ntsBDZ_ and fmBDZ_ names for one type share the same suffix in every
                // branch of both methods, here Morkadla. Keeping those suffixes in step is what
                // ties an object's Indexuj collection to its spatial collections.
                InsertIntoCache(NTSGeom, mokradlo, ntsBDZ_Morkadla, fmBDZ_Morkadla, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie obiektOZnaczeniuOrientacyjnymWTerenie)
            {
                Geometry NTSGeom = GetNTSGeometry(obiektOZnaczeniuOrientacyjnymWTerenie.Geometria);
                InsertIntoCache(NTSGeom, obiektOZnaczeniuOrientacyjnymWTerenie, ntsBDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie, fmBDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_ObiektPrzyrodniczy obiektPrzyrodniczy)
            {
                Geometry NTSGeom = GetNTSGeometry(obiektPrzyrodniczy.Geometria);
                InsertIntoCache(NTSGeom, obiektPrzyrodniczy, ntsBDZ_ObiektyPrzyrodnicze, fmBDZ_ObiektyPrzyrodnicze, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Szuwary szuwary)
            {
                Geometry NTSGeom = GetNTSGeometry(szuwary.Geometria);
                InsertIntoCache(NTSGeom, szuwary, ntsBDZ_Szuwary, fmBDZ_Szuwary, spatialIndexBDOT);
            }

            else if (obiektBDOT500 is BDZ_CiagRuchuPieszegoIRowerowego ciagRuchuPieszegoIRowerowego)
            {
                Geometry NTSGeom = GetNTSGeometry(ciagRuchuPieszegoIRowerowego.Geometria);
                InsertIntoCache(NTSGeom, ciagRuchuPieszegoIRowerowego, ntsBDZ_CiagiRuchuPieszegoIRowerowego, fmBDZ_CiagiRuchuPieszegoIRowerowego, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Jezdnia jezdnia)
            {
                Geometry NTSGeom = GetNTSGeometry(jezdnia.Geometria);
                // A BDZ_Jezdnia reaching this call has failed the fourteen earlier tests. Its
                // converted geometry goes with ntsBDZ_Jezdnie and fmBDZ_Jezdnie, matching the
                // bDZ_Jezdnie collection that Indexuj picks for the same object.
                InsertIntoCache(NTSGeom, jezdnia, ntsBDZ_Jezdnie, fmBDZ_Jezdnie, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Kraweznik kraweznik)
            {
                Geometry NTSGeom = GetNTSGeometry(kraweznik.Geometria);
                InsertIntoCache(NTSGeom, kraweznik, ntsBDZ_Krawezniki, fmBDZ_Krawezniki, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_ObiektZwiazanyZKomunikacja obiektZwiazanyZKomunikacja)
            {
                Geometry NTSGeom = GetNTSGeometry(obiektZwiazanyZKomunikacja.Geometria);
                InsertIntoCache(NTSGeom, obiektZwiazanyZKomunikacja, ntsBDZ_ObiektyZwiazaneZKomunikacja, fmBDZ_ObiektyZwiazaneZKomunikacja, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Plac plac)
            {
                Geometry NTSGeom = GetNTSGeometry(plac.Geometria);
                InsertIntoCache(NTSGeom, plac, ntsBDZ_Place, fmBDZ_Place, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Przeprawa przeprawa)
            {
                Geometry NTSGeom = GetNTSGeometry(przeprawa.Geometria);
                InsertIntoCache(NTSGeom, przeprawa, ntsBDZ_Przeprawy, fmBDZ_Przeprawy, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Tor tor)
            {
                Geometry NTSGeom = GetNTSGeometry(tor.Geometria);
                InsertIntoCache(NTSGeom, tor, ntsBDZ_Tory, fmBDZ_Tory, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Ulica ulica)
            {
                Geometry NTSGeom = GetNTSGeometry(ulica.Geometria);
                InsertIntoCache(NTSGeom, ulica, ntsBDZ_Ulice, fmBDZ_Ulice, spatialIndexBDOT);
            }

            else if (obiektBDOT500 is BDZ_Cmentarz cmentarz)
            {
                Geometry NTSGeom = GetNTSGeometry(cmentarz.Geometria);
                InsertIntoCache(NTSGeom, cmentarz, ntsBDZ_Cmentarze, fmBDZ_Cmentarze, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_Row row)
            {
                Geometry NTSGeom = GetNTSGeometry(row.Geometria);
                InsertIntoCache(NTSGeom, row, ntsBDZ_Rowy, fmBDZ_Rowy, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_TerenLesnyZadrzewionyLubZakrzewiony terenLesnyZadrzewionyLubZakrzewiony)
            {
                Geometry NTSGeom = GetNTSGeometry(terenLesnyZadrzewionyLubZakrzewiony.Geometria);
                InsertIntoCache(NTSGeom, terenLesnyZadrzewionyLubZakrzewiony, ntsBDZ_TerenyLesneZadrzewioneLubZakrzewione, fmBDZ_TerenyLesneZadrzewioneLubZakrzewione, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_TerenUprawTrwalychITrawnik terenUprawTrwalychITrawnik)
            {
                Geometry NTSGeom = GetNTSGeometry(terenUprawTrwalychITrawnik.Geometria);
                InsertIntoCache(NTSGeom, terenUprawTrwalychITrawnik, ntsBDZ_TerenyUprawTrwalychITrawniki, fmBDZ_TerenyUprawTrwalychITrawniki, spatialIndexBDOT);
            }
            else if (obiektBDOT500 is BDZ_WodaPowierzchniowa wodaPowierzchniowa)
            {
                Geometry NTSGeom = GetNTSGeometry(wodaPowierzchniowa.Geometria);
                InsertIntoCache(NTSGeom, wodaPowierzchniowa, ntsBDZ_WodaPowierzchniowa, fmBDZ_WodaPowierzchniowa, spatialIndexBDOT);
            }

            else if (obiektBDOT500 is BDZ_PunktOOkreslonejWysokosci punktOOkreslonejWysokosci)
            {
                // Last test in the chain; an object that fails it too is not passed to
                // InsertIntoCache at all. The point type goes through the same GetNTSGeometry and
                // InsertIntoCache path as every other type, so this method applies no handling
                // specific to any geometry kind.
                Geometry NTSGeom = GetNTSGeometry(punktOOkreslonejWysokosci.Geometria);
                // No branch checks whether the object was passed before, so calling this method
                // twice for one object calls InsertIntoCache twice with it.
                InsertIntoCache(NTSGeom, punktOOkreslonejWysokosci, ntsBDZ_PunktOOkreslonejWysokosci, fmBDZ_PunktOOkreslonejWysokosci, spatialIndexBDOT);
            }
        }
    }
}
