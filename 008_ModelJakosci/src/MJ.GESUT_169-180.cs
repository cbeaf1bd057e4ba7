/*
 * Runs quality checks 169 to 180 on GESUT utility data, one public method per check. Most methods
 * walk one collection (pipe casings or network-related technical devices) and test an attribute or
 * geometry rule. On failure they build a Blad from catalogue code 3000 plus the check number and
 * pass it to DopiszBlad with the shared zbiorBledow list and the addErrors flag. Spatial checks
 * take NTS geometries from the ntsGES_ dictionaries, keyed by object Id. They narrow candidates
 * through the shared spatialIndexGESUT tree by envelope before applying an exact NTS predicate.
 * The looping methods raise MJNoticeForProcedure with a running count and return the collected
 * list.
 */
using ExControls;
using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML.Geometry;
using NetTopologySuite.Index.Strtree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ModelJakosci
{
  public partial class MJ
  {
    /// <summary>
    /// Błąd 169
    /// </summary>
    public List<Blad> MJGESUT_169(bool addErrors = true)
    {
      // ileJuzZrobionych starts at 1 and is post-incremented inside each notice, so with 3 casings
      // the notices report 1/3, 2/3 and 3/3.
      int ileWszystkich = gES_ObudowyPrzewodu.Count;
      int ileJuzZrobionych = 1;

      //Zmienne pomocnicze
      List<Blad> zbiorBledow = new List<Blad>();

      //Iteracja po zmiennych
      foreach (GES_ObudowaPrzewodu gES_ObudowaPrzewodu in gES_ObudowyPrzewodu.Values)
      {
        // Casings without GML geometry are not tested, but they still reach the progress notice
        // below.
        if (gES_ObudowaPrzewodu.Geometria != null)
        {
          var geometryObudowa = ntsGES_ObudowyPrzewodu[gES_ObudowaPrzewodu.Id];
          // A missing NTS geometry skips the casing, and continue also bypasses the progress
          // notice at the end of the loop body for it.
          if (geometryObudowa == null) continue;
          // The R-tree query returns envelope candidates of every indexed type, so they may only
          // share a bounding box; the filter keeps conduits (UserData is GES_Przewod).
          foreach (var geometryNakladajacaSie in spatialIndexGESUT.Query(geometryObudowa.EnvelopeInternal).Where(x => x.UserData is GES_Przewod))
          {
            // The exact intersection test drops candidates whose envelopes meet but whose
            // geometries do not.
            if (geometryNakladajacaSie.Intersects(geometryObudowa))
            {
              GES_Przewod gES_Przewod = (GES_Przewod)geometryNakladajacaSie.UserData;
              // The first matching conduit subtype selects which GES_RodzSieci value the casing's
              // RodzajSieci must contain, e.g. a gas conduit requires gazowa. Each intersecting
              // conduit whose type is missing adds its own error, so two gas conduits crossing a
              // casing that lacks gazowa yield two errors for that casing.
              if (gES_Przewod is GES_PrzewodBenzynowy)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.paliwowa))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.paliwowa} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  // The message names the missing value and the casing's current types joined by
                  // commas; with an empty RodzajSieci the list part is empty text.
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodCieplowniczy)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.cieplna))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.cieplna} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodElektroenergetyczny)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.elektroenergetyczna))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.elektroenergetyczna} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodGazowy)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.gazowa))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.gazowa} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodInny)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.inna))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.inna} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodKanalizacyjny)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.kanalizacyjna))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.kanalizacyjna} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodNaftowy)
              {
                // Oil conduits require the ropociagowa network type.
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.ropociagowa))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.ropociagowa} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodNiezidentyfikowany)
              {
                // Unidentified conduits require the nieinwentaryzowana network type.
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.nieinwentaryzowana))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.nieinwentaryzowana} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodTelekomunikacyjny)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.telekomunikacyjna))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.telekomunikacyjna} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
              else if (gES_Przewod is GES_PrzewodWodociagowy)
              {
                if (!gES_ObudowaPrzewodu.RodzajSieci.Contains(GES_RodzSieci.wodociagowa))
                {
                  //Błąd 169
                  Blad blad = new Blad(KatalogBledow.BladKatalogowy(3169), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), $"Brak {GES_RodzSieci.wodociagowa} w {string.Join(",", gES_ObudowaPrzewodu.RodzajSieci.Select(x => x.ToString()))}");
                  DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
                }
              }
            }
          }
        }
        // Reached by every casing except those skipped by continue, including casings with no
        // geometry or no intersecting conduit.
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_ObudowaPrzewodu.Id, ileJuzZrobionych++, ileWszystkich));
      }
      // The list is empty when no casing breaks the rule.
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 170
    /// </summary>
    public List<Blad> MJGESUT_170(bool addErrors = true)
    {
      // Same progress counting as in check 169, over all casings.
      int ileWszystkich = gES_ObudowyPrzewodu.Count;
      int ileJuzZrobionych = 1;

      //Zmienne pomocnicze
      List<Blad> zbiorBledow = new List<Blad>();

      //Iteracja po zmiennych
      foreach (GES_ObudowaPrzewodu gES_ObudowaPrzewodu in gES_ObudowyPrzewodu.Values)
      {
        // A casing marked wspolna must list at least two network types. Example: RodzajSieci
        // {gazowa} gives Count 1 and an error, while {gazowa, cieplna} passes, and an empty list
        // also fails.
        if (gES_ObudowaPrzewodu.Obudowa == GES_Obudowa.wspolna && gES_ObudowaPrzewodu.RodzajSieci.Count <= 1)
        {
          //Błąd 170
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3170), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.RodzajSieci), string.Join(";", gES_ObudowaPrzewodu.RodzajSieci.Select(x => GetEnumName(x))));
          // The reported value is the type names from GetEnumName joined by ';', empty when the
          // casing lists no types.
          DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
        }
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_ObudowaPrzewodu.Id, ileJuzZrobionych++, ileWszystkich));
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 171
    /// </summary>
    public List<Blad> MJGESUT_171(bool addErrors = true)
    {
      // Delegates entirely to KontrolaManualna with code 3171; this method runs no rule of its own
      // and raises no progress notice itself.
      return KontrolaManualna(addErrors, 3171);
    }

    /// <summary>
    /// Błąd 172
    /// </summary>
    public List<Blad> MJGESUT_172(bool addErrors = true)
    {
      int ileWszystkich = gES_ObudowyPrzewodu.Count;
      int ileJuzZrobionych = 1;

      //Zmienne pomocnicze
      List<Blad> zbiorBledow = new List<Blad>();

      //Iteracja po zmiennych
      foreach (GES_ObudowaPrzewodu gES_ObudowaPrzewodu in gES_ObudowyPrzewodu.Values)
      {
        // Only these three casing kinds are tested; other kinds never produce error 172.
        if (
          gES_ObudowaPrzewodu.Obudowa == GES_Obudowa.kanaltechniczny ||
          gES_ObudowaPrzewodu.Obudowa == GES_Obudowa.kanalup ||
          gES_ObudowaPrzewodu.Obudowa == GES_Obudowa.kolektor
          )
        {
          // For these kinds any non-null LiczbaRur, including 0, is an error and its text is
          // reported.
          if (gES_ObudowaPrzewodu.LiczbaRur != null)
          {
            //Błąd 172
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3172), gES_ObudowaPrzewodu, nameof(GES_ObudowaPrzewodu.LiczbaRur), gES_ObudowaPrzewodu.LiczbaRur.ToString());
            DopiszBlad(zbiorBledow, gES_ObudowaPrzewodu, addErrors, blad);
          }
        }
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_ObudowaPrzewodu.Id, ileJuzZrobionych++, ileWszystkich));
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 173
    /// </summary>
    public List<Blad> MJGESUT_173(bool addErrors = true)
    {
      List<Blad> zbiorBledow = new List<Blad>();
      int ileJuzZrobionych = 1;
      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;

      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTech in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        // Null entries are skipped entirely, without a progress notice.
        if (urzadzenieTech != null)
        {
          //Sprawdzenie zmiennych
          var geomUrzadzenie = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[urzadzenieTech.Id];
          // Without an NTS geometry the device is skipped, and continue also bypasses its progress
          // notice.
          if (geomUrzadzenie == null) continue;
          // The candidate list is built once from the envelope query; the filter below keeps other
          // devices only, excluding this one by Id.
          var znaleioneNakladajaceSieGeometrie = spatialIndexGESUT.Query(geomUrzadzenie.EnvelopeInternal).ToList();

          bool omkneleczSieGeometryWiecejNizRaz = false;
          foreach (var geometryOmkneleca in znaleioneNakladajaceSieGeometrie.Where(x => x.UserData is GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia && gES_UrzadzenieTechniczneZwiazaneZSiecia.Id != urzadzenieTech.Id))
          {
            // NTS Overlaps is true only when both geometries have the same dimension, their
            // interiors intersect and neither contains the other, so touching, containment or
            // identical shapes do not count. The first hit is enough, which limits each device to
            // one error however many neighbours overlap it.
            if (geomUrzadzenie.Overlaps(geometryOmkneleca))
            {
              omkneleczSieGeometryWiecejNizRaz = true;
              break;
            }
          }
          if (omkneleczSieGeometryWiecejNizRaz)
          {
            //Błąd 173
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3173), urzadzenieTech, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), urzadzenieTech?.Geometria?.ToWKT() ?? "");
            // The reported value is the device's GML geometry as WKT, or empty text when it has
            // none.
            DopiszBlad(zbiorBledow, urzadzenieTech, addErrors, blad);
          }
          MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTech.Id, ileJuzZrobionych++, ileWszystkich));
        }
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 174
    /// </summary>
    public List<Blad> MJGESUT_174(bool addErrors = true)
    {
      List<Blad> zbiorBledow = new List<Blad>();
      int ileJuzZrobionych = 1;
      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTech in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        // Devices without GML geometry are skipped and get no progress notice in this check.
        if (urzadzenieTech.Geometria != null)
        {
          //Sprawdzenie zmiennych
          var geomUrzadzenie = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[urzadzenieTech.Id];
          if (geomUrzadzenie != null)
          {
            // NTS Area is in squared coordinate units, and points and lines always have area 0.
            var kubaturaUrzadzeniaTech = geomUrzadzenie.Area;
            // Zero area is excluded, so points and lines never fire and only a surface with
            // positive area below mjParams.MinimalnaPowierzchnia is reported. Example: with a
            // threshold of 0.5, area 0.2 gives an error, while 0.8 or 0 does not.
            if (kubaturaUrzadzeniaTech != 0 && kubaturaUrzadzeniaTech < mjParams.MinimalnaPowierzchnia)
            {
              //Błąd 174
              Blad blad = new Blad(KatalogBledow.BladKatalogowy(3174), urzadzenieTech, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), kubaturaUrzadzeniaTech.ToString());
              DopiszBlad(zbiorBledow, urzadzenieTech, addErrors, blad);
            }
          }
          MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTech.Id, ileJuzZrobionych++, ileWszystkich));
        }
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 175
    /// </summary>
    public List<Blad> MJGESUT_175(bool addErrors = true)
    {
      List<Blad> zbiorBledow = new List<Blad>();
      int ileJuzZrobionych = 1;
      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;

      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTechniczne in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        if (urzadzenieTechniczne.Geometria != null)
        {
          var geomUrzadzenie = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[urzadzenieTechniczne.Id];
          if (geomUrzadzenie != null)
          {
            // Envelope candidates restricted to other devices by Id; the same-Id exclusion stops a
            // geometry from matching itself.
            foreach (var geomUrzadzenieTech in spatialIndexGESUT.Query(geomUrzadzenie.EnvelopeInternal).Where(x => x.UserData is GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia && gES_UrzadzenieTechniczneZwiazaneZSiecia.Id != urzadzenieTechniczne.Id))
            {
              // EqualsTopologically compares point sets, so two polygons with the same outline but
              // a different start vertex or ring direction still match. Each device of such a pair
              // gets its own error on its turn, and break keeps it to one.
              if (geomUrzadzenie != null && geomUrzadzenieTech != null && geomUrzadzenie.EqualsTopologically(geomUrzadzenieTech))
              {
                // The reported value is the NTS geometry's WKT text.
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(3175), urzadzenieTechniczne, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), geomUrzadzenie.AsText());
                DopiszBlad(zbiorBledow, urzadzenieTechniczne, addErrors, blad);
                break;
              }
            }
          }
          MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTechniczne.Id, ileJuzZrobionych++, ileWszystkich));
        }
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 176
    /// </summary>
    public List<Blad> MJGESUT_176(bool addErrors = true)
    {
      List<Blad> zbiorBledow = new List<Blad>();

      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
      int ileJuzZrobionych = 1;

      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null)
        {
          // Starts empty, so geometry types other than curve or surface produce no error.
          List<Coordinate> przeciecia = new List<Coordinate>();
          if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Curve gM_Curve)
          {
            // Curves are checked through their segment list, and surfaces are passed whole.
            przeciecia = SelfIntersection(gM_Curve.Segments);
          }
          else if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria is GM_Surface gM_Surface)
          {
            przeciecia = SelfIntersection(gM_Surface);
          }

          // Each self-intersection point is written as 'X Y', and the points are separated by ';'.
          if (przeciecia.Count > 0)
          {
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3176), gES_UrzadzenieTechniczneZwiazaneZSiecia, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), String.Join(";", przeciecia.Select(x => $"{x.X} {x.Y}")));
            DopiszBlad(zbiorBledow, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, blad);
          }
        }
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, ileJuzZrobionych++, ileWszystkich));
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 177
    /// </summary>
    public List<Blad> MJGESUT_177(bool addErrors = true)
    {
      List<Blad> zbiorBledow = new List<Blad>();

      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
      int ileJuzZrobionych = 1;

      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        if (gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria != null)
        {
          // Duplicates are searched over the full coordinate list of the GML geometry, whatever
          // its type.
          DirectPositionList duplikaty = FindVerticeDupliactes(gES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria.Coordinates);

          if (duplikaty.Count > 0)
          {
            // Duplicate positions are listed as 'X Y' separated by ';', so one device gets one
            // error however many repeats it has.
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3177), gES_UrzadzenieTechniczneZwiazaneZSiecia, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), String.Join(";", duplikaty.Select(x => $"{x.X} {x.Y}")));
            DopiszBlad(zbiorBledow, gES_UrzadzenieTechniczneZwiazaneZSiecia, addErrors, blad);
          }
        }
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_UrzadzenieTechniczneZwiazaneZSiecia.Id, ileJuzZrobionych++, ileWszystkich));
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 178
    /// </summary>
    public List<Blad> MJGESUT_178(bool addErrors = true)
    {
      //Zmienne pomocnicze
      List<Blad> zbiorBledow = new List<Blad>();
      int ileJuzZrobionych = 1;
      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTechniczne in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        if (urzadzenieTechniczne.Geometria != null)
        {
          List<Coordinate> nakladanieSieOdcinkowNaSiebie = new List<Coordinate>();
          // Only curves are tested; surfaces and points leave the list empty and never yield error
          // 178.
          if (urzadzenieTechniczne.Geometria is GM_Curve)
          {
            GM_Curve gM_Curve = urzadzenieTechniczne.Geometria as GM_Curve;
            nakladanieSieOdcinkowNaSiebie = SelfOverlaps(gM_Curve.Segments);
          }
          if (nakladanieSieOdcinkowNaSiebie.Count > 0)
          {
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3178), urzadzenieTechniczne, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), String.Join(";", nakladanieSieOdcinkowNaSiebie.Select(x => $"{x.X} {x.Y}")));
            DopiszBlad(zbiorBledow, urzadzenieTechniczne, addErrors, blad);
          }
          // As in 174 and 175, only devices with geometry are counted in progress notices.
          MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTechniczne.Id, ileJuzZrobionych++, ileWszystkich));
        }
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 179
    /// </summary>
    public List<Blad> MJGESUT_179(bool addErrors = true)
    {
      //Zmienne pomocnicze
      List<Blad> zbiorBledow = new List<Blad>();
      int ileJuzZrobionych = 1;
      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;

      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTechniczne in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        if (urzadzenieTechniczne.Geometria != null)
        {
          //Sprawdzenie zmiennych
          DirectPositionList malyKatDLaOdcinka = FindSmallAngles(urzadzenieTechniczne.Geometria.Coordinates);
          // Any flagged position fails the device, and the reported value is the list's own
          // ToString text.
          if (malyKatDLaOdcinka.Count > 0)
          {
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3179), urzadzenieTechniczne, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), malyKatDLaOdcinka.ToString());
            DopiszBlad(zbiorBledow, urzadzenieTechniczne, addErrors, blad);
          }
          MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTechniczne.Id, ileJuzZrobionych++, ileWszystkich));
        }
      }
      return zbiorBledow;
    }

    /// <summary>
    /// Błąd 180
    /// </summary>
    public List<Blad> MJGESUT_180(bool addErrors = true)
    {
      //Zmienne pomocnicze
      int ileWszystkich = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
      int ileJuzZrobionych = 1;
      List<Blad> zbiorBledow = new List<Blad>();
      //Iteracja po zmiennych
      foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenieTechniczne in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
      {
        if (urzadzenieTechniczne.Geometria != null)
        {
          //Sprawdzenie zmiennych
          DirectPositionList malyOdstep = FindSmallDistancesSMID(urzadzenieTechniczne.Geometria.Coordinates);
          // A single error is made per device whatever the number of points FindSmallDistancesSMID
          // flags, and the value is the list's ToString text.
          if (malyOdstep.Count > 0)
          {
            Blad blad = new Blad(KatalogBledow.BladKatalogowy(3180), urzadzenieTechniczne, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia.Geometria), malyOdstep.ToString());
            DopiszBlad(zbiorBledow, urzadzenieTechniczne, addErrors, blad);
          }
        }
        // As in 176 and 177 but unlike 174, 175, 178 and 179, this notice sits outside the
        // geometry test, so every device is counted.
        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(urzadzenieTechniczne.Id, ileJuzZrobionych++, ileWszystkich));
      }
      return zbiorBledow;
    }
  }
}
