/*
 * Keeps the registry view in step with user choices and loads its grids. Selection handlers on the
 * Dzialki, Budynki and Lokale grids and on the three share grids refresh the dependent share
 * lists. They also forward the current item to the preview and record-card windows (formPodglad,
 * formKartoteka) when those exist. Loading cascades: RefreshJEW fills the precinct combo and calls
 * RefreshOBR. RefreshOBR fills the three registry-unit combos, clears the grids and loads the
 * first JRG through RefreshJRG, which fills the plot, building and premises grids, their shares
 * and the map. RefreshJRB and RefreshJRL resolve a JRG with GetRejJRG, reload it without switching
 * tabs, then select the matching row. All lookups go through the shared manager field.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using ModelJakosci;
using NetTopologySuite.Geometries;
using OknoMapy;
using Raporty;
using SharpMap.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GMLRejestrGruntow
{
    public partial class FormRejestrGruntow : Form
    {
        #region Obsługa zdarzeń

        #region ExDataGridViewDzialki

        /// <summary>
        /// Refreshes the ground shares and boundary points before notifying the other windows, so
        /// they reflect the new row. The bound item is null when the grid has no current row. The
        /// preview gets the plot's geometry bounds and the record card gets the plot itself, but
        /// each is called only if that window exists and is not disposed.
        /// </summary>
        private void ExDataGridViewDzialki_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUdzialyDoGruntu();
            RefreshPunktyGraniczne();

            // The grid must be bound to RejEGB_DzialkaEwidencyjna items. Any other bound type
            // makes this cast throw.
            RejEGB_DzialkaEwidencyjna rejEGB_DzialkaEwidencyjna = (RejEGB_DzialkaEwidencyjna)((ExControls.ExDataGridView)sender).CurrentRow?.DataBoundItem;

            // A form reference can be non-null after the window is disposed. The IsDisposed test
            // keeps Find from being called on such a form.
            if (this.formPodglad != null && !this.formPodglad.IsDisposed)
            {
                this.formPodglad?.Find(rejEGB_DzialkaEwidencyjna?.eGB_DzialkaEwidencyjna?.Geom.Bound);
            }

            if (this.formKartoteka != null && !this.formKartoteka.IsDisposed)
            {
                this.formKartoteka?.Find(rejEGB_DzialkaEwidencyjna);
            }
        }

        #endregion ExDataGridViewDzialki

        #region ExDataGridViewBudynki

        /// <summary>
        /// Same pattern as the Dzialki handler, but only the building shares are refreshed;
        /// boundary points are not touched here.
        /// </summary>
        private void ExDataGridViewBudynki_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUdzialyDoBudynku();
            RejEGB_Budynek rejEGB_Budynek = (RejEGB_Budynek)((ExControls.ExDataGridView)sender).CurrentRow?.DataBoundItem;

            if (this.formPodglad != null && !this.formPodglad.IsDisposed)
            {
                this.formPodglad?.Find(rejEGB_Budynek?.eGB_Budynek?.Geom.Bound);
            }

            if (this.formKartoteka != null && !this.formKartoteka.IsDisposed)
            {
                this.formKartoteka?.Find(rejEGB_Budynek);
            }
        }

        #endregion ExDataGridViewBudynki

        #region ExDataGridViewLokale

        /// <summary>
        /// Only the record-card window is notified for premises. The preview gets nothing, because
        /// no geometry is passed from this grid.
        /// </summary>
        private void ExDataGridViewLokale_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUdzialyDoLokalu();
            RejEGB_LokalSamodzielny rejEGB_LokalSamodzielny = (RejEGB_LokalSamodzielny)((ExControls.ExDataGridView)sender).CurrentRow?.DataBoundItem;

            formKartoteka?.Find(rejEGB_LokalSamodzielny);
        }

        #endregion ExDataGridViewLokale

        #region TabControl

        /// <summary>
        /// Switching the share tab recomputes the share sum and count for whichever share grid is
        /// now shown. RefreshJRG also calls this directly with null arguments.
        /// </summary>
        private void TabControlPodmioty_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSumaILiczbaUdzialow();
        }

        /// <summary>
        /// Keeps the share tab matched to the subject tab. The match is on the tab page Name
        /// strings, so renaming a page in the designer silently stops the switch. Building and
        /// premises shares are refreshed before their tab is shown. The ground shares are not
        /// refreshed here and rely on the Dzialki selection handler and RefreshJRG.
        /// </summary>
        private void TabControlPrzedmioty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlPrzedmioty.SelectedTab.Name == "tabPageDzialki")
            {
                tabControlPodmioty.SelectTab(this.tabPageUdzialyDoGruntu);
            }
            else if (tabControlPrzedmioty.SelectedTab.Name == "tabPageBudynki")
            {
                RefreshUdzialyDoBudynku();
                tabControlPodmioty.SelectTab(this.tabPageUdzialyDoBudynku);
            }
            else if (tabControlPrzedmioty.SelectedTab.Name == "tabPageLokale")
            {
                RefreshUdzialyDoLokalu();
                tabControlPodmioty.SelectTab(this.tabPageUdzialyDoLokalu);
            }
        }

        #endregion TabControl

        /// <summary>
        /// Sizes a row to its tallest cell: 20 px for one line plus 12 px for each extra line. For
        /// example, a cell whose formatted text counts 3 lines gives 20 + 12 × 2 = 44 px.
        /// maxCountLines starts at 1, so a row never goes below 20 px, even when every cell is
        /// empty.
        /// </summary>
        internal void DostosujWysokoscWiersza(DataGridViewRow row)
        {
            int maxCountLines = 1;

            foreach (DataGridViewCell cell in row.Cells)
            {
                // GetLinesCount receives null when a cell has no formatted value. Math.Max keeps
                // the running maximum at 1 or more.
                maxCountLines = Math.Max(maxCountLines, GetLinesCount(cell.FormattedValue?.ToString()));
            }

            int heightRow = 20;

            if (maxCountLines > 1)
            {
                heightRow = heightRow + 12 * (maxCountLines - 1);
            }

            row.Height = heightRow;
        }

        /// <summary>
        /// Row heights are recomputed just before each row is painted, so they follow the content
        /// after any rebinding without a separate pass. The same pattern is repeated for all six
        /// grids below.
        /// </summary>
        private void ExDataGridViewDzialki_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.exDataGridViewDzialki.Rows[e.RowIndex];

            DostosujWysokoscWiersza(row);            
        }

        private void ExDataGridViewBudynki_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.exDataGridViewBudynki.Rows[e.RowIndex];

            DostosujWysokoscWiersza(row);
        }

        private void ExDataGridViewLokale_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.exDataGridViewLokale.Rows[e.RowIndex];

            DostosujWysokoscWiersza(row);
        }
        
        private void ExDataGridViewUdzialyDoGruntu_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.exDataGridViewUdzialyDoGruntu.Rows[e.RowIndex];

            DostosujWysokoscWiersza(row);
        }

        private void ExDataGridViewUdzialyDoBudynku_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.exDataGridViewUdzialyDoBudynku.Rows[e.RowIndex];

            DostosujWysokoscWiersza(row);
        }

        private void ExDataGridViewUdzialyDoLokalu_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = this.exDataGridViewUdzialyDoLokalu.Rows[e.RowIndex];

            DostosujWysokoscWiersza(row);
        }

        /// <summary>
        /// Share selections only update the record-card window. Nothing else depends on the current
        /// share row here.
        /// </summary>
        private void exDataGridViewUdzialyDoGruntu_SelectionChanged(object sender, EventArgs e)
        {
            RejEGB_Udzial rejEGB_Udzial = (RejEGB_Udzial)((ExControls.ExDataGridView)sender).CurrentRow?.DataBoundItem;

            this.formKartoteka?.Find(rejEGB_Udzial);
        }

        private void exDataGridViewUdzialyDoBudynku_SelectionChanged(object sender, EventArgs e)
        {
            RejEGB_Udzial rejEGB_UdzialWlasnosci = (RejEGB_Udzial)((ExControls.ExDataGridView)sender).CurrentRow?.DataBoundItem;

            this.formKartoteka?.Find(rejEGB_UdzialWlasnosci);
        }

        private void exDataGridViewUdzialyDoLokalu_SelectionChanged(object sender, EventArgs e)
        {
            RejEGB_Udzial rejEGB_UdzialWlasnosci = (RejEGB_Udzial)((ExControls.ExDataGridView)sender).CurrentRow?.DataBoundItem;

            this.formKartoteka?.Find(rejEGB_UdzialWlasnosci);
        }

        #endregion Obsługa zdarzeń

        /// <summary>
        /// Finds the JRG tied to a JRB. The direct link JRGZwiazanaZJRB is used when present, and
        /// only its first entry is taken. Otherwise the buildings of the JRB are walked in the
        /// order GetFeatures returns them. For each building, its plots are checked, and the first
        /// plot with a non-null Jrg2 gives the result. Returns null when the JRB has no link and no
        /// plot of any of its buildings has Jrg2.
        /// </summary>
        private RejEGB_JednostkaRejestrowaGruntow GetRejJRG(RejEGB_JednostkaRejestrowaBudynkow rejEGB_JednostkaRejestrowaBudynkow)
        {
            RejEGB_JednostkaRejestrowaGruntow rejEGB_JednostkaRejestrowaGruntow = null;

            if (rejEGB_JednostkaRejestrowaBudynkow.eGB_JednostkaRejestrowaBudynkow.JRGZwiazanaZJRB != null &&
                 rejEGB_JednostkaRejestrowaBudynkow.eGB_JednostkaRejestrowaBudynkow.JRGZwiazanaZJRB.Count > 0)
            {
                rejEGB_JednostkaRejestrowaGruntow = (RejEGB_JednostkaRejestrowaGruntow)rejEGB_JednostkaRejestrowaBudynkow.eGB_JednostkaRejestrowaBudynkow.JRGZwiazanaZJRB[0];
            }
            else
            {
                foreach (FeatureMember feature in manager.GetFeatures<EGB_Budynek>(rejEGB_JednostkaRejestrowaBudynkow.eGB_JednostkaRejestrowaBudynkow).Values)
                {
                    // Each value is a FeatureMember that is converted to EGB_Budynek.
                    EGB_Budynek eGB_Budynek = (EGB_Budynek)(FeatureMember)feature;

                    if (eGB_Budynek.DzialkaZabudowanaBudynkiem != null && eGB_Budynek.DzialkaZabudowanaBudynkiem.Count > 0)
                    {
                        foreach (EGB_DzialkaEwidencyjna dzialka in eGB_Budynek.DzialkaZabudowanaBudynkiem)
                        {
                            if (dzialka.Jrg2 != null)
                            {
                                rejEGB_JednostkaRejestrowaGruntow = (RejEGB_JednostkaRejestrowaGruntow)dzialka.Jrg2;

                                // This break leaves only the plot loop. The check below then stops
                                // the building loop once a JRG has been found.
                                break;
                            }
                        }
                    }

                    if (rejEGB_JednostkaRejestrowaGruntow != null)
                    {
                        break;
                    }
                }
            }

            return rejEGB_JednostkaRejestrowaGruntow;
        }

        /// <summary>
        /// Same search as the JRB overload, with one extra hop. For each premises of the JRL, its
        /// building (BudynekZWyodrebnionymLokalem) is taken, and then that building's plots are
        /// searched for Jrg2. Premises without a building are skipped. Null is returned when
        /// nothing is found.
        /// </summary>
        private RejEGB_JednostkaRejestrowaGruntow GetRejJRG(RejEGB_JednostkaRejestrowaLokali rejEGB_JednostkaRejestrowaLokali)
        {
            RejEGB_JednostkaRejestrowaGruntow rejEGB_JednostkaRejestrowaGruntow = null;

            if (rejEGB_JednostkaRejestrowaLokali.eGB_JednostkaRejestrowaLokali.JRGZwiazanaZJRL != null &&
                 rejEGB_JednostkaRejestrowaLokali.eGB_JednostkaRejestrowaLokali.JRGZwiazanaZJRL.Count > 0)
            {
                // Only the first directly linked JRG is used, even when JRGZwiazanaZJRL holds
                // several.
                rejEGB_JednostkaRejestrowaGruntow = (RejEGB_JednostkaRejestrowaGruntow)rejEGB_JednostkaRejestrowaLokali.eGB_JednostkaRejestrowaLokali.JRGZwiazanaZJRL[0];
            }
            else
            {
                foreach (FeatureMember feature in manager.GetFeatures<EGB_LokalSamodzielny>(rejEGB_JednostkaRejestrowaLokali.eGB_JednostkaRejestrowaLokali).Values)
                {
                    EGB_LokalSamodzielny eGB_LokalSamodzielny = (EGB_LokalSamodzielny)(FeatureMember)feature;

                    if (eGB_LokalSamodzielny.BudynekZWyodrebnionymLokalem != null)
                    {
                        EGB_Budynek eGB_Budynek = eGB_LokalSamodzielny.BudynekZWyodrebnionymLokalem;

                        if (eGB_Budynek.DzialkaZabudowanaBudynkiem != null && eGB_Budynek.DzialkaZabudowanaBudynkiem.Count > 0)
                        {
                            foreach (EGB_DzialkaEwidencyjna dzialka in eGB_Budynek.DzialkaZabudowanaBudynkiem)
                            {
                                if (dzialka.Jrg2 != null)
                                {
                                    rejEGB_JednostkaRejestrowaGruntow = (RejEGB_JednostkaRejestrowaGruntow)dzialka.Jrg2;

                                    break;
                                }
                            }
                        }
                    }

                    // Stops at the first premises whose building yields a JRG.
                    if (rejEGB_JednostkaRejestrowaGruntow != null)
                    {
                        break;
                    }
                }
            }

            return rejEGB_JednostkaRejestrowaGruntow;
        }
        /// <summary>
        /// Loads the precincts of the given unit into the precinct combo, sorted by the ordering
        /// RejEGB_ObrebEwidencyjny defines. The chain continues into RefreshOBR only if the combo
        /// has a selected item after binding. With no precincts, nothing below is reloaded and the
        /// grids keep their previous content.
        /// </summary>
        private void RefreshJEW(RejEGB_JednostkaEwidencyjna rejEGB_JednostkaEwidencyjna)
        {
            EGB_JednostkaEwidencyjna eGB_JednostkaEwidencyjna = rejEGB_JednostkaEwidencyjna.eGB_JednostkaEwidencyjna;
            List<RejEGB_ObrebEwidencyjny> rejEGB_ObrebEwidencyjnyList = new List<RejEGB_ObrebEwidencyjny>();

            foreach (DictionaryEntry feature in manager.GetFeatures<EGB_ObrebEwidencyjny>(eGB_JednostkaEwidencyjna))
            {
                rejEGB_ObrebEwidencyjnyList.Add(new RejEGB_ObrebEwidencyjny((EGB_ObrebEwidencyjny)feature.Value));

            }
            rejEGB_ObrebEwidencyjnyList.Sort();
            // ConvertAll with an identity delegate builds a new list holding the same, already
            // sorted elements, and that copy backs the binding list.
            this.comboBoxObrebyEwidencyjne.DataSource = new BindingSource(new ExControls.ExBindingList<RejEGB_ObrebEwidencyjny>(rejEGB_ObrebEwidencyjnyList.ConvertAll<RejEGB_ObrebEwidencyjny>(delegate(RejEGB_ObrebEwidencyjny eGB_ObrebEwidencyjny) { return eGB_ObrebEwidencyjny; })), null);
            if (this.comboBoxObrebyEwidencyjne.SelectedItem != null)
            {
                RefreshOBR((RejEGB_ObrebEwidencyjny)this.comboBoxObrebyEwidencyjne.SelectedItem);
            }
        }

        /// <summary>
        /// Rebuilds the three registry-unit combos for the precinct, each sorted. It clears every
        /// grid and then loads the first JRG, if the precinct has any. Order matters: the grids are
        /// cleared before RefreshJRG fills them, so a precinct with no JRG leaves them empty rather
        /// than showing the previous precinct's data.
        /// </summary>
        private void RefreshOBR(RejEGB_ObrebEwidencyjny rejEGB_ObrebEwidencyjny)
        {
            EGB_ObrebEwidencyjny eGB_ObrebEwidencyjny = rejEGB_ObrebEwidencyjny.eGB_ObrebEwidencyjny;

            // Grunty
            List<RejEGB_JednostkaRejestrowaGruntow> rejEGB_JednostkaRejestrowaGruntowList = new List<RejEGB_JednostkaRejestrowaGruntow>();

            foreach (DictionaryEntry feature in manager.GetFeatures<EGB_JednostkaRejestrowaGruntow>(eGB_ObrebEwidencyjny))
            {
                rejEGB_JednostkaRejestrowaGruntowList.Add(new RejEGB_JednostkaRejestrowaGruntow((EGB_JednostkaRejestrowaGruntow)feature.Value));
            }

            rejEGB_JednostkaRejestrowaGruntowList.Sort();
            this.comboBoxJednostkiRejestroweGruntowe.DataSource = new BindingSource(new ExControls.ExBindingList<RejEGB_JednostkaRejestrowaGruntow>(rejEGB_JednostkaRejestrowaGruntowList.ConvertAll<RejEGB_JednostkaRejestrowaGruntow>(delegate(RejEGB_JednostkaRejestrowaGruntow eGB_JednostkaRejestrowaGruntowa) { return eGB_JednostkaRejestrowaGruntowa; })), null);
            // Binding would otherwise leave an item shown as chosen. Clearing SelectedItem and
            // Text leaves the combo blank until SetComboBoxJednostkiRejestroweGruntowe sets it
            // explicitly below.
            comboBoxJednostkiRejestroweGruntowe.SelectedItem = null;
            comboBoxJednostkiRejestroweGruntowe.Text = null;
            comboBoxJednostkiRejestroweGruntowe.Refresh();
            // Budynki
            List<RejEGB_JednostkaRejestrowaBudynkow> rejEGB_JednostkaRejestrowaBudynkowList = new List<RejEGB_JednostkaRejestrowaBudynkow>();

            foreach (DictionaryEntry feature in manager.GetFeatures<EGB_JednostkaRejestrowaBudynkow>(eGB_ObrebEwidencyjny))
            {
                rejEGB_JednostkaRejestrowaBudynkowList.Add(new RejEGB_JednostkaRejestrowaBudynkow((EGB_JednostkaRejestrowaBudynkow)feature.Value));
            }

            rejEGB_JednostkaRejestrowaBudynkowList.Sort();
            this.comboBoxJednostkiRejestroweBudynkowe.DataSource = new BindingSource(new ExControls.ExBindingList<RejEGB_JednostkaRejestrowaBudynkow>(rejEGB_JednostkaRejestrowaBudynkowList.ConvertAll<RejEGB_JednostkaRejestrowaBudynkow>(delegate(RejEGB_JednostkaRejestrowaBudynkow eGB_JednostkaRejestrowaBudynkowa) { return eGB_JednostkaRejestrowaBudynkowa; })), null);
            // The JRB and JRL combos stay blank after this; RefreshJRB and RefreshJRL set them
            // later.
            comboBoxJednostkiRejestroweBudynkowe.SelectedItem = null;
            comboBoxJednostkiRejestroweBudynkowe.Text = null;
            comboBoxJednostkiRejestroweBudynkowe.Refresh();
            // Lokale
            List<RejEGB_JednostkaRejestrowaLokali> rejEGB_JednostkaRejestrowaLokaliList = new List<RejEGB_JednostkaRejestrowaLokali>();

            foreach (DictionaryEntry feature in manager.GetFeatures<EGB_JednostkaRejestrowaLokali>(eGB_ObrebEwidencyjny))
            {
                rejEGB_JednostkaRejestrowaLokaliList.Add(new RejEGB_JednostkaRejestrowaLokali((EGB_JednostkaRejestrowaLokali)feature.Value));
            }


            rejEGB_JednostkaRejestrowaLokaliList.Sort();
            this.comboBoxJednostkiRejestroweLokalowe.DataSource = new BindingSource(new ExControls.ExBindingList<RejEGB_JednostkaRejestrowaLokali>(rejEGB_JednostkaRejestrowaLokaliList.ConvertAll<RejEGB_JednostkaRejestrowaLokali>(delegate(RejEGB_JednostkaRejestrowaLokali eGB_JednostkaRejestrowaLokalowa) { return eGB_JednostkaRejestrowaLokalowa; })), null);
            comboBoxJednostkiRejestroweLokalowe.SelectedItem = null;
            comboBoxJednostkiRejestroweLokalowe.Text = null;
            comboBoxJednostkiRejestroweLokalowe.Refresh();
            // Czyszczenie tabel
            ClearDataGridViews();

            // Only the first JRG of the sorted list is selected and loaded. With an empty list the
            // grids stay cleared.
            if (rejEGB_JednostkaRejestrowaGruntowList.Count > 0)
            {
                SetComboBoxJednostkiRejestroweGruntowe(rejEGB_JednostkaRejestrowaGruntowList[0]);
                RefreshJRG(rejEGB_JednostkaRejestrowaGruntowList[0]);
            }
        }

        /// <summary>
        /// Loads everything shown for one JRG: the holding type text, the plots, the KW number,
        /// buildings, premises, all three share grids and the map. RefreshJRB and RefreshJRL pass
        /// selectTab false, so they can pick their own tabs and combos after the reload. Only the
        /// user-facing path passes true.
        /// </summary>
        private void RefreshJRG(RejEGB_JednostkaRejestrowaGruntow rejEGB_JednostkaRejestrowaGruntow, bool selectTab = true)
        {
            EGB_JednostkaRejestrowaGruntow eGB_JednostkaRejestrowaGruntow = rejEGB_JednostkaRejestrowaGruntow.eGB_JednostkaRejestrowaGruntow;

            // The holding text box is written only when the value is present and is one of the
            // three handled cases. Otherwise it keeps whatever text it already had.
            if (eGB_JednostkaRejestrowaGruntow.WyroznienieGospodarstwRolnychLesnych.HasValue)
            {
                switch (eGB_JednostkaRejestrowaGruntow.WyroznienieGospodarstwRolnychLesnych)
                {
                    case EGB_WyroznienieGospodarstwRolnychLesnych.GospodarstwoRolne:
                        textBoxGsp.Text = "Gospodarstwo rolne";
                        break;

                    case EGB_WyroznienieGospodarstwRolnychLesnych.GospodarstwoLesne:
                        textBoxGsp.Text = "Gospodarstwo leśne";
                        break;

                    case EGB_WyroznienieGospodarstwRolnychLesnych.NieWyroznionaGRL:
                        textBoxGsp.Text = "Nie wyróżniona";
                        break;
                }
            }

            // Grunty
            FeatureCollection featureCollectionDzialka = manager.GetFeatures<EGB_DzialkaEwidencyjna>(eGB_JednostkaRejestrowaGruntow);

            List<RejEGB_DzialkaEwidencyjna> rejEGB_DzialkaEwidencyjnaList = new List<RejEGB_DzialkaEwidencyjna>();

            // Each feature value is an EGB_DzialkaEwidencyjna that is converted to the RejEGB
            // wrapper used by the grid.
            foreach (EGB_DzialkaEwidencyjna dz in featureCollectionDzialka.Values)
            {
                rejEGB_DzialkaEwidencyjnaList.Add((RejEGB_DzialkaEwidencyjna)dz);
            }

            rejEGB_DzialkaEwidencyjnaList.Sort();
            // The tab caption shows the plot count, e.g. 12 plots gives "Działki: 12".
            this.exDataGridViewDzialki.ChangeDataSource(new BindingSource(new ExControls.ExBindingList<RejEGB_DzialkaEwidencyjna>(rejEGB_DzialkaEwidencyjnaList.ConvertAll<RejEGB_DzialkaEwidencyjna>(delegate(RejEGB_DzialkaEwidencyjna eGB_DzialkaEwidencyjna) { return eGB_DzialkaEwidencyjna; })), null), true);
            tabControlPrzedmioty.TabPages["tabPageDzialki"].Text = "Działki: " + rejEGB_DzialkaEwidencyjnaList.Count;

            // textBoxKw is filled only when every plot has the same non-empty NumerKW. Plots with
            // X, X show X. Plots with X, Y, or X and an empty number, stop the loop and leave the
            // box empty. With no plots the loop never runs, numerKW stays "" and the box ends up
            // empty as well.
            bool isNumerKW = true;
            string numerKW = "";

            foreach (RejEGB_DzialkaEwidencyjna dzialka in rejEGB_DzialkaEwidencyjnaList)
            {
                if (!String.IsNullOrEmpty(dzialka.NumerKW))
                {
                    if (numerKW == "")
                    {
                        numerKW = dzialka.NumerKW;
                    }
                    else if (numerKW != dzialka.NumerKW)
                    {
                        isNumerKW = false;
                        break;
                    }
                }
                else
                {
                    isNumerKW = false;
                    break;
                }
            }

            this.textBoxKw.Text = isNumerKW ? numerKW : "";

            // Budynki
            FeatureCollection featureCollectionBudynek = manager.GetFeatures<EGB_Budynek>(eGB_JednostkaRejestrowaGruntow);

            List<RejEGB_Budynek> rejEGB_BudynekList = new List<RejEGB_Budynek>();

            foreach (EGB_Budynek budynek in featureCollectionBudynek.Values)
            {
                rejEGB_BudynekList.Add((RejEGB_Budynek)budynek);
            }

            // Buildings are sorted with the ordering RejEGB_Budynek defines before binding, as are
            // plots and premises.
            rejEGB_BudynekList.Sort();

            exDataGridViewBudynki.ChangeDataSource(new BindingSource(new ExControls.ExBindingList<RejEGB_Budynek>(rejEGB_BudynekList.ConvertAll<RejEGB_Budynek>(delegate(RejEGB_Budynek eGB_Budynek) { return eGB_Budynek; })), null), true);
            tabControlPrzedmioty.TabPages["tabPageBudynki"].Text = "Budynki: " + rejEGB_BudynekList.Count;

            // Lokale
            FeatureCollection featureCollectionLokal = manager.GetFeatures<EGB_LokalSamodzielny>(eGB_JednostkaRejestrowaGruntow);

            List<RejEGB_LokalSamodzielny> rejEGB_LokalSamodzielnyList = new List<RejEGB_LokalSamodzielny>();

            foreach (EGB_LokalSamodzielny lokal in featureCollectionLokal.Values)
            {
                rejEGB_LokalSamodzielnyList.Add((RejEGB_LokalSamodzielny) lokal);
            }

            rejEGB_LokalSamodzielnyList.Sort();
            this.exDataGridViewLokale.ChangeDataSource(new BindingSource(new ExControls.ExBindingList<RejEGB_LokalSamodzielny>(rejEGB_LokalSamodzielnyList.ConvertAll<RejEGB_LokalSamodzielny>(delegate(RejEGB_LokalSamodzielny eGB_LokalSamodzielny) { return eGB_LokalSamodzielny; })), null), true);

            // The Geometria column exists only if the bound type exposes it. Hiding it is guarded
            // so a missing column does not throw.
            if (this.exDataGridViewLokale.Columns["Geometria"] != null)
            {
                this.exDataGridViewLokale.Columns["Geometria"].Visible = false;
            }

            tabControlPrzedmioty.TabPages["tabPageLokale"].Text = "Lokale: " + rejEGB_LokalSamodzielnyList.Count;

            // Podmioty

            TabControlPodmioty_SelectedIndexChanged(null, null);
            // The share grids are rebuilt after the subject grids are rebound, so each one reads
            // the new current row of its subject grid.
            RefreshUdzialyDoGruntu();
            RefreshUdzialyDoBudynku();
            RefreshUdzialyDoLokalu();
            RefreshMap();

            // The user-facing path always lands on the Dzialki tab with ground shares. It blanks
            // the JRB and JRL combos, because the loaded JRG is not tied to a chosen JRB or JRL.
            if (selectTab)
            {
                tabControlPrzedmioty.SelectTab(tabPageDzialki);
                tabControlPodmioty.SelectTab(tabPageUdzialyDoGruntu);
                SetComboBoxJednostkiRejestroweBudynkowe(null);
                SetComboBoxJednostkiRejestroweLokalowe(null);
                comboBoxJednostkiRejestroweGruntowe.Focus();
            }
        }

        /// <summary>
        /// Shows a JRB by loading its JRG and selecting its building row. SelectionChanged is
        /// detached for the whole method so that rebinding and SetCurrentRow do not run
        /// ExDataGridViewBudynki_SelectionChanged, which would notify the other windows for every
        /// intermediate row. It is reattached at the end, so this pair must stay balanced.
        /// </summary>
        private void RefreshJRB(RejEGB_JednostkaRejestrowaBudynkow rejEGB_JednostkaRejestrowaBudynkow, bool selectTab = true)
        {
            exDataGridViewBudynki.SelectionChanged -= this.ExDataGridViewBudynki_SelectionChanged;

            RejEGB_JednostkaRejestrowaGruntow rejEGB_JednostkaRejestrowaGruntow = GetRejJRG(rejEGB_JednostkaRejestrowaBudynkow);

            // When no JRG is found, the grids are not reloaded, and the row search below runs over
            // whatever the Budynki grid already holds.
            if (rejEGB_JednostkaRejestrowaGruntow != null)
            {
                RefreshJRG(rejEGB_JednostkaRejestrowaGruntow, false);
                SetComboBoxJednostkiRejestroweGruntowe(rejEGB_JednostkaRejestrowaGruntow);
            }

            // With selectTab, the Budynki and building-share tabs are shown and the JRL combo is
            // blanked; the JRB combo keeps the user's choice.
            if (selectTab)
            {
                tabControlPrzedmioty.SelectTab(tabPageBudynki);
                tabControlPodmioty.SelectTab(tabPageUdzialyDoBudynku);
                SetComboBoxJednostkiRejestroweLokalowe(null);
                comboBoxJednostkiRejestroweBudynkowe.Focus();
            }

            RejEGB_Budynek rejEGB_Budynek = null;

            // Selects the first building row whose Jrb has the same IdJednostkiRejestrowej as the
            // requested unit. Its shares are refreshed directly, because the selection handler is
            // detached. Rows bound to other types or with no Jrb are skipped.
            foreach (DataGridViewRow row in exDataGridViewBudynki.Rows)
            {
                if (row.DataBoundItem != null && row.DataBoundItem is RejEGB_Budynek)
                {

                    rejEGB_Budynek = (RejEGB_Budynek)row.DataBoundItem;

                    if (rejEGB_Budynek.Jrb != null && (rejEGB_Budynek.Jrb.IdJednostkiRejestrowej == rejEGB_JednostkaRejestrowaBudynkow.IdJednostkiRejestrowej))
                    {
                        exDataGridViewBudynki.SetCurrentRow(row.Index);
                        RefreshUdzialyDoBudynku();

                        break;
                    }
                }
            }

            exDataGridViewBudynki.SelectionChanged += this.ExDataGridViewBudynki_SelectionChanged;
        }

        /// <summary>
        /// Same flow as RefreshJRB for premises, with the Lokale grid's SelectionChanged detached
        /// until the end. After the premises row is chosen, the building holding those premises is
        /// also selected, and the JRB combo is set to that building's Jrb.
        /// </summary>
        private void RefreshJRL(RejEGB_JednostkaRejestrowaLokali rejEGB_JednostkaRejestrowaLokali, bool selectTab = true)
        {
            exDataGridViewLokale.SelectionChanged -= this.ExDataGridViewLokale_SelectionChanged;

            RejEGB_JednostkaRejestrowaGruntow rejEGB_JednostkaRejestrowaGruntow = GetRejJRG(rejEGB_JednostkaRejestrowaLokali);

            if (rejEGB_JednostkaRejestrowaGruntow != null)
            {
                RefreshJRG(rejEGB_JednostkaRejestrowaGruntow, false);
                SetComboBoxJednostkiRejestroweGruntowe(rejEGB_JednostkaRejestrowaGruntow);
            }

            if (selectTab)
            {
                tabControlPrzedmioty.SelectTab(tabPageLokale);
                tabControlPodmioty.SelectTab(tabPageUdzialyDoLokalu);
                comboBoxJednostkiRejestroweLokalowe.Focus();
            }

            RejEGB_LokalSamodzielny rejEGB_LokalSamodzielny = null;

            foreach (DataGridViewRow row in this.exDataGridViewLokale.Rows)
            {
                if (row.DataBoundItem != null && row.DataBoundItem is RejEGB_LokalSamodzielny)
                {

                    rejEGB_LokalSamodzielny = (RejEGB_LokalSamodzielny)row.DataBoundItem;

                    // The first premises row whose Jrl matches the requested unit's
                    // IdJednostkiRejestrowej becomes current, and its shares are refreshed
                    // directly.
                    if (rejEGB_LokalSamodzielny.Jrl != null && (rejEGB_LokalSamodzielny.Jrl.IdJednostkiRejestrowej == rejEGB_JednostkaRejestrowaLokali.IdJednostkiRejestrowej))
                    {
                        exDataGridViewLokale.SetCurrentRow(row.Index);
                        RefreshUdzialyDoLokalu();
                        break;
                    }
                }
            }

            // The Budynki grid's handler is still attached here, so SetCurrentRow on it can run
            // ExDataGridViewBudynki_SelectionChanged as well as the explicit refresh below.
            foreach (DataGridViewRow row in exDataGridViewBudynki.Rows)
            {
                if (row.DataBoundItem != null && row.DataBoundItem is RejEGB_Budynek)
                {
                    RejEGB_Budynek rejEGB_Budynek = (RejEGB_Budynek)row.DataBoundItem;

                    // A building row matches when its NrBudynku equals the premises'
                    // BudynekZWyodrebnionymLokalem. Only the first match is used.
                    if (rejEGB_LokalSamodzielny != null && rejEGB_Budynek != null && (rejEGB_Budynek.NrBudynku == rejEGB_LokalSamodzielny.BudynekZWyodrebnionymLokalem))
                    {
                        exDataGridViewBudynki.SetCurrentRow(row.Index);
                        SetComboBoxJednostkiRejestroweBudynkowe(rejEGB_Budynek.Jrb);
                        RefreshUdzialyDoBudynku();
                        break;
                    }
                }
            }

            exDataGridViewLokale.SelectionChanged += this.ExDataGridViewLokale_SelectionChanged;
        }

        /// <summary>
        /// Lists the shares of the JRL of the current premises in one grid. Four share kinds are
        /// fetched for that JRL and merged unsorted in fixed order: ownership, management, holding,
        /// lease. Each kind is kept only when its subject is tied to premises. The first three
        /// kinds need a non-null Jrl on their subject, and lease needs LokalObjetyDzierzawa. The
        /// grid is cleared when there is no current premises row or the premises has no JRL.
        /// </summary>
        private void RefreshUdzialyDoLokalu()
        {
            // Checks both the current row and its bound item, so an empty grid or a row with no
            // bound item clears the share grid instead of throwing on the cast.
            if (exDataGridViewLokale.CurrentRow != null && exDataGridViewLokale.CurrentRow.DataBoundItem != null)
            {
                EGB_JednostkaRejestrowaLokali eGB_JRL = ((RejEGB_LokalSamodzielny)exDataGridViewLokale.CurrentRow.DataBoundItem).eGB_LokalSamodzielny.JRdlaLokalu;
                RejEGB_JednostkaRejestrowaLokali rejEGB_JRL = (RejEGB_JednostkaRejestrowaLokali)eGB_JRL;

                if (eGB_JRL != null)
                {
                    FeatureCollection featureCollectionUdzialWlasnosci = manager.GetFeatures<EGB_UdzialWlasnosci>(eGB_JRL);
                    FeatureCollection featureCollectionUdzialGospodarowania = manager.GetFeatures<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(eGB_JRL);
                    FeatureCollection featureCollectionUdzialWladania = manager.GetFeatures<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(eGB_JRL);
                    FeatureCollection featureCollectionUdzialDzierzawy = manager.GetFeatures<EGB_UdzialDzierzawy>(eGB_JRL);

                    List<RejEGB_Udzial> rejEGB_UdzialWlasnosciList = new List<RejEGB_Udzial>();

                    foreach (EGB_UdzialWlasnosci udzialWlasnosci in featureCollectionUdzialWlasnosci.Values)
                    {
                        if (udzialWlasnosci.PrzedmiotUdzialuWlasnosci != null
                            && udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl != null)
                        {
                            rejEGB_UdzialWlasnosciList.Add((RejEGB_Udzial)udzialWlasnosci);
                        }
                    }

                    foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzialGospodarowania in featureCollectionUdzialGospodarowania.Values)
                    {
                        if (udzialGospodarowania.PrzedmiotUdzialuGZ1 != null
                            && udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrl != null)
                        {
                            rejEGB_UdzialWlasnosciList.Add((RejEGB_Udzial)udzialGospodarowania);
                        }
                    }

                    foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzialWWladaniu in featureCollectionUdzialWladania.Values)
                    {
                        if (udzialWWladaniu.PrzedmiotUdzialuWladania != null
                            && udzialWWladaniu.PrzedmiotUdzialuWladania.Jrl != null)
                        {
                            rejEGB_UdzialWlasnosciList.Add((RejEGB_Udzial)udzialWWladaniu);
                        }
                    }

                    // Lease shares use a different test: LokalObjetyDzierzawa on the lease subject
                    // instead of Jrl.
                    foreach (EGB_UdzialDzierzawy udzialDzierzawy in featureCollectionUdzialDzierzawy.Values)
                    {
                        if (udzialDzierzawy.PrzedmiotUdzialuDzierzawy != null
                            && udzialDzierzawy.PrzedmiotUdzialuDzierzawy.LokalObjetyDzierzawa != null)
                        {
                            rejEGB_UdzialWlasnosciList.Add((RejEGB_Udzial)udzialDzierzawy);
                        }
                    }

                    // Rebinding replaces the whole list. The rows then get their heights from the
                    // RowPrePaint handler.
                    exDataGridViewUdzialyDoLokalu.ChangeDataSource(new BindingSource(new ExControls.ExBindingList<RejEGB_Udzial>(rejEGB_UdzialWlasnosciList.ConvertAll<RejEGB_Udzial>(delegate(RejEGB_Udzial eGB_udzial) { return eGB_udzial; })), null), true);

                    // Hidden only when the bound share type exposes a Geometria column, as in the
                    // premises grid.
                    if (exDataGridViewUdzialyDoLokalu.Columns["Geometria"] != null)
                    {
                        exDataGridViewUdzialyDoLokalu.Columns["Geometria"].Visible = false;
                    }
                }
                else
                {
                    // Premises without JRdlaLokalu have no shares to show, so the grid is emptied
                    // rather than left with the previous premises' shares.
                    ClearDataGridView(exDataGridViewUdzialyDoLokalu);
                }
            }
            else
            {
                ClearDataGridView(exDataGridViewUdzialyDoLokalu);
            }
        }
    }
}
