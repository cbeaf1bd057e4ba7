/*
 * Adds quality-check procedures and object indexing to the partial class MJ. Five BDOT500 checks
 * each pass a pair of object types and a number to ZbadajPrzyleganieObiektow over
 * spatialIndexBDOT, and can optionally hand the returned errors to DopiszBledy. For EGiB,
 * InitializeTypeIndexEGiB maps each type to the same collection and NTS cache fields that Indexuj
 * and IndexujPrzestrzennie fill, so a lookup by type reaches the objects those methods stored.
 * Indexuj sorts an object into its per-type collection, IndexujPrzestrzennie converts its
 * geometries and inserts them into the caches and spatialIndexEGiB, and MJEGiB_oo1 checks the
 * namespace of every object in ogolneObiekty and reports progress per object.
 */
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.EGiB;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using Npgsql;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ModelJakosci
{
  #region MJ500
  public partial class MJ 
  {
    /// <summary>
    /// Compares BDZ_CiagRuchuPieszegoIRowerowego objects against BDZ_TerenUprawTrwalychITrawnik
    /// objects through ZbadajPrzyleganieObiektow over spatialIndexBDOT. The list is returned
    /// whether or not addErrors is set. With addErrors false, DopiszBledy is not called, so the
    /// caller gets the errors without passing them on. All five checks in this region follow this
    /// same shape.
    /// </summary>
    public List<Blad> MJBDOT500_CiagloscTopologiczna_ChodnikTrawnik(bool addErrors = true)
    {
      // The number 4012 is passed through unchanged. Each of the five checks passes its own value,
      // from 4012 to 4016, and that value and the two type arguments are the only differences
      // between them.
      List<Blad> bledy = ZbadajPrzyleganieObiektow<BDZ_CiagRuchuPieszegoIRowerowego, BDZ_TerenUprawTrwalychITrawnik>(spatialIndexBDOT, 4012);
      if (addErrors) DopiszBledy(bledy);
      return bledy;
    }

    /// <summary>
    /// Both type arguments are BDZ_CiagRuchuPieszegoIRowerowego, so objects of that type are
    /// compared against other objects of the same type.
    /// </summary>
    public List<Blad> MJBDOT500_CiagloscTopologiczna_Chodnik(bool addErrors = true)
    {
      List<Blad> bledy = ZbadajPrzyleganieObiektow<BDZ_CiagRuchuPieszegoIRowerowego, BDZ_CiagRuchuPieszegoIRowerowego>(spatialIndexBDOT, 4013);
      if (addErrors) DopiszBledy(bledy);
      return bledy;
    }

    /// <summary>
    /// BDZ_Kraweznik is the first type argument in this check and the next two. Only the second
    /// type changes: BDZ_CiagRuchuPieszegoIRowerowego here, then BDZ_Plac, then BDZ_Jezdnia.
    /// </summary>
    public List<Blad> MJBDOT500_CiagloscTopologiczna_KraweznikChodnik(bool addErrors = true)
    {
      List<Blad> bledy = ZbadajPrzyleganieObiektow<BDZ_Kraweznik, BDZ_CiagRuchuPieszegoIRowerowego>(spatialIndexBDOT, 4014);
      if (addErrors) DopiszBledy(bledy);
      return bledy;
    }

    /// <summary>
    /// Same as the check above, with BDZ_Plac as the second type and 4015 as the number.
    /// </summary>
    public List<Blad> MJBDOT500_CiagloscTopologiczna_KraweznikPlac(bool addErrors = true)
    {
      List<Blad> bledy = ZbadajPrzyleganieObiektow<BDZ_Kraweznik, BDZ_Plac>(spatialIndexBDOT, 4015);
      if (addErrors) DopiszBledy(bledy);
      return bledy;
    }

    /// <summary>
    /// Same as the check above, with BDZ_Jezdnia as the second type and 4016 as the number.
    /// </summary>
    public List<Blad> MJBDOT500_CiagloscTopologiczna_KraweznikJezdnia(bool addErrors = true)
    {
      List<Blad> bledy = ZbadajPrzyleganieObiektow<BDZ_Kraweznik, BDZ_Jezdnia>(spatialIndexBDOT, 4016);
      if (addErrors) DopiszBledy(bledy);
      return bledy;
    }
  }
  #endregion

  #region EGiB
  public partial class MJ 
  {
    #region Indexowanie

    /// <summary>
    /// Fills two lookup tables keyed by System.Type. _typeIndex points each EGiB type at the
    /// collection that Indexuj adds objects of that type to. _typeSpatialIndex points each
    /// spatially handled type at the NTS cache that IndexujPrzestrzennie uses for its main
    /// geometry. The 29 entries here match the 29 branches of Indexuj one for one, and the 11 below
    /// match the 11 branches of IndexujPrzestrzennie.
    /// </summary>
    private void InitializeTypeIndexEGiB()
    {
      _typeIndex.Add(typeof(EGB_JednostkaEwidencyjna), jednostkiEwidencyjne);
      _typeIndex.Add(typeof(EGB_ObrebEwidencyjny), obreby);
      _typeIndex.Add(typeof(EGB_ArkuszEwidencyjny), arkusze);
      _typeIndex.Add(typeof(EGB_PunktGraniczny), punktyGraniczne);
      _typeIndex.Add(typeof(EGB_Budynek), budynki);
      _typeIndex.Add(typeof(EGB_BlokBudynku), blokiBudynkow);
      _typeIndex.Add(typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem), obiektyTrwaleZwiazane);
      _typeIndex.Add(typeof(EGB_LokalSamodzielny), lokale);
      _typeIndex.Add(typeof(EGB_PomieszczeniePrzynalezneDoLokalu), pomieszczeniaPrzynalezne);
      _typeIndex.Add(typeof(EGB_DzialkaEwidencyjna), dzialki);
      _typeIndex.Add(typeof(EGB_KonturUzytkuGruntowego), uzytki);
      _typeIndex.Add(typeof(EGB_KonturKlasyfikacyjny), kontury);
      _typeIndex.Add(typeof(EGB_Klasouzytek), klasouzytki);
      _typeIndex.Add(typeof(EGB_JednostkaRejestrowaGruntow), jednostkiRejestroweGruntow);
      _typeIndex.Add(typeof(EGB_JednostkaRejestrowaBudynkow), jednostkiRejestroweBudynkow);
      _typeIndex.Add(typeof(EGB_JednostkaRejestrowaLokali), jednostkiRejestroweLokali);
      _typeIndex.Add(typeof(EGB_OsobaFizyczna), osoby);
      _typeIndex.Add(typeof(EGB_Malzenstwo), malzenstwa);
      _typeIndex.Add(typeof(EGB_Instytucja), instytucje);
      _typeIndex.Add(typeof(EGB_PodmiotGrupowy), podmiotyGrupowe);
      _typeIndex.Add(typeof(EGB_ZarzadSpolkiWspolnotyGruntowej), zarzady);
      _typeIndex.Add(typeof(EGB_Adres), adresy);
      _typeIndex.Add(typeof(EGB_Zmiana), zmiany);
      _typeIndex.Add(typeof(EGB_OperatTechniczny), operaty);
      _typeIndex.Add(typeof(EGB_UdzialWlasnosci), udzialyWlasnosci);
      _typeIndex.Add(typeof(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST), udzialyWeWladaniu);
      _typeIndex.Add(typeof(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST), udzialyGospodarowania);
      _typeIndex.Add(typeof(EGB_Dzierzawa), dzierzawy);
      _typeIndex.Add(typeof(EGB_UdzialDzierzawy), udzialyDzierzawy);

      // Only main-geometry caches are registered. ntsBudynkiGeoref, ntsDzialkiGeoref and
      // ntsObiektyTrwaleZwiazanePolilinia are also filled by IndexujPrzestrzennie but cannot be
      // reached through this table. Types with no spatial branch, such as EGB_LokalSamodzielny,
      // have no entry.
      _typeSpatialIndex.Add(typeof(EGB_JednostkaEwidencyjna), ntsJednostkiEwidencyjne);
      _typeSpatialIndex.Add(typeof(EGB_ObrebEwidencyjny), ntsObrebyEwidencyjne);
      _typeSpatialIndex.Add(typeof(EGB_ArkuszEwidencyjny), ntsArkuszeEwidencyjne);
      _typeSpatialIndex.Add(typeof(EGB_PunktGraniczny), ntsPunktyGraniczne);
      _typeSpatialIndex.Add(typeof(EGB_Budynek), ntsBudynki);
      _typeSpatialIndex.Add(typeof(EGB_BlokBudynku), ntsBlokiBudynku);
      _typeSpatialIndex.Add(typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem), ntsObiektyTrwaleZwiazane);
      _typeSpatialIndex.Add(typeof(EGB_DzialkaEwidencyjna), ntsDzialki);
      _typeSpatialIndex.Add(typeof(EGB_KonturUzytkuGruntowego), ntsUzytki);
      _typeSpatialIndex.Add(typeof(EGB_KonturKlasyfikacyjny), ntsKontury);
      _typeSpatialIndex.Add(typeof(EGB_Adres), ntsAdresy);
    }

    #region Indeksowanie wszystkich wlasnosci obiektu

    /// <summary>
    /// Puts one object into the per-type collection that matches its runtime type, using a chain of
    /// as-casts. The first successful cast wins and ends the chain, so if one listed type derived
    /// from another, the earlier branch would take it. An object of none of the 29 types, or null,
    /// makes every cast yield null. It then falls through every branch without an exception and is
    /// not recorded anywhere.
    /// </summary>
    private void Indexuj(EGB_ReferencyjnyObiektPrzestrzenny obiektEGiB)
    {
      EGB_JednostkaEwidencyjna je = obiektEGiB as EGB_JednostkaEwidencyjna;
      if (je != null)
      {
        // A new type needs a branch here and a matching entry in InitializeTypeIndexEGiB. Without
        // both, its objects are either collected but not reachable by type, or the type points at
        // a collection that stays empty.
        jednostkiEwidencyjne.Add(je, false);
      }
      else
      {
        EGB_ObrebEwidencyjny or = obiektEGiB as EGB_ObrebEwidencyjny;
        if (or != null)
        {
          obreby.Add(or, false);
        }
        else
        {
          EGB_ArkuszEwidencyjny ar = obiektEGiB as EGB_ArkuszEwidencyjny;
          if (ar != null)
          {
            arkusze.Add(ar, false);
          }
          else
          {
            EGB_PunktGraniczny pg = obiektEGiB as EGB_PunktGraniczny;
            if (pg != null)
            {
              punktyGraniczne.Add(pg, false);
            }
            else
            {
              EGB_Budynek bu = obiektEGiB as EGB_Budynek;
              if (bu != null)
              {
                budynki.Add(bu, false);
              }
              else
              {
                EGB_BlokBudynku bb = obiektEGiB as EGB_BlokBudynku;
                if (bb != null)
                {
                  blokiBudynkow.Add(bb, false);
                }
                else
                {
                  EGB_ObiektTrwaleZwiazanyZBudynkiem tz = obiektEGiB as EGB_ObiektTrwaleZwiazanyZBudynkiem;
                  if (tz != null)
                  {
                    obiektyTrwaleZwiazane.Add(tz, false);
                  }
                  else
                  {
                    // EGB_LokalSamodzielny and EGB_PomieszczeniePrzynalezneDoLokalu get a
                    // collection here but have no branch in IndexujPrzestrzennie and no spatial
                    // cache.
                    EGB_LokalSamodzielny lo = obiektEGiB as EGB_LokalSamodzielny;
                    if (lo != null)
                    {
                      lokale.Add(lo, false);
                    }
                    else
                    {
                      EGB_PomieszczeniePrzynalezneDoLokalu po = obiektEGiB as EGB_PomieszczeniePrzynalezneDoLokalu;
                      if (po != null)
                      {
                        pomieszczeniaPrzynalezne.Add(po, false);
                      }
                      else
                      {
                        EGB_DzialkaEwidencyjna de = obiektEGiB as EGB_DzialkaEwidencyjna;
                        if (de != null)
                        {
                          dzialki.Add(de, false);
                        }
                        else
                        {
                          EGB_KonturUzytkuGruntowego ku = obiektEGiB as EGB_KonturUzytkuGruntowego;
                          if (ku != null)
                          {
                            uzytki.Add(ku, false);
                          }
                          else
                          {
                            EGB_KonturKlasyfikacyjny kk = obiektEGiB as EGB_KonturKlasyfikacyjny;
                            if (kk != null)
                            {
                              kontury.Add(kk, false);
                            }
                            else
                            {
                              // From this branch on, EGB_Adres is the only type that also has a
                              // spatial cache; every other type from here down is indexed in this
                              // chain only.
                              EGB_Klasouzytek kl = obiektEGiB as EGB_Klasouzytek;
                              if (kl != null)
                              {
                                klasouzytki.Add(kl, false);
                              }
                              else
                              {
                                EGB_JednostkaRejestrowaGruntow jrg = obiektEGiB as EGB_JednostkaRejestrowaGruntow;
                                if (jrg != null)
                                {
                                  jednostkiRejestroweGruntow.Add(jrg, false);
                                }
                                else
                                {
                                  EGB_JednostkaRejestrowaBudynkow jrb = obiektEGiB as EGB_JednostkaRejestrowaBudynkow;
                                  if (jrb != null)
                                  {
                                    jednostkiRejestroweBudynkow.Add(jrb, false);
                                  }
                                  else
                                  {
                                    EGB_JednostkaRejestrowaLokali jrl = obiektEGiB as EGB_JednostkaRejestrowaLokali;
                                    if (jrl != null)
                                    {
                                      jednostkiRejestroweLokali.Add(jrl, false);
                                    }
                                    else
                                    {
                                      EGB_OsobaFizyczna os = obiektEGiB as EGB_OsobaFizyczna;
                                      if (os != null)
                                      {
                                        osoby.Add(os, false);
                                      }
                                      else
                                      {
                                        EGB_Malzenstwo ma = obiektEGiB as EGB_Malzenstwo;
                                        if (ma != null)
                                        {
                                          malzenstwa.Add(ma, false);
                                        }
                                        else
                                        {
                                          EGB_Instytucja ins = obiektEGiB as EGB_Instytucja;
                                          if (ins != null)
                                          {
                                            instytucje.Add(ins, false);
                                          }
                                          else
                                          {
                                            EGB_PodmiotGrupowy podmiotGrupowy = obiektEGiB as EGB_PodmiotGrupowy;
                                            if (podmiotGrupowy != null)
                                            {
                                              podmiotyGrupowe.Add(podmiotGrupowy, false);
                                            }
                                            else
                                            {
                                              EGB_ZarzadSpolkiWspolnotyGruntowej zar = obiektEGiB as EGB_ZarzadSpolkiWspolnotyGruntowej;
                                              if (zar != null)
                                              {
                                                zarzady.Add(zar, false);
                                              }
                                              else
                                              {
                                                // EGB_Adres is tested at a different place in this
                                                // chain than in IndexujPrzestrzennie. Where the
                                                // types are unrelated, the order of the tests does
                                                // not change which branch runs.
                                                EGB_Adres adr = obiektEGiB as EGB_Adres;
                                                if (adr != null)
                                                {
                                                  adresy.Add(adr, false);
                                                }
                                                else
                                                {
                                                  EGB_Zmiana zm = obiektEGiB as EGB_Zmiana;
                                                  if (zm != null)
                                                  {
                                                    zmiany.Add(zm, false);
                                                  }
                                                  else
                                                  {
                                                    EGB_OperatTechniczny opt = obiektEGiB as EGB_OperatTechniczny;
                                                    if (opt != null)
                                                    {
                                                      operaty.Add(opt, false);
                                                    }
                                                    else
                                                    {
                                                      EGB_UdzialWlasnosci udw = obiektEGiB as EGB_UdzialWlasnosci;
                                                      if (udw != null)
                                                      {
                                                        udzialyWlasnosci.Add(udw, false);
                                                      }
                                                      else
                                                      {
                                                        EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udwa = obiektEGiB as EGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
                                                        if (udwa != null)
                                                        {
                                                          udzialyWeWladaniu.Add(udwa, false);
                                                        }
                                                        else
                                                        {
                                                          EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udg = obiektEGiB as EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
                                                          if (udg != null)
                                                          {
                                                            udzialyGospodarowania.Add(udg, false);
                                                          }
                                                          else
                                                          {
                                                            EGB_Dzierzawa dz = obiektEGiB as EGB_Dzierzawa;
                                                            if (dz != null)
                                                            {
                                                              dzierzawy.Add(dz, false);
                                                            }
                                                            else
                                                            {
                                                              EGB_UdzialDzierzawy udd = obiektEGiB as EGB_UdzialDzierzawy;
                                                              if (udd != null)
                                                              {
                                                                udzialyDzierzawy.Add(udd, false);
                                                              }
                                                            }
                                                          }
                                                        }
                                                      }
                                                    }
                                                  }
                                                }
                                              }
                                            }
                                          }
                                        }
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    #endregion

    #region Indeksowanie przestrzenne

    /// <summary>
    /// Converts an object's geometries with GetNTSGeometry and passes each one to InsertIntoCache,
    /// together with a per-type NTS cache, the type's fm collection and spatialIndexEGiB. Like
    /// Indexuj, it is an as-cast chain in which the first match wins. Objects of other types, or
    /// null, pass through without any insert. The parameter is the broader EGB_OgolnyObiekt, but
    /// only the 11 types registered in _typeSpatialIndex have branches.
    /// </summary>
    private void IndexujPrzestrzennie(EGB_OgolnyObiekt obiektEGiB)
    {
      EGB_JednostkaEwidencyjna je = obiektEGiB as EGB_JednostkaEwidencyjna;
      if (je != null)
      {
        // Each branch converts first and then inserts, using the nts and fm pair named after its
        // type.
        var geomJE = GetNTSGeometry(je.Geometria);
        InsertIntoCache(geomJE, je, ntsJednostkiEwidencyjne, fmJednostkiEwidencyjne, spatialIndexEGiB);
      }
      else
      {
        EGB_ObrebEwidencyjny or = obiektEGiB as EGB_ObrebEwidencyjny;
        if (or != null)
        {
          var geomOR = GetNTSGeometry(or.Geometria);
          InsertIntoCache(geomOR, or, ntsObrebyEwidencyjne, fmObrebyEwidencyjne, spatialIndexEGiB);
        }
        else
        {
          EGB_ArkuszEwidencyjny ar = obiektEGiB as EGB_ArkuszEwidencyjny;
          if (ar != null)
          {
            var geomAR = GetNTSGeometry(ar.Geometria);
            InsertIntoCache(geomAR, ar, ntsArkuszeEwidencyjne, fmArkuszeEwidencyjne, spatialIndexEGiB);
          }
          else
          {
            EGB_Budynek bu = obiektEGiB as EGB_Budynek;
            if (bu != null)
            {
              // Buildings have two geometries, and both are converted before either insert.
              // Geometria goes to ntsBudynki and Georeferencja goes to ntsBudynkiGeoref. Both
              // inserts are passed the same fmBudynki and spatialIndexEGiB, so the one building
              // object is handed to them once per geometry.
              var geomBU = GetNTSGeometry(bu.Geometria);
              var geomGeoreferencja = GetNTSGeometry(bu.Georeferencja);
              InsertIntoCache(geomBU, bu, ntsBudynki, fmBudynki, spatialIndexEGiB);
              InsertIntoCache(geomGeoreferencja, bu, ntsBudynkiGeoref, fmBudynki, spatialIndexEGiB);
            }
            else
            {
              EGB_DzialkaEwidencyjna de = obiektEGiB as EGB_DzialkaEwidencyjna;
              if (de != null)
              {
                // Parcels follow the same two-geometry pattern as buildings: Geometria goes to
                // ntsDzialki, Georeferencja goes to ntsDzialkiGeoref, and fmDzialki is passed with
                // both.
                var geomDE = GetNTSGeometry(de.Geometria);
                var geomGeoreferencja = GetNTSGeometry(de.Georeferencja);
                InsertIntoCache(geomDE, de, ntsDzialki, fmDzialki, spatialIndexEGiB);
                InsertIntoCache(geomGeoreferencja, de, ntsDzialkiGeoref, fmDzialki, spatialIndexEGiB);
              }
              else
              {
                EGB_KonturUzytkuGruntowego ku = obiektEGiB as EGB_KonturUzytkuGruntowego;
                if (ku != null)
                {
                  var geomKU = GetNTSGeometry(ku.Geometria);
                  InsertIntoCache(geomKU, ku, ntsUzytki, fmUzytki, spatialIndexEGiB);
                }
                else
                {
                  EGB_KonturKlasyfikacyjny kk = obiektEGiB as EGB_KonturKlasyfikacyjny;
                  if (kk != null)
                  {
                    var geomKK = GetNTSGeometry(kk.Geometria);
                    InsertIntoCache(geomKK, kk, ntsKontury, fmKontury, spatialIndexEGiB);
                  }
                  else
                  {
                    EGB_Adres ad = obiektEGiB as EGB_Adres;
                    if (ad != null)
                    {
                      var geomAD = GetNTSGeometry(ad.Geometria);
                      InsertIntoCache(geomAD, ad, ntsAdresy, fmAdresy, spatialIndexEGiB);
                    }
                    else
                    {
                      // EGB_PunktGraniczny comes late in this chain but early in Indexuj. With
                      // unrelated types, this difference does not affect which branch runs.
                      EGB_PunktGraniczny pg = obiektEGiB as EGB_PunktGraniczny;
                      if (pg != null)
                      {
                        var geomPG = GetNTSGeometry(pg.Geometria);
                        InsertIntoCache(geomPG, pg, ntsPunktyGraniczne, fmPunktyGraniczne, spatialIndexEGiB);
                      }
                      else
                      {
                        EGB_BlokBudynku bb = obiektEGiB as EGB_BlokBudynku;
                        if (bb != null)
                        {
                          var geomBB = GetNTSGeometry(bb.Geometria);
                          InsertIntoCache(geomBB, bb, ntsBlokiBudynku, fmBlokiBudynku, spatialIndexEGiB);
                        }
                        else
                        {
                          EGB_ObiektTrwaleZwiazanyZBudynkiem tz = obiektEGiB as EGB_ObiektTrwaleZwiazanyZBudynkiem;
                          if (tz != null)
                          {
                            // The third two-geometry type and the last branch, with no else after
                            // it. Geometria goes to ntsObiektyTrwaleZwiazane and
                            // PoliliniaKierunkowa goes to ntsObiektyTrwaleZwiazanePolilinia, and
                            // fmObiektyTrwaleZwiazane is passed with both.
                            var geomTZ = GetNTSGeometry(tz.Geometria);
                            var geomPoliliniaKierunkowa = GetNTSGeometry(tz.PoliliniaKierunkowa);
                            InsertIntoCache(geomTZ, tz, ntsObiektyTrwaleZwiazane, fmObiektyTrwaleZwiazane, spatialIndexEGiB);
                            InsertIntoCache(geomPoliliniaKierunkowa, tz, ntsObiektyTrwaleZwiazanePolilinia, fmObiektyTrwaleZwiazane, spatialIndexEGiB);
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
    #endregion
    #endregion
    
    #region Procedury badawcze klasy 1
    /// <summary>
    /// Checks the namespace of every object in ogolneObiekty against a fixed pattern. Each failure
    /// builds a Blad from catalog entry 481 that carries the object, the field name and the value
    /// that failed, and it is handed to DopiszBlad with addErrors. The collected list is returned
    /// whatever addErrors is. An empty ogolneObiekty yields an empty list and raises no events.
    /// </summary>
    public List<Blad> MJEGiB_oo1(bool addErrors = true)
    {
      // The count is read once before the loop and used as the total in every progress event.
      int ogolneObiektyCount = ogolneObiekty.Count;
      // The progress counter starts at 1 and is post-incremented inside the event call. With 3
      // objects, the events therefore carry 1, 2 and 3 against a total of 3.
      int i = 1;
      List<Blad> bledy = new List<Blad>();
      foreach (EGB_OgolnyObiekt eo in ogolneObiekty.Values)
      {
        string przestrzenNazw = "";
        // eo.IdIIP may be null, and ?? turns a null PrzestrzenNazw into an empty string, so
        // Regex.IsMatch never receives null, which would throw ArgumentNullException. A missing
        // identifier therefore ends up as an empty string, fails the pattern and is reported
        // rather than skipped.
        if (eo.IdIIP != null) przestrzenNazw = eo.IdIIP.PrzestrzenNazw ?? "";
        // A verbatim interpolated string with no placeholders, so it is the literal pattern, and
        // each $ is a regex end anchor. The pattern requires exactly PL.PZGiK., then zero or more
        // digits, then .EGiB, with nothing before or after. Worked examples: PL.PZGiK.123.EGiB
        // matches, and PL.PZGiK..EGiB also matches because \d* allows no digits.
        // PL.PZGiK.12a.EGiB, a trailing space and an empty string all fail.
        string p = $@"^PL\.PZGiK\.\d*\.EGiB$";
        if (!Regex.IsMatch(przestrzenNazw, p))
        {
          DopiszBlad(bledy, eo, addErrors, new Blad(KatalogBledow.BladKatalogowy(481), eo, "przestrzenNazw", przestrzenNazw));
        }
        // Raised once per object after its check, whether it passed or failed. The
        // null-conditional call means that with no subscriber, no event is raised and no exception
        // occurs.
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(eo.Id, i++, ogolneObiektyCount));
      }
      return bledy;
    }
    #endregion

   
  }
  #endregion
}
