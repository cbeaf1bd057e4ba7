/*
 * Runs data-quality checks on cached map features and returns each finding as a Blad built from a
 * catalog error, the offending object, an attribute name and a value. Generic private helpers read
 * the features of a class through GetCache<T> and their NTS geometries through GetSpatialCache<T>,
 * both keyed by object Id. The public checks take an addErrors flag. Simple checks record their
 * own list through DopiszBledy, or pass each error to DopiszBlad together with the flag. The
 * grouped MJStrateg_SprzeczneWartosci methods call their attribute checks with false and record
 * the merged list once. The spatial checks here look up geometries in the nts dictionaries by Id
 * and pass over objects whose geometry is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;



using SytaVio;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;



using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;

using GeometryFactory = NetTopologySuite.Geometries.GeometryFactory;
using Geometry = NetTopologySuite.Geometries.Geometry;
namespace ModelJakosci
{
  public partial class MJ
  {
      #region Podstawowe funkcje badania jakosci danych

      // miedzy dowolnymi klasami geometrycznymi, nie do polaczen
      // nie wiecej niz jeden blad sprawdzania jednego obiektu
      private List<Blad> ZbadajMinimalneOdleglosciMiedzyWerteksami<T>(int nrBledu)
          where T : FeatureMember, IGeom
      {
          // Walks every feature of T, takes its geometry from the spatial cache by Id and hands
          // the geometry's coordinate array to FindSmallDistances. When that returns any
          // coordinates, the object gets an error on attribute "Geometria". Its value lists the
          // returned coordinates as "X Y" pairs joined by semicolons, so (1.5, 2) and (3, 4) give
          // "1.5 2;3 4".
          List<Blad> bledy = new List<Blad>();
          FeatureCollection collA = GetCache<T>();
          var QA = GetSpatialCache<T>();
          foreach (T obA in collA.Values)
          {
              // The indexer expects an entry for every feature of T. A null entry means the object
              // has no geometry, and it is passed over without an error.
              Geometry ntsA = QA[obA.Id];
              if (ntsA != null)
              {
                  ReadOnlyCollection<Coordinate> smallDists = FindSmallDistances(ntsA.Coordinates);
                  if (smallDists.Count > 0)
                  {
                      bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), obA, "Geometria",
                          string.Join(";", smallDists.Select(x => string.Format("{0} {1}", x.X, x.Y)))
                          ));
                  }
              }
          }
          // An empty list means that no object returned any coordinates, or that T has no features
          // in the cache.
          return bledy;
      }

      // do atrybutow stringowych dla danej klasy
      private List<Blad> ZbadajFormatZapisuAtrybutu<T>(Expression<Func<T, string>> atrybut, String pattern, int nrBledu, 
          int minDlugosc = int.MinValue, int maxDlugosc = int.MaxValue) where T : FeatureMember
      {
          // The expression is used twice. GetAttributeName turns it into the attribute name
          // reported in each Blad, and its compiled delegate reads the value from each object. A
          // value fails if it is shorter than minDlugosc, longer than maxDlugosc or not matched by
          // pattern. With the defaults int.MinValue and int.MaxValue, only the pattern decides.
          List<Blad> bledy = new List<Blad>();
          FeatureCollection coll = GetCache<T>();
          // The regex is built once, with RegexOptions.Compiled, before the loop, because the same
          // pattern is tested against every object of the class.
          Regex reg = new Regex(pattern, RegexOptions.Compiled);
          string atributName = GetAttributeName<T, string>(atrybut);
          var comp = atrybut.Compile();
          foreach (T ob in coll.Values)
          {
              var val = comp.Invoke(ob);
              // Example: with pattern ^[0-9]{4}$ and both lengths set to 4, "12A4" passes the
              // length tests but fails IsMatch, so its error carries "12A4" as the value. IsMatch
              // accepts a match anywhere in the string unless the pattern is anchored.
              if (val.Length < minDlugosc || val.Length > maxDlugosc || !reg.IsMatch(val))
                  bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), ob, atributName, val));
          }

          return bledy;
      }

      // dowolne klasy i atrybuty, z pominieciem obiektow archiwalnych
      private List<Blad> ZbadajUnikalnoscAtrybutu<T, K>(Expression<Func<T, K>> atrybut, int nrBledu) 
          where T : FeatureMember, IGeom
      {
          // Keeps a set of the values already seen among non-archival objects. The first object
          // with a given value is accepted, and each later object with the same value gets an
          // error carrying testVal.ToString(). For values A, B, A in enumeration order, only the
          // third object is reported, so which duplicate gets flagged depends on the order of
          // collA.Values.
          List<Blad> bledy = new List<Blad>();
          FeatureCollection collA = GetCache<T>();
          HashSet<K> noweAtrybuty = new HashSet<K>();
          string atributName = GetAttributeName<T, K>(atrybut);
          var comp = atrybut.Compile();
          foreach (T ob in collA.Values)
          {
              // Objects that do not implement IObiektWersjonowany have no archival flag and are
              // always checked.
              IObiektWersjonowany obw = ob as IObiektWersjonowany;
              if (obw != null)
              {
                  if (obw.Archiwalny) continue;
              }
              var testVal = comp.Invoke(ob);
              // Equality of K is decided by the HashSet's default equality comparer for K.
              if (!noweAtrybuty.Contains(testVal)) noweAtrybuty.Add(testVal);
              else
                  bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), ob, atributName, testVal.ToString()));
          }

          return bledy;
      }

      private List<Blad> ZbadajUskokiLinii<T>(int nrBledu)
          where T : FeatureMember, IGeom
      {
          List<Blad> bledy = new List<Blad>();
          FeatureCollection coll = GetCache<T>();
          Dictionary<string, Geometry> spat = GetSpatialCache<T>();
          foreach (T ob in coll.Values)
          {
              Geometry geometria = spat[ob.Id];
          }
          return bledy;
      }

      #endregion

      #region Sprawdzenia topologiczne

      // przeciagniecia i niedociagniecia nie obiektu jako calosci, ale poszczegolnych granic
      // wiec innego rodzaju relacje
      //Czy dany budynek (EGB_Budynek) jest prxykryty obiektem plac publiczny (BDZ_plac)
      public List<Blad> MJX_PrzeciagnieciaNiedociagniecia_BudynekPlac(bool addErrors = true)
      {
          // Checks EGB_Budynek objects against BDZ_Plac through the BDOT spatial index. The list
          // is recorded through DopiszBledy only when addErrors is true, and it is returned either
          // way, so a caller can pass false and merge the result into its own list.
          List<Blad> bledy = ZbadajPrzeciagnieciaNiedociagniecia<EGB_Budynek, BDZ_Plac>(this.spatialIndexBDOT, 0, null);
          if (addErrors) DopiszBledy(bledy);
          return bledy;
      }

      //Czy dany budynek (EGB_Budynek) jest prxykryty obiektem ciąg ruchu pieszego i rowerowego (BDZ_CiagRuchuPieszegoIRowerowego)
      public List<Blad> MJX_PrzeciagnieciaNiedociagniecia_BudynekCiagRuchu(bool addErrors = true)
      {
          // Same pattern as the check above, with BDZ_CiagRuchuPieszegoIRowerowego as the second
          // class, also looked up in the BDOT index.
          List<Blad> bledy = ZbadajPrzeciagnieciaNiedociagniecia<EGB_Budynek, BDZ_CiagRuchuPieszegoIRowerowego>(this.spatialIndexBDOT, 0, null);
          if (addErrors) DopiszBledy(bledy);
          return bledy;
      }

      
      public List<Blad> MJX_PrzeciagnieciaNiedociagniecia_BudynekUprawyTrawnik(bool addErrors = true)
      {
          // Buildings against BDZ_TerenUprawTrwalychITrawnik in the BDOT index, with the same
          // recording rule.
          List<Blad> bledy = ZbadajPrzeciagnieciaNiedociagniecia<EGB_Budynek, BDZ_TerenUprawTrwalychITrawnik>(this.spatialIndexBDOT, 0, null);
          if (addErrors) DopiszBledy(bledy);
          return bledy;
      }

      
      //Czy dany budynek (EGB_Budynek) jest prxykryty obiektem obiekt zwiazane z komunikacja (BDZ_ObiektZwiazanyZKomunikacja)
      public List<Blad> MJX_PrzeciagnieciaNiedociagniecia_BudynekObiektKomunikacyjny(bool addErrors = true)
      {
          // Buildings against BDZ_ObiektZwiazanyZKomunikacja, again in the BDOT index.
          List<Blad> bledy = ZbadajPrzeciagnieciaNiedociagniecia<EGB_Budynek, BDZ_ObiektZwiazanyZKomunikacja>(this.spatialIndexBDOT, 0, null);
          if (addErrors) DopiszBledy(bledy);
          return bledy;
      }

      //Czy dany budynek (EGB_Budynek) jest prxykryty obiektem uzbrojenia terenu - przewod (GES_Przewod)
	  //Linie kablowe nie moga sie przecinast z budynkami
      public List<Blad> MJX_PrzeciagnieciaNiedociagniecia_BudynekPrzewody(bool addErrors = true)
      {
          // Of these five building checks, this is the only one that passes spatialIndexGESUT,
          // because its second class, GES_Przewod, is a GESUT type.
          List<Blad> bledy = ZbadajPrzeciagnieciaNiedociagniecia<EGB_Budynek, GES_Przewod>(this.spatialIndexGESUT, 0, null);
          if (addErrors) DopiszBledy(bledy);
          return bledy;
      }
      #endregion

      //Właz (obiekt GES_UrzadzenieTechniczneZwiazaneZSiecia – wartosc GES_Urzadz_WLAZ w atrybucie rodzajUrzadzenia) 
	  //obejmujacy komore zasuwowa (GES_BudowlaPodziemna o wartosci GES_RodzBud_KOMORA_ZASUWOWA atrybutu rodzBud)
	  //powinien wskazywac te komore w relacji wlazKomora i nie moze obejmowac wiecej niz jednej komory
      public List<Blad> MJStrateg_WlazyWKomorach(bool addErrors = true)
      {
          // Indexes the gate-valve chambers in an STRtree. For each manhole, it queries the tree
          // with the manhole's envelope and keeps the chambers that lie within the manhole's
          // geometry. Each such chamber that is not the one named by the manhole's relation gives
          // error 3501, and more than one such chamber gives 3502. Example: a manhole covering
          // chambers K1 and K2, with its relation pointing at K1, yields 3501 for K2 and, because
          // the count is 2, also 3502.
          List<Blad> bledy = new List<Blad>();
          // Only devices whose RodzajUrzadzenia is GES_Urzadz_WLAZ are tested, so other devices
          // never produce 3501 or 3502.
          IEnumerable<GES_UrzadzenieTechniczneZwiazaneZSiecia> filterA = gES_UrzadzeniaTechniczneZwiazaneZSiecia.ToList<GES_UrzadzenieTechniczneZwiazaneZSiecia>().Where(x => x.RodzajUrzadzenia == GES_Urzadz.GES_Urzadz_WLAZ);
          // Only underground structures of kind GES_RodzBud_KOMORA_ZASUWOWA go into the tree, so
          // other structures inside a manhole are neither counted nor compared.
          IEnumerable<GES_BudowlaPodziemna> filterB = gES_BudowlePodziemne.ToList<GES_BudowlaPodziemna>().Where(x => x.RodzajBudowli == GES_RodzBud.GES_RodzBud_KOMORA_ZASUWOWA);
          // This is an envelope index: a query returns the items whose bounding boxes intersect
          // the search box, so an exact geometric test still has to follow.
          NetTopologySuite.Index.Strtree.STRtree<Geometry> geomTree = new NetTopologySuite.Index.Strtree.STRtree<Geometry>();
          foreach (GES_BudowlaPodziemna budowlaPodziemna in filterB)
          {
              // Chambers with no geometry entry, or with a null geometry, are left out of the tree
              // and can never be counted for any manhole.
              if (ntsGES_BudowlePodziemne.ContainsKey(budowlaPodziemna.Id))
              {
                  Geometry geo = ntsGES_BudowlePodziemne[budowlaPodziemna.Id];
                  if (!object.Equals(geo, null))
                      geomTree.Insert(geo.EnvelopeInternal, geo);
              }
          }
          // Build must come after every Insert, because an STRtree does not accept new items once
          // it has been built.
          geomTree.Build();
          foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia slup in filterA)
          {
              if (ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia.ContainsKey(slup.Id))
              {
                  Geometry slupGeom = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[slup.Id];
                  if (slupGeom != null)
                  {
                      // These are envelope candidates only. A chamber whose box overlaps the
                      // manhole's box but which lies outside the manhole is dropped by the Within
                      // test below.
                      IList<Geometry> targets = geomTree.Query(slupGeom.EnvelopeInternal);
                      int c = 0;
                      foreach (Geometry budynekGeom in targets)
                      {
                          // The count rises before the feature lookup, so a chamber whose WKT is
                          // missing from fmGES_BudowlePodziemne still counts toward 3502, even
                          // though it cannot produce 3501.
                          if (budynekGeom.Within(slupGeom))
                          {
                              c++;
                              // The chamber feature is found through the geometry's WKT text,
                              // which is the key of fmGES_BudowlePodziemne.
                              if (fmGES_BudowlePodziemne.ContainsKey(budynekGeom.AsText()))
                              {
                                  GES_BudowlaPodziemna budowaPodziemna = fmGES_BudowlePodziemne[budynekGeom.AsText()];
                                  // The Id comes from WlazKomora, or else from
                                  // WlazKomora_relation. When neither gives one, the fixed
                                  // fallback text is used. A chamber Id is not expected to equal
                                  // it, so the comparison fails and 3501 is reported, rather than
                                  // a null relation matching a chamber whose Id is null.
                                  string idKomory = slup.WlazKomora?.Id ??
                                      slup.WlazKomora_relation?.Id ??
                                      "TakiStringNigdyNieWystapiJakoID-na wypadek pustego id";
                                  if (!string.Equals(budowaPodziemna.Id, idKomory))
                                      DopiszBlad(bledy, slup, addErrors, new Blad(KatalogBledow.BladKatalogowy(3501), slup, " ", ""));
                              }
                          }
                      }
                      // This is checked after the loop, so a manhole gets at most one 3502 however
                      // many chambers it covers.
                      if (c > 1)
                      {
                          DopiszBlad(bledy, slup, addErrors, new Blad(KatalogBledow.BladKatalogowy(3502), slup, " ", ""));
                      }
                  }
              }
          }
          return bledy;
      }

      public List<Blad> MJStrateg_LinieKierunkowe(bool addErrors = true)
      {
          return new List<Blad>();
      }

      //Punkt o okreslonej wysokosci (GES_PunktOOkreslonejWysokosci) wskazany w atrybucie rodzajPunkt obiektu GESUT
	  //powinien lezec na tym obiekcie w granicach tolerancji topologii
      public List<Blad> MJStrateg_GES_PunktWysokosciowy_Relacje(bool addErrors = true)
      {
          // Repeats one test over six GESUT classes. For each object with a geometry, every point
          // listed in its RodzajPunkt must lie within mjParams.TolerancjaTopologii of the object's
          // geometry. A point farther away gives error 3506 on the object, on attribute
          // "RodzajPunkt", with the point's Id as the value. Example: with a tolerance of 0.1, a
          // point 0.25 from the object is reported and a point 0.05 away is not.
          List<Blad> bledy = new List<Blad>();
          foreach (GES_BudowlaPodziemna budowlaPodziemna in gES_BudowlePodziemne.Values)
          {
              // The indexer expects an entry for every object Id. A null geometry skips the object
              // together with all the points it lists.
              Geometry budowlaPodziemnaGeom = ntsGES_BudowlePodziemne[budowlaPodziemna.Id];
              if (object.Equals(budowlaPodziemnaGeom, null))
                  continue;
              foreach (GES_PunktOOkreslonejWysokosci ges_PunktWysokosciowy in budowlaPodziemna.RodzajPunkt)
              {
                  Geometry ges_PunktWysokosciowyGeom = ntsGES_PunktyOOkreslonejWysokosci[ges_PunktWysokosciowy.Id];
                  // IsWithinDistance is true when the distance is at most the tolerance, so a
                  // point lying exactly at the tolerance passes. A listed point with a null
                  // geometry is not judged.
                  if (!object.Equals(ges_PunktWysokosciowyGeom, null) &&
                      !budowlaPodziemnaGeom.IsWithinDistance(ges_PunktWysokosciowyGeom, mjParams.TolerancjaTopologii))
                  {
                      Blad blad = new Blad(KatalogBledow.BladKatalogowy(3506), budowlaPodziemna, "RodzajPunkt", ges_PunktWysokosciowy.Id);
                      DopiszBlad(bledy, budowlaPodziemna, addErrors, blad);
                  }
              }
          }
          // The same test for transmission corridors.
          foreach (GES_KorytarzPrzesylowy korytarzPrzesylowy in gES_KorytarzePrzesylowe.Values)
          {
              Geometry korytarzPrzesylowyGeom = ntsGES_KorytarzePrzesylowe[korytarzPrzesylowy.Id];
              if (object.Equals(korytarzPrzesylowyGeom, null))
                  continue;
              foreach (GES_PunktOOkreslonejWysokosci ges_PunktWysokosciowy in korytarzPrzesylowy.RodzajPunkt)
              {
                  Geometry ges_PunktWysokosciowyGeom = ntsGES_PunktyOOkreslonejWysokosci[ges_PunktWysokosciowy.Id];
                  if (!object.Equals(ges_PunktWysokosciowyGeom, null) &&
                      !korytarzPrzesylowyGeom.IsWithinDistance(ges_PunktWysokosciowyGeom, mjParams.TolerancjaTopologii))
                  {
                      Blad blad = new Blad(KatalogBledow.BladKatalogowy(3506), korytarzPrzesylowy, "RodzajPunkt", ges_PunktWysokosciowy.Id);
                      DopiszBlad(bledy, korytarzPrzesylowy, addErrors, blad);
                  }
              }
          }
          // The same test for cable and pipe casings.
          foreach (GES_ObudowaPrzewodu obudowaPrzewodu in gES_ObudowyPrzewodu.Values)
          {
              Geometry obudowaPrzewoduGeom = ntsGES_ObudowyPrzewodu[obudowaPrzewodu.Id];
              if (object.Equals(obudowaPrzewoduGeom, null))
                  continue;
              foreach (GES_PunktOOkreslonejWysokosci ges_PunktWysokosciowy in obudowaPrzewodu.RodzajPunkt)
              {
                  Geometry ges_PunktWysokosciowyGeom = ntsGES_PunktyOOkreslonejWysokosci[ges_PunktWysokosciowy.Id];
                  if (!object.Equals(ges_PunktWysokosciowyGeom, null) &&
                      !obudowaPrzewoduGeom.IsWithinDistance(ges_PunktWysokosciowyGeom, mjParams.TolerancjaTopologii))
                  {
                      Blad blad = new Blad(KatalogBledow.BladKatalogowy(3506), obudowaPrzewodu, "RodzajPunkt", ges_PunktWysokosciowy.Id);
                      DopiszBlad(bledy, obudowaPrzewodu, addErrors, blad);
                  }
              }
          }
          // The same test for the conduits themselves.
          foreach (GES_Przewod przewod in gES_Przewody.Values)
          {
              Geometry przewodGeom = ntsGES_Przewody[przewod.Id];
              if (object.Equals(przewodGeom, null))
                  continue;
              foreach (GES_PunktOOkreslonejWysokosci ges_PunktWysokosciowy in przewod.RodzajPunkt)
              {
                  Geometry ges_PunktWysokosciowyGeom = ntsGES_PunktyOOkreslonejWysokosci[ges_PunktWysokosciowy.Id];
                  if (!object.Equals(ges_PunktWysokosciowyGeom, null) &&
                      !przewodGeom.IsWithinDistance(ges_PunktWysokosciowyGeom, mjParams.TolerancjaTopologii))
                  {
                      Blad blad = new Blad(KatalogBledow.BladKatalogowy(3506), przewod, "RodzajPunkt", ges_PunktWysokosciowy.Id);
                      DopiszBlad(bledy, przewod, addErrors, blad);
                  }
              }
          }
          // The same test for poles and masts.
          foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
          {
              Geometry slupIMasztGeom = ntsGES_SlupyIMaszty[slupIMaszt.Id];
              if (object.Equals(slupIMasztGeom, null))
                  continue;
              foreach (GES_PunktOOkreslonejWysokosci ges_PunktWysokosciowy in slupIMaszt.RodzajPunkt)
              {
                  Geometry ges_PunktWysokosciowyGeom = ntsGES_PunktyOOkreslonejWysokosci[ges_PunktWysokosciowy.Id];
                  if (!object.Equals(ges_PunktWysokosciowyGeom, null) &&
                      !slupIMasztGeom.IsWithinDistance(ges_PunktWysokosciowyGeom, mjParams.TolerancjaTopologii))
                  {
                      Blad blad = new Blad(KatalogBledow.BladKatalogowy(3506), slupIMaszt, "RodzajPunkt", ges_PunktWysokosciowy.Id);
                      DopiszBlad(bledy, slupIMaszt, addErrors, blad);
                  }
              }
          }
          // The last of the six classes is network technical devices, which include the manholes
          // tested in the check above.
          foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia udatzs in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
          {
              Geometry udatzsGeom = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[udatzs.Id];
              if (object.Equals(udatzsGeom, null))
                  continue;
              foreach (GES_PunktOOkreslonejWysokosci ges_PunktWysokosciowy in udatzs.RodzajPunkt)
              {
                  Geometry ges_PunktWysokosciowyGeom = ntsGES_PunktyOOkreslonejWysokosci[ges_PunktWysokosciowy.Id];
                  if (!object.Equals(ges_PunktWysokosciowyGeom, null) &&
                      !udatzsGeom.IsWithinDistance(ges_PunktWysokosciowyGeom, mjParams.TolerancjaTopologii))
                  {
                      Blad blad = new Blad(KatalogBledow.BladKatalogowy(3506), udatzs, "RodzajPunkt", ges_PunktWysokosciowy.Id);
                      DopiszBlad(bledy, udatzs, addErrors, blad);
                  }
              }
          }
          // Errors come out grouped by class, in the order of the six loops.
          return bledy;
      }


      //METODY SPRAWDZAJACE WARTOSCI ATRYBUTOW POSZCZEGOLNYCH PRZEWODOW I POSTALI

      public List<Blad> MJStrateg_SprzeczneWartosciPrzewodow(bool addErrors = true)
      {
          List<Blad> list = new List<Blad>();
          // Sub-checks run with false so they only return errors. The merged list is recorded
          // once here when addErrors is true, as the other checks do.
          list.AddRange(MJGESUT_70(false));
          // The order of these calls fixes the order of errors in the returned list. The blank
          // lines only group the calls and have no effect on the result.
          list.AddRange(MJGESUT_77(false));
          list.AddRange(MJGESUT_85(false));
          list.AddRange(MJGESUT_94(false));
          list.AddRange(MJGESUT_109(false));
          list.AddRange(MJGESUT_115(false));
          list.AddRange(MJGESUT_128(false));
          list.AddRange(MJGESUT_136(false));
          list.AddRange(MJGESUT_251(false));

          list.AddRange(MJGESUT_71(false));
          list.AddRange(MJGESUT_78(false));
          list.AddRange(MJGESUT_86(false));
          list.AddRange(MJGESUT_103(false));
          list.AddRange(MJGESUT_116(false));

          list.AddRange(MJGESUT_68(false));
          list.AddRange(MJGESUT_75(false));
          list.AddRange(MJGESUT_83(false));
          list.AddRange(MJGESUT_98(false));
          list.AddRange(MJGESUT_102(false));
          list.AddRange(MJGESUT_108(false));
          list.AddRange(MJGESUT_110(false));
          list.AddRange(MJGESUT_114(false));

          list.AddRange(MJGESUT_129(false));
          list.AddRange(MJGESUT_130(false));
          list.AddRange(MJGESUT_138(false));
          list.AddRange(MJGESUT_139(false));
          list.AddRange(MJGESUT_131(false));
          if (addErrors) DopiszBledy(list);
          return list;
      }

      public List<Blad> MJStrateg_SprzeczneWartosciUrzadzenTechnicznych(bool addErrors = true)
      {
          // As above, the merged list is recorded here only when addErrors is true.
          var list = new List<Blad>();

          // The device checks run in numeric order from 190 to 197 and from 203 to 214, so errors
          // appear in that order.
          list.AddRange(MJGESUT_190(false));
          list.AddRange(MJGESUT_191(false));
          list.AddRange(MJGESUT_192(false));
          list.AddRange(MJGESUT_193(false));
          list.AddRange(MJGESUT_194(false));
          list.AddRange(MJGESUT_195(false));
          list.AddRange(MJGESUT_196(false));
          list.AddRange(MJGESUT_197(false));

          list.AddRange(MJGESUT_203(false));
          list.AddRange(MJGESUT_204(false));
          list.AddRange(MJGESUT_205(false));
          list.AddRange(MJGESUT_206(false));
          list.AddRange(MJGESUT_207(false));
          list.AddRange(MJGESUT_208(false));
          list.AddRange(MJGESUT_209(false));


          list.AddRange(MJGESUT_210(false));
          list.AddRange(MJGESUT_211(false));
          list.AddRange(MJGESUT_212(false));
          list.AddRange(MJGESUT_213(false));
          list.AddRange(MJGESUT_214(false));
          if (addErrors) DopiszBledy(list);
          return list;
      }

      public List<Blad> MJStrateg_SprzeczneWartosciObudowyPrzewodu(bool addErrors = true)
      {
          // Merges the casing attribute checks; the errors are recorded here only when addErrors
          // is true.
          var list = new List<Blad>();

          // This group is not called in numeric order, and the returned list follows the call
          // order.
          list.AddRange(MJGESUT_159(false));
          list.AddRange(MJGESUT_162(false));
          list.AddRange(MJGESUT_166(false));
          list.AddRange(MJGESUT_158(false));
          list.AddRange(MJGESUT_163(false));
          list.AddRange(MJGESUT_167(false));
          list.AddRange(MJGESUT_169(false));
          list.AddRange(MJGESUT_170(false));
          list.AddRange(MJGESUT_172(false));
          if (addErrors) DopiszBledy(list);
          return list;
      }

      public List<Blad> MJStrateg_RodzajCmentarzaAWyznanie(bool addErrors = true)
      {
          // Flags a cemetery when its kind and its denomination conflict. Kinds
          // BDZ_RodzajCment_ROWEROWY and BDZ_RodzajCment_WALDOWNICZY may not carry a Christian or
          // Muslim denomination, while BDZ_RodzajCment_WSPOLNYDOCHOWAN must carry one of the two.
          // Each offender gets error 3504 on attribute BDZ_RodzajWyzn, with the denomination as
          // the value. Cemeteries of any other kind are never reported.
          var list = new List<Blad>();

          foreach (BDZ_Cmentarz cmentarz in bDZ_Cmentarze.Values)
          {
              if ((cmentarz.RodzajCment == BDZ_RodzajCment.BDZ_RodzajCment_ROWEROWY && (cmentarz.RodzajWyzn == BDZ_RodzajWyzn.BDZ_RodzajWyzn_CHRZESCIJANSKI || cmentarz.RodzajWyzn == BDZ_RodzajWyzn.BDZ_RodzajWyzn_MUZULMANSKI)) ||
               (cmentarz.RodzajCment == BDZ_RodzajCment.BDZ_RodzajCment_WALDOWNICZY && (cmentarz.RodzajWyzn == BDZ_RodzajWyzn.BDZ_RodzajWyzn_CHRZESCIJANSKI || cmentarz.RodzajWyzn == BDZ_RodzajWyzn.BDZ_RodzajWyzn_MUZULMANSKI)) ||
                (cmentarz.RodzajCment == BDZ_RodzajCment.BDZ_RodzajCment_WSPOLNYDOCHOWAN && !(cmentarz.RodzajWyzn == BDZ_RodzajWyzn.BDZ_RodzajWyzn_CHRZESCIJANSKI || cmentarz.RodzajWyzn == BDZ_RodzajWyzn.BDZ_RodzajWyzn_MUZULMANSKI)))
              {
                  // Unlike the grouped checks, each error goes through DopiszBlad together with
                  // addErrors, so recording is handled per error instead of once for the whole
                  // list.
                  DopiszBlad(list, cmentarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3504), cmentarz, "BDZ_RodzajWyzn", cmentarz.RodzajWyzn.ToString()));
              }
          }
          return list;
      }
  }
}
