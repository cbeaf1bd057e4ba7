/*
 * Extends the WinForms grid with data-source helpers: column generation from property attributes,
 * saving and restoring column widths and visibility by name, text search, tab-separated import and
 * export through strings, files and the clipboard, and paged printing. A right-click on a column
 * header records a column index, and the header context menu's hide, show and filter handlers act
 * on that column. Filtering goes through the data source as an IBindingListView. The per-column
 * checked-value maps in filters are joined into one filter expression, and both the maps and the
 * list filter are cleared whenever the data source changes. Long loops report progress through
 * RecordProcessed, and print paging state is kept in fields across PrintPage calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Drawing;

namespace ExControls {

    public class ExDataGridView : DataGridView {

        /// <summary>
        /// One event-args instance is reused for every progress report, so a handler that keeps it
        /// will see its values change on the next report.
        /// </summary>
        ExProgressEventArgs progressEventArgs = new ExProgressEventArgs();
        
        public ExDataGridView() {
            InitializeComponent();
            // This entry is replaced when the hover handler rebuilds the filter submenu.
            menuItemFilter.DropDown.Items.Add("(Wszystko)");
            // Lets the filter submenu stay open while values are toggled; see
            // MenuItemFilterDropDown_Closing.
            menuItemFilter.DropDown.Closing += new ToolStripDropDownClosingEventHandler(MenuItemFilterDropDown_Closing);
        }

        public event EventHandler<ExProgressEventArgs> RecordProcessed;
        
        /// <summary>
        /// Reports progress as counter of count, for example 3 of 10 after the third row; every
        /// caller here passes a one-based counter.
        /// </summary>
        void OnRecordProcessed(int counter, int count, string message = null) {
            progressEventArgs.Counter = counter;
            progressEventArgs.Count = count;
            progressEventArgs.Message = message;
            if (RecordProcessed != null) {
                RecordProcessed(this, progressEventArgs);
            }
        }

        /// <summary>
        /// Per-column state saved by RememberColumnSettings under the column name; only visible and
        /// width are filled in.
        /// </summary>
        private class ColumnSettings {
            public bool visible;
            public int width;
            public int displayIndex;
        }


        #region InitializeComponent
        private PrintDocument printDocument;
        private System.Windows.Forms.ContextMenuStrip columnHeaderContextMenuStrip;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem menuItemHideColumn;
        private ToolStripMenuItem menuItemShowColumn;
        private ToolStripMenuItem menuItemShowAllColumns;
        /// <summary>
        /// Index of the column whose header was last right-clicked; the hide, filter hover and
        /// filter click handlers all read it.
        /// </summary>
        private int currentColumnIndex = 0;
        private ToolStripMenuItem menuItemFilter;
        private ToolStripMenuItem menuItemFilterRemove;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Builds the print document and the header context menu, and wires their events along with
        /// the grid's DataSourceChanged and ColumnHeaderMouseClick handlers.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExDataGridView));
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.columnHeaderContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemHideColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowAllColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFilterRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeaderContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // printDocument
            // 
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            // 
            // columnHeaderContextMenuStrip
            // 
            this.columnHeaderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHideColumn,
            this.menuItemShowColumn,
            this.menuItemShowAllColumns,
            this.toolStripSeparator1,
            this.menuItemFilter,
            this.menuItemFilterRemove});
            this.columnHeaderContextMenuStrip.Name = "dataGridContextMenuStrip";
            this.columnHeaderContextMenuStrip.Size = new System.Drawing.Size(208, 120);
            this.columnHeaderContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ColumnHeaderContextMenuStrip_Opening);
            // 
            // menuItemHideColumn
            // 
            this.menuItemHideColumn.Image = ((System.Drawing.Image)(resources.GetObject("menuItemHideColumn.Image")));
            this.menuItemHideColumn.Name = "menuItemHideColumn";
            this.menuItemHideColumn.Size = new System.Drawing.Size(207, 22);
            this.menuItemHideColumn.Text = "Ukryj kolumnę";
            this.menuItemHideColumn.Click += new System.EventHandler(this.MenuItemHideColumn_Click);
            // 
            // menuItemShowColumn
            // 
            this.menuItemShowColumn.Image = ((System.Drawing.Image)(resources.GetObject("menuItemShowColumn.Image")));
            this.menuItemShowColumn.Name = "menuItemShowColumn";
            this.menuItemShowColumn.Size = new System.Drawing.Size(207, 22);
            this.menuItemShowColumn.Text = "Pokaż kolumnę";
            // 
            // menuItemShowAllColumns
            // 
            this.menuItemShowAllColumns.Image = ((System.Drawing.Image)(resources.GetObject("menuItemShowAllColumns.Image")));
            this.menuItemShowAllColumns.Name = "menuItemShowAllColumns";
            this.menuItemShowAllColumns.Size = new System.Drawing.Size(207, 22);
            this.menuItemShowAllColumns.Text = "Pokaż wszystkie kolumny";
            this.menuItemShowAllColumns.Click += new System.EventHandler(this.MenuItemShowAllColumns_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // menuItemFilter
            // 
            this.menuItemFilter.Image = ((System.Drawing.Image)(resources.GetObject("menuItemFilter.Image")));
            this.menuItemFilter.Name = "menuItemFilter";
            this.menuItemFilter.Size = new System.Drawing.Size(207, 22);
            this.menuItemFilter.Text = "Filtr";
            this.menuItemFilter.MouseHover += new System.EventHandler(this.MenuItemFilter_MouseHover);
            // 
            // menuItemFilterRemove
            // 
            this.menuItemFilterRemove.Image = ((System.Drawing.Image)(resources.GetObject("menuItemFilterRemove.Image")));
            this.menuItemFilterRemove.Name = "menuItemFilterRemove";
            this.menuItemFilterRemove.Size = new System.Drawing.Size(207, 22);
            this.menuItemFilterRemove.Text = "Usuń filtr";
            this.menuItemFilterRemove.Click += new System.EventHandler(this.MenuItemFilterRemove_Click);
            // 
            // ExDataGridView
            // 
            this.DataSourceChanged += new System.EventHandler(this.ExDataGridView_DataSourceChanged);
            this.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_ColumnHeaderMouseClick);
            this.columnHeaderContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion //InitializeComponent


        #region Columns Settings

        /// <summary>
        /// Keyed by column name, so settings survive replacing the column objects as long as the
        /// names match; entries are never removed.
        /// </summary>
        Dictionary<string, ColumnSettings> columnsSettings = new Dictionary<string, ColumnSettings>();

        public void RememberColumnsSettings() {
            foreach (DataGridViewColumn c in Columns) {
                RememberColumnSettings(c);
            }
        }

        /// <summary>
        /// Adds an entry the first time a name is seen, then overwrites visibility and width on
        /// each call.
        /// </summary>
        public void RememberColumnSettings(DataGridViewColumn c) {
            if (!columnsSettings.ContainsKey(c.Name)) {
                columnsSettings.Add(c.Name, new ColumnSettings());
            }
            columnsSettings[c.Name].visible = c.Visible;
            columnsSettings[c.Name].width = c.Width;
        }

        /// <summary>
        /// Names with no matching column in the current grid are skipped, so a restore after a
        /// source change only touches columns that still exist.
        /// </summary>
        public void RestoreColumnsSettings() {
            foreach (KeyValuePair<string, ColumnSettings> kvp in columnsSettings) {
                if (Columns.Contains(kvp.Key)) {
                    Columns[kvp.Key].Visible = kvp.Value.visible;
                    Columns[kvp.Key].Width = kvp.Value.width;
                }
            }
        }

        /// <summary>
        /// Rebuilds Columns from the data source's browsable properties, one expandable column
        /// each, applying the width, format, display order and visibility attributes.
        /// </summary>
        public void GenerateColumns() {
            // Mono's grid would otherwise add its own bound columns beside these ones.
            AutoGenerateColumns = false;
            Columns.Clear();
            // The IList cast requires a list source; a null or empty one leaves Columns cleared.
            if (DataSource != null && ((IList)DataSource).Count > 0) {
                var item = ((IList)DataSource)[0];
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
                // Takes the item properties that the data source gives its bound grid (ITypedList,
                // as BindingSource has), so the columns match the grid's binding; another kind of
                // source throws here. The first item is read but not used.
                foreach (PropertyDescriptor property in ((ITypedList)DataSource).GetItemProperties(null)) {
                    if (property.IsBrowsable) {
                        properties.Add(property);
                    }
                }

                // Display indexes from attributes may have gaps, so this table marks which ones
                // are used and they are then packed into consecutive positions; attribute indexes
                // must lie in 0–255.
                int[] order = new int[256];
                foreach (PropertyDescriptor property in properties) {
                    DisplayIndexAttribute di = (DisplayIndexAttribute)property.Attributes[typeof(DisplayIndexAttribute)];
                    if (di != null) {
                        order[(int)di.index] = 1;
                    }
                }

                // Replaces each mark with its rank: attributes 3 and 7 become positions 0 and 1,
                // so DisplayIndex stays below the column count.
                int o = 0;
                for (int i = 0; i < order.Length; i++) {
                    if (order[i] == 1) {
                        order[i] = o++;
                    }
                }

                foreach (PropertyDescriptor property in properties) {
                    DataGridViewExpandableColumn col = new DataGridViewExpandableColumn();
                    col.Name = property.Name;
                    col.DataPropertyName = property.Name;
                    col.HeaderText = property.DisplayName;
                    foreach (Attribute attr in property.Attributes) {
                        if (attr is ColumnWidthAttribute) {
                            col.Width = ((ColumnWidthAttribute)attr).width;
                        }
                        if (attr is CellFormatAttribute) {
                            col.DefaultCellStyle.Format = ((CellFormatAttribute)attr).format;
                        }
                        if (attr is DisplayIndexAttribute) {
                            // Uses the packed rank, not the raw attribute index.
                            col.DisplayIndex = order[(int)((DisplayIndexAttribute)attr).index];
                        }
                        if (attr is VisibleAttribute) {
                            col.Visible = ((VisibleAttribute)attr).visible;
                        }
                    }
                    Columns.Add(col);
                }
            }
        }

        /// <summary>
        /// Copies each DataTable column's Caption into the header of the grid column bound to it by
        /// DataPropertyName; unmatched columns keep their header.
        /// </summary>
        public void SetColumnNames(DataTable dataTable) {
            foreach (DataGridViewColumn c in Columns) {
                if (dataTable.Columns.Contains(c.DataPropertyName)) {
                    c.HeaderText = dataTable.Columns[c.DataPropertyName].Caption;
                }
            }
        }

        #endregion


        #region Find 

        /// <summary>
        /// Matches by reference against each row's bound item and makes the first match current;
        /// returns false when no row holds o.
        /// </summary>
        public bool Find(object o) {
            foreach (DataGridViewRow dataGridViewRow in Rows) {
                if (dataGridViewRow.DataBoundItem == o) {
                    SetCurrentRow(dataGridViewRow.Index);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Case-insensitive substring search over visible cells' formatted text. It starts with the
        /// row after the current one and wraps, so each row is visited once and the current row
        /// last: with 5 rows and row 3 current, the order is 4, 0, 1, 2, 3. Columns are scanned in
        /// collection order, not display order, and the first hit becomes the current cell. Returns
        /// false when there is no current row.
        /// </summary>
        public bool Find(string text) {
            if (this.CurrentRow == null) {
                return false;
            }
            int c = this.CurrentRow.Index;
            bool found = false;
            for (int r = 0; r < this.Rows.Count; r++) {
                c++;
                if (c == this.Rows.Count) {
                    c = 0;
                }
                for (int i = 0; i < this.Columns.Count; i++) {
                    if (this.Columns[i].Visible) {
                        string columnName = this.Columns[i].Name;
                        string txt = text.ToUpper();
                        if ((this.Rows[c].Cells[columnName].FormattedValue ?? string.Empty).ToString().ToUpper().Contains(txt)) {
                            found = true;
                            this.CurrentCell = this.Rows[c].Cells[columnName];
                            break;
                        }
                    }
                }
                if (found == true) {
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Makes the row current through its first visible column, because a hidden cell can't
        /// become the current cell; with no visible column nothing changes.
        /// </summary>
        public void SetCurrentRow(int index) {
            for (int i = 0; i < ColumnCount; i++) {
                if (Columns[i].Visible) {
                    CurrentCell = this[i, index];
                    this.Rows[index].Selected = true;
                    break;
                }
            }
        }

        #endregion

        #region Filter 

        /// <summary>
        /// Narrows the bound list to rows whose column equals the current cell's stored value;
        /// needs a current cell and an IBindingListView source. For example, an existing A='1'
        /// filter and a cell in column B holding 2 give A='1' AND B='2'.
        /// </summary>
        public void FilterByCell() {
            DataGridViewCell cell = this.CurrentCell;
            string filter = "";
            filter += ((IBindingListView)DataSource).Filter;
            if (filter.Length > 0) {
                filter += " AND ";
            }
            // The stored value is placed between single quotes; the list strips only the outer
            // ones, so a quote inside the value stays. Each call adds an AND clause to any filter
            // already set.
            filter += Columns[cell.ColumnIndex].DataPropertyName + "='" + (cell.Value ?? string.Empty) + "'";  
            ((IBindingListView)DataSource).Filter = filter;
        }

        /// <summary>
        /// Clears any list filter but leaves the filters map alone; the menu and DataSourceChanged
        /// handlers clear that map themselves.
        /// </summary>
        public void FilterRemove() {
            if (DataSource != null) {
                ((IBindingListView)DataSource).RemoveFilter();
            }
        }

        #endregion

        #region CSV

        /// <summary>
        /// Writes the visible columns and rows tab-separated in on-screen order: the array is
        /// indexed by DisplayIndex, so a column the user dragged to the front is written first. The
        /// header line uses DataPropertyName, and every field, the last one included, is followed
        /// by a tab. A cell with a null value gives an empty field; any other cell gives its
        /// formatted text.
        /// </summary>
        public void Export(string fileName) {
            using (StreamWriter sw = new StreamWriter(fileName)) {
                DataGridViewColumn[] arrDataGridViewColumn = new DataGridViewColumn[Columns.Count];
                foreach (DataGridViewColumn datatableColumn in Columns) {
                    arrDataGridViewColumn[datatableColumn.DisplayIndex] = datatableColumn;
                }
                foreach (DataGridViewColumn datatableColumn in arrDataGridViewColumn) {
                    if (datatableColumn.Visible) {
                        sw.Write(datatableColumn.DataPropertyName + "\t");
                    }
                }
                sw.Write(Environment.NewLine);
                //D) write datarows in record
                foreach (DataGridViewRow dataGridViewRow in Rows) {
                    if (dataGridViewRow.Visible) {
                        foreach (DataGridViewColumn datatableColumn in arrDataGridViewColumn) {
                            if (datatableColumn.Visible) {
                                DataGridViewCell dataCell = dataGridViewRow.Cells[datatableColumn.Name];
                                if (dataCell.Value != null) {
                                    sw.Write((dataCell.FormattedValue ?? string.Empty) + "\t");
                                } else {
                                    sw.Write("\t");
                                }
                            }
                        }

                        sw.Write(Environment.NewLine);
                    }
                }
            }
        }

        #endregion

        #region ToTxt

        /// <summary>
        /// Null cells are written as empty fields, so later values keep their columns.
        /// </summary>
        public string ToTxt() {
            // Unlike Export, this writes raw Values in column collection order, covers every
            // column including hidden ones, and leaves out the new-row placeholder. Trailing empty
            // fields of a row are trimmed: the values a, null, b, null produce a, two tabs, then
            // b.
            string result = "";
            int rowCount = GetRowCount();
            for (int i = 0; i < rowCount; i++) {
                foreach (DataGridViewCell cell in this.Rows[i].Cells) {
                    if (cell.Value != null) {
                        result += cell.Value.ToString() + "\t";
                    } else {
                        result += "\t";
                    }
                }
                result = result.TrimEnd('\t') + "\r\n";
                OnRecordProcessed(i + 1, rowCount, null);
            }
            // Drops the final line break, and with it any rows at the end whose cells were all
            // null.
            return result.TrimEnd('\r', '\n');
        }

        #endregion

        #region FromTxt

        /// <summary>
        /// Replaces all rows with one row per non-empty line. Splitting on both CR and LF and
        /// dropping empty entries means CRLF endings and blank lines add no rows. Field i goes to
        /// column i by position; extra fields are ignored, and missing fields leave the new row's
        /// cells unset. The columns must be unbound, since rows are added directly.
        /// </summary>
        public void FromTxt(string text) {
            this.Rows.Clear();
            string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int count = lines.Count();
            foreach (string line in lines) {
                int j = this.Rows.Add();
                var items = line.Split(new char[] { '\t' });
                if (items.Count() > 0) {
                    for (int i = 0; i < this.ColumnCount; i++) {
                        if (i < items.Count()) {
                            this.Rows[j].Cells[i].Value = items[i];
                        }
                    }
                }
                OnRecordProcessed(j + 1, count, null);
            }
        }

        #endregion

        #region ToFile

        /// <summary>
        /// Uses the same row format as ToTxt, with one WriteLine per row. header and footer are
        /// written exactly as given, with no line break added, so a header meant to be its own line
        /// must end with one. Passing append adds to an existing file instead of replacing it.
        /// </summary>
        public void ToFile(string fileName, bool append = false, string header = null, string footer = null) {
            StreamWriter file = new StreamWriter(fileName, append);
            if (header != null) {
                file.Write(header);
            }
            int rowCount = GetRowCount();
            for (int i = 0; i < rowCount; i++) {
                string line = "";

                foreach (DataGridViewCell cell in this.Rows[i].Cells) {
                    if (cell.Value != null) {
                        line += cell.Value.ToString() + "\t";
                    } else {
                        line += "\t";
                    }
                }
                file.WriteLine(line.TrimEnd('\t'));
                OnRecordProcessed(i + 1, rowCount, null);
            }
            if (footer != null) {
                file.Write(footer);
            }
            file.Close();
        }
        #endregion

        #region FromFile

        /// <summary>
        /// Reads the whole file once just to count lines, which gives FromFile a total for its
        /// progress reports.
        /// </summary>
        public static int GetLineCount(string fileName) {
            int result = 0;
            using (var reader = new StreamReader(fileName)) {
                while (reader.ReadLine() != null) { result++; }
            }
            return result;
        }

        /// <summary>
        /// Reads the file twice: once to count lines, then again to fill the grid. Unlike FromTxt,
        /// every line adds a row, blank ones included; fields map to columns by position in the
        /// same way.
        /// </summary>
        public void FromFile(string fileName) {
            var file = new StreamReader(fileName);
            int count = GetLineCount(fileName);
            this.Rows.Clear();
            string line;
            while ((line = file.ReadLine()) != null) {
                int j = this.Rows.Add();
                var items = line.Split(new char[] { '\t' });
                if (items.Count() > 0) {
                    for (int i = 0; i < this.ColumnCount; i++) {
                        if (i < items.Count()) {
                            this.Rows[j].Cells[i].Value = items[i];
                        }
                    }
                }
                OnRecordProcessed(j + 1, count, null);
            }
            file.Close();
        }
        #endregion

        #region Paste & Copy

        /// <summary>
        /// Pastes tab-separated clipboard text starting at the first entry of SelectedCells, which
        /// must exist. Rows are added when the text runs past the end: with 10 rows, start row 8
        /// and 4 lines, 2 rows are added. Fields past the last column are dropped, and blank lines
        /// are skipped.
        /// </summary>
        public void PasteClipboard() {
            char[] rowSplitter = { '\r', '\n' };
            char[] columnSplitter = { '\t' };
            string[] rowsInClipboard = Clipboard.GetText(TextDataFormat.Text).Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);
            int rowStartIndex = this.SelectedCells[0].RowIndex;
            int columnStartIndex = this.SelectedCells[0].ColumnIndex;
            if (this.Rows.Count < rowStartIndex + rowsInClipboard.Length) {
                this.Rows.Add(rowStartIndex + rowsInClipboard.Length - this.Rows.Count);
            }
            for (int i = 0; i < rowsInClipboard.Length; i++) {
                string[] columnsInClipboard = rowsInClipboard[i].Split(columnSplitter);
                for (int j = 0; j < columnsInClipboard.Length; j++) {
                    if (this.ColumnCount - 1 >= columnStartIndex + j) {
                        this.Rows[rowStartIndex + i].Cells[columnStartIndex + j].Value = columnsInClipboard[j];
                    }
                }
                OnRecordProcessed(i + 1, rowsInClipboard.Length, null);
            }
        }

        /// <summary>
        /// Returns a clone of row that belongs to no grid, with each cell's Value copied over by
        /// position.
        /// </summary>
        public DataGridViewRow CopyRow(DataGridViewRow row) {
            DataGridViewRow result = (DataGridViewRow)row.Clone();
            Int32 index = 0;
            foreach (DataGridViewCell cell in row.Cells) {
                result.Cells[index++].Value = cell.Value;
            }
            return result;
        }

        #endregion 

        #region Moving current row

        /// <summary>
        /// Each Move method replays the matching navigation key through the grid's own key
        /// processing and returns the resulting current row index, so a current row must exist
        /// after the move.
        /// </summary>
        public int MoveFirst() {
            this.ProcessHomeKey(Keys.Home);
            return this.CurrentRow.Index;
        }

        public int MoveLast() {
            ProcessEndKey(Keys.End);
            return this.CurrentRow.Index;
        }

        public int MovePrevious() {
            ProcessUpKey(Keys.Up);
            return this.CurrentRow.Index;
        }

        public int MoveNext() {
            ProcessDownKey(Keys.Down);
            return this.CurrentRow.Index;
        }

        /*******************************************************
        *    remove new row placeholder from row count
        *******************************************************/
        private int GetRowCount() {
            // Lets ToTxt and ToFile stop before the placeholder row.
            int result = this.Rows.Count;
            if (this.AllowUserToAddRows) {
                result--;
            }
            return result;
        }

        #endregion

        #region GetColumnName

        /// <summary>
        /// Looks up a column Name from its header text; the first match wins, and null means no
        /// header matched.
        /// </summary>
        public string GetColumnName(string headerText) {
            foreach (DataGridViewColumn c in Columns) {
                if (c.HeaderText == headerText) {
                    return c.Name;
                }
            }
            return null;
        }

        #endregion

        #region ColumnHeaderContextMenu

        /// <summary>
        /// Only a right-click opens the menu, at the pointer, after recording which column it is
        /// for.
        /// </summary>
        private void DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                currentColumnIndex = e.ColumnIndex;
                columnHeaderContextMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Runs each time the menu opens, so its items reflect the columns' current state.
        /// </summary>
        private void ColumnHeaderContextMenuStrip_Opening(object sender, CancelEventArgs e) {

            // Hiding is offered only while at least two columns are visible, so this menu never
            // hides the last visible column.
            if (this.VisibleColumnCount <= 1) {
                menuItemHideColumn.Enabled = false;
            } else {
                menuItemHideColumn.Enabled = true;
            }

            // The show submenu is rebuilt from scratch with one item per hidden column, labelled
            // by header text; both show items stay disabled when nothing is hidden.
            menuItemShowColumn.DropDownItems.Clear();
            menuItemShowAllColumns.Enabled = false;
            menuItemShowColumn.Enabled = false;
            foreach (DataGridViewColumn c in Columns) {
                if (!c.Visible) {
                    ToolStripMenuItem item = new ToolStripMenuItem(c.HeaderText);
                    menuItemShowColumn.DropDownItems.Add(item);
                    item.Click += new EventHandler(MenuItemShowColumnItem_Click);
                    menuItemShowAllColumns.Enabled = true;
                    menuItemShowColumn.Enabled = true;
                }
            }

            // Enabled only when the source is an IBindingListView with a non-empty filter; any
            // other source gives null here and disables the item.
            menuItemFilterRemove.Enabled = !string.IsNullOrEmpty((DataSource as IBindingListView)?.Filter);
        }

        #endregion

        #region Filter

        /// <summary>
        /// Maps a column name to a table of cell text and checked state for the value filter menu;
        /// ApplyFilter builds the list filter from every column in it.
        /// </summary>
        Dictionary<string, Dictionary<string, bool>> filters = new Dictionary<string, Dictionary<string, bool>>();

        /// <summary>
        /// Keeps the value submenu open when an item is clicked or focus moves away, so several
        /// values can be toggled before it closes.
        /// </summary>
        private void MenuItemFilterDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e) {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked
                || e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rebuilds the submenu for the right-clicked column on every hover. The column's map is
        /// reset to every distinct non-null value in the current rows, all checked, so earlier
        /// unchecks for that column are not kept in the menu. Empty strings are listed as
        /// "(Puste)". Values are sorted as strings and follow a leading "(Wszystko)" item.
        /// </summary>
        private void MenuItemFilter_MouseHover(object sender, EventArgs e) {
            menuItemFilter.DropDownItems.Clear();

            string columnName = Columns[currentColumnIndex].Name;
            if (!filters.ContainsKey(columnName)) {
                filters.Add(columnName, new Dictionary<string, bool>());
            }
            filters[columnName].Clear();
            foreach (DataGridViewRow row in Rows) {
                if (row.Cells[currentColumnIndex].Value != null) {
                    string key = row.Cells[currentColumnIndex].Value.ToString();
                    if (key == string.Empty) {
                        key = "(Puste)";
                    }
                    if (!filters[columnName].ContainsKey(key)) {
                        filters[columnName].Add(key, true);
                    }
                }
            }

            List<string> sorted = filters[columnName].Keys.ToList();
            sorted.Sort();

            ToolStripMenuItem all = new ToolStripMenuItem("(Wszystko)");
            all.CheckOnClick = true;
            all.Checked = true;
            all.Click += new EventHandler(MenuItemFilterPos_Click);
            menuItemFilter.DropDownItems.Add(all);

            foreach (var key in sorted) {
                ToolStripMenuItem item = new ToolStripMenuItem(key);
                item.CheckOnClick = true;
                item.Checked = filters[columnName][key];
                item.Click += new EventHandler(MenuItemFilterPos_Click);
                menuItemFilter.DropDownItems.Add(item);
            }

        }

        /// <summary>
        /// CheckOnClick has already flipped the clicked item when Click fires, so Checked holds the
        /// new state. The "(Wszystko)" item copies its state to every item in the submenu and to
        /// its map entry; any other item sets only its own value. The filter is then reapplied at
        /// once.
        /// </summary>
        private void MenuItemFilterPos_Click(object sender, EventArgs e) {
            string columnName = Columns[currentColumnIndex].Name;
            string key = ((ToolStripMenuItem)sender).Text;
            if (key == "(Wszystko)") {
                foreach (ToolStripMenuItem item in menuItemFilter.DropDownItems) {
                    item.Checked = ((ToolStripMenuItem)sender).Checked;
                    filters[columnName][item.Text] = item.Checked;
                }
            } else {
                filters[columnName][key] = ((ToolStripMenuItem)sender).Checked;
            }
            ApplyFilter();

            // Re-derives the "(Wszystko)" check, which stays checked only when every value item is
            // checked; index 0 is that item because the hover handler adds it first.
            bool all = true;
            foreach (ToolStripMenuItem item in menuItemFilter.DropDownItems) {
                if (item.Text != "(Wszystko)" && !item.Checked) {
                    all = false;
                }
            }
            ((ToolStripMenuItem)menuItemFilter.DropDownItems[0]).Checked = all;

        }

        /// <summary>
        /// Joins one clause per column with AND; each clause is the column name, a question mark,
        /// and a quoted alternation of anchored, escaped checked values, where "(Puste)" becomes
        /// ^$. A City column with A and B.C checked gives City?'(^A$)|(^B\.C$)'. The map must hold
        /// at least one column, which the hover handler ensures before any item can be clicked.
        /// Substring(5) cuts off the leading " AND ".
        /// </summary>
        private void ApplyFilter() {
            string filter = "";
            foreach (string columnName in filters.Keys) {
                filter += " AND " + columnName + "?'";
                string subFilter = "";
                foreach (KeyValuePair<string, bool> kvp in filters[columnName]) {
                    if (kvp.Value) {
                        string txt = kvp.Key;
                        if (txt == "(Puste)") {
                            txt = string.Empty;
                        }
                        // Values are escaped so characters with a regex meaning match literally.
                        subFilter += "(^" + Regex.Escape(txt) + "$)|";
                    }
                }
                // With nothing checked, the pattern becomes a new GUID string, so the clause still
                // has content between the quotes.
                if (subFilter == "") {
                    subFilter = Guid.NewGuid().ToString();
                }
                filter += subFilter.TrimEnd('|') + "'";
            }
            filter = filter.Substring(5);
            ((IBindingListView)DataSource).Filter = filter;
        }

        /// <summary>
        /// Clears both the list filter and the picked values.
        /// </summary>
        private void MenuItemFilterRemove_Click(object sender, EventArgs e) {
            FilterRemove();
            filters.Clear();
        }

        #endregion

        #region MenuItemHideColumn, MenuItemShowColumn, MenuItemShowAllColumns

        /// <summary>
        /// Repeats the menu's check so that at least one column stays visible.
        /// </summary>
        private void MenuItemHideColumn_Click(object sender, EventArgs e) {
            if (this.VisibleColumnCount > 1) {
                Columns[currentColumnIndex].Visible = false;
            }
        }

        private void MenuItemShowAllColumns_Click(object sender, EventArgs e) {
            foreach (DataGridViewColumn column in Columns) {
                column.Visible = true;
            }
        }

        /// <summary>
        /// Shows every column whose header equals the clicked item's text, so columns sharing a
        /// header are shown together.
        /// </summary>
        private void MenuItemShowColumnItem_Click(object sender, EventArgs e) {
            foreach (DataGridViewColumn column in Columns) {
                if (column.HeaderText == ((ToolStripDropDownItem)sender).Text) {
                    column.Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns the current row's bound item, or null when there is no current row.
        /// </summary>
        public object CurrentObject {
            get {
                return this.CurrentRow?.DataBoundItem;
            }
        }

        /// <summary>
        /// Returns the bound item when the current row is fully selected, otherwise the current
        /// cell's value, otherwise null.
        /// </summary>
        public object SelectedObject {
            get {
                object o = null;
                if (CurrentRow != null && CurrentRow.Selected) {
                    o = CurrentRow.DataBoundItem;
                } else if (CurrentCell != null) {
                    o = CurrentCell.Value;
                }
                return o;
            }
        }

        /// <summary>
        /// Full-row selection wins: if any rows are selected, their non-null bound items are
        /// returned; if only cells are selected, their non-null values are returned. The array is
        /// empty when nothing is selected.
        /// </summary>
        public object[] SelectedObjects {
            get {
                List<object> result = new List<object>();
                if (SelectedCells.Count > 0 && SelectedRows.Count == 0) {
                    foreach (DataGridViewCell cell in SelectedCells) {
                        if (cell.Value != null) {
                            result.Add(cell.Value);
                        }
                    }
                }
                if (SelectedRows.Count > 0) {
                    foreach (DataGridViewRow row in SelectedRows) {
                        if (row.DataBoundItem != null) {
                            result.Add(row.DataBoundItem);
                        }
                    }
                }
                return result.ToArray();
            }
        }
        #endregion

        #region Properties

        private string title;
        /// <summary>
        /// Printed at the top of every page.
        /// </summary>
        public string Title {
            get {
                return title;
            }
            set {
                title = value;
            }
        }

        public PrintDocument PrintDocument {
            get {
                return this.printDocument;
            }
        }
        

        /// <summary>
        /// Counts the visible columns; the context menu uses it to keep at least one column
        /// visible.
        /// </summary>
        public int VisibleColumnCount {
            get {
                int result = 0;
                foreach (DataGridViewColumn column in this.Columns) {
                    if (column.Visible) {
                        result++;
                    }
                }
                return result;
            }
        }
        #endregion 

        #region PrintDocument

        /// <summary>
        /// Position carried between PrintPage calls: the next page's first column and first row,
        /// and the first column that didn't fit on the current page (0 when all fit).
        /// </summary>
        int pageNo = 0;
        int pageStartColumnIndex = 0;
        int pageStartRowIndex = 0;
        int nextWidthPageColumnIndex = 0;

        /// <summary>
        /// Resets the paging position so each print job starts at page 1 with the first row and
        /// column.
        /// </summary>
        private void PrintDocument_BeginPrint(object sender, PrintEventArgs e) {
            pageNo = 0;
            pageStartColumnIndex = 0;
            pageStartRowIndex = 0;
            nextWidthPageColumnIndex = 0;
        }

        /// <summary>
        /// Prints one page per call as a slice of the grid: columns from pageStartColumnIndex until
        /// the next visible one would pass the right edge, and rows from pageStartRowIndex until
        /// the bottom is passed. Pages go across before down. While columns remain, the next page
        /// prints them for the same rows; only a slice that reaches the last column moves on to
        /// later rows and back to column 0. A table three slices wide and two pages tall prints as
        /// pages 1–3, then 4–6.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e) {

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            Font headerFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
            Font rowFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font labelFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Italic);

            // The body starts 15 units below the top margin and is 45 units shorter than it, with
            // the title band above it and the page-number band 15 units above the bottom margin.
            Rectangle reportingArea = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y + 15,
                e.MarginBounds.Width, e.MarginBounds.Height - 45);
            Rectangle headerArea = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width,
                e.MarginBounds.Y + 15);
            Rectangle footerArea = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom - 15,
                e.MarginBounds.Width, e.MarginBounds.Height);

            Rectangle rect = new Rectangle(reportingArea.Left, reportingArea.Top, 0, this.ColumnHeadersHeight);

            //Print Title
            pageNo++;
            e.Graphics.DrawString(title, labelFont, brush, headerArea);
            e.Graphics.DrawString("Strona " + pageNo, labelFont, brush, footerArea);


            //Print HeaderText
            nextWidthPageColumnIndex = 0;
            for (int i = this.pageStartColumnIndex; i < Columns.Count; i++) {
                DataGridViewColumn column = Columns[i];
                if (column.Visible) {
                    // The first visible column that doesn't fit is remembered as the start of the
                    // next page across.
                    if (rect.X + column.Width > reportingArea.Right) {
                        nextWidthPageColumnIndex = column.Index;
                        break;
                    }
                    rect.Width = column.Width;
                    e.Graphics.DrawRectangle(pen, rect);
                    e.Graphics.DrawString(column.HeaderText, headerFont, brush, rect);
                    rect.X += column.Width;
                }
            }


            //Print Rows
            rect.Y += this.ColumnHeadersHeight;
            for (int j = this.pageStartRowIndex; j < this.Rows.Count; j++) {
                DataGridViewRow row = this.Rows[j];
                rect.X = reportingArea.Left;
                rect.Height = row.Height;

                // Cells use the same fit test as the headers, so each row stops at the same
                // column.
                for (int i = this.pageStartColumnIndex; i < Columns.Count; i++) {
                    DataGridViewCell cell = row.Cells[i];
                    DataGridViewColumn column = Columns[cell.ColumnIndex];
                    if (column.Visible) {
                        if (rect.X + column.Width > reportingArea.Right) {
                            break;
                        }
                        rect.Width = column.Width;
                        e.Graphics.DrawRectangle(pen, rect);
                        Rectangle textRect = new Rectangle(rect.X, rect.Y + 2, rect.Width, rect.Height - 2);
                        object cellValue = cell.FormattedValue ?? string.Empty;
                        // The formatted value is converted to its text form.
                        e.Graphics.DrawString(cellValue.ToString(), rowFont, brush, textRect);
                        rect.X += rect.Width;
                    }
                }
                rect.Y += row.Height;

                // The row that crosses the bottom is still drawn; the next page down starts after
                // it.
                if (rect.Y > reportingArea.Bottom) {
                    if (nextWidthPageColumnIndex == 0) {
                        pageStartRowIndex = j + 1;
                        pageStartColumnIndex = 0;
                    } else {
                        pageStartColumnIndex = nextWidthPageColumnIndex;
                    }
                    e.HasMorePages = true;
                    return;
                }
            }
            // All rows fitted but columns remain, so they are printed on a new page from the same
            // starting row.
            if (nextWidthPageColumnIndex != 0) {
                pageStartColumnIndex = nextWidthPageColumnIndex;
                e.HasMorePages = true;
                return;
            } else {
                e.HasMorePages = false;
            }
        }
        #endregion

        /// <summary>
        /// Any filter is cleared whenever the source changes, and the picked-value filters with it.
        /// </summary>
        private void ExDataGridView_DataSourceChanged(object sender, EventArgs e) {
            FilterRemove();
            filters.Clear();
        }

        /// <summary>
        /// Swaps the source while keeping column widths and visibility by name. The settings are
        /// taken first; setting DataSource then raises DataSourceChanged, which clears the filters.
        /// Columns are rebuilt if requested, and the settings are put back on columns whose names
        /// still exist.
        /// </summary>
        public void ChangeDataSource(object dataSource, bool generateColumns = false) {
            RememberColumnsSettings();
            this.DataSource = dataSource;
            if (generateColumns) {
                GenerateColumns();
            }
            RestoreColumnsSettings();
        }
    }
}
