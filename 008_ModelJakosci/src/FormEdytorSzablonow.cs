using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SytaVio;

namespace ModelJakosci
{
    /// <summary>
    /// Formatka do edycji szablonów
    /// </summary>
    public partial class FormEdytorSzablonow : Form
    {
        /// <summary>
        /// Klucz domyślny lub wybrany w programie
        /// </summary>
        private string key;

        /// <summary>
        /// Szablon do edycji
        /// </summary>
        private Szablon szablon;

        /// <summary>
        /// Źródło danych do edytora
        /// </summary>
        private SzablonBindingList szablonBindingList;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="key">klucz szablonu</param>
        /// <param name="szablon">szablon do edycji</param>
        public FormEdytorSzablonow(string key, Szablon szablon = null)
        {

            if (szablon != null) this.szablon = szablon;

            // A null key falls back to the default key.
            if (key != null) this.key = key;
            else this.key = Szablon.defaultKey;

            InitializeComponent();
            InitializeDataGridView();

            if (szablon != null) Title(szablon.FileName);
        }

        /// <summary>
        /// Inicjalizacja komponentu do edycji
        /// </summary>
        private void InitializeDataGridView()
        {
            // Each call builds a fresh list, dropping rows from the previous template.
            szablonBindingList = new SzablonBindingList();

            // With no template, the grid is left as it was.
            if (szablon != null)
            {
                foreach (SzablonPoz poz in szablon.Values) szablonBindingList.Add(new SzablonBindingListPoz(poz));
                // The previous setup's combo column would stay beside the regenerated columns.
                exDataGridView.Columns.Clear();
                exDataGridView.DataSource = szablonBindingList;

                // usunięcie domyślnej kolumny
                exDataGridView.Columns.RemoveAt(2);

                // This replaces the removed column at the same index, so the widths below still
                // line up. It binds to the WagaBledu property, so a weight can only be picked from
                // the enum values.
                var comboBoxColumn = new DataGridViewComboBoxColumn();
                comboBoxColumn.DataSource = Enum.GetValues(typeof(WagaBledu));
                comboBoxColumn.Name = "Waga błędu";
                comboBoxColumn.ValueType = typeof(WagaBledu);
                comboBoxColumn.DataPropertyName = "WagaBledu";
                comboBoxColumn.FlatStyle = FlatStyle.Flat;
                exDataGridView.Columns.Insert(2, comboBoxColumn);

                exDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                foreach (DataGridViewColumn c in exDataGridView.Columns) c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                // These indices assume seven columns after the swap above. With fewer columns, the
                // indexer throws.
                exDataGridView.Columns[0].Width = 60;
                exDataGridView.Columns[1].Width = 60;
                exDataGridView.Columns[2].Width = 100;
                exDataGridView.Columns[3].Width = 130;
                exDataGridView.Columns[4].Width = 250;
                exDataGridView.Columns[5].Width = 500;
                exDataGridView.Columns[6].Width = 600;

                // The column bound to NrBledu: Mono names generated columns by their display name.
                exDataGridView.Sort(exDataGridView.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "NrBledu"), ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Ustawienie tytułu okna edycji
        /// </summary>
        /// <param name="title"></param>
        private void Title(string title)
        {
            this.Text = String.Format("Edytor szablonów ({0})", title);
        }

        /// <summary>
        /// Nowy szablon z wszystkimi błędami z wyłączeniem powielonych w zasięg mapy i mapie zasadniczej
        /// </summary>
        private void Nowy()
        {
            // The default button is No. No and Cancel both keep the current template.
            if (MessageBox.Show("Utworzyć nowy szablon?", "Tworzenie nowego szablonu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                szablon = new Szablon();
                foreach(BladKatalogowy err in KatalogBledow.ListaBledow.Values)
                {
                    int key = err.nrBledu;
                    // Numbers above 99999 and from 501 to 999 are skipped. For example, 500 and
                    // 1000 are kept, while 501, 999 and 100000 are not. Each kept error is enabled
                    // with its catalogue weight.
                    if (key > 99999) continue;
                    if(key > 500 && key < 1000) continue;
                    szablon.Add(key, new SzablonPoz(key, true, (WagaBledu)err.wagaBledu));
                }
                Title("Nowy");
                InitializeDataGridView();
            }
        }

        /// <summary>
        /// Otwarcie szablonu; z wciśniętym klawiszem Shift wczytuje szablon bez sprawdzania błędów i ostrzeżeń katalogowych
        /// </summary>
        /// <param name="fileName">szablon</param>
        private void Open(string fileName)
        {
            // Only Shift on its own counts. Shift with Ctrl or Alt loads with the key and
            // validation.
            if (ModifierKeys == Keys.Shift) szablon = new Szablon(fileName, null, false);
            else szablon = new Szablon(fileName, key);
            InitializeDataGridView();
            this.Title(szablon.FileName);
         }

        /// <summary>
        /// Zapisz szablon
        /// </summary>
        private void Save()
        {
            // Pushes the value of the cell still being edited into its bound row before writing.
            exDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (ModifierKeys == Keys.Shift) szablon.Zapisz(key, false);
            else szablon.Zapisz(key, true);

            System.Windows.Forms.MessageBox.Show("Zapisano szablon: " + szablon.FileName, "Zapisywanie szablonu", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Zapisz jako
        /// </summary>
        /// <param name="fileName"></param>
        private void SaveAs(string fileName)
        {
            // The name and title change before Save runs. If Save throws, they keep the new name.
            // With no template open, an empty one is saved under the name.
            if (szablon == null) szablon = new Szablon();
            szablon.FileName = fileName;
            Title(fileName);
            Save();
        }

        /// <summary>
        /// Otwórz plik
        /// </summary>
        private void ToolStripButtonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK) Open(openFileDialog.FileName);
        }

        /// <summary>
        /// Zapisz plik
        /// </summary>
        private void ToolStripButtonSave_Click(object sender, EventArgs e)
        {
            if (szablon == null)
            {
                ToolStripButtonSaveAs_Click(sender, e);
                return;
            }
            Save();
        }

        /// <summary>
        /// Zapisz jako ...
        /// </summary>
        private void ToolStripButtonSaveAs_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK) SaveAs(saveFileDialog.FileName);
        }

        /// <summary>
        /// Utwórz szablon
        /// </summary>
        private void ToolStripButtonNowy_Click(object sender, EventArgs e)
        {
            Nowy();
        }
    }
}
