/*
 * Lists the boundary points of one parcel in a read-only grid. Setting RejEGB_DzialkaEwidencyjna
 * rebinds the grid to that parcel's points, and Find moves the current row to a point by comparing
 * Id values. Its only toolbar button forwards clicks to the main window's handler, so that report
 * runs with the main window's state.
 */
using ExControls;
using SytaVio.EGiB.PunktGraniczny;
using System;
using System.Linq;
using System.Windows.Forms;

namespace GMLRejestrGruntow.PunktyGraniczne
{
    /// <summary>
    /// Boundary points of the parcel chosen in the main window, with the summary of the land unit's
    /// boundary points from the toolbar.
    /// </summary>
    public class FormPunktyGraniczne : Form
    {
        /// <summary>
        /// The main window, kept so that the toolbar button can call its handler.
        /// </summary>
        private readonly FormRejestrGruntow formRejestrGruntow;
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripButton toolStripButtonZestawienie = new ToolStripButton();
        private readonly ExDataGridView exDataGridView = new ExDataGridView();
        /// <summary>
        /// Backing field for the property below; it keeps the parcel even when that parcel has no
        /// points.
        /// </summary>
        private RejEGB_DzialkaEwidencyjna rejEGB_DzialkaEwidencyjna;

        public FormPunktyGraniczne(FormRejestrGruntow formRejestrGruntow)
        {
            this.formRejestrGruntow = formRejestrGruntow;
            Text = "Punkty graniczne";
            Width = 700;
            Height = 400;

            toolStripButtonZestawienie.Text = "Wykaz punktów granicznych dla JRG";
            toolStripButtonZestawienie.Image = Properties.Resources.report;
            // The lambda reads the field on each click, so it always calls the window passed to
            // the constructor.
            toolStripButtonZestawienie.Click += (sender, e) => this.formRejestrGruntow.ZestawieniePunktToolStripMenuItem_Click(sender, e);
            toolStrip.Items.Add(toolStripButtonZestawienie);

            exDataGridView.Dock = DockStyle.Fill;
            // Read-only, no new row and whole-row selection, so Find can mark a point by making
            // one row current.
            exDataGridView.ReadOnly = true;
            exDataGridView.AllowUserToAddRows = false;
            exDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            Controls.Add(exDataGridView);
            // Added after the grid, the toolbar is docked first and the Fill grid takes the
            // remaining space below it, so the toolbar does not cover the top rows.
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// The parcel whose points are listed; null empties the list.
        /// </summary>
        public RejEGB_DzialkaEwidencyjna RejEGB_DzialkaEwidencyjna
        {
            get => rejEGB_DzialkaEwidencyjna;
            set
            {
                rejEGB_DzialkaEwidencyjna = value;
                // The null-conditional chain gives null when there is no parcel, no parcel data or
                // no point list, and each of these cases clears the grid.
                var punkty = value?.eGB_DzialkaEwidencyjna?.PunktGranicyDzialki;
                if (punkty == null)
                {
                    exDataGridView.DataSource = null;
                }
                else
                {
                    // Each point is cast to the row type RejEGB_PunktGraniczny and bound through a
                    // new BindingSource, so rows follow the order of PunktGranicyDzialki.
                    exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_PunktGraniczny>(punkty.ConvertAll(x => (RejEGB_PunktGraniczny)x)), null), true);
                }
            }
        }

        /// <summary>
        /// Makes the row of the point current; false when the point is not listed.
        /// </summary>
        public bool Find(EGB_PunktGraniczny eGB_PunktGraniczny)
        {
            foreach (DataGridViewRow row in exDataGridView.Rows)
            {
                // Rows are matched by Id; when the argument is null, its Id is null too, and the
                // first row whose point or Id is null matches.
                if (((RejEGB_PunktGraniczny)row.DataBoundItem)?.eGB_PunktGraniczny?.Id == eGB_PunktGraniczny?.Id)
                {
                    // The cell in column 0 of the matching row becomes current, and whole-row
                    // selection then marks the entire row.
                    exDataGridView.CurrentCell = exDataGridView[0, row.Index];
                    return true;
                }
            }
            return false;
        }
    }
}
