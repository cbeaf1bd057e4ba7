/*
 * Refreshes the grids and helper windows that depend on the current selection, and moves combo
 * boxes and the share grid to match a given record. The building and plot share grids are rebuilt
 * from the four share types that the manager links to the registration unit of the current row.
 * Each list is filtered to shares whose subject points at that kind of unit, and
 * RefreshSumaILiczbaUdzialow then reads the grids back to label tab counts and sum the ownership
 * fractions of the visible tab. The SetComboBox methods return true exactly when the requested
 * unit's Id differs from the selected one. The boundary-point, card-file and map-preview windows
 * are created on first use, recreated after disposal, and fed from the current selection.
 */
using ClosedXML.Excel;
using ExControls;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using GMLRejestrGruntow.PunktyGraniczne;
using GMLRejestrGruntow.Ustalenia;
using LicenseManager;
using Microsoft.Win32;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Fields;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using OknoMapy;
using Raporty;
using Resources;
using SharpMap.Data;
using SharpMap.Layers;
using SharpMap.Styles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GMLRejestrGruntow
{
    public partial class FormRejestrGruntow : Form
    {
        #region Odswiezanie danych

        /// <summary>
        /// Rebuilds the building shares grid from the registration unit (JRdlaBudynku) of the
        /// building in the buildings grid's current row. The grid is cleared when there is no bound
        /// current row or the building has no unit.
        /// </summary>
        private void RefreshUdzialyDoBudynku()
        {
            if (exDataGridViewBudynki.CurrentRow != null &&
                exDataGridViewBudynki.CurrentRow.DataBoundItem != null)
            {
                EGB_JednostkaRejestrowaBudynkow jrb =
                    ((RejEGB_Budynek)exDataGridViewBudynki.CurrentRow.DataBoundItem).eGB_Budynek.JRdlaBudynku;

                if (jrb != null)
                {
                    // Each of the four share types is fetched for the same unit with the same
                    // flag. Every collection is filtered below, so a share fetched here is not
                    // necessarily shown.
                    FeatureCollection uw = manager.GetFeatures<EGB_UdzialWlasnosci>(jrb, true);
                    FeatureCollection ugn = manager.GetFeatures<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(jrb, true);
                    FeatureCollection uwn = manager.GetFeatures<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(jrb, true);
                    FeatureCollection ud = manager.GetFeatures<SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy>(jrb, true);

                    List<RejEGB_Udzial> udzialyWl = new List<RejEGB_Udzial>();

                    foreach (EGB_UdzialWlasnosci udwl in uw.Values)
                    {
                        // An ownership share is kept only when its subject refers to a building
                        // unit (Jrb). Shares of this unit whose subject lacks a Jrb are dropped,
                        // as they are in the next two loops.
                        if(udwl.PrzedmiotUdzialuWlasnosci != null && udwl.PrzedmiotUdzialuWlasnosci.Jrb != null)
                            udzialyWl.Add(udwl);
                    }       
                    foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udgn in ugn.Values)
                    {
                        if (udgn.PrzedmiotUdzialuGZ1 != null && udgn.PrzedmiotUdzialuGZ1.Jrb != null)
                            udzialyWl.Add(udgn);
                    }
                    foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udwn in uwn.Values)
                    {
                        if (udwn.PrzedmiotUdzialuWladania != null && udwn.PrzedmiotUdzialuWladania.Jrb != null)
                            udzialyWl.Add(udwn);
                    }
                    // Lease shares are tested differently: the subject must name a leased building
                    // rather than carry a Jrb.
                    foreach (SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy udwn in ud.Values)
                    {
                        if (udwn.PrzedmiotUdzialuDzierzawy != null && udwn.PrzedmiotUdzialuDzierzawy.BudynekObjetyDzierzawa != null)
                            udzialyWl.Add(udwn);
                    }



                    // ConvertAll with an identity delegate yields a new list, so the grid's
                    // binding list wraps that copy rather than udzialyWl itself.
                    exDataGridViewUdzialyDoBudynku.ChangeDataSource(
                        new BindingSource(
                        new ExBindingList<RejEGB_Udzial>(
                        udzialyWl.ConvertAll<RejEGB_Udzial>(
                        delegate(RejEGB_Udzial eGB_udzial) { return eGB_udzial; }
                        )),
                        null),
                        true);
                    // The column is looked up by name and may be absent, so it is checked before
                    // being hidden to avoid a null reference.
                    if (exDataGridViewUdzialyDoBudynku.Columns["Geometria"] != null)
                    {
                        exDataGridViewUdzialyDoBudynku.Columns["Geometria"].Visible = false;
                    }
                }
                else
                    ClearDataGridView(exDataGridViewUdzialyDoBudynku);
            }
            else
                ClearDataGridView(exDataGridViewUdzialyDoBudynku);
        }

        /// <summary>
        /// Same procedure as RefreshUdzialyDoBudynku, but for the plot in the plots grid's current
        /// row, using the plot's Jrg2 unit and testing subjects for Jrg instead of Jrb.
        /// </summary>
        private void RefreshUdzialyDoGruntu()
        {
            if (exDataGridViewDzialki.CurrentRow != null &&
                exDataGridViewDzialki.CurrentRow.DataBoundItem != null)
            {
                EGB_JednostkaRejestrowaGruntow jrg =
                    (((RejEGB_DzialkaEwidencyjna)exDataGridViewDzialki.CurrentRow.DataBoundItem).eGB_DzialkaEwidencyjna).Jrg2;

                if (jrg != null)
                {
                    FeatureCollection uw = manager.GetFeatures<EGB_UdzialWlasnosci>(jrg, true);
                    FeatureCollection ugn = manager.GetFeatures<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(jrg, true);
                    FeatureCollection uwn = manager.GetFeatures<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(jrg, true);
                    FeatureCollection ud = manager.GetFeatures<SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy>(jrg, true);

                    List<RejEGB_Udzial> udzialyWl = new List<RejEGB_Udzial>();

                    foreach (EGB_UdzialWlasnosci udwl in uw.Values)
                    {
                        if (udwl.PrzedmiotUdzialuWlasnosci != null && udwl.PrzedmiotUdzialuWlasnosci.Jrg != null)
                            udzialyWl.Add(udwl);
                    }
                    foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udgn in ugn.Values)
                    {
                        if (udgn.PrzedmiotUdzialuGZ1 != null && udgn.PrzedmiotUdzialuGZ1.Jrg != null)
                                udzialyWl.Add(udgn);
                    }
                    foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udwn in uwn.Values)
                    {
                        if (udwn.PrzedmiotUdzialuWladania != null && udwn.PrzedmiotUdzialuWladania.Jrg != null)
                                udzialyWl.Add(udwn);
                    }
                    foreach (SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy udwn in ud.Values)
                    {
                        // A lease share is kept when its subject names either part of a plot or a
                        // whole plot under lease. No Jrg check is made for this type.
                        if (udwn.PrzedmiotUdzialuDzierzawy!= null)
                        {
                            if ((udwn.PrzedmiotUdzialuDzierzawy.CzescDzialkiObjetaDzierzawa != null) || (udwn.PrzedmiotUdzialuDzierzawy.DzialkaObjetaDzierzawa != null))
                                udzialyWl.Add(udwn);
                        }
                    }
                                      


                    exDataGridViewUdzialyDoGruntu.ChangeDataSource(
                        new BindingSource(
                        new ExBindingList<RejEGB_Udzial>(
                        udzialyWl.ConvertAll<RejEGB_Udzial>(
                        delegate(RejEGB_Udzial eGB_udzial) { return eGB_udzial; }
                        )),
                        null),
                        true);
                    if (exDataGridViewUdzialyDoGruntu.Columns["Geometria"] != null)
                    {
                        exDataGridViewUdzialyDoGruntu.Columns["Geometria"].Visible = false;
                    }
                }
                else
                    ClearDataGridView(exDataGridViewUdzialyDoGruntu);
            }
            else
                ClearDataGridView(exDataGridViewUdzialyDoGruntu);
        }

        /// <summary>
        /// Counts the rows in the three share grids, writes the counts into the tab titles, and
        /// puts the ownership sum of the selected tab into the text box. It depends on the grids
        /// having been refreshed first, because it reads their rows and not the manager.
        /// </summary>
        private void RefreshSumaILiczbaUdzialow()
        {
            List<RejEGB_Udzial> lEGB_UdzialWlasnosciGrunt = new List<RejEGB_Udzial>();
            List<RejEGB_Udzial> lEGB_UdzialWlasnosciBudynki =  new List<RejEGB_Udzial>();
            List<RejEGB_Udzial> lEGB_UdzialWlasnosciLokale = new List<RejEGB_Udzial>();

            // A grid is read only when it has a bound current row; otherwise its list stays empty
            // and its tab shows 0.
            if (exDataGridViewUdzialyDoGruntu.CurrentRow != null &&
                exDataGridViewUdzialyDoGruntu.CurrentRow.DataBoundItem != null)
            {
                for (int i = 0; i < exDataGridViewUdzialyDoGruntu.Rows.Count; i++)
                {
                    lEGB_UdzialWlasnosciGrunt.Add((RejEGB_Udzial)exDataGridViewUdzialyDoGruntu.Rows[i].DataBoundItem);
                }
            }

            if (exDataGridViewUdzialyDoBudynku.CurrentRow != null &&
                        exDataGridViewUdzialyDoBudynku.CurrentRow.DataBoundItem != null)
            {
                for (int i = 0; i < exDataGridViewUdzialyDoBudynku.Rows.Count; i++)
                {
                    lEGB_UdzialWlasnosciBudynki.Add((RejEGB_Udzial)exDataGridViewUdzialyDoBudynku.Rows[i].DataBoundItem);
                }
            }

            if (exDataGridViewUdzialyDoLokalu.CurrentRow != null &&
                        exDataGridViewUdzialyDoLokalu.CurrentRow.DataBoundItem != null)
            {
                for (int i = 0; i < exDataGridViewUdzialyDoLokalu.Rows.Count; i++)
                {
                    lEGB_UdzialWlasnosciLokale.Add((RejEGB_Udzial)exDataGridViewUdzialyDoLokalu.Rows[i].DataBoundItem);
                }
            }
            // The titles count every row, whatever the share type. For example, three ownership
            // shares and one lease share give "Udziały do gruntu: 4", even though only the three
            // ownership shares feed the sum.
            tabControlPodmioty.TabPages["tabPageUdzialyDoGruntu"].Text = "Udziały do gruntu: " + lEGB_UdzialWlasnosciGrunt.Count;
            tabControlPodmioty.TabPages["tabPageUdzialyDoBudynku"].Text = "Udziały do budynku: " + lEGB_UdzialWlasnosciBudynki.Count;
            tabControlPodmioty.TabPages["tabPageUdzialyDoLokalu"].Text = "Udziały do lokalu: " + lEGB_UdzialWlasnosciLokale.Count;

            // The box is cleared first, so when none of the three share tabs is selected it stays
            // empty.
            textBoxSumaUdzialowWl.Text = "";
            if (tabControlPodmioty.SelectedTab == tabControlPodmioty.TabPages["tabPageUdzialyDoGruntu"])
            {
                // The value is the double returned by PoliczSumeUdzialowWl, formatted with the
                // default ToString.
                textBoxSumaUdzialowWl.Text = PoliczSumeUdzialowWl(lEGB_UdzialWlasnosciGrunt).ToString();

            }
            else if (tabControlPodmioty.SelectedTab == tabControlPodmioty.TabPages["tabPageUdzialyDoBudynku"])
            {
                textBoxSumaUdzialowWl.Text = PoliczSumeUdzialowWl(lEGB_UdzialWlasnosciBudynki).ToString();
            }
            else if (tabControlPodmioty.SelectedTab == tabControlPodmioty.TabPages["tabPageUdzialyDoLokalu"])
            {
                textBoxSumaUdzialowWl.Text = PoliczSumeUdzialowWl(lEGB_UdzialWlasnosciLokale).ToString();
            }
        }

        /// <summary>
        /// Passes the first selected plot to an open boundary-points window, or null when nothing
        /// is selected. It uses SelectedRows, unlike the share refreshes, which use CurrentRow.
        /// Nothing happens when the window was never opened or has been disposed.
        /// </summary>
        private void RefreshPunktyGraniczne()
        {
            if (formPunktyGraniczne != null)
                if (!formPunktyGraniczne.IsDisposed)
                    formPunktyGraniczne.RejEGB_DzialkaEwidencyjna =
                        (exDataGridViewDzialki.SelectedRows.Count > 0) ?
                         (RejEGB_DzialkaEwidencyjna)exDataGridViewDzialki.SelectedRows[0].DataBoundItem : null;
        }


        /// <summary>
        /// Asks an existing, undisposed card-file window to reload; a missing window is not created
        /// here.
        /// </summary>
        private void RefreshKartoteka()
        {
            if (formKartoteka != null)
                if (!formKartoteka.IsDisposed)
                    {
                            formKartoteka.Odswiez();
                    }
        }


        #endregion

        #region ustaw wedlug danych

        /// <summary>
        /// Selects the item with the same Id as jew, comparing by Id because the item in Items may
        /// be a different instance. Equal Ids, including both null, return false and leave the box
        /// untouched. When jew is not null but no item matches, the selection is kept and the
        /// method still returns true.
        /// </summary>
        private bool SetComboBoxJednostkiEwidencyjne(RejEGB_JednostkaEwidencyjna jew)
        {
            if ((jew != null ? jew.eGB_JednostkaEwidencyjna?.Id : null) !=
                ((RejEGB_JednostkaEwidencyjna)comboBoxJednostkiEwidencyjne.SelectedItem)?.eGB_JednostkaEwidencyjna?.Id)
            {
                if(jew != null)
                {
                    foreach(RejEGB_JednostkaEwidencyjna item in comboBoxJednostkiEwidencyjne.Items)
                    {
                        // The loop does not stop at a match, so if several items share the Id, the
                        // last one is selected.
                        if (jew.eGB_JednostkaEwidencyjna.Id == item.eGB_JednostkaEwidencyjna.Id)
                            comboBoxJednostkiEwidencyjne.SelectedItem = item;
                    }
                }
                else
                {
                    // On a null unit this clears the unit combo box and returns true.
                    comboBoxJednostkiEwidencyjne.SelectedItem = null;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern as SetComboBoxJednostkiEwidencyjne for the precinct combo box: false when
        /// the Ids already match, otherwise the selection is set or cleared and the method returns
        /// true.
        /// </summary>
        private bool SetComboBoxObrebyEwidencyjne(RejEGB_ObrebEwidencyjny obr)
        {
            if ((obr != null ? obr.eGB_ObrebEwidencyjny?.Id : null) !=
                ((RejEGB_ObrebEwidencyjny)comboBoxObrebyEwidencyjne.SelectedItem)?.eGB_ObrebEwidencyjny?.Id)
            {
                if (obr != null)
                {
                    foreach (RejEGB_ObrebEwidencyjny item in comboBoxObrebyEwidencyjne.Items)
                    {
                        if (obr.eGB_ObrebEwidencyjny.Id == item.eGB_ObrebEwidencyjny.Id)
                            comboBoxObrebyEwidencyjne.SelectedItem = item;
                    }
                }
                else
                {
                    comboBoxObrebyEwidencyjne.SelectedItem = null;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern for the land registration unit combo box. The selection it makes is what
        /// RefreshMap later reads to highlight plots.
        /// </summary>
        private bool SetComboBoxJednostkiRejestroweGruntowe(RejEGB_JednostkaRejestrowaGruntow jrg)
        {
            if((jrg != null ? jrg.eGB_JednostkaRejestrowaGruntow?.Id : null) !=
                ((RejEGB_JednostkaRejestrowaGruntow)comboBoxJednostkiRejestroweGruntowe.SelectedItem)?.eGB_JednostkaRejestrowaGruntow?.Id)
            {
                if (jrg != null)
                {
                    foreach (RejEGB_JednostkaRejestrowaGruntow item in comboBoxJednostkiRejestroweGruntowe.Items)
                    {
                        if (jrg.eGB_JednostkaRejestrowaGruntow.Id == item.eGB_JednostkaRejestrowaGruntow.Id)
                            comboBoxJednostkiRejestroweGruntowe.SelectedItem = item;
                    }
                }
                else
                {
                    comboBoxJednostkiRejestroweGruntowe.SelectedItem = null;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern for the building registration unit combo box.
        /// </summary>
        private bool SetComboBoxJednostkiRejestroweBudynkowe(RejEGB_JednostkaRejestrowaBudynkow jrb)
        {
            if((jrb != null ? jrb.eGB_JednostkaRejestrowaBudynkow?.Id : null) !=
                ((RejEGB_JednostkaRejestrowaBudynkow)comboBoxJednostkiRejestroweBudynkowe.SelectedItem)?.eGB_JednostkaRejestrowaBudynkow?.Id)
            {
                if (jrb != null)
                {
                    foreach (RejEGB_JednostkaRejestrowaBudynkow item in comboBoxJednostkiRejestroweBudynkowe.Items)
                    {
                        if (jrb.eGB_JednostkaRejestrowaBudynkow.Id == item.eGB_JednostkaRejestrowaBudynkow.Id)
                            comboBoxJednostkiRejestroweBudynkowe.SelectedItem = item;
                    }
                }
                else
                {
                    comboBoxJednostkiRejestroweBudynkowe.SelectedItem = null;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern for the premises registration unit combo box.
        /// </summary>
        private bool SetComboBoxJednostkiRejestroweLokalowe(RejEGB_JednostkaRejestrowaLokali jrl)
        {
            if((jrl != null ? jrl.eGB_JednostkaRejestrowaLokali.Id : null) !=
                ((RejEGB_JednostkaRejestrowaLokali)comboBoxJednostkiRejestroweLokalowe.SelectedItem)?.eGB_JednostkaRejestrowaLokali?.Id)
            {
                if (jrl != null)
                {
                    foreach (RejEGB_JednostkaRejestrowaLokali item in comboBoxJednostkiRejestroweLokalowe.Items)
                    {
                        if (jrl.eGB_JednostkaRejestrowaLokali.Id == item.eGB_JednostkaRejestrowaLokali.Id)
                            comboBoxJednostkiRejestroweLokalowe.SelectedItem = item;
                    }
                }
                else
                {
                    comboBoxJednostkiRejestroweLokalowe.SelectedItem = null;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Moves the current cell of the visible share grid to the first row whose subject has the
        /// Id of featureMember, and returns true when such a row is found. The grid is the first
        /// ExDataGridView among the selected tab's direct controls; First throws if the tab holds
        /// none.
        /// </summary>
        private bool SetDataGridViewUdzialy(FeatureMember featureMember)
        {
            ExDataGridView dataGridView = tabControlPodmioty.SelectedTab.Controls.OfType<ExDataGridView>().First();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                RejEGB_Udzial udzial = (RejEGB_Udzial)row.DataBoundItem;
                // Rows without a bound share, or whose share has no subject, are skipped.
                if (udzial?.EGB_Podmiot != null)
                {
                    if (udzial.EGB_Podmiot.Id == featureMember?.Id)
                    {
                        // Setting CurrentCell to column 0 of the row makes it the current row; the
                        // method stops at the first match.
                        dataGridView.CurrentCell = dataGridView[0, row.Index];
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Shows the about dialog modally with the current license object.
        /// </summary>
        private void OProgramie()
        {
            FormOProgramie formOProgramie = new FormOProgramie(license, false);
            formOProgramie.ShowDialog();
        }

        /// <summary>
        /// Adds Licznik/Mianownik, computed in double, for ownership shares only. Shares without a
        /// numerator or denominator, or with a zero denominator, add nothing. For example, 1/2, 1/4
        /// and 3/0 sum to 0.75.
        /// </summary>
        private double PoliczSumeUdzialowWl(List<RejEGB_Udzial> udzialy)
        {
            double suma_udzialow = 0.0;

            foreach (RejEGB_Udzial rejEGB_Udzial in udzialy)
            {
                if(rejEGB_Udzial.eGB_UdzialWlasnosci != null)
                {
                    if(rejEGB_Udzial.Licznik != null && rejEGB_Udzial.Mianownik != null)
                    {
                        if(rejEGB_Udzial.Mianownik != 0)
                            suma_udzialow += (double)rejEGB_Udzial.Licznik / (double)rejEGB_Udzial.Mianownik;
                    }
                }
            }
            return suma_udzialow;
        }

        /// <summary>
        /// Opens the boundary-points window, creating it when it is missing or disposed.
        /// RefreshPunktyGraniczne runs before Show, so the window opens with the currently selected
        /// plot.
        /// </summary>
        private void PunktyGraniczne()
        {
            if (formPunktyGraniczne == null || formPunktyGraniczne.IsDisposed)
            {
                formPunktyGraniczne = new FormPunktyGraniczne(this);
                formPunktyGraniczne.TopMost = false;
            }

            RefreshPunktyGraniczne();

            formPunktyGraniczne.Show();
        }

        /// <summary>
        /// Opens the card-file window, creating it when it is missing or disposed. Unlike
        /// PunktyGraniczne, no refresh is called here.
        /// </summary>
        private void Kartoteka()
        {
            if (formKartoteka == null || formKartoteka.IsDisposed)
            {
                formKartoteka = new FormKartoteka(this);
                formKartoteka.TopMost = false;
            }
            formKartoteka.Show();
        }

        /// <summary>
        /// Opens the map preview. A new window is set up once: a toolbar item is removed, the
        /// selection handler is attached, an empty "Wyroznione" layer is inserted at index 0 for
        /// RefreshMap to replace by name, and boundary-settlement layers are added. An existing
        /// window only gets the manager's current feature collection.
        /// </summary>
        private void Podglad()
        {
            if (formPodglad == null || formPodglad.IsDisposed)
            {
                formPodglad = new FormOknoMapy(manager.FeatureCollection);
                formPodglad.TopMost = false;

                // Runs only for a new window; repeating it on the same window would remove a
                // further item.
                formPodglad.mapQueryToolStrip.Items.RemoveAt(1);

                // The handler is attached only at creation, so reopening the window does not add
                // duplicate subscriptions.
                formPodglad.MapFeatureSelected += MapFeatureSelected;
                formPodglad.MapBox.Map.Layers.Insert(0, new VectorLayer("Wyroznione"));
                ustaleniaGranic = new UstaleniaGranic(this);
                ustaleniaGranic.DodajDoPodgladuWarstwyDoUstalenGranic();
            }
            else
            {
                formPodglad.FeatureCollection = manager.FeatureCollection;
            }

            RefreshMap();
            formPodglad.Show();
        }

        /// <summary>
        /// Highlights on the map preview the plots of the land registration unit selected in the
        /// combo box. Nothing changes when no unit is selected or the preview is closed, so an
        /// earlier highlight stays in place.
        /// </summary>
        private void RefreshMap()
        {
            if (comboBoxJednostkiRejestroweGruntowe.SelectedItem != null)
            {
                if (((RejEGB_JednostkaRejestrowaGruntow)comboBoxJednostkiRejestroweGruntowe.SelectedItem).eGB_JednostkaRejestrowaGruntow != null)
                {
                    EGB_JednostkaRejestrowaGruntow jrg = ((RejEGB_JednostkaRejestrowaGruntow)comboBoxJednostkiRejestroweGruntowe.SelectedItem).eGB_JednostkaRejestrowaGruntow;

                    FeatureCollection featureCollection = manager.GetFeatures<EGB_DzialkaEwidencyjna>(jrg, true);

                    if (formPodglad != null && !formPodglad.IsDisposed)
                    {
                        // The marked layer is built under the name "Wyroznione" and then assigned
                        // over the placeholder of that name that Podglad inserted.
                        formPodglad.MapLayers.AddMarkedLayer(featureCollection, "Wyroznione", 1);
                        formPodglad.MapBox.Map.Layers["Wyroznione"] = formPodglad.MapLayers.GetVectorLayer("Wyroznione");
                        // With matching plots the map is moved to them; with none it zooms to the
                        // full extent and redraws.
                        if (featureCollection.Count > 0)
                        {
                            formPodglad.Find(featureCollection);
                        }
                        else
                        {
                            formPodglad.mapBox.Map.ZoomToExtents();
                            formPodglad.mapBox.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unwraps the underlying FeatureMember and forwards it to the other Wyszukaj overload; a
        /// null wrapper passes null on.
        /// </summary>
        public bool Wyszukaj(RejFeatureMember rejFeatureMember, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Wyszukaj(rejFeatureMember?.FeatureMember, selectTab, znajdzWKartotece);
        }
    }
}
