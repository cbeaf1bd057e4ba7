/*
 * Wraps one EGB_DzialkaEwidencyjna parcel record so that a grid or property view can show it. Each
 * browsable property reads the wrapped record on every access and turns a value, a list or its nil
 * reason into display text, so nothing is cached and the text follows the record's current state.
 * The explicit conversion and the constructor build the wrapper. FeatureMember hands the record to
 * the RejFeatureMember base. CompareTo orders parcels by the numerator and then the denominator of
 * the parcel number.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GMLRejestrGruntow
{

	[DisplayName("Działka ewidencyjna"), CategoryAttribute("Dane przedmiotowe")]
	public class RejEGB_DzialkaEwidencyjna : RejFeatureMember, IGeom
	{
		/// <summary>
		/// Wrapped parcel record that every property below reads from; most of them use
		/// null-conditional access and return null or empty text when it is missing.
		/// </summary>
		public EGB_DzialkaEwidencyjna eGB_DzialkaEwidencyjna;
		[Browsable(false)]
		public override FeatureMember FeatureMember => eGB_DzialkaEwidencyjna;
		[Browsable(false)]
		public RejEGB_JednostkaRejestrowaGruntow Jrg => (RejEGB_JednostkaRejestrowaGruntow)eGB_DzialkaEwidencyjna?.Jrg2;
		[Browsable(false)]
		public string Label => NrDzialki;

		[Browsable(true), DisplayIndex(11), CategoryAttribute("Atrybuty"), DisplayName("Jednostka rejestrowa"), Description("Jednostka rejestrowa gruntów"), ColumnWidth(80)]
		public string Jrg2 => eGB_DzialkaEwidencyjna.Jrg2 == null ? null : ((RejEGB_JednostkaRejestrowaGruntow)eGB_DzialkaEwidencyjna?.Jrg2)?.ToString();
		[Browsable(true), DisplayIndex(12), CategoryAttribute("Atrybuty"), DisplayName("Numer"), Description("Numer działki"), ColumnWidth(80)]
		public string NrDzialki => eGB_DzialkaEwidencyjna?.NrDzialki;
		[Browsable(true), DisplayIndex(13), CategoryAttribute("Atrybuty"), DisplayName("Identyfikator"), Description("Identyfikator działki"), ColumnWidth(150)]
		public string IdDzialki => eGB_DzialkaEwidencyjna?.IdDzialki;
		[Browsable(true), DisplayIndex(14), CategoryAttribute("Atrybuty"), DisplayName("Obręb"), Description("Obręb ewidencyjny"), ColumnWidth(150)]
		public string LokalizacjaDzialki2 => ((RejEGB_ObrebEwidencyjny)eGB_DzialkaEwidencyjna?.LokalizacjaDzialki2)?.ToString();
		[Browsable(true), DisplayIndex(15), CategoryAttribute("Atrybuty"), DisplayName("Arkusz"), Description("Arkusz ewidencyjny"), ColumnWidth(150)]
		public string LokalizacjaDzialki1 => ((RejEGB_ArkuszEwidencyjny)eGB_DzialkaEwidencyjna?.LokalizacjaDzialki1)?.ToString();
		[Browsable(true), DisplayIndex(16), CategoryAttribute("Atrybuty"), DisplayName("Powierzchnia"), Description("Powierzchnia ewidencyjna"), ColumnWidth(80)]
		public string PowierzchniaEwidencyjna
		{
			get
			{
				string v = "";
				// Both the measure and its value must be present; otherwise the column shows an
				// empty string rather than null.
				if (eGB_DzialkaEwidencyjna?.PowierzchniaEwidencyjna != null && eGB_DzialkaEwidencyjna?.PowierzchniaEwidencyjna?.Value != null)
				{
					v += eGB_DzialkaEwidencyjna?.PowierzchniaEwidencyjna?.ToString();

					// The unit is appended in square brackets only when one is set, so a value
					// without a unit shows as the bare number text.
					if (eGB_DzialkaEwidencyjna?.PowierzchniaEwidencyjna?.Uom != null)
						v += " [" + eGB_DzialkaEwidencyjna?.PowierzchniaEwidencyjna?.Uom.ToString() + "]";
				}
				return v;
			}
		}

		[Browsable(true), DisplayIndex(17), CategoryAttribute("Atrybuty"), DisplayName("Klasoużytek"), Description("Kalsoużytek"), ColumnWidth(80)]
		public string KlasouzytekWGranicachDzialki => string.Join(Environment.NewLine, eGB_DzialkaEwidencyjna?.KlasouzytekWGranicachDzialki?.ConvertAll(x => (RejEGB_Klasouzytek)x));

		[Browsable(true), DisplayIndex(18), CategoryAttribute("Atrybuty"), DisplayName("Pow. klasoużytku"), Description("Powierzchnia klasoużytku"), ColumnWidth(80)]
		public string PowierzchniaEwidencyjnaKlasouzytku
		{
			get
			{
				string v = "";
				// Builds one line for each land-use class that has a recorded area. Classes with
				// no area are skipped, so these lines need not match the classes column one to
				// one.
				foreach (EGB_Klasouzytek item in eGB_DzialkaEwidencyjna?.KlasouzytekWGranicachDzialki)
				{
					if (item?.PowierzchniaEwidencyjnaKlasouzytku != null)
					{
						v += item?.PowierzchniaEwidencyjnaKlasouzytku?.ToString();
						if (eGB_DzialkaEwidencyjna?.PowierzchniaEwidencyjna?.Uom != null)
							v += " [" + item?.PowierzchniaEwidencyjnaKlasouzytku?.Uom.ToString() + "]";
						v += Environment.NewLine;
					}
				}

				// Drops the last two characters, which are the separator appended after the final
				// line; an empty string is returned unchanged.
				if (!string.IsNullOrEmpty(v))
					v = v.Substring(0, v.Length - 2);

				return v;
			}
		}

		[Browsable(true), DisplayIndex(19), CategoryAttribute("Atrybuty"), DisplayName("Numer KW"), Description("Numer księgi wieczystej"), ColumnWidth(120)]
		public string NumerKW
		{
			get
			{
				string v = "";
				// Electronic register numbers are listed before the other numbers, one per line.
				foreach (string item in eGB_DzialkaEwidencyjna?.NumerElektronicznejKW)
					v += item + Environment.NewLine;
				foreach (string item in eGB_DzialkaEwidencyjna?.NumerKW)
					v += item + Environment.NewLine;

				// Removes the separator left by the last loop pass; when there are no numbers at
				// all, the empty string is kept.
				if (!string.IsNullOrEmpty(v))
					v = v.Substring(0, v.Length - 2);

				return v;
			}
		}

		[Browsable(true), DisplayIndex(20), CategoryAttribute("Atrybuty"), DisplayName("Adres"), Description("Adres działki"), ColumnWidth(200)]
		public string AdresDzialki => string.Join(Environment.NewLine, eGB_DzialkaEwidencyjna?.AdresDzialki?.ConvertAll(x => (RejEGB_Adres)x));

		[Browsable(true), DisplayIndex(21), CategoryAttribute("Atrybuty"), DisplayName("Rejon statystyczny"), Description("Identyfikator rejonu statystycznego"), ColumnWidth(120)]
		public string IdRejonuStatystycznego => eGB_DzialkaEwidencyjna?.IdRejonuStatystycznego == null ? eGB_DzialkaEwidencyjna?.IdRejonuStatystycznego_nilReason?.ToString() : eGB_DzialkaEwidencyjna?.IdRejonuStatystycznego;

		[Browsable(true), DisplayIndex(22), CategoryAttribute("Atrybuty"), DisplayName("Ważność od"), Description("Data od której obowiązuje ważność umowy"), ColumnWidth(80)]
		public string WaznoscOd => eGB_DzialkaEwidencyjna?.WaznoscOd != null ? eGB_DzialkaEwidencyjna.WaznoscOd.ToString() : eGB_DzialkaEwidencyjna.WaznoscOd_nilReason.ToString();
		[Browsable(true), DisplayIndex(23), CategoryAttribute("Atrybuty"), DisplayName("Ważność do"), Description("Data, do której obowiązuje lub ustała dzierżawa"), ColumnWidth(80)]
		public string WaznoscDo => eGB_DzialkaEwidencyjna?.WaznoscDo != null ? eGB_DzialkaEwidencyjna.WaznoscDo.ToString() : eGB_DzialkaEwidencyjna.WaznoscDo_nilReason.ToString();
		[Browsable(true), DisplayIndex(24), CategoryAttribute("Atrybuty"), DisplayName("Wartość"), Description("Wartość gruntu"), ColumnWidth(120)]
		public string WartoscGruntu => eGB_DzialkaEwidencyjna?.WartoscGruntu != null ? eGB_DzialkaEwidencyjna?.WartoscGruntu + " [pln]" : eGB_DzialkaEwidencyjna?.WartoscGruntu_nilReason?.ToString();
		[Browsable(true), DisplayIndex(25), CategoryAttribute("Atrybuty"), DisplayName("Data wyceny"), Description("Data wyceny gruntu"), ColumnWidth(120)]
		public string DataWyceny => eGB_DzialkaEwidencyjna?.DataWyceny != null ? eGB_DzialkaEwidencyjna?.DataWyceny?.ToString() : eGB_DzialkaEwidencyjna?.DataWyceny_nilReason?.ToString();
		[Browsable(true), DisplayIndex(26), CategoryAttribute("Atrybuty"), DisplayName("Dokładność reprezentacji pola"), Description("Informacja o dokładności reprezentacji pola"), ColumnWidth(120)]
		public string InformacjaODokladnReprezentacjiPola => eGB_DzialkaEwidencyjna?.InformacjaODokladnReprezentacjiPola != null ? eGB_DzialkaEwidencyjna?.InformacjaODokladnReprezentacjiPola.ToString() : eGB_DzialkaEwidencyjna?.InformacjaODokladnReprezentacjiPola_nilReason?.ToString();
		[Browsable(true), DisplayIndex(27), CategoryAttribute("Atrybuty"), DisplayName("Rejestr zabytków"), Description("Numer rejestru zabytków"), ColumnWidth(120)]
		public string NrRejestruZabytkow => eGB_DzialkaEwidencyjna?.NrRejestruZabytkow == null ? eGB_DzialkaEwidencyjna?.NrRejestruZabytkow_nilReason?.ToString() : eGB_DzialkaEwidencyjna?.NrRejestruZabytkow?.ToString();
		[Browsable(true), DisplayIndex(28), CategoryAttribute("Atrybuty"), DisplayName("Ochrona przyrody"), Description("Działka objęta formą ochrony przyrody"), ColumnWidth(100)]
		public string DzialkaObjetaFormaOchronyPrzyrody => eGB_DzialkaEwidencyjna?.DzialkaObjetaFormaOchronyPrzyrody != null ? eGB_DzialkaEwidencyjna?.DzialkaObjetaFormaOchronyPrzyrody == true ? "Tak" : "Nie" : eGB_DzialkaEwidencyjna?.DzialkaObjetaFormaOchronyPrzyrody_nilReason?.ToString();
		[Browsable(true), DisplayIndex(29), CategoryAttribute("Atrybuty"), DisplayName("Uwagi"), Description("Dodatkowe informacje o działce"), ColumnWidth(300)]
		public string Uwagi => eGB_DzialkaEwidencyjna?.DodatkoweInformacje;
		[Browsable(true), DisplayIndex(30), CategoryAttribute("Relacje"), DisplayName("Punkty granicy"), Description("Punkty granicy działki ewidencyjnej"), ColumnWidth(200)]
		public string PunktGranicyDzialki
		{
			get
			{
				List<string> l = new List<string>();
				// When the list is null, the null-conditional Count makes the comparison false, so
				// the loop does not run and the result is an empty string.
				for (int i = 0; i < eGB_DzialkaEwidencyjna.PunktGranicyDzialki?.Count; i++)
				{
					// A missing point still adds a null entry, and string.Join writes null as
					// empty text. For example, points A, missing, B come out as "A; ; B", so
					// positions are kept.
					if (eGB_DzialkaEwidencyjna.PunktGranicyDzialki[i] != null)
						l.Add(eGB_DzialkaEwidencyjna.PunktGranicyDzialki[i].IdPunktu);
					else
						l.Add(eGB_DzialkaEwidencyjna.PunktGranicyDzialki[i]?.ToString());
				}
				return string.Join("; ", l);
			}
		}

		/// <summary>Dla dziedziczenia</summary>
		public static explicit operator RejEGB_DzialkaEwidencyjna(EGB_DzialkaEwidencyjna eGB_DzialkaEwidencyjna)
		{
			// A null record maps to a null wrapper; otherwise each cast builds a new wrapper, so
			// two casts of the same record give distinct objects.
			return eGB_DzialkaEwidencyjna == null ? null : new RejEGB_DzialkaEwidencyjna(eGB_DzialkaEwidencyjna);
		}

		/// <summary>Mapuje na konkretny obiekt podtypu</summary>
		public RejEGB_DzialkaEwidencyjna(EGB_DzialkaEwidencyjna eGB_DzialkaEwidencyjna)
		{
			this.eGB_DzialkaEwidencyjna = eGB_DzialkaEwidencyjna;
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			// Shows only the parcel number, or an empty string when no record is wrapped.
			return eGB_DzialkaEwidencyjna != null ? NrDzialki : string.Empty;
		}
		public override int CompareTo(object o)
		{
			// The argument must be another parcel wrapper. Parcels are ordered by numerator first,
			// then by denominator: for example, 12/3 against 12/5 returns -1, and 13/1 against
			// 12/5 returns 1 because the numerators already differ.
			EGB_DzialkaEwidencyjna other = ((RejEGB_DzialkaEwidencyjna)o).eGB_DzialkaEwidencyjna;

			if (eGB_DzialkaEwidencyjna.NrDzialkiLicznik == other.NrDzialkiLicznik)
			{
				if (eGB_DzialkaEwidencyjna.NrDzialkiMianownik == other.NrDzialkiMianownik)
					return 0;
				else if (eGB_DzialkaEwidencyjna.NrDzialkiMianownik > other.NrDzialkiMianownik)
					return 1;
				else
					return -1;
			}
			else if (eGB_DzialkaEwidencyjna.NrDzialkiLicznik > other.NrDzialkiLicznik)
				return 1;
			else
				return -1;
		}
	}
}
