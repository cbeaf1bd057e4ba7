/*
 * Runs per-attribute quality checks over the heating, gas, sewer, oil and water pipe collections
 * used by MJ, with one public method per check that returns a list of Blad entries. Most methods
 * walk one collection's Values and test a single attribute: an allowed range, a required enum
 * value or a combination of dimensions. For a failing feature they build a Blad from catalogue
 * entry 3000 plus the method's suffix, the feature, the attribute name and the value as text, then
 * pass it to DopiszBlad with the addErrors flag. After each feature is tested, whether it failed
 * or not, the loop raises MJNoticeForProcedure with the feature's Id, a running 1-based index and
 * the collection count. Some checks instead hand off to KontrolaManualna or
 * SprawdzPrzewodyPrzylegajace. Several others return a fresh empty list without visiting any
 * feature or raising the event.
 */
using System.Linq;
using System.Collections.Generic;
using SytaVio;
using SytaVio.GESUT;

namespace ModelJakosci
{
  public partial class MJ
  {
    /// <summary>
    /// Flags every heating pipe whose RodzajPrzewodu is anything other than nieustalony. The
    /// property can be null, as the conditional below shows, and a null value also fails the lifted
    /// != comparison, so it is reported too. For a null value the reported text comes from
    /// RodzajPrzewodu_nilReason rather than from the value itself.
    /// </summary>
    public List<Blad> MJGESUT_77(bool addErrors = true)
    {
      // nFeature is read once, before the loop, and goes out as the total in every progress
      // notice.
      int nFeature = gES_PrzewodyCieplownicze.Count;
      // i is post-incremented inside the notice, so with n features the first notice carries 1 and
      // the last carries n.
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodCieplowniczy GES_PrzewodCieplowniczy in gES_PrzewodyCieplownicze.Values)
      {
        if (GES_PrzewodCieplowniczy.RodzajPrzewodu != SytaVio.GESUT.GES_RodzPrzewodu.nieustalony)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3077),
                                 GES_PrzewodCieplowniczy, "RodzajPrzewodu",
                                 GES_PrzewodCieplowniczy.RodzajPrzewodu == null ?
                                    Dictionaries.GetValue(GES_PrzewodCieplowniczy.RodzajPrzewodu_nilReason) :
                                    Dictionaries.GetValue(GES_PrzewodCieplowniczy.RodzajPrzewodu));
          // The Blad is built whatever addErrors holds; what the flag changes is decided inside
          // DopiszBlad.
          DopiszBlad(listaBledow, GES_PrzewodCieplowniczy, addErrors, blad);
        }
				
				// Raised after the test for every feature, flagged or not; the null-conditional
				// call skips it when nothing is subscribed.
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodCieplowniczy.Id, i++, nFeature));


			}
      // With an empty collection the loop never runs, so no notice is raised and the list comes
      // back as it was created here.
      return listaBledow;
    }
    /// <summary>
    /// Accepts only the two Przebieg values naZewnątrz and podZiemią; any other value fails both
    /// comparisons and is reported with its dictionary text. Unlike the gas check 86, there is no
    /// nilReason branch here.
    /// </summary>
    public List<Blad> MJGESUT_78(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyCieplownicze.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodCieplowniczy GES_PrzewodCieplowniczy in gES_PrzewodyCieplownicze.Values)
      {
        if (GES_PrzewodCieplowniczy.Przebieg != SytaVio.GESUT.GES_Przebieg.naZewnątrz &&
            GES_PrzewodCieplowniczy.Przebieg != SytaVio.GESUT.GES_Przebieg.podZiemią)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3078), GES_PrzewodCieplowniczy, "Przebieg",
                                                                    Dictionaries.GetValue(GES_PrzewodCieplowniczy.Przebieg));
          DopiszBlad(listaBledow, GES_PrzewodCieplowniczy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodCieplowniczy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    /// <summary>
    /// Hands catalogue entry 3079 and the addErrors flag to KontrolaManualna without visiting any
    /// heating pipe itself. Checks 84, 87, 100 and 104 follow the same pattern with their own
    /// entries.
    /// </summary>
    public List<Blad> MJGESUT_79(bool addErrors = true) {
      return KontrolaManualna(addErrors, 3079);
    }
		public List<Blad> MJGESUT_80(bool addErrors = true)
		{
			// Passes the gas pipes as a list, together with entry 3080 and addErrors, to
			// SprawdzPrzewodyPrzylegajace. The argument order is list, code, flag, unlike
			// KontrolaManualna's flag, code. Checks 88, 105 and 111 do the same for sewer, oil and
			// water pipes.
			var wynik = SprawdzPrzewodyPrzylegajace(
				gES_PrzewodyGazowe.ToList<SytaVio.GESUT.GES_PrzewodGazowy>(), 3080, addErrors);
			return wynik;
		}
		/// <summary>
		/// Returns a new empty list without touching any feature or raising MJNoticeForProcedure,
		/// so a caller always gets zero errors from it. Checks 82, 89, 90, 93, 96, 97, 101, 106,
		/// 107, 112 and 113 behave the same way.
		/// </summary>
		public List<Blad> MJGESUT_81(bool addErrors = true)
    {
      return new List<Blad>();
    }
    public List<Blad> MJGESUT_82(bool addErrors = true)
    {
      return new List<Blad>();
    }
    public List<Blad> MJGESUT_83(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyGazowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodGazowy GES_PrzewodGazowy in gES_PrzewodyGazowe.Values)
      {
        // Both bounds are inclusive: a gas diameter of 6 or 3000 passes, while 5 or 3001 is
        // flagged. A null diameter skips the range test entirely.
        if (GES_PrzewodGazowy.Srednica != null && (GES_PrzewodGazowy.Srednica < 6 || GES_PrzewodGazowy.Srednica > 3000))
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3083), GES_PrzewodGazowy, "Srednica",
                                                                    GES_PrzewodGazowy.Srednica.ToString());
          DopiszBlad(listaBledow, GES_PrzewodGazowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodGazowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_84(bool addErrors = true)
    {
      return KontrolaManualna(addErrors, 3084);
    }
    /// <summary>
    /// Applies the same rule as check 77 to gas pipes, including the nilReason fallback when
    /// RodzajPrzewodu is null.
    /// </summary>
    public List<Blad> MJGESUT_85(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyGazowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodGazowy GES_PrzewodGazowy in gES_PrzewodyGazowe.Values)
      {
        if (GES_PrzewodGazowy.RodzajPrzewodu != SytaVio.GESUT.GES_RodzPrzewodu.nieustalony)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3085), GES_PrzewodGazowy, "RodzajPrzewodu",
                                 GES_PrzewodGazowy.RodzajPrzewodu == null ?
                                    Dictionaries.GetValue(GES_PrzewodGazowy.RodzajPrzewodu_nilReason) :
                                    Dictionaries.GetValue(GES_PrzewodGazowy.RodzajPrzewodu));
          DopiszBlad(listaBledow, GES_PrzewodGazowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodGazowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    /// <summary>
    /// Gas pipes must run naZewnątrz, so unlike heating check 78, podZiemią is reported here as
    /// well. A null Przebieg is flagged too, and its text is taken from Przebieg_nilReason.
    /// </summary>
    public List<Blad> MJGESUT_86(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyGazowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodGazowy GES_PrzewodGazowy in gES_PrzewodyGazowe.Values)
      {
        if (GES_PrzewodGazowy.Przebieg != SytaVio.GESUT.GES_Przebieg.naZewnątrz)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3086), GES_PrzewodGazowy, "Przebieg",
                                 GES_PrzewodGazowy.Przebieg == null ?
                                    Dictionaries.GetValue(GES_PrzewodGazowy.Przebieg_nilReason) :
                                    Dictionaries.GetValue(GES_PrzewodGazowy.Przebieg));
          DopiszBlad(listaBledow, GES_PrzewodGazowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodGazowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_87(bool addErrors = true)
    {
      return KontrolaManualna(addErrors, 3087);
    }
    public List<Blad> MJGESUT_88(bool addErrors = true)
    {
      var wynik = SprawdzPrzewodyPrzylegajace(
				gES_PrzewodyKanalizacyjne.ToList<SytaVio.GESUT.GES_PrzewodKanalizacyjny>(), 3088, addErrors);
      return wynik;
    }
		public List<Blad> MJGESUT_89(bool addErrors = true)
    {
      return new List<Blad>();
    }
    public List<Blad> MJGESUT_90(bool addErrors = true)
    {
      return new List<Blad>();
    }
    /// <summary>
    /// Sewer diameters pass from 10 to 4000 inclusive, a wider range than gas (6 to 3000) or water
    /// (10 to 3000). For example, 9 and 4001 are flagged, while 10 and 4000 pass.
    /// </summary>
    public List<Blad> MJGESUT_91(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny GES_PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        // As in the gas, oil and water diameter checks, a missing diameter is left to check 92,
        // so a sewer pipe described only by its vertical and horizontal dimensions passes.
        if (GES_PrzewodKanalizacyjny.Srednica != null && (GES_PrzewodKanalizacyjny.Srednica < 10 || GES_PrzewodKanalizacyjny.Srednica >4000)) {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3091), GES_PrzewodKanalizacyjny, "Srednica",
                                                                    GES_PrzewodKanalizacyjny.Srednica.ToString());
          DopiszBlad(listaBledow, GES_PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }

    /// <summary>
    /// Flags a sewer pipe only when Srednica, WymiarPionowy and WymiarPoziomy are all absent; any
    /// one of them being present is enough to pass.
    /// </summary>
    public List<Blad> MJGESUT_92(bool addErrors = true)
    {
      List<Blad> listaBledow = new List<Blad>();
      int i = 1;
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
			foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny przewod in gES_PrzewodyKanalizacyjne.Values)
      {
        if (!przewod.WymiarPionowy.HasValue &&
            !przewod.WymiarPoziomy.HasValue &&
            !przewod.Srednica.HasValue)
        {
          // The error is recorded under the Srednica attribute, even though all three values are
          // missing.
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3092), przewod, "Srednica",
                               przewod.Srednica.ToString());
          DopiszBlad(listaBledow, przewod, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, i++, nFeature));

			}
      return listaBledow;
    }
		public List<Blad> MJGESUT_93(bool addErrors = true)
    {
      return new List<Blad>();
    }
    /// <summary>
    /// Applies the nieustalony rule of checks 77 and 85 to sewer pipes, but the choice between the
    /// value and its nilReason is made inside GetEnumValue rather than with an inline conditional.
    /// </summary>
    public List<Blad> MJGESUT_94(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny GES_PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        if (GES_PrzewodKanalizacyjny.RodzajPrzewodu != SytaVio.GESUT.GES_RodzPrzewodu.nieustalony)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3094), GES_PrzewodKanalizacyjny, "RodzajPrzewodu",
            GetEnumValue(GES_PrzewodKanalizacyjny.RodzajPrzewodu, GES_PrzewodKanalizacyjny.RodzajPrzewodu_nilReason));
          DopiszBlad(listaBledow, GES_PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_95(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny GES_PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        // The XOR is true when exactly one of the two dimensions is present. Trace: Srednica null,
        // WymiarPionowy 300 and WymiarPoziomy null give true ^ false = true, so the pipe is
        // flagged; both present or both absent give false. A pipe with a diameter is never flagged
        // here.
        if (GES_PrzewodKanalizacyjny.Srednica == null && (GES_PrzewodKanalizacyjny.WymiarPionowy != null ^ GES_PrzewodKanalizacyjny.WymiarPoziomy != null))
        {
          // The error is tied to WymiarPionowy, so when only WymiarPoziomy was given, the reported
          // value is that of the absent vertical dimension.
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3095), GES_PrzewodKanalizacyjny, "WymiarPionowy",
                                                                    GES_PrzewodKanalizacyjny.WymiarPionowy.ToString());
          DopiszBlad(listaBledow, GES_PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_96(bool addErrors = true)
    {
      return new List<Blad>();
    }
    public List<Blad> MJGESUT_97(bool addErrors = true)
    {
      return new List<Blad>();
    }
    /// <summary>
    /// When present, the vertical dimension must lie between 10 and 4000 inclusive. A null value is
    /// not range-checked here; checks 92, 95 and 99 look at missing dimensions.
    /// </summary>
    public List<Blad> MJGESUT_98(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny GES_PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        if (GES_PrzewodKanalizacyjny.WymiarPionowy != null && (GES_PrzewodKanalizacyjny.WymiarPionowy < 10 || GES_PrzewodKanalizacyjny.WymiarPionowy > 4000))
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3098), GES_PrzewodKanalizacyjny, "WymiarPionowy",
                                                                  GES_PrzewodKanalizacyjny.WymiarPionowy.ToString());
          DopiszBlad(listaBledow, GES_PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_99(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny GES_PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        // This condition selects exactly the same pipes as check 95 (no diameter and exactly one
        // dimension), written as two branches instead of an XOR. Any pipe that matches one check
        // therefore matches the other, once reported under WymiarPionowy and once under
        // WymiarPoziomy.
        if (GES_PrzewodKanalizacyjny.Srednica == null && ((GES_PrzewodKanalizacyjny.WymiarPoziomy == null && GES_PrzewodKanalizacyjny.WymiarPionowy != null) ||
                                                          (GES_PrzewodKanalizacyjny.WymiarPoziomy != null && GES_PrzewodKanalizacyjny.WymiarPionowy == null)))
        {
          // The error is raised with catalogue entry 3099; entry 3100 is the one MJGESUT_100
          // passes to KontrolaManualna.
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3099), GES_PrzewodKanalizacyjny, "WymiarPoziomy",
                                                                    GES_PrzewodKanalizacyjny.WymiarPoziomy.ToString());
          DopiszBlad(listaBledow, GES_PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_100(bool addErrors = true)
    {
      return KontrolaManualna(addErrors, 3100);
    }
    public List<Blad> MJGESUT_101(bool addErrors = true)
    {
      return new List<Blad>();
    }
    /// <summary>
    /// The horizontal dimension follows the same bound as check 98: 10 to 4000 inclusive, with null
    /// values skipped.
    /// </summary>
    public List<Blad> MJGESUT_102(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny GES_PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        if (GES_PrzewodKanalizacyjny.WymiarPoziomy != null && (GES_PrzewodKanalizacyjny.WymiarPoziomy < 10 || GES_PrzewodKanalizacyjny.WymiarPoziomy > 4000))
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3102), GES_PrzewodKanalizacyjny, "WymiarPoziomy",
                                                                   GES_PrzewodKanalizacyjny.WymiarPoziomy.ToString());
          DopiszBlad(listaBledow, GES_PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }
    /// <summary>
    /// Sewer pipes must run naZewnątrz. The reported text always comes from Przebieg itself, with
    /// no nilReason fallback as in check 86.
    /// </summary>
    public List<Blad> MJGESUT_103(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyKanalizacyjne.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodKanalizacyjny PrzewodKanalizacyjny in gES_PrzewodyKanalizacyjne.Values)
      {
        if (PrzewodKanalizacyjny.Przebieg != SytaVio.GESUT.GES_Przebieg.naZewnątrz)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3103), PrzewodKanalizacyjny, "Przebieg",
                                                                   Dictionaries.GetValue(PrzewodKanalizacyjny.Przebieg));
          DopiszBlad(listaBledow, PrzewodKanalizacyjny, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(PrzewodKanalizacyjny.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_104(bool addErrors = true)
    {
      return KontrolaManualna(addErrors, 3104);
    }
    public List<Blad> MJGESUT_105(bool addErrors = true)
    {
      var wynik = SprawdzPrzewodyPrzylegajace(
				gES_PrzewodyNaftowe.ToList<SytaVio.GESUT.GES_PrzewodNaftowy>(), 3105, addErrors);
      return wynik;
    }
    public List<Blad> MJGESUT_106(bool addErrors = true)
    {
      return new List<Blad>();
    }
    public List<Blad> MJGESUT_107(bool addErrors = true)
    {
      return new List<Blad>();
    }
    /// <summary>
    /// Oil pipe diameters pass from 6 to 2000 inclusive, the lowest upper bound among these
    /// diameter checks; 2001 is flagged and null is skipped.
    /// </summary>
    public List<Blad> MJGESUT_108(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyNaftowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodNaftowy GES_PrzewodNaftowy in gES_PrzewodyNaftowe.Values)
      {
        if (GES_PrzewodNaftowy.Srednica != null && (GES_PrzewodNaftowy.Srednica < 6 || GES_PrzewodNaftowy.Srednica > 2000))
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3108), GES_PrzewodNaftowy, "Srednica",
                                                                   GES_PrzewodNaftowy.Srednica.ToString());
          DopiszBlad(listaBledow, GES_PrzewodNaftowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodNaftowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    /// <summary>
    /// Oil pipes use the same nieustalony rule as check 77, but the reported text is taken from
    /// RodzajPrzewodu directly, with no nilReason fallback.
    /// </summary>
    public List<Blad> MJGESUT_109(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyNaftowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodNaftowy GES_PrzewodNaftowy in gES_PrzewodyNaftowe.Values)
      {
        if (GES_PrzewodNaftowy.RodzajPrzewodu != SytaVio.GESUT.GES_RodzPrzewodu.nieustalony)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3109), GES_PrzewodNaftowy, "RodzajPrzewodu",
                                                                   Dictionaries.GetValue(GES_PrzewodNaftowy.RodzajPrzewodu));
          DopiszBlad(listaBledow, GES_PrzewodNaftowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodNaftowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    /// <summary>
    /// Oil pipes must run naZewnątrz; any other value is reported with Przebieg's dictionary text.
    /// </summary>
    public List<Blad> MJGESUT_110(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyNaftowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodNaftowy GES_PrzewodNaftowy in gES_PrzewodyNaftowe.Values)
      {
        if (GES_PrzewodNaftowy.Przebieg != SytaVio.GESUT.GES_Przebieg.naZewnątrz)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3110), GES_PrzewodNaftowy, "Przebieg",
                                                                   Dictionaries.GetValue(GES_PrzewodNaftowy.Przebieg));
          DopiszBlad(listaBledow, GES_PrzewodNaftowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodNaftowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    public List<Blad> MJGESUT_111(bool addErrors = true)
    {
      var wynik = SprawdzPrzewodyPrzylegajace(
				gES_PrzewodyWodociagowe.ToList<SytaVio.GESUT.GES_PrzewodWodociagowy>(), 3111, addErrors);
      return wynik;
    }
    public List<Blad> MJGESUT_112(bool addErrors = true)
    {
      return new List<Blad>();
    }
    public List<Blad> MJGESUT_113(bool addErrors = true)
    {
      return new List<Blad>();
    }
    /// <summary>
    /// Water diameters pass from 10 to 3000 inclusive, so 9 and 3001 are flagged. A null diameter
    /// is not checked.
    /// </summary>
    public List<Blad> MJGESUT_114(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyWodociagowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodWodociagowy GES_PrzewodWodociagowy in gES_PrzewodyWodociagowe.Values)
      {
        if (GES_PrzewodWodociagowy.Srednica != null && (GES_PrzewodWodociagowy.Srednica < 10 || GES_PrzewodWodociagowy.Srednica > 3000))
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3114), GES_PrzewodWodociagowy, "Srednica",
                                                                   GES_PrzewodWodociagowy.Srednica.ToString());
          DopiszBlad(listaBledow, GES_PrzewodWodociagowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodWodociagowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
    /// <summary>
    /// Water pipes follow the heating and gas form of the nieustalony check, including the
    /// nilReason fallback when RodzajPrzewodu is null.
    /// </summary>
    public List<Blad> MJGESUT_115(bool addErrors = true)
    {
      int nFeature = gES_PrzewodyWodociagowe.Count;
      int i = 1;
			List<Blad> listaBledow = new List<Blad>();
      foreach (SytaVio.GESUT.GES_PrzewodWodociagowy GES_PrzewodWodociagowy in gES_PrzewodyWodociagowe.Values)
      {
        if (GES_PrzewodWodociagowy.RodzajPrzewodu != SytaVio.GESUT.GES_RodzPrzewodu.nieustalony)
        {
          Blad blad = new Blad(KatalogBledow.BladKatalogowy(3115), GES_PrzewodWodociagowy, "RodzajPrzewodu",
                                 GES_PrzewodWodociagowy.RodzajPrzewodu == null ?
                                    Dictionaries.GetValue(GES_PrzewodWodociagowy.RodzajPrzewodu_nilReason) :
                                    Dictionaries.GetValue(GES_PrzewodWodociagowy.RodzajPrzewodu));
          DopiszBlad(listaBledow, GES_PrzewodWodociagowy, addErrors, blad);
        }
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(GES_PrzewodWodociagowy.Id, i++, nFeature));

			}
      return listaBledow;
    }
  }
}
