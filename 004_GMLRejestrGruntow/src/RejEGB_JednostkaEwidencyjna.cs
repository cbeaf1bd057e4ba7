/*
 * Wraps one EGB_JednostkaEwidencyjna cadastral unit for display, reading its identifier, name and
 * boundary points from the wrapped record on each access. The explicit conversion builds the
 * wrapper, FeatureMember hands the record to the RejFeatureMember base, and ToString combines the
 * name and the identifier into one text.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System.Collections.Generic;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
	[DisplayName("Jednostka ewidencyjna"), CategoryAttribute("Dane przedmiotowe")]
	public class RejEGB_JednostkaEwidencyjna : RejFeatureMember, IGeom
	{
		public EGB_JednostkaEwidencyjna eGB_JednostkaEwidencyjna;
		[Browsable(false)]
		public override FeatureMember FeatureMember => eGB_JednostkaEwidencyjna;

		[Browsable(false)]
		public string Label => NazwaWlasna;

		[Browsable(true), DisplayIndex(11), CategoryAttribute("Atrybuty"), DisplayName("Identyfikator"), Description("Identyfikator jednostki ewidencyjnej (IDJ)"), ColumnWidth(150)]
		public string IdJednostkiEwid => eGB_JednostkaEwidencyjna?.IdJednostkiEwid;
		[Browsable(true), DisplayIndex(12), CategoryAttribute("Atrybuty"), DisplayName("Nazwa wlasna"), Description("Nazwa własna (NAZ)"), ColumnWidth(200)]
		public string NazwaWlasna => eGB_JednostkaEwidencyjna?.NazwaWlasna;

		[Browsable(true), DisplayIndex(13), CategoryAttribute("Relacje"), DisplayName("Punkty granicy"), Description("Punkty granicy jednostki ewidencyjnej"), ColumnWidth(200)]
		public string PunktGranicyJednostkiEwidencyjnej
		{
			get
			{
				List<string> l = new List<string>();
				// A null point list makes the comparison false, so the loop is skipped and the
				// cell is empty.
				for (int i = 0; i < eGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej?.Count; i++)
				{
					// For a missing point, the nil reason at the same index is shown, or null when
					// that list is shorter, so the positions of the points are kept.
					if (eGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej[i] != null)
						l.Add(eGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej[i].IdPunktu);
					else
						l.Add(i < eGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej_nilReason.Count ? eGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej_nilReason[i].ToString() : null);
				}
				return string.Join("; ", l);
			}
		}

		/// <summary>Dla dziedziczenia</summary>
		public static explicit operator RejEGB_JednostkaEwidencyjna(EGB_JednostkaEwidencyjna eGB_JednostkaEwidencyjna)
		{
			// Null maps to null; otherwise each cast creates a new wrapper.
			return eGB_JednostkaEwidencyjna == null ? null : new RejEGB_JednostkaEwidencyjna(eGB_JednostkaEwidencyjna);
		}

		/// <summary>Mapuje na konkretny obiekt podtypu</summary>
		public RejEGB_JednostkaEwidencyjna(EGB_JednostkaEwidencyjna eGB_JednostkaEwidencyjna)
		{
			this.eGB_JednostkaEwidencyjna = eGB_JednostkaEwidencyjna;
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			// Puts the identifier in brackets after the name: for example, a unit named X with
			// identifier 1 shows as "X [1]".
			return eGB_JednostkaEwidencyjna != null ? eGB_JednostkaEwidencyjna.NazwaWlasna + " [" + eGB_JednostkaEwidencyjna.IdJednostkiEwid + "]" : string.Empty;
		}

	}
}
