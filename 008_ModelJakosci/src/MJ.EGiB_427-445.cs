/*
 * Runs one data-quality rule per method over the collections held by the partial class MJ: leases
 * (dzierzawy), lease shares (udzialyDzierzawy), changes (zmiany), documents (dokumenty) and
 * per-object version lists (obiektyWersje). Each method reads one collection, tests each entry and
 * passes every failure to DopiszBlad, together with the caller's addErrors flag and the catalogue
 * entry whose number matches the method name. After each entry it raises MJNoticeForProcedure with
 * the 1-based position and the collection count, so a listener can show progress. The methods do
 * not depend on each other; the duplicate checks keep their own set for the length of a single
 * call.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using SytaVio.EGiB;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PodstawaPrawna;
using System.Text.RegularExpressions;

namespace ModelJakosci
{
	public partial class MJ
	{
		/// <summary>
		/// A lease is reported only when all four coverage lists (building, unit, parcel, parcel
		/// part) are null or empty, so one non-empty list is enough to pass. The nested ifs are the
		/// same as joining four emptiness tests with AND.
		/// </summary>
		public List<Blad> MJEGiB_427(bool addErrors = true)
		{
			// no is the total sent with every progress notice; n is incremented after each notice,
			// so the last notice reports n equal to no.
			int no = this.dzierzawy.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_Dzierzawa d in this.dzierzawy.Values)
			{
				if (d.BudynekObjetyDzierzawa == null || d.BudynekObjetyDzierzawa.Count == 0)
				{
					if (d.LokalObjetyDzierzawa == null || d.LokalObjetyDzierzawa.Count == 0)
					{
						if (d.DzialkaObjetaDzierzawa == null || d.DzialkaObjetaDzierzawa.Count == 0)
						{
							if (d.CzescDzialkiObjetaDzierzawa == null || d.CzescDzialkiObjetaDzierzawa.Count == 0)
							{
								DopiszBlad(bledy,
								  d,
								  addErrors,
								  new Blad(
									KatalogBledow.BladKatalogowy(427), d,
									new List<string> { "BudynekObjetyDzierzawa", "LokalObjetyDzierzawa", "DzialkaObjetaDzierzawa", "CzescDzialkiObjetaDzierzawa" },
									new List<string> { "brak" }));
							}
						}
					}
				}
				// Raised for every lease, whether it passed or not; the null-conditional call
				// means no handler has to be attached.
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(d.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_428(bool addErrors = true)
		{
			int no = this.udzialyDzierzawy.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_UdzialDzierzawy ud in this.udzialyDzierzawy.Values)
			{
				if (ud.Udzial != null)
				{
					// Trimming first stops leading or trailing whitespace from failing the
					// pattern. A null Udzial is skipped without any report.
					string wartość = ud.Udzial.Trim();
					// Exactly one slash with only digits on each side passes, e.g. "1/2" or "3/4".
					// Both digit runs use *, so the pattern does not require any digits. Inner
					// spaces survive Trim, so "1 / 2" is reported.
					string wzorzec = @"^\d*/\d*$";
					if (!Regex.IsMatch(wartość, wzorzec))
					{
						DopiszBlad(bledy, ud, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(428),
							ud, "Udzial", wartość));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ud.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_429(bool addErrors = true)
		{
			int no = this.udzialyDzierzawy.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_UdzialDzierzawy ud in this.udzialyDzierzawy.Values)
			{
				// Only non-archival shares are checked. The share must point to an object that
				// exists and is not itself archival. The error value is "brak" when the link is
				// missing, and otherwise the Id of the archival target.
				if (ud.Archiwalny == false)
				{
					if (ud.PrzedmiotUdzialuDzierzawy == null)
					{
						DopiszBlad(bledy, ud, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(429),
							ud, "PrzedmiotUdzialuDzierzawy", "brak"));
					}
					else if (ud.PrzedmiotUdzialuDzierzawy.Archiwalny == true)
					{
						DopiszBlad(bledy, ud, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(429),
							ud, "PrzedmiotUdzialuDzierzawy", ud.PrzedmiotUdzialuDzierzawy.Id));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ud.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_430(bool addErrors = true)
		{
			int no = this.udzialyDzierzawy.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_UdzialDzierzawy ud in this.udzialyDzierzawy.Values)
			{
				// Same rule as 429, applied to the share's subject link instead of its object
				// link.
				if (ud.Archiwalny == false)
				{
					if (ud.PodmiotUdzialuDzierzawy == null)
					{
						DopiszBlad(bledy, ud, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(430),
							ud, "PodmiotUdzialuDzierzawy", "brak"));
					}
					else if (ud.PodmiotUdzialuDzierzawy.Archiwalny == true)
					{
						DopiszBlad(bledy, ud, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(430),
							ud, "PodmiotUdzialuDzierzawy", ud.PodmiotUdzialuDzierzawy.Id));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ud.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_431(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				string przestrzenNazw = "";
				// A missing IdIIP or namespace becomes "", which cannot match the pattern. Such a
				// change is therefore reported with an empty value.
				if (z.IdIIP != null)
					przestrzenNazw = z.IdIIP.PrzestrzenNazw ?? "";
				// The dots are escaped, so they match literal dots. "PL.PZGiK.123.EGiB" passes,
				// while any prefix, suffix or different letter case fails.
				string wzorzec = @"^PL\.PZGiK\.\d*\.EGiB$";
				if (!Regex.IsMatch(przestrzenNazw, wzorzec))
				{
					DopiszBlad(bledy, z, addErrors,
					  new Blad(KatalogBledow.BladKatalogowy(431),
						z, "przestrzenNazw", przestrzenNazw));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_432(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			HashSet<string> idIIP = new HashSet<string>();

			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				if (z.IdIIP != null)
				{
					// The key joins namespace, local id and version text. The first object with a
					// given key is recorded and each later one is reported, so three equal keys
					// produce two errors. Changes without IdIIP are neither recorded nor reported.
					string pn = z.IdIIP.PrzestrzenNazw ?? "";
					string id = z.IdIIP.LokalnyId ?? "";
					string wersja = (z.IdIIP.WersjaId == null) ? "" : z.IdIIP.WersjaId.ToString();
					string unikalnyId = pn + id + wersja;

					if (!idIIP.Contains(unikalnyId))
					{
						idIIP.Add(unikalnyId);
					}
					else
					{
						DopiszBlad(bledy, z, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(432),
							z, "idIIP", unikalnyId));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_433(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();

			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				string nrZmiany = z.NrZmiany ?? "";
				// Unanchored: any single character other than a digit, underscore or dot anywhere
				// in the number triggers a report. "12_3.4" passes and "12/3" fails. A null or
				// empty number contains no such character and passes.
				string wzorzec = @"[^0-9_.]";
				if (Regex.IsMatch(nrZmiany, wzorzec))
				{
					DopiszBlad(bledy, z, addErrors,
					  new Blad(KatalogBledow.BladKatalogowy(433),
						z, "NrZmiany", nrZmiany));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_434(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();

			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				// Both dates must be present; equal dates pass, and only an
				// acceptance-of-notification date later than the change's acceptance date is
				// reported.
				if (z.DataPrzyjeciaZgloszeniaZmiany != null &&
				  z.DataAkceptacjiZmiany != null &&
				  z.DataPrzyjeciaZgloszeniaZmiany > z.DataAkceptacjiZmiany)
				{
					DopiszBlad(bledy, z, addErrors,
					  new Blad(KatalogBledow.BladKatalogowy(434),
						z, "DataPrzyjeciaZgloszeniaZmiany", z.DataPrzyjeciaZgloszeniaZmiany.ToString()));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_435(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();

			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				// Each attached document dated after the change's notification date gives its own
				// error, so one change can produce several errors. Documents without a date are
				// skipped.
				if (z.DataPrzyjeciaZgloszeniaZmiany != null &&
				  z.Dokument1 != null && z.Dokument1.Count > 0)
				{
					foreach (BT_Dokument d in z.Dokument1)
					{
						if (d.DataDokumentu != null)
						{
							if (z.DataPrzyjeciaZgloszeniaZmiany < d.DataDokumentu)
							{
								DopiszBlad(bledy, z, addErrors,
								  new Blad(KatalogBledow.BladKatalogowy(435),
									z, new List<string> { "DataPrzyjeciaZgloszeniaZmiany", "bt_dokument" },
									new List<string> { z.DataPrzyjeciaZgloszeniaZmiany.ToString(), d.DataDokumentu.ToString() }));
							}
						}
					}
				}

				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}

			return bledy;
		}

		public List<Blad> MJEGiB_436(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();

			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				if (z.DataPrzyjeciaZgloszeniaZmiany != null && z.OperatTechniczny != null && z.OperatTechniczny.Count > 0)
				{
					foreach (EGB_OperatTechniczny op in z.OperatTechniczny)
					{
						// Same pattern as 435, comparing against each technical operat's date of
						// acceptance into the PZGIK; an operat without that date is skipped.
						if (op.DataPrzyjeciaDoPZGIK != null && z.DataPrzyjeciaZgloszeniaZmiany < op.DataPrzyjeciaDoPZGIK)
						{
							DopiszBlad(bledy, z, addErrors,
								  new Blad(KatalogBledow.BladKatalogowy(436),
									z, new List<string> { "DataPrzyjeciaZgloszeniaZmiany", "egb_operatTechniczny" },
									new List<string> { z.DataPrzyjeciaZgloszeniaZmiany.ToString(), op.DataPrzyjeciaDoPZGIK.ToString() }));
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_437(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				if (z.Dokument1 != null && z.Dokument1.Count > 0)
				{
					foreach (BT_Dokument d in z.Dokument1)
					{
						// Each archival document linked to the change is reported separately, with
						// the document's Id as the value.
						if (d.Archiwalny == true)
						{
							DopiszBlad(bledy, z, addErrors,
							  new Blad(KatalogBledow.BladKatalogowy(437),
								z, "Dokument1", d.Id));
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_438(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				if (z.OperatTechniczny != null && z.OperatTechniczny.Count > 0)
				{
					foreach (EGB_OperatTechniczny op in z.OperatTechniczny)
					{
						if (op.Archiwalny == true)
						{
							DopiszBlad(bledy, z, addErrors,
							  new Blad(KatalogBledow.BladKatalogowy(438),
								z, "OperatTechniczny", op.Id));
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_439(bool addErrors = true)
		{
			int no = this.zmiany.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (EGB_Zmiana z in this.zmiany.Values)
			{
				// A change fails only when it has neither documents nor technical operats; either
				// one alone is enough to pass.
				if ((z.Dokument1 == null || z.Dokument1.Count == 0) &&
				  (z.OperatTechniczny == null || z.OperatTechniczny.Count == 0))
				{
					DopiszBlad(bledy, z, addErrors,
					  new Blad(KatalogBledow.BladKatalogowy(439),
						z, new List<string> { "Dokument1", "OperatTechniczny" },
						new List<string> { "brak" }));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(z.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_440(bool addErrors = true)
		{
			int no = this.dokumenty.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (BT_Dokument d in this.dokumenty.Values)
			{
				string przestrzenNazw = "";
				if (d.IdIIP != null)
					przestrzenNazw = d.IdIIP.PrzestrzenNazw ?? "";
				// Same namespace rule as 431, applied to documents.
				string wzorzec = @"^PL\.PZGiK\.\d*\.EGiB$";
				if (!Regex.IsMatch(przestrzenNazw, wzorzec))
				{
					DopiszBlad(bledy, d, addErrors,
					  new Blad(KatalogBledow.BladKatalogowy(440),
						d, "przestrzenNazw", przestrzenNazw));
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(d.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_441(bool addErrors = true)
		{
			int no = this.dokumenty.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			// Same duplicate-key detection as 432, with its own set, so documents and changes
			// never clash with each other.
			HashSet<string> idIIP = new HashSet<string>();

			foreach (BT_Dokument d in this.dokumenty.Values)
			{
				if (d.IdIIP != null)
				{
					string pn = d.IdIIP.PrzestrzenNazw ?? "";
					string id = d.IdIIP.LokalnyId ?? "";
					string wersja = (d.IdIIP.WersjaId == null) ? "" : d.IdIIP.WersjaId.ToString();
					string unikalnyId = pn + id + wersja;

					if (!idIIP.Contains(unikalnyId))
					{
						idIIP.Add(unikalnyId);
					}
					else
					{
						DopiszBlad(bledy, d, addErrors,
						  new Blad(KatalogBledow.BladKatalogowy(441),
							d, "idIIP", unikalnyId));
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs(d.Id, n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_442(bool addErrors = true)
		{
			int no = this.obiektyWersje.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			// Each list holds the versions of one object. Only lo[0] decides whether the list is
			// checked, and every element is then cast to BT_Dokument, so any other type later in
			// such a list throws InvalidCastException.
			foreach (List<IObiektWersjonowany> lo in this.obiektyWersje.Values)
			{
				if (lo.Count > 1)
				{
					if (lo[0] is BT_Dokument)
					{
						// The last version's StartObiekt is the reference, and each version that
						// differs from it is reported. Example: starts [A, A, B] take B as
						// reference and report the first two versions. Single-version lists are
						// skipped because there is nothing to compare.
						DateTime? startObiekt = ((BT_Dokument)lo[lo.Count - 1]).StartObiekt;
						foreach (IObiektWersjonowany o in lo)
						{
							BT_Dokument d = (BT_Dokument)o;
							if (startObiekt != d.StartObiekt)
							{
								DopiszBlad(bledy, d, addErrors,
								  new Blad(KatalogBledow.BladKatalogowy(442),
									d, "StartObiekt", d.StartObiekt.ToString()));
							}
						}
					}
				}
				// The notice uses a fixed label because a version list has no single Id.
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_443(bool addErrors = true)
		{
			int no = this.obiektyWersje.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (List<IObiektWersjonowany> lo in this.obiektyWersje.Values)
			{
				// Unlike 442 and 444, single-version lists are included. Only the first version is
				// checked: its StartObiekt must equal its lifecycle start, and a null CyklZycia
				// skips the check.
				if (lo.Count > 0)
				{
					if (lo[0] is BT_Dokument)
					{
						BT_Dokument d = (BT_Dokument)lo[0];
						if (d.CyklZycia != null)
						{
							if (d.StartObiekt != d.CyklZycia.PoczatekWersjiObiektu)
							{
								DopiszBlad(bledy, d, addErrors,
								  new Blad(KatalogBledow.BladKatalogowy(443),
									d, "PoczatekWersjiObiektu", d.CyklZycia.PoczatekWersjiObiektu.ToString()));
							}
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_444(bool addErrors = true)
		{
			int no = this.obiektyWersje.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (List<IObiektWersjonowany> lo in this.obiektyWersje.Values)
			{
				if (lo.Count > 1)
				{
					if (lo[0] is BT_Dokument)
					{
						// Index 0 is exempt. Each later version's lifecycle start must not be
						// earlier than its StartObiekt; equal values pass.
						for (int i = 1; i < lo.Count; i++)
						{
							BT_Dokument d = (BT_Dokument)lo[i];
							if (d.CyklZycia != null)
							{
								if (d.CyklZycia.PoczatekWersjiObiektu < d.StartObiekt)
								{
									DopiszBlad(bledy, d, addErrors,
									  new Blad(KatalogBledow.BladKatalogowy(444),
										d, "PoczatekWersjiObiektu", d.CyklZycia.PoczatekWersjiObiektu.ToString()));
								}
							}
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", n++, no));
			}
			return bledy;
		}

		public List<Blad> MJEGiB_445(bool addErrors = true)
		{
			int no = this.obiektyWersje.Count;
			int n = 1;

			List<Blad> bledy = new List<Blad>();
			foreach (List<IObiektWersjonowany> lo in this.obiektyWersje.Values)
			{
				if (lo.Count > 1)
				{
					if (lo[0] is BT_Dokument)
					{
						// Compares consecutive pairs, so lifecycle starts must strictly increase.
						// Example: t1, t2, t2 reports the third version, because t2 <= t2. A pair
						// is skipped if either version lacks CyklZycia, and the error is attached
						// to the later version, d2.
						for (int i = 1; i < lo.Count; i++)
						{
							BT_Dokument d1 = (BT_Dokument)lo[i - 1];
							BT_Dokument d2 = (BT_Dokument)lo[i];
							if (d2.CyklZycia != null && d1.CyklZycia != null)
							{
								if (d2.CyklZycia.PoczatekWersjiObiektu <= d1.CyklZycia.PoczatekWersjiObiektu)
								{
									DopiszBlad(bledy, d2, addErrors,
									  new Blad(KatalogBledow.BladKatalogowy(445),
										d2, "PoczatekWersjiObiektu", d2.CyklZycia.PoczatekWersjiObiektu.ToString()));
								}
							}
						}
					}
				}
				MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", n++, no));
			}
			return bledy;
		}
	}
}
