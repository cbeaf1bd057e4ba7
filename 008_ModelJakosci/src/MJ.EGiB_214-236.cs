/*
 * Runs a set of per-building quality checks over the budynki collection, one public method per
 * catalog number, each returning its own list of Blad records. Most methods share one shape: walk
 * every EGB_Budynek in budynki.Values and test one attribute. Each failure goes to DopiszBlad
 * together with the local list and the addErrors flag. MJNoticeForProcedure is raised with the
 * building Id, a 1-based position and the total, for progress. The checks cover area precision and
 * units, a summed area of related units, unit counts, year and century formats, and attributes
 * required after a cutoff date. Two methods read no buildings and only record a manual-check
 * warning.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using MigracjaDanych;
using NetTopologySuite.Geometries;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace ModelJakosci
{
    public partial class MJ
    {
		#region EGB budynek
		/// <summary>
		/// Compares LacznaPowUzytkowaLokaliWyodrebnionych with the summed PowUzytkowaLokalu of
		/// related EGB_LokalSamodzielny objects that carry a NumerKW or NumerElektronicznejKW
		/// entry. Buildings whose declared area is null are skipped. Uwagi reports both the
		/// declared and the computed value.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_214(bool addErrors = true)
		{
			// count and counter feed only the progress notice; counter starts at 1, so the last
			// building reports count of count.
			int count = budynki.Count;
			int counter = 1;
			// A fresh list per call, so errors of different checks never share a list here.
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.LacznaPowUzytkowaLokaliWyodrebnionych != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.LacznaPowUzytkowaLokaliWyodrebnionych;
					double powierzchniaLokali = 0;
					//Przeliczenia wykonuje tylko dla lokali, które mają numer KW!
					foreach (FeatureMember obiekt in EGB_Budynek.IncomingRelations)
					{
						// Only EGB_LokalSamodzielny relations contribute; any other FeatureMember
						// in IncomingRelations is ignored.
						if (obiekt is EGB_LokalSamodzielny)
						{
							EGB_LokalSamodzielny Lokal = obiekt as EGB_LokalSamodzielny;
							// A unit with null or empty lists in both KW fields is left out of the
							// sum entirely.
							if ((Lokal.NumerKW != null && Lokal.NumerKW.Count > 0) || (Lokal.NumerElektronicznejKW != null && Lokal.NumerElektronicznejKW.Count > 0))
							{
								if (Lokal.PowUzytkowaLokalu != null)
								{
									// A unit whose area object exists but whose Value is null adds
									// 0, so it neither fails nor changes the sum.
									powierzchniaLokali += Lokal.PowUzytkowaLokalu.Value ?? (double)0;
								}
							}
						}
					}
					// Rounding to two decimals before comparing; e.g. units of 45.25 and 30.1 sum
					// to 75.35, so a declared 75.35 passes and 75.4 is reported.
					powierzchniaLokali = Math.Round((double)powierzchniaLokali, 2);
					// The test is exact inequality on doubles, so any remaining difference, even
					// 0.01, produces error 214; a null declared Value also compares unequal under
					// lifted comparison and is reported.
					if (powierzchnia.Value != Math.Round((double)powierzchniaLokali, 4))
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(214), EGB_Budynek, "LacznaPowUzytkowaLokaliWyodrebnionych", powierzchnia.Value.ToString()) { Uwagi = string.Format("łączna powierzchnia użytkowa lokali wyodrębnionych: {0}, łączna powierzchnia użytkowa lokali z kw: {1}", powierzchnia.Value, powierzchniaLokali) });
				}
				// Raised for every building, including those skipped by the null check, so
				// progress reaches count.
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}

		/// <summary>
		/// Flags buildings whose LacznaPowUzytkLokaliNiewyodrebnionych has a Precyzja other than
		/// Istnieje; a null Precyzja also lands in the else branch, because a lifted equality with
		/// null is false.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_215(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.LacznaPowUzytkLokaliNiewyodrebnionych != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.LacznaPowUzytkLokaliNiewyodrebnionych;
					System.Nullable<SytaVio.Precyzja> PowodNiepodaniaWartosci = powierzchnia.Precyzja;
					// The empty then-branch means only the else path acts: anything but Istnieje
					// is an error.
					if (PowodNiepodaniaWartosci == SytaVio.Precyzja.Istnieje)
					{
					}
					else
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(215), EGB_Budynek, "LacznaPowUzytkLokaliNiewyodrebnionych", powierzchnia.Value.ToString()));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}

		/// <summary>
		/// Reports the same area when its Uom is not MetrKwadratowy, with value and unit in Uwagi.
		/// A null area is skipped, so a missing value never fails this check.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_216(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.LacznaPowUzytkLokaliNiewyodrebnionych != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.LacznaPowUzytkLokaliNiewyodrebnionych;
					if (powierzchnia.Uom != SytaVio.UOM.MetrKwadratowy)
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(216), EGB_Budynek, "LacznaPowUzytkLokaliNiewyodrebnionych", powierzchnia.Value.ToString()) { Uwagi = string.Format("pow: {0}, jednostka: {1}", powierzchnia.Value, powierzchnia.Uom) });
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Counts every EGB_LokalSamodzielny in IncomingRelations, regardless of KW numbers, and
		/// compares the count with LiczbaUjawnionychSamodzielnychLokali; e.g. declared 3 with 2
		/// related units gives error 217 with both numbers in Uwagi.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_217(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.LiczbaUjawnionychSamodzielnychLokali!=null)
				{
					int LiczbaLokali = 0;
					foreach (FeatureMember obiekt in EGB_Budynek.IncomingRelations)
					{
						if (obiekt is EGB_LokalSamodzielny)
						{
							LiczbaLokali ++;
						}
					}
					// The outer null check guarantees the nullable side has a value here, so this
					// is a plain numeric comparison; zero related units against a declared 0
					// passes.
					if (EGB_Budynek.LiczbaUjawnionychSamodzielnychLokali != LiczbaLokali)
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(217), EGB_Budynek, "LiczbaUjawnionychSamodzielnychLokali", EGB_Budynek.LiczbaUjawnionychSamodzielnychLokali.ToString()) { Uwagi = string.Format("liczba ujawnionych samodzielnych lokali: {0}, liczba lokali z relacji: {1}", EGB_Budynek.LiczbaUjawnionychSamodzielnychLokali, LiczbaLokali) });
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Same Precyzja rule as in 215, applied to
		/// PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali; a null Precyzja is also reported.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_218(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali;
					System.Nullable<SytaVio.Precyzja> PowodNiepodaniaWartosci = powierzchnia.Precyzja;
					if (PowodNiepodaniaWartosci == SytaVio.Precyzja.Istnieje)
					{
					}
					else
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(218), EGB_Budynek, "PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", powierzchnia.Value.ToString()));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Unit check on the attribute from 218, following the pattern of 216; a null area is
		/// skipped.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_219(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali;
					if (powierzchnia.Uom != SytaVio.UOM.MetrKwadratowy)
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(219), EGB_Budynek, "PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", powierzchnia.Value.ToString()) { Uwagi = string.Format("pow: {0}, jednostka: {1}", powierzchnia.Value, powierzchnia.Uom) });
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Does not read budynki. It builds one OstrzezenieKrytyczne Blad with a null object and a
		/// manual-control note, hands it to DopiszBlad, and raises no progress notice.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_220(bool addErrors = true)
		{
			List<Blad> LBledy = new List<Blad>();
			DopiszBlad(LBledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(220), null, "glownaFunkcjaBudynku", "") { WagaBledu = WagaBledu.OstrzezenieKrytyczne, Uwagi = "Nie wykonano - kontrola manualna" });
			return LBledy;
		}
		/// <summary>
		/// Same Precyzja rule as 215, applied to PowierzchniaUzytkowaBudynkuZObmiarow.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_221(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.PowierzchniaUzytkowaBudynkuZObmiarow != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.PowierzchniaUzytkowaBudynkuZObmiarow;
					System.Nullable<SytaVio.Precyzja> PowodNiepodaniaWartosci = powierzchnia.Precyzja;
					if (PowodNiepodaniaWartosci == SytaVio.Precyzja.Istnieje)
					{
					}
					else
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(221), EGB_Budynek, "PowierzchniaUzytkowaBudynkuZObmiarow", powierzchnia.Value.ToString()));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Unit check on PowierzchniaUzytkowaBudynkuZObmiarow, skipped when the area is null.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_222(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.PowierzchniaUzytkowaBudynkuZObmiarow != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.PowierzchniaUzytkowaBudynkuZObmiarow;
					if (powierzchnia.Uom != SytaVio.UOM.MetrKwadratowy)
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(222), EGB_Budynek, "PowierzchniaUzytkowaBudynkuZObmiarow", powierzchnia.Value.ToString()) { Uwagi = string.Format("pow: {0}, jednostka: {1}", powierzchnia.Value, powierzchnia.Uom) });
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Same Precyzja rule as 215, applied to PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_223(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego;
					System.Nullable<SytaVio.Precyzja> PowodNiepodaniaWartosci = powierzchnia.Precyzja;
					if (PowodNiepodaniaWartosci == SytaVio.Precyzja.Istnieje)
					{
					}
					else
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(223), EGB_Budynek, "PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego", powierzchnia.Value.ToString()));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Unit check on PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego, skipped when the area is
		/// null.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_224(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null)
				{
					SytaVio.Area powierzchnia = EGB_Budynek.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego;
					if (powierzchnia.Uom != SytaVio.UOM.MetrKwadratowy)
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(224), EGB_Budynek, "PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego", powierzchnia.Value.ToString()) { Uwagi = string.Format("pow: {0}, jednostka: {1}", powierzchnia.Value, powierzchnia.Uom) });
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Reports a building only when both PowierzchniaUzytkowaBudynkuZObmiarow and
		/// PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego are null; either one alone passes. The
		/// error always names the ZObmiarow attribute with value Brak.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_225(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if ((EGB_Budynek.PowierzchniaUzytkowaBudynkuZObmiarow == null) && (EGB_Budynek.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego == null))
				{
					DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(225), EGB_Budynek, "PowierzchniaUzytkowaBudynkuZObmiarow", "Brak"));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Checks PowZabudowy only when PowZabudowy_nilReason has no value and the area is
		/// non-null. Unlike 215, the accepted Precyzja is BrakDanych, and any other value,
		/// including null, is reported.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_226(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				// Read before the nilReason test, but when a nil reason is present the area is
				// ignored entirely.
				SytaVio.Area powierzchnia = EGB_Budynek.PowZabudowy;
				if (!EGB_Budynek.PowZabudowy_nilReason.HasValue)
				{
					if (powierzchnia != null)
					{
						System.Nullable<SytaVio.Precyzja> PowodNiepodaniaWartosci = powierzchnia.Precyzja;
						if (PowodNiepodaniaWartosci == SytaVio.Precyzja.BrakDanych)
						{
						}
						else
							DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(226), EGB_Budynek, "PowZabudowy", powierzchnia.Value.ToString()));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Unit check on PowZabudowy under the same nilReason and null guards as 226.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_227(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				SytaVio.Area powierzchnia = EGB_Budynek.PowZabudowy;
				if (!EGB_Budynek.PowZabudowy_nilReason.HasValue)
				{
					if (powierzchnia != null)
					{
						if (powierzchnia.Uom != SytaVio.UOM.MetrKwadratowy)
							DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(227), EGB_Budynek, "PowZabudowy", powierzchnia.Value.ToString()) { Uwagi = string.Format("pow: {0}, jednostka: {1}", powierzchnia.Value, powierzchnia.Uom) });
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Tests RokZakonczeniaBudowy through its string form against exactly four digits: 1985
		/// passes, while 985, 12345 or a negative value are reported.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_228(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.RokZakonczeniaBudowy != null)
				{
					var value = EGB_Budynek.RokZakonczeniaBudowy.ToString();
					// The ^ and $ anchors reject extra leading or trailing characters, so a value
					// rendered with spaces or separators fails.
					var toMatch = @"^\d\d\d\d$";
					if (!Regex.IsMatch(value, toMatch))
					{
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(228), EGB_Budynek, "RokZakonczeniaBudowy", EGB_Budynek.RokZakonczeniaBudowy.ToString()));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Like 220, reads no buildings and only records a manual-control warning, here for
		/// rokZakonczeniaBudowy.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_229(bool addErrors = true)
		{
			//Ogólny opis błędu referuje do konkretnej operacji walidacji elementu.
			//W programie jest oddzielna funkcja na sprawdzanie rocznika.
			//Dlatego ten błąd nie ma sprawdzenia.
			List<Blad> LBledy = new List<Blad>();
			DopiszBlad(LBledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(229), null, "rokZakonczeniaBudowy", "") { WagaBledu = WagaBledu.OstrzezenieKrytyczne, Uwagi = "Nie wykonano - kontrola manualna" });
			return LBledy;
		}
		/// <summary>
		/// Same four-digit rule as 228, applied to RokZakonczeniaPrzebudowy; a null value is not
		/// checked.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_230(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.RokZakonczeniaPrzebudowy != null)
				{
					var value = EGB_Budynek.RokZakonczeniaPrzebudowy.ToString();
					var toMatch = @"^\d\d\d\d$";
					if (!Regex.IsMatch(value, toMatch))
					{
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(230), EGB_Budynek, "RokZakonczeniaPrzebudowy", EGB_Budynek.RokZakonczeniaPrzebudowy.ToString()));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Reports buildings that have a DataWyceny but no WartoscBudynku; a value without a date,
		/// or neither field, passes.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_231(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.WartoscBudynku == null)
				{
					if (EGB_Budynek.DataWyceny !=null)
					{
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(231), EGB_Budynek, "WartoscBudynku", "Brak"));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// WiekZakonczeniaBudowy must render as exactly two digits: 19 passes, while 9 or 190 is
		/// reported.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_232(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.WiekZakonczeniaBudowy != null)
				{
					var value = EGB_Budynek.WiekZakonczeniaBudowy.ToString();
					var toMatch = @"^\d\d$";
					if (!Regex.IsMatch(value, toMatch))
					{
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(232), EGB_Budynek, "WiekZakonczeniaBudowy", EGB_Budynek.WiekZakonczeniaBudowy.ToString()));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Reports only when both RokZakonczeniaBudowy and WiekZakonczeniaBudowy are null; either
		/// one is enough to pass.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_233(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.RokZakonczeniaBudowy == null)
				{
					if (EGB_Budynek.WiekZakonczeniaBudowy == null)
					{
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(233), EGB_Budynek, "WiekZakonczeniaBudowy", "Brak"));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Same two-digit rule as 232, applied to WiekZakonczeniaPrzebudowy.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_234(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.WiekZakonczeniaPrzebudowy != null)
				{
					var value = EGB_Budynek.WiekZakonczeniaPrzebudowy.ToString();
					var toMatch = @"^\d\d$";
					if (!Regex.IsMatch(value, toMatch))
					{
						DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(234), EGB_Budynek, "WiekZakonczeniaPrzebudowy", EGB_Budynek.WiekZakonczeniaPrzebudowy.ToString()));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Applies only to buildings whose StartWersjaObiekt is strictly later than a cutoff parsed
		/// from a literal, and requires StanUzytkowaniaBudynku for them. Buildings without
		/// StartWersjaObiekt or at or before the cutoff are not checked.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_235(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.StartWersjaObiekt != null)
				{
					// DateTime.Parse runs once for each building that has a StartWersjaObiekt and
					// uses the current culture. The comparison is strict, so a start exactly at
					// the cutoff's midnight passes.
					if (EGB_Budynek.StartWersjaObiekt > DateTime.Parse("2013-12-31"))
					{
						if (EGB_Budynek.StanUzytkowaniaBudynku == null)
						{
							DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(235), EGB_Budynek, "StanUzytkowaniaBudynku", EGB_Budynek.StanUzytkowaniaBudynku.ToString()));
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		/// <summary>
		/// Same cutoff rule as 235, requiring DataOddaniaDoUzytkowaniaBudynku for buildings
		/// versioned after the cutoff.
		/// </summary>
		public System.Collections.Generic.List<Blad> MJEGiB_236(bool addErrors = true)
		{
			int count = budynki.Count;
			int counter = 1;
			List<Blad> LBledy = new List<Blad>();
			foreach (EGB_Budynek EGB_Budynek in budynki.Values)
			{
				if (EGB_Budynek.StartWersjaObiekt != null)
				{
					if (EGB_Budynek.StartWersjaObiekt > DateTime.Parse("2013-12-31"))
					{
						if (EGB_Budynek.DataOddaniaDoUzytkowaniaBudynku == null)
						{
							DopiszBlad(LBledy, EGB_Budynek, addErrors, new Blad(KatalogBledow.BladKatalogowy(236), EGB_Budynek, "DataOddaniaDoUzytkowaniaBudynku", EGB_Budynek.DataOddaniaDoUzytkowaniaBudynku.ToString()));
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(EGB_Budynek.Id, counter++, count));
			}
			return LBledy;
		}
		#endregion
	}
}
