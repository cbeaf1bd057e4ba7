/*
 * Holds the in-memory state of the partial class MJ for three data sets, grouped in the BDOT, EGiB
 * and GESUT regions. Most feature classes get a parallel triple of fields: a FeatureCollection, a
 * string-keyed map of NetTopologySuite geometries (nts prefix) and a string-keyed map of typed
 * SytaVio objects (fm prefix). Each set also has one STR-tree of geometries for spatial queries.
 * Field initializers run before the constructor body, so every collection already exists and is
 * empty when the constructor stores the manager and calls its three Initialize methods in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Geometry = NetTopologySuite.Geometries.Geometry;
using Envelope = SytaVio.GML.Geometry.Envelope;

namespace ModelJakosci
{
    public partial class MJ
    {
        MJParams mjParams = new MJParams();
        /// <summary>
        /// One WKTReader is kept per instance, so Well-Known Text can be parsed into geometries
        /// without creating a reader for each call. The Geometry alias at the top makes every
        /// Geometry in this class the NetTopologySuite type, not a SytaVio one.
        /// </summary>
        WKTReader wktReader = new WKTReader();
        /// <summary>
        /// Each key maps to a list, so several IObiektWersjonowany objects can be grouped under one
        /// key. The Dictionary indexer throws KeyNotFoundException for a key not yet added, so a
        /// list must be created and stored before the first object under a new key can be appended.
        /// </summary>
        Dictionary<string, List<IObiektWersjonowany>> obiektyWersje = new Dictionary<string, List<IObiektWersjonowany>>();
        FeatureCollection dokumenty = new FeatureCollection();
        /// <summary>
        /// Public, so code outside the class can read or replace this ZestawienieDpMax instance.
        /// Every other field in this declaration has no access modifier and is therefore private.
        /// </summary>
        public ZestawienieDpMax zestawienieDpMax = new ZestawienieDpMax();

        // domyślne wartości okien
        Envelope ukl2000 = new Envelope(5439000, 5430000, 6120000, 8521000);
        /// <summary>
        /// Extents of the individual 2000 coordinate zones, used as default windows next to
        /// ukl2000, which covers the whole range. The argument order follows SytaVio's Envelope
        /// constructor, so compare with that signature before editing any number.
        /// </summary>
        Envelope ukl2000_5 = new Envelope(5590000, 5430000, 6120000, 5630000);
        /// <summary>
        /// Envelope here is the SytaVio.GML.Geometry type through the alias at the top, not
        /// NetTopologySuite's, so these windows can't be passed where an NTS Envelope is expected.
        /// From ukl2000_5 to ukl2000_8 the second argument rises 5430000, 6361000, 7363000, 8362000
        /// and the fourth rises 5630000, 6640000, 7632000, 8521000, while the third stays 6120000.
        /// In those two arguments ukl2000 uses the lowest and highest of these values, 5430000 and
        /// 8521000, so it spans all four zone windows in that coordinate.
        /// </summary>
        Envelope ukl2000_6 = new Envelope(5460000, 6361000, 6120000, 6640000);
        Envelope ukl2000_7 = new Envelope(5440000, 7363000, 6120000, 7632000);
        Envelope ukl2000_8 = new Envelope(5430000, 8362000, 6120000, 8521000);

        #region BDOT
        /// <summary>
        /// One FeatureCollection per BDOT class. The suffix after bDZ_ is reused by the matching
        /// ntsBDZ_ and fmBDZ_ fields below, so a class added or renamed here should get the same
        /// suffix in both other groups to keep the three groups parallel.
        /// </summary>
        FeatureCollection bDZ_BudowleHydrotechniczne = new FeatureCollection();
        FeatureCollection bDZ_BudowleInzynierskie = new FeatureCollection();
        FeatureCollection bDZ_BudowleSportowe = new FeatureCollection();
        FeatureCollection bDZ_BudowleZiemne = new FeatureCollection();
        FeatureCollection bDZ_InneBudowle = new FeatureCollection();
        FeatureCollection bDZ_UmocnieniaDrogoweKolejoweLubWodne = new FeatureCollection();
        FeatureCollection bDZ_UrzadzeniaTransportowe = new FeatureCollection();
        FeatureCollection bDZ_WysokieBudowleTechniczne = new FeatureCollection();
        FeatureCollection bDZ_ZbiornikiTechniczne = new FeatureCollection();
        /// <summary>
        /// The Morkadla spelling is shared by the bDZ_, ntsBDZ_ and fmBDZ_ fields, while the fm
        /// map's element type is BDZ_Mokradlo. When tracing this class, search by the field name
        /// rather than the type name.
        /// </summary>
        FeatureCollection bDZ_Morkadla = new FeatureCollection();
        FeatureCollection bDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie = new FeatureCollection();
        FeatureCollection bDZ_ObiektyPrzyrodnicze = new FeatureCollection();
        FeatureCollection bDZ_Szuwary = new FeatureCollection();
        FeatureCollection bDZ_CiagiRuchuPieszegoIRowerowego = new FeatureCollection();
        FeatureCollection bDZ_Jezdnie = new FeatureCollection();
        FeatureCollection bDZ_Krawezniki = new FeatureCollection();
        FeatureCollection bDZ_ObiektyZwiazaneZKomunikacja = new FeatureCollection();
        FeatureCollection bDZ_Place = new FeatureCollection();
        FeatureCollection bDZ_Przeprawy = new FeatureCollection();
        FeatureCollection bDZ_Tory = new FeatureCollection();
        FeatureCollection bDZ_Ulice = new FeatureCollection();
        FeatureCollection bDZ_Cmentarze = new FeatureCollection();
        FeatureCollection bDZ_Rowy = new FeatureCollection();
        FeatureCollection bDZ_TerenyLesneZadrzewioneLubZakrzewione = new FeatureCollection();
        FeatureCollection bDZ_TerenyUprawTrwalychITrawniki = new FeatureCollection();
        FeatureCollection bDZ_WodaPowierzchniowa = new FeatureCollection();
        FeatureCollection bDZ_PunktOOkreslonejWysokosci = new FeatureCollection();

        /// <summary>
        /// Geometries per BDOT class, keyed by string. Dictionary.Add throws ArgumentException on a
        /// duplicate key, while the indexer silently replaces the earlier geometry, so the way
        /// entries are written decides what happens when the same key arrives twice.
        /// </summary>
        Dictionary<string, Geometry> ntsBDZ_BudowleHydrotechniczne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_BudowleInzynierskie = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_BudowleSportowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_BudowleZiemne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_InneBudowle = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_UmocnieniaDrogoweKolejoweLubWodne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_UrzadzeniaTransportowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_WysokieBudowleTechniczne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_ZbiornikiTechniczne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Morkadla = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_ObiektyPrzyrodnicze = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Szuwary = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_CiagiRuchuPieszegoIRowerowego = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Jezdnie = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Krawezniki = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_ObiektyZwiazaneZKomunikacja = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Place = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Przeprawy = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Tory = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Ulice = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Cmentarze = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_Rowy = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_TerenyLesneZadrzewioneLubZakrzewione = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_TerenyUprawTrwalychITrawniki = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_WodaPowierzchniowa = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBDZ_PunktOOkreslonejWysokosci = new Dictionary<string, Geometry>();

        /// <summary>
        /// Typed SytaVio objects per BDOT class, and the element type fixes which class a map
        /// accepts. The generic arguments are fully qualified because the Budowle, Inne,
        /// Komunikacja, PokrycieTerenu and RzezbaTerenu namespaces are not imported. The nts and fm
        /// maps are separate dictionaries, so removing a key from one leaves the other unchanged.
        /// </summary>
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaHydrotechniczna> fmBDZ_BudowleHydrotechniczne = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaHydrotechniczna>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaInzynierska> fmBDZ_BudowleInzynierskie = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaInzynierska>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaSportowa> fmBDZ_BudowleSportowe = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaSportowa>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaZiemna> fmBDZ_BudowleZiemne = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_BudowlaZiemna>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_InnaBudowla> fmBDZ_InneBudowle = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_InnaBudowla>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_UmocnienieDrogoweKolejoweLubWodne> fmBDZ_UmocnieniaDrogoweKolejoweLubWodne = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_UmocnienieDrogoweKolejoweLubWodne>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_UrzadzenieTransportowe> fmBDZ_UrzadzeniaTransportowe = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_UrzadzenieTransportowe>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_WysokaBudowlaTechniczna> fmBDZ_WysokieBudowleTechniczne = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_WysokaBudowlaTechniczna>();
        Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_ZbiornikTechniczny> fmBDZ_ZbiornikiTechniczne = new Dictionary<string, SytaVio.BDOT500.Budowle.BDZ_ZbiornikTechniczny>();
        Dictionary<string, SytaVio.BDOT500.Inne.BDZ_Mokradlo> fmBDZ_Morkadla = new Dictionary<string, SytaVio.BDOT500.Inne.BDZ_Mokradlo>();
        Dictionary<string, SytaVio.BDOT500.Inne.BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie> fmBDZ_ObiektyOZnaczeniuOrientacyjnymWTerenie = new Dictionary<string, SytaVio.BDOT500.Inne.BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie>();
        Dictionary<string, SytaVio.BDOT500.Inne.BDZ_ObiektPrzyrodniczy> fmBDZ_ObiektyPrzyrodnicze = new Dictionary<string, SytaVio.BDOT500.Inne.BDZ_ObiektPrzyrodniczy>();
        Dictionary<string, SytaVio.BDOT500.Inne.BDZ_Szuwary> fmBDZ_Szuwary = new Dictionary<string, SytaVio.BDOT500.Inne.BDZ_Szuwary>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_CiagRuchuPieszegoIRowerowego> fmBDZ_CiagiRuchuPieszegoIRowerowego = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_CiagRuchuPieszegoIRowerowego>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Jezdnia> fmBDZ_Jezdnie = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Jezdnia>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Kraweznik> fmBDZ_Krawezniki = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Kraweznik>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_ObiektZwiazanyZKomunikacja> fmBDZ_ObiektyZwiazaneZKomunikacja = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_ObiektZwiazanyZKomunikacja>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Plac> fmBDZ_Place = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Plac>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Przeprawa> fmBDZ_Przeprawy = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Przeprawa>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Tor> fmBDZ_Tory = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Tor>();
        Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Ulica> fmBDZ_Ulice = new Dictionary<string, SytaVio.BDOT500.Komunikacja.BDZ_Ulica>();
        Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_Cmentarz> fmBDZ_Cmentarze = new Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_Cmentarz>();
        Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_Row> fmBDZ_Rowy = new Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_Row>();
        Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_TerenLesnyZadrzewionyLubZakrzewiony> fmBDZ_TerenyLesneZadrzewioneLubZakrzewione = new Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_TerenLesnyZadrzewionyLubZakrzewiony>();
        Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_TerenUprawTrwalychITrawnik> fmBDZ_TerenyUprawTrwalychITrawniki = new Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_TerenUprawTrwalychITrawnik>();
        Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_WodaPowierzchniowa> fmBDZ_WodaPowierzchniowa = new Dictionary<string, SytaVio.BDOT500.PokrycieTerenu.BDZ_WodaPowierzchniowa>();
        Dictionary<string, SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> fmBDZ_PunktOOkreslonejWysokosci = new Dictionary<string, SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci>();

        /// <summary>
        /// Holds the BDOT geometries for envelope queries. NetTopologySuite's STRtree builds itself
        /// on the first query and then throws on any further Insert, so every BDOT geometry must be
        /// inserted before the tree is first queried. Queries return the Geometry items themselves,
        /// not their string keys.
        /// </summary>
        NetTopologySuite.Index.Strtree.STRtree<Geometry> spatialIndexBDOT = new NetTopologySuite.Index.Strtree.STRtree<Geometry>();
        #endregion

        #region EGiB
        FeatureCollection ogolneObiekty = new FeatureCollection();
        /// <summary>
        /// Maps a runtime Type to a FeatureCollection. Type keys are compared by equality, so a
        /// lookup with a derived type won't find an entry stored under its base type. For a missing
        /// type the indexer throws, while TryGetValue returns false.
        /// </summary>
        Dictionary<Type, FeatureCollection> _typeIndex = new Dictionary<Type, FeatureCollection>();
        /// <summary>
        /// Uses the same Type keying one level deeper: each type maps to its own string-keyed
        /// geometry map. Finding a geometry takes two lookups, first by type and then by key, and
        /// either one can miss.
        /// </summary>
        Dictionary<Type, Dictionary<string, Geometry>> _typeSpatialIndex = new Dictionary<Type, Dictionary<string, Geometry>>();

        /// <summary>
        /// The EGiB collections have no common prefix, and their names don't always match the nts
        /// and fm maps, for example obreby and ntsObrebyEwidencyjne, or blokiBudynkow and
        /// ntsBlokiBudynku. Pair them by meaning and by the fm map's element type rather than by
        /// spelling.
        /// </summary>
        FeatureCollection jednostkiEwidencyjne = new FeatureCollection();
        FeatureCollection arkusze = new FeatureCollection();
        FeatureCollection obreby = new FeatureCollection();
        FeatureCollection punktyGraniczne = new FeatureCollection();
        FeatureCollection budynki = new FeatureCollection();
        FeatureCollection blokiBudynkow = new FeatureCollection();
        FeatureCollection obiektyTrwaleZwiazane = new FeatureCollection();
        FeatureCollection lokale = new FeatureCollection();
        FeatureCollection pomieszczeniaPrzynalezne = new FeatureCollection();
        FeatureCollection dzialki = new FeatureCollection();
        FeatureCollection uzytki = new FeatureCollection();
        FeatureCollection kontury = new FeatureCollection();
        FeatureCollection klasouzytki = new FeatureCollection();
        FeatureCollection jednostkiRejestroweGruntow = new FeatureCollection();
        FeatureCollection jednostkiRejestroweBudynkow = new FeatureCollection();
        FeatureCollection jednostkiRejestroweLokali = new FeatureCollection();
        FeatureCollection osoby = new FeatureCollection();
        FeatureCollection malzenstwa = new FeatureCollection();
        FeatureCollection instytucje = new FeatureCollection();
        FeatureCollection podmiotyGrupowe = new FeatureCollection();
        FeatureCollection zarzady = new FeatureCollection();
        FeatureCollection adresy = new FeatureCollection();
        FeatureCollection zmiany = new FeatureCollection();
        FeatureCollection operaty = new FeatureCollection();
        FeatureCollection udzialyWlasnosci = new FeatureCollection();
        FeatureCollection udzialyWeWladaniu = new FeatureCollection();
        FeatureCollection udzialyGospodarowania = new FeatureCollection();
        FeatureCollection dzierzawy = new FeatureCollection();
        FeatureCollection udzialyDzierzawy = new FeatureCollection();

        /// <summary>
        /// Fourteen geometry maps cover eleven of the collections above: jednostkiEwidencyjne,
        /// obreby, arkusze, budynki, dzialki, uzytki, kontury, adresy, punktyGraniczne,
        /// obiektyTrwaleZwiazane and blokiBudynkow. Lokale, osoby, the udzialy collections and the
        /// rest have no string-keyed geometry map.
        /// </summary>
        Dictionary<string, Geometry> ntsJednostkiEwidencyjne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsObrebyEwidencyjne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsArkuszeEwidencyjne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBudynki = new Dictionary<string, Geometry>();
        /// <summary>
        /// ntsBudynki and ntsBudynkiGeoref are two separate maps for one class, and so are
        /// ntsDzialki and ntsDzialkiGeoref, while fmBudynki and fmDzialki are single maps. Any
        /// change to how building or parcel geometry is stored has to account for both maps of the
        /// pair.
        /// </summary>
        Dictionary<string, Geometry> ntsBudynkiGeoref = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsDzialki = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsDzialkiGeoref = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsUzytki = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsKontury = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsAdresy = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsPunktyGraniczne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsObiektyTrwaleZwiazane = new Dictionary<string, Geometry>();
        /// <summary>
        /// A second geometry map for obiektyTrwaleZwiazane, kept apart from
        /// ntsObiektyTrwaleZwiazane. The class's geometries are therefore split over two
        /// dictionaries, and a pass over all of them has to read both.
        /// </summary>
        Dictionary<string, Geometry> ntsObiektyTrwaleZwiazanePolilinia = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsBlokiBudynku = new Dictionary<string, Geometry>();

        /// <summary>
        /// Eleven typed maps, one for each EGiB class that has geometry. The adresy and
        /// punktyGraniczne maps use types from the Adres and PunktGraniczny namespaces, and the
        /// others use DanePrzedmiotowe.
        /// </summary>
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna> fmJednostkiEwidencyjne = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny> fmObrebyEwidencyjne = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_ArkuszEwidencyjny> fmArkuszeEwidencyjne = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_ArkuszEwidencyjny>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek> fmBudynki = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> fmDzialki = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego> fmUzytki = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny> fmKontury = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny>();
        Dictionary<string, SytaVio.EGiB.Adres.EGB_Adres> fmAdresy = new Dictionary<string, SytaVio.EGiB.Adres.EGB_Adres>();
        Dictionary<string, SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny> fmPunktyGraniczne = new Dictionary<string, SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_ObiektTrwaleZwiazanyZBudynkiem> fmObiektyTrwaleZwiazane = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_ObiektTrwaleZwiazanyZBudynkiem>();
        Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku> fmBlokiBudynku = new Dictionary<string, SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku>();

        /// <summary>
        /// Follows the same STRtree rule: every EGiB geometry goes in before the first query. This
        /// tree is separate from spatialIndexBDOT and spatialIndexGESUT, so a query against one set
        /// never returns geometries of another.
        /// </summary>
        NetTopologySuite.Index.Strtree.STRtree<Geometry> spatialIndexEGiB = new NetTopologySuite.Index.Strtree.STRtree<Geometry>();
        #endregion

        #region GESUT
        /// <summary>
        /// gES_ObiektyGESUT is the only GESUT collection with no nts or fm counterpart. Each of the
        /// seventeen collections after it pairs with one geometry map and one typed map below.
        /// </summary>
        FeatureCollection gES_ObiektyGESUT = new FeatureCollection();
        FeatureCollection gES_BudowlePodziemne = new FeatureCollection();
        FeatureCollection gES_KorytarzePrzesylowe = new FeatureCollection();
        FeatureCollection gES_ObudowyPrzewodu = new FeatureCollection();
        FeatureCollection gES_Przewody = new FeatureCollection();
        FeatureCollection gES_PrzewodyBenzynowe = new FeatureCollection();
        FeatureCollection gES_PrzewodyCieplownicze = new FeatureCollection();
        FeatureCollection gES_PrzewodyElektroenergetyczne = new FeatureCollection();
        FeatureCollection gES_PrzewodyGazowe = new FeatureCollection();
        FeatureCollection gES_PrzewodyInne = new FeatureCollection();
        FeatureCollection gES_PrzewodyKanalizacyjne = new FeatureCollection();
        FeatureCollection gES_PrzewodyNaftowe = new FeatureCollection();
        FeatureCollection gES_PrzewodyNiezidentyfikowane = new FeatureCollection();
        FeatureCollection gES_PrzewodyTelekomunikacyjne = new FeatureCollection();
        FeatureCollection gES_PrzewodyWodociagowe = new FeatureCollection();
        FeatureCollection gES_PunktyOOkreslonejWysokosci = new FeatureCollection();
        FeatureCollection gES_SlupyIMaszty = new FeatureCollection();
        FeatureCollection gES_UrzadzeniaTechniczneZwiazaneZSiecia = new FeatureCollection();

        /// <summary>
        /// Seventeen geometry maps, in the same order as the collections above, from
        /// BudowlePodziemne to UrzadzeniaTechniczneZwiazaneZSiecia.
        /// </summary>
        Dictionary<string, Geometry> ntsGES_BudowlePodziemne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_KorytarzePrzesylowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_ObudowyPrzewodu = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_Przewody = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyBenzynowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyCieplownicze = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyElektroenergetyczne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyGazowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyInne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyKanalizacyjne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyNaftowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyNiezidentyfikowane = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyTelekomunikacyjne = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PrzewodyWodociagowe = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_PunktyOOkreslonejWysokosci = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_SlupyIMaszty = new Dictionary<string, Geometry>();
        Dictionary<string, Geometry> ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia = new Dictionary<string, Geometry>();

        /// <summary>
        /// All the typed maps come from the single SytaVio.GESUT namespace and follow the same
        /// order. GES_Przewod has its own map next to ten maps for the Przewod-named types, and
        /// each is a separate dictionary, so an entry added to one map doesn't appear in another.
        /// </summary>
        Dictionary<string, SytaVio.GESUT.GES_BudowlaPodziemna> fmGES_BudowlePodziemne = new Dictionary<string, SytaVio.GESUT.GES_BudowlaPodziemna>();
        Dictionary<string, SytaVio.GESUT.GES_KorytarzPrzesylowy> fmGES_KorytarzePrzesylowe = new Dictionary<string, SytaVio.GESUT.GES_KorytarzPrzesylowy>();
        Dictionary<string, SytaVio.GESUT.GES_ObudowaPrzewodu> fmGES_ObudowyPrzewodu = new Dictionary<string, SytaVio.GESUT.GES_ObudowaPrzewodu>();
        Dictionary<string, SytaVio.GESUT.GES_Przewod> fmGES_Przewody = new Dictionary<string, SytaVio.GESUT.GES_Przewod>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodBenzynowy> fmGES_PrzewodyBenzynowe = new Dictionary<string, SytaVio.GESUT.GES_PrzewodBenzynowy>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodCieplowniczy> fmGES_PrzewodyCieplownicze = new Dictionary<string, SytaVio.GESUT.GES_PrzewodCieplowniczy>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodElektroenergetyczny> fmGES_PrzewodyElektroenergetyczne = new Dictionary<string, SytaVio.GESUT.GES_PrzewodElektroenergetyczny>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodGazowy> fmGES_PrzewodyGazowe = new Dictionary<string, SytaVio.GESUT.GES_PrzewodGazowy>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodInny> fmGES_PrzewodyInne = new Dictionary<string, SytaVio.GESUT.GES_PrzewodInny>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodKanalizacyjny> fmGES_PrzewodyKanalizacyjne = new Dictionary<string, SytaVio.GESUT.GES_PrzewodKanalizacyjny>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodNaftowy> fmGES_PrzewodyNaftowe = new Dictionary<string, SytaVio.GESUT.GES_PrzewodNaftowy>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodNiezidentyfikowany> fmGES_PrzewodyNiezidentyfikowane = new Dictionary<string, SytaVio.GESUT.GES_PrzewodNiezidentyfikowany>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodTelekomunikacyjny> fmGES_PrzewodyTelekomunikacyjne = new Dictionary<string, SytaVio.GESUT.GES_PrzewodTelekomunikacyjny>();
        Dictionary<string, SytaVio.GESUT.GES_PrzewodWodociagowy> fmGES_PrzewodyWodociagowe = new Dictionary<string, SytaVio.GESUT.GES_PrzewodWodociagowy>();
        Dictionary<string, SytaVio.GESUT.GES_PunktOOkreslonejWysokosci> fmGES_PunktyOOkreslonejWysokosci = new Dictionary<string, SytaVio.GESUT.GES_PunktOOkreslonejWysokosci>();
        Dictionary<string, SytaVio.GESUT.GES_SlupIMaszt> fmGES_SlupyIMaszty = new Dictionary<string, SytaVio.GESUT.GES_SlupIMaszt>();
        Dictionary<string, SytaVio.GESUT.GES_UrzadzenieTechniczneZwiazaneZSiecia> fmGES_UrzadzeniaTechniczneZwiazaneZSiecia = new Dictionary<string, SytaVio.GESUT.GES_UrzadzenieTechniczneZwiazaneZSiecia>();

        /// <summary>
        /// Holds the GESUT geometries. Like the other two trees, it is filled by Insert and becomes
        /// read-only once it is first queried.
        /// </summary>
        NetTopologySuite.Index.Strtree.STRtree<Geometry> spatialIndexGESUT = new NetTopologySuite.Index.Strtree.STRtree<Geometry>();
        /// <summary>
        /// Anchored at both ends, so the whole string must match. For example, "PL.PZGiK.123.GESUT"
        /// matches, while "PL.PZGiK.12a.GESUT" fails, and so does any text with extra characters
        /// before or after. The escaped dots match only a literal dot, and \d* accepts a digit run
        /// of any length.
        /// </summary>
        Regex gesutPrzestrzenNazw = new Regex(@"^PL\.PZGiK\.\d*\.GESUT$", RegexOptions.Compiled);
        /// <summary>
        /// Not anchored, so IsMatch is true when any digit or plus sign appears anywhere in the
        /// text. Match returns the first run of such characters, so "+12 345" gives "+12" and
        /// NextMatch gives "345"; spaces, dashes and parentheses end a run.
        /// </summary>
        Regex gesutPatternTelefon = new Regex(@"[0-9+]+", RegexOptions.Compiled);
        /// <summary>
        /// Not anchored either, and its class holds only ASCII letters, space and hyphen. IsMatch
        /// is true for any string with one such character, so "12 a" matches, and Match stops at
        /// the first character outside the class, so "Ab-c 9" yields "Ab-c ". RegexOptions.Compiled
        /// on all three regexes trades a one-off compile cost at construction for faster matching
        /// afterwards.
        /// </summary>
        Regex gesutPatterImieNazwisko = new Regex(@"[A-Za-z -]+", RegexOptions.Compiled);
        #endregion

        /// <summary>
        /// All field initializers in the class have already run when this body starts, so every
        /// collection, map, STR-tree and regex exists before any of the three Initialize calls.
        /// </summary>
        public MJ(Manager manager)
        {
            // Assigned first, so InitializeFeatureCollections, InitializeCache and
            // InitializeTypeIndex can all read it.
            this.manager = manager;
            InitializeFeatureCollections();
            InitializeCache();
            // Runs last, after InitializeFeatureCollections and InitializeCache have returned.
            // Moving it earlier changes what state those two calls have set up when it runs.
            InitializeTypeIndex();
        }
    }
}
