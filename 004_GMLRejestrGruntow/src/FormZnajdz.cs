/*
 * Lets the user pick a record through a cascade of five drop-down lists (unit, precinct or sheet,
 * parcel, building, premises) and passes the deepest chosen object to the owner form's Find. The
 * constructor and every selection change run Odswiez, which walks the levels from top to bottom. A
 * level's list is filled only when nothing is selected in it and its parent has a selection. When
 * a parent's selection differs from the one stored in a lastRej field, all lower lists are
 * emptied. Each list is built by asking the owner's Manager for features under the parent's
 * wrapped object, wrapping them in the Rej types and sorting them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GMLRejestrGruntow
{
	public partial class FormZnajdz : Form
	{
		/// <summary>
		/// Owner form: its Manager answers every feature query here, and its Find receives the
		/// chosen object.
		/// </summary>
		private readonly FormRejestrGruntow formRejestrGruntow;

		public FormZnajdz(FormRejestrGruntow formRejestrGruntow)
		{
			InitializeComponent();

			this.formRejestrGruntow = formRejestrGruntow;

			// Nothing is selected yet, so this first call loads the unit list and leaves the lower
			// lists empty.
			Odswiez();
		}

		private void Odswiez()
		{
			// The button state uses the selections as they are on entry, before any lower list
			// below is cleared. Unit, precinct and parcel must all be chosen, so Find always has
			// at least a parcel.
			if ((comboBoxJednostkaEwidencyjna.SelectedItem != null) && (comboBoxObreb.SelectedItem != null) && (comboBoxDzialka.SelectedItem != null))
				buttonZnajdz.Enabled = true;
			else
				buttonZnajdz.Enabled = false;

			//*******************************************************************

			if (comboBoxJednostkaEwidencyjna.SelectedItem == null)
			{
				// The unit list is loaded only while it has no selection; after that, the
				// else-branch compares against lastRejJednostka to detect a switch to another
				// unit.
				var featureCollection = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna>(true);
				var items = new List<RejEGB_JednostkaEwidencyjna>();
				foreach (SytaVio.GML.FeatureMember featureMember in featureCollection.Values)
					items.Add((RejEGB_JednostkaEwidencyjna)(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna)featureMember);
				items.Sort();
				foreach (var item in items)
					comboBoxJednostkaEwidencyjna.Items.Add(item);
				// With exactly one unit it is selected at once. Setting SelectedIndex raises
				// SelectedIndexChanged, so Odswiez runs again, nested, before this call continues.
				if (items.Count == 1)
					comboBoxJednostkaEwidencyjna.SelectedIndex = 0;

				comboBoxObreb.Items.Clear();
				comboBoxDzialka.Items.Clear();
				comboBoxBudynek.Items.Clear();
				comboBoxLokal.Items.Clear();

				lastRejJednostka = comboBoxJednostkaEwidencyjna.SelectedItem;
			}
			else if (comboBoxJednostkaEwidencyjna.SelectedItem != lastRejJednostka)
			{
				lastRejJednostka = comboBoxJednostkaEwidencyjna.SelectedItem;

				comboBoxObreb.Items.Clear();
				comboBoxDzialka.Items.Clear();
				comboBoxBudynek.Items.Clear();
				comboBoxLokal.Items.Clear();
			}

			//*******************************************************************

			if ((comboBoxObreb.SelectedItem == null) && (comboBoxJednostkaEwidencyjna.SelectedItem != null))
			{
				// Both precincts and sheets are fetched. Precincts are used when any exist;
				// otherwise sheets fill the same list. The list can therefore hold either wrapper
				// type, which is why the parcel step tests the type with is.
				var featureCollection = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny>(((RejEGB_JednostkaEwidencyjna)comboBoxJednostkaEwidencyjna.SelectedItem).eGB_JednostkaEwidencyjna, true);
				var featureCollection2 = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_ArkuszEwidencyjny>(((RejEGB_JednostkaEwidencyjna)comboBoxJednostkaEwidencyjna.SelectedItem).eGB_JednostkaEwidencyjna, true);

				if (featureCollection.Count > 0)
				{
					var items = new List<RejEGB_ObrebEwidencyjny>();
					foreach (SytaVio.GML.FeatureMember featureMember in featureCollection.Values)
						items.Add((RejEGB_ObrebEwidencyjny)(SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny)featureMember);
					items.Sort();
					foreach (var item in items)
						comboBoxObreb.Items.Add(item);
				}
				else if (featureCollection2.Count > 0)
				{
					var items = new List<RejEGB_ArkuszEwidencyjny>();
					foreach (SytaVio.GML.FeatureMember featureMember in featureCollection2.Values)
						items.Add((RejEGB_ArkuszEwidencyjny)(SytaVio.EGiB.DanePrzedmiotowe.EGB_ArkuszEwidencyjny)featureMember);
					items.Sort();
					foreach (var item in items)
						comboBoxObreb.Items.Add(item);
				}

				comboBoxDzialka.Items.Clear();
				comboBoxBudynek.Items.Clear();
				comboBoxLokal.Items.Clear();
			}
			else if (comboBoxObreb.SelectedItem != lastRejObreb)
			{
				// A different precinct or sheet was picked: remember it and empty every lower list
				// so parcels, buildings and premises from the old one cannot stay selectable.
				lastRejObreb = comboBoxObreb.SelectedItem;

				comboBoxDzialka.Items.Clear();
				comboBoxBudynek.Items.Clear();
				comboBoxLokal.Items.Clear();
			}

			//*******************************************************************

			if ((comboBoxDzialka.SelectedItem == null) && (comboBoxObreb.SelectedItem != null))
			{
				// Stays null if the selected item is of neither wrapper type; the parcel list is
				// then left empty.
				SytaVio.GML.FeatureCollection featureCollection = null;
				if (comboBoxObreb.SelectedItem is RejEGB_ObrebEwidencyjny)
					featureCollection = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>(((RejEGB_ObrebEwidencyjny)comboBoxObreb.SelectedItem).eGB_ObrebEwidencyjny, true);
				else if (comboBoxObreb.SelectedItem is RejEGB_ArkuszEwidencyjny)
					featureCollection = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>(((RejEGB_ArkuszEwidencyjny)comboBoxObreb.SelectedItem).eGB_ArkuszEwidencyjny, true);
				if (featureCollection != null)
				{
					var items = new List<RejEGB_DzialkaEwidencyjna>();
					foreach (SytaVio.GML.FeatureMember featureMember in featureCollection.Values)
						items.Add((RejEGB_DzialkaEwidencyjna)(SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna)featureMember);
					items.Sort();
					foreach (var item in items)
						comboBoxDzialka.Items.Add(item);
				}

				comboBoxBudynek.Items.Clear();
				comboBoxLokal.Items.Clear();
			}
			else if (comboBoxDzialka.SelectedItem != lastRejDzialka)
			{
				lastRejDzialka = comboBoxDzialka.SelectedItem;

				comboBoxBudynek.Items.Clear();
				comboBoxLokal.Items.Clear();
			}

			//*******************************************************************

			if ((comboBoxBudynek.SelectedItem == null) && (comboBoxDzialka.SelectedItem != null))
			{
				// Buildings are looked up under the selected parcel's wrapped object.
				var featureCollection = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek>(((RejEGB_DzialkaEwidencyjna)comboBoxDzialka.SelectedItem).eGB_DzialkaEwidencyjna, true);
				var items = new List<RejEGB_Budynek>();
				foreach (SytaVio.GML.FeatureMember featureMember in featureCollection.Values)
					items.Add((RejEGB_Budynek)(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek)featureMember);
				items.Sort();
				foreach (var item in items)
					comboBoxBudynek.Items.Add(item);

				comboBoxLokal.Items.Clear();
			}
			else if (comboBoxBudynek.SelectedItem != lastRejBudynek)
			{
				lastRejBudynek = comboBoxBudynek.SelectedItem;

				comboBoxLokal.Items.Clear();
			}

			//*******************************************************************

			if ((comboBoxLokal.SelectedItem == null) && (comboBoxBudynek.SelectedItem != null))
			{
				// Premises are the last level: nothing lies below them to clear, so no lastRej
				// field is kept for this list.
				var featureCollection = formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny>(((RejEGB_Budynek)comboBoxBudynek.SelectedItem).eGB_Budynek, true);
				var items = new List<RejEGB_LokalSamodzielny>();
				foreach (SytaVio.GML.FeatureMember featureMember in featureCollection.Values)
					items.Add((RejEGB_LokalSamodzielny)(SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny)featureMember);
				items.Sort();
				foreach (var item in items)
					comboBoxLokal.Items.Add(item);
			}
		}

		private void ButtonZnajdz_Click(object sender, EventArgs e)
		{
			// The deepest chosen level wins: premises, then building, then parcel. For example,
			// with a parcel and a building chosen but no premises, the building is passed to Find.
			// The form closes afterwards in every case.
			if (comboBoxLokal.SelectedItem != null)
			{
				var obiekt = ((RejEGB_LokalSamodzielny)comboBoxLokal.SelectedItem).eGB_LokalSamodzielny;
				formRejestrGruntow.Find(obiekt, true, true);
			}
			else if (comboBoxBudynek.SelectedItem != null)
			{
				var obiekt = ((RejEGB_Budynek)comboBoxBudynek.SelectedItem).eGB_Budynek;
				formRejestrGruntow.Find(obiekt, true, true);
			}
			else if (comboBoxDzialka.SelectedItem != null)
			{
				var obiekt = ((RejEGB_DzialkaEwidencyjna)comboBoxDzialka.SelectedItem).eGB_DzialkaEwidencyjna;
				formRejestrGruntow.Find(obiekt, true, true);
			}

			Close();
		}

		private void ComboBoxJednostkaEwidencyjna_SelectedIndexChanged(object sender, EventArgs e)
		{
			Odswiez();
		}

		private void ComboBoxObreb_SelectedIndexChanged(object sender, EventArgs e)
		{
			Odswiez();
		}

		private void ComboBoxDzialka_SelectedIndexChanged(object sender, EventArgs e)
		{
			Odswiez();
		}

		private void ComboBoxBudynek_SelectedIndexChanged(object sender, EventArgs e)
		{
			Odswiez();
		}

		private void ComboBoxLokal_SelectedIndexChanged(object sender, EventArgs e)
		{
			Odswiez();
		}

		/// <summary>
		/// Selections seen on the previous refresh. They are compared by reference, so a changed
		/// choice can be told apart from a repeated event.
		/// </summary>
		private object lastRejJednostka;
		private object lastRejObreb;
		private object lastRejDzialka;
		private object lastRejBudynek;
	}
}
