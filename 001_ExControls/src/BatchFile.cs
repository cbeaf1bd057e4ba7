/*
 * Shows a user-picked set of GML files in a read-only grid bound to a ListaPlikow, with buttons to
 * add files, remove the selected ones and clear the list. The constructor builds the designer
 * controls first and then binds and lays out the grid, because the grid's columns exist only once
 * its data source is set. Each button handler changes the shared list through a helper and then
 * rewrites the label text; the grid follows the list through binding, not through direct row
 * edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ExControls
{
    public partial class BatchFile : UserControl
    {
        /// <summary>
        /// This is the same instance the grid is bound to, so entries added or removed through it
        /// show up in the grid.
        /// </summary>
        public ListaPlikow ListaPlikow { get { return listaPlikow; } }
        private ListaPlikow listaPlikow = new ListaPlikow();

        public BatchFile()
        {
            InitializeComponent();
            InitializeInterface();
        }

        private void InitializeInterface()
        {
            // DataGridViewListaPlikow
            InitializeDataGridViewListaPlikow();

            // InitializeToolTips
            InitializeToolTips();

            // Transparenty
            BackColor = Color.Transparent;
            labelListaPlikow.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The columns are generated from Plik's public properties when the data source is set and
        /// are looked up here by property name, so renaming a Plik property breaks these lines.
        /// </summary>
        private void InitializeDataGridViewListaPlikow()
        {
            dataGridViewListaPlikow.ReadOnly = true;

            // Data Source
            dataGridViewListaPlikow.DataSource = listaPlikow;

            // Basic layout
            dataGridViewListaPlikow.AllowUserToResizeColumns = false;
            dataGridViewListaPlikow.AllowUserToResizeRows = false;
            dataGridViewListaPlikow.RowHeadersVisible = false;
            dataGridViewListaPlikow.ColumnHeadersVisible = false;

            // Display indexes
            dataGridViewListaPlikow.Columns["OK"].DisplayIndex = 0;
            dataGridViewListaPlikow.Columns["OK"].Width = 30;

            // Size stays bound but hidden, while SizeSimple shows the same value in readable form.
            dataGridViewListaPlikow.Columns["Size"].Visible = false;
            dataGridViewListaPlikow.Columns["Size"].DisplayIndex = 1;

            dataGridViewListaPlikow.Columns["SizeSimple"].DisplayIndex = 2;
            dataGridViewListaPlikow.Columns["SizeSimple"].HeaderText = "ROZMIAR";
            dataGridViewListaPlikow.Columns["SizeSimple"].AutoSizeMode = 
                DataGridViewAutoSizeColumnMode.AllCells;

            dataGridViewListaPlikow.Columns["FileName"].DisplayIndex = 3;
            dataGridViewListaPlikow.Columns["FileName"].HeaderText = "NAZWA PLIKU";
            // Fill gives FileName whatever width is left after OK's fixed 30 and SizeSimple's
            // content width.
            dataGridViewListaPlikow.Columns["FileName"].AutoSizeMode = 
                DataGridViewAutoSizeColumnMode.Fill;
        }

        private void InitializeToolTips()
        {
            ToolTip plusToolTip = new ToolTip();
            plusToolTip.SetToolTip(buttonDodajPliki, "Dodaj pliki do listy");

            ToolTip minusToolTip = new ToolTip();
            minusToolTip.SetToolTip(buttonUsunPliki, "Usuń pliki z listy");

            ToolTip minusToolTip2 = new ToolTip();
            minusToolTip2.SetToolTip(buttonWyczyscListePlikow, "Wyczyść listę plików");
        }

        /// <summary>
        /// Names already in the list are skipped, so picking a listed file again leaves the count
        /// unchanged.
        /// </summary>
        private void DodajPliki()
        {
            foreach (var fileName in openFileDialog.FileNames)
            {
                listaPlikow.AddIfNotExists(new Plik(fileName));
            }
        }

        private void UsunPliki()
        {
            foreach (DataGridViewRow row in dataGridViewListaPlikow.SelectedRows)
            {
                // DataBoundItem is the Plik behind the row, and removing it from the list also
                // removes the row through the binding.
                listaPlikow.Remove(row.DataBoundItem as Plik);
            }
        }

        private void WyczyscPliki()
        {
            listaPlikow.Clear();
        }


        private void ButtonWyczyscListePlikow_Click(object sender, EventArgs e)
        {
            WyczyscPliki();
            // After clearing, the label drops the count instead of showing zero.
            labelListaPlikow.Text = "Lista plików:";
        }


        private void ButtonUsunPliki_Click(object sender, EventArgs e)
        {
            if (dataGridViewListaPlikow.SelectedRows != null && dataGridViewListaPlikow.SelectedRows.Count > 0)
            {
                UsunPliki();
            }

            // This runs even when nothing is selected, so the label always shows the current
            // count, such as "Lista plików (3):".
            labelListaPlikow.Text = string.Format("Lista plików ({0}):", listaPlikow.Count);
        }

        // Dodaj nowy plik
        private void ButtonDodajPliki_Click(object sender, EventArgs e)
        {
            // Jeżeli wybrano pliki
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                DodajPliki();

                labelListaPlikow.Text = string.Format("Lista plików ({0}):", listaPlikow.Count);
            }
        }
    }
}
