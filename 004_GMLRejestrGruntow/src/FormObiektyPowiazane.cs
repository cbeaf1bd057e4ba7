/*
 * Shows a small modal picker of related land-register objects and hands back the one the user
 * clicks. Callers either pass ready wrapper objects or raw GML feature members, which the second
 * constructor converts to their RejEGB_ wrapper types before binding. Wybierz decides whether the
 * window is needed at all: an empty list gives null, a single item is returned at once, and only
 * longer lists open the dialog at the mouse pointer. A click on a data row stores its bound object
 * in wybranyObiekt and sets DialogResult, which ends ShowDialog so Wybierz can return that object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExControls;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using GMLRejestrGruntow.Properties;

namespace GMLRejestrGruntow
{
    public partial class FormObiektyPowiazane : Form
    {
        /// <summary>
        /// Owning form, used here only to set each row's height before it is painted.
        /// </summary>
        private readonly FormRejestrGruntow formRejestrGruntow;
        /// <summary>
        /// Candidate objects; Wybierz counts them and Odswiez binds a fresh copy of them.
        /// </summary>
        private readonly IEnumerable<RejFeatureMember> listaObiektow;
        /// <summary>
        /// Filled only by a click on a data row, so Wybierz returns null when the dialog is closed
        /// without one.
        /// </summary>
        private RejFeatureMember wybranyObiekt;

        /// <summary>
        /// The enumerable is kept as passed, not copied, and is enumerated again by Odswiez and
        /// each call to Wybierz.
        /// </summary>
        public FormObiektyPowiazane(FormRejestrGruntow formRejestrGruntow, IEnumerable<RejFeatureMember> listaObiektow)
        {
            InitializeComponent();
            this.formRejestrGruntow = formRejestrGruntow;
            this.listaObiektow = listaObiektow;
            Odswiez();
            exDataGridView.CellClick += ExDataGridView_CellClick;
        }

        /// <summary>
        /// Feature members are wrapped one by one into a new list before anything is bound.
        /// </summary>
        public FormObiektyPowiazane(FormRejestrGruntow formRejestrGruntow, IEnumerable<FeatureMember> listaObiektow)
        {
            InitializeComponent();
            this.formRejestrGruntow = formRejestrGruntow;
            var lista = new List<RejFeatureMember>();
            // The first type test that matches picks the wrapper, and members whose type is not
            // listed are skipped, so the list can end up shorter than the input.
            foreach (var fm in listaObiektow)
            {
                if (fm is EGB_JednostkaEwidencyjna)
                {
                    // The inner cast to the EGB_ type fixes the static type that the outer cast to
                    // the RejEGB_ wrapper is applied to; every branch below follows the same
                    // pattern.
                    lista.Add((RejEGB_JednostkaEwidencyjna) (EGB_JednostkaEwidencyjna) fm);
                }
                else if (fm is EGB_ObrebEwidencyjny)
                {
                    lista.Add((RejEGB_ObrebEwidencyjny) (EGB_ObrebEwidencyjny) fm);
                }
                else if (fm is EGB_ArkuszEwidencyjny)
                {
                    lista.Add((RejEGB_ArkuszEwidencyjny) (EGB_ArkuszEwidencyjny) fm);
                }
                else if (fm is EGB_DzialkaEwidencyjna)
                {
                    lista.Add((RejEGB_DzialkaEwidencyjna) (EGB_DzialkaEwidencyjna) fm);
                }
                else if (fm is EGB_PunktGraniczny)
                {
                    lista.Add((RejEGB_PunktGraniczny) (EGB_PunktGraniczny) fm);
                }
                else if (fm is EGB_KonturKlasyfikacyjny)
                {
                    lista.Add((RejEGB_KonturKlasyfikacyjny) (EGB_KonturKlasyfikacyjny) fm);
                }
                else if (fm is EGB_KonturUzytkuGruntowego)
                {
                    lista.Add((RejEGB_KonturUzytkuGruntowego) (EGB_KonturUzytkuGruntowego) fm);
                }
                else if (fm is EGB_Klasouzytek)
                {
                    lista.Add((RejEGB_Klasouzytek) (EGB_Klasouzytek) fm);
                }
                else if (fm is EGB_Budynek)
                {
                    lista.Add((RejEGB_Budynek) (EGB_Budynek) fm);
                }
                else if (fm is EGB_BlokBudynku)
                {
                    lista.Add((RejEGB_BlokBudynku) (EGB_BlokBudynku) fm);
                }
                else if (fm is EGB_ObiektTrwaleZwiazanyZBudynkiem)
                {
                    lista.Add((RejEGB_ObiektTrwaleZwiazanyZBudynkiem) (EGB_ObiektTrwaleZwiazanyZBudynkiem) fm);
                }
                else if (fm is EGB_LokalSamodzielny)
                {
                    lista.Add((RejEGB_LokalSamodzielny) (EGB_LokalSamodzielny) fm);
                }
                else if (fm is EGB_PomieszczeniePrzynalezneDoLokalu)
                {
                    lista.Add((RejEGB_PomieszczeniePrzynalezneDoLokalu) (EGB_PomieszczeniePrzynalezneDoLokalu) fm);
                }
                else if (fm is EGB_Instytucja)
                {
                    lista.Add((RejEGB_Instytucja) (EGB_Instytucja) fm);
                }
                else if (fm is EGB_PodmiotGrupowy)
                {
                    lista.Add((RejEGB_PodmiotGrupowy) (EGB_PodmiotGrupowy) fm);
                }
                else if (fm is EGB_OsobaFizyczna)
                {
                    lista.Add((RejEGB_OsobaFizyczna) (EGB_OsobaFizyczna) fm);
                }
                else if (fm is EGB_Malzenstwo)
                {
                    lista.Add((RejEGB_Malzenstwo) (EGB_Malzenstwo) fm);
                }
                else if (fm is EGB_ZarzadSpolkiWspolnotyGruntowej)
                {
                    lista.Add((RejEGB_ZarzadSpolkiWspolnotyGruntowej) (EGB_ZarzadSpolkiWspolnotyGruntowej) fm);
                }
                else if (fm is EGB_UdzialWlasnosci)
                {
                    lista.Add((RejEGB_UdzialWlasnosci) (EGB_UdzialWlasnosci) fm);
                }
                else if (fm is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
                {
                    lista.Add((RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST) (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST) fm);
                }
                else if (fm is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
                {
                    lista.Add((RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) fm);
                }
                else if (fm is EGB_UdzialDzierzawy)
                {
                    lista.Add((RejEGB_UdzialDzierzawy) (EGB_UdzialDzierzawy) fm);
                }
                else if (fm is EGB_Adres)
                {
                    lista.Add((RejEGB_Adres) (EGB_Adres) fm);
                }
                else if (fm is EGB_Dzierzawa)
                {
                    lista.Add((RejEGB_Dzierzawa) (EGB_Dzierzawa) fm);
                }
                else if (fm is EGB_JednostkaRejestrowaGruntow)
                {
                    lista.Add((RejEGB_JednostkaRejestrowaGruntow) (EGB_JednostkaRejestrowaGruntow) fm);
                }
                else if (fm is EGB_JednostkaRejestrowaBudynkow)
                {
                    lista.Add((RejEGB_JednostkaRejestrowaBudynkow) (EGB_JednostkaRejestrowaBudynkow) fm);
                }
                else if (fm is EGB_JednostkaRejestrowaLokali)
                {
                    lista.Add((RejEGB_JednostkaRejestrowaLokali) (EGB_JednostkaRejestrowaLokali) fm);
                }
                else if (fm is EGB_Zmiana)
                {
                    lista.Add((RejEGB_Zmiana) (EGB_Zmiana) fm);
                }
                else if (fm is EGB_OperatTechniczny)
                {
                    lista.Add((RejEGB_OperatTechniczny) (EGB_OperatTechniczny) fm);
                }
            }

            // Holding the converted list means Wybierz counts only recognised members, e.g. three
            // inputs with one of an unlisted type give two rows and open the dialog.
            this.listaObiektow = lista;
            Odswiez();
            exDataGridView.CellClick += ExDataGridView_CellClick;
        }

        private void ExDataGridView_CellClick(object sender, EventArgs e)
        {
            // The handler is typed with EventArgs, so the cell arguments are recovered by a cast;
            // header clicks report RowIndex -1 and are ignored.
            var args = e as DataGridViewCellEventArgs;
            if (args != null && args.RowIndex < 0)
                return;
            // With no current row or a bound item of another type the result is null, which
            // Wybierz then returns.
            wybranyObiekt = exDataGridView.CurrentRow?.DataBoundItem as RejFeatureMember;
            // Setting DialogResult on a modal form closes it, so the first click on any data cell picks
            // the record.
            DialogResult = DialogResult.OK;
        }

        public void Odswiez()
        {
            // The binding list is built from a new List snapshot, so later changes to
            // listaObiektow appear only after another Odswiez.
            exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejFeatureMember>(listaObiektow.ToList().ConvertAll(x => x)), null), true);
            // Every column generated from the bound type is hidden first, and only the two named
            // below are shown again.
            foreach (DataGridViewColumn column in exDataGridView.Columns)
            {
                column.Visible = false;
            }

            // Named columns are looked up only when the binding produced columns, since a missing
            // name returns null and the property assignments would then throw.
            if (exDataGridView.Columns.Count > 0)
            {
                exDataGridView.Columns["Nazwa"].Visible = true;
                exDataGridView.Columns["FeatureMember"].Visible = true;
                // Width is in pixels and replaces the automatic size for the identifier column.
                exDataGridView.Columns["FeatureMember"].Width = 250;
                exDataGridView.Columns["FeatureMember"].HeaderText = "Identyfikator";
            }
        }

        public RejFeatureMember Wybierz()
        {
            // Count() enumerates the sequence each time it is called, here up to twice before the
            // dialog opens.
            if (listaObiektow == null || listaObiektow.Count() == 0)
                return null;
            // A single candidate is returned without showing the window or waiting for a click.
            if (listaObiektow.Count() == 1)
                return listaObiektow.First();

            // Manual start position is required, otherwise the form's default placement would
            // override the location set next, the pointer position.
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(Cursor.Position.X, Cursor.Position.Y);

            // Blocks until a click sets DialogResult or the user closes the window.
            ShowDialog();
            return wybranyObiekt;
        }

        private void ExDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row height is decided by the main form so rows here match its grids.
            formRejestrGruntow.DostosujWysokoscWiersza(exDataGridView.Rows[e.RowIndex]);
        }
    }
}
