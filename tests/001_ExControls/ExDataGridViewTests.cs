/*
 * Drives ExDataGridView inside a shown Form the way a user would: it binds an ExBindingList
 * through a BindingSource, uses the column header menu to hide, show and filter, round-trips the
 * grid through tab-separated text and a file, checks that the current cell is painted, and calls
 * LockInterface on a form. The nested Grid subclass raises header right clicks and reads private
 * menu fields of ExDataGridView by reflection, so those field names are part of what the tests
 * depend on. Parcel, the row type, is shared with the binding list tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExControls;
using Xunit;

namespace ExControlsTests
{
    /// <summary>
    /// The binding generates one column per public property, in the order Id, Owner, Area, as
    /// asserted in the first grid test.
    /// </summary>
    public class Parcel
    {
        public string Id { get; set; }
        public string Owner { get; set; }
        public int Area { get; set; }

        public Parcel(string id, string owner, int area)
        {
            Id = id;
            Owner = owner;
            Area = area;
        }
    }

    [Collection("WinForms")]
    public class ExDataGridViewTests
    {
        // Drives the grid the way a user does: a right click on a column header opens the
        // column menu, whose private items are then clicked.
        class Grid : ExDataGridView
        {
            public void RightClickHeader(string column)
            {
                // Row index -1 marks the header cell, and the right button is what opens the
                // column menu here.
                OnColumnHeaderMouseClick(new DataGridViewCellMouseEventArgs(Columns[column].Index, -1, 1, 1,
                    new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
            }

            public ToolStripMenuItem MenuItem(string name)
            {
                // The field is looked up on ExDataGridView itself, not on this subclass; if the
                // name is not found, GetField returns null and the call fails.
                return (ToolStripMenuItem)typeof(ExDataGridView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
            }
        }

        static List<string> Ids(DataGridView grid)
        {
            // Skips the placeholder new row and sorts the ids, so only which rows are shown is
            // compared, not their display order.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => (string)r.Cells["Id"].Value).OrderBy(x => x).ToList();
        }

        [Fact]
        public void ColumnMenuHidesShowsAndFiltersAndTextRoundTrips()
        {
            using (Form form = new Form())
            {
                Grid grid = new Grid();
                form.Controls.Add(grid);
                form.Show();
                var list = new ExBindingList<Parcel>(new List<Parcel> {
                    new Parcel("1", "Kowalski", 10), new Parcel("2", "Nowak", 20), new Parcel("3", "Kowalski", 30) });
                // As the program binds its grids.
                grid.ChangeDataSource(new BindingSource(list, null), true);
                Assert.Equal(new[] { "Id", "Owner", "Area" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Every generated column is a DataGridViewExpandableColumn, not a plain text
                // column.
                Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.IsType<DataGridViewExpandableColumn>(c));

                grid.RightClickHeader("Owner");
                grid.MenuItem("menuItemHideColumn").PerformClick();
                Assert.False(grid.Columns["Owner"].Visible);
                grid.RightClickHeader("Id");
                ToolStripMenuItem show = grid.MenuItem("menuItemShowColumn");
                // The show submenu lists the hidden columns by name; here only Owner is hidden.
                Assert.Equal(new[] { "Owner" }, show.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                show.DropDownItems[0].PerformClick();
                Assert.True(grid.Columns["Owner"].Visible);

                // Filter: the value list is built when the pointer rests on the menu item.
                grid.RightClickHeader("Owner");
                ToolStripMenuItem filter = grid.MenuItem("menuItemFilter");
                // OnMouseHover is protected, so it is invoked by reflection to fill the filter
                // submenu.
                typeof(ToolStripItem).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filter, new object[] { EventArgs.Empty });
                // The first entry is followed by the column's distinct values, and the owner
                // shared by ids 1 and 3 appears once.
                Assert.Equal(new[] { "(Wszystko)", "Kowalski", "Nowak" }, filter.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // Clicking the third entry hides its rows, leaving ids 1 and 3, and unchecks the
                // first entry, so the entries toggle which values are included.
                filter.DropDownItems[2].PerformClick();
                Assert.Equal(new[] { "1", "3" }, Ids(grid));
                Assert.False(((ToolStripMenuItem)filter.DropDownItems[0]).Checked);
                grid.RightClickHeader("Owner");
                Assert.True(grid.MenuItem("menuItemFilterRemove").Enabled);
                grid.MenuItem("menuItemFilterRemove").PerformClick();
                Assert.Equal(new[] { "1", "2", "3" }, Ids(grid));

                // Tab text out, then back into the same columns once the grid is unbound.
                string text = grid.ToTxt();
                string[][] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
                Assert.Equal(string.Join("\r\n", rows.Select(r => string.Join("\t", r))), text);
                grid.DataSource = null;
                // Without the placeholder row, the rows read back match the exported rows one for
                // one; the values return as strings, as the cast shows.
                grid.AllowUserToAddRows = false;
                grid.FromTxt(text);
                Assert.Equal(rows, grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray());
            }
        }
        [Fact]
        public void EmptyCellsKeepTheirColumnsThroughFileAndTextAndAnUnboundGridOpensItsMenu()
        {
            using (Form form = new Form())
            {
                Grid grid = new Grid();
                form.Controls.Add(grid);
                form.Show();
                // Without the placeholder row, cells() sees only the two added rows.
                grid.AllowUserToAddRows = false;
                foreach (string name in new[] { "Id", "Owner", "Area" })
                {
                    grid.Columns.Add(name, name);
                }
                // A null cell in the middle column checks that the cells after it keep their
                // positions.
                grid.Rows.Add("1", null, "10");
                grid.Rows.Add("2", "Nowak", "20");
                Func<string[][]> cells = () => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value ?? "").ToArray()).ToArray();
                string[][] expected = cells();

                string file = System.IO.Path.GetTempFileName();
                grid.ToFile(file);
                string text = grid.ToTxt();
                // Both loads leave exactly the two original rows, so they replace the rows rather
                // than append to them.
                grid.FromFile(file);
                Assert.Equal(expected, cells());
                grid.FromTxt(text);
                Assert.Equal(expected, cells());

                grid.RightClickHeader("Owner");
                // On an unbound grid with no filter set, the menu still opens and its
                // remove-filter item is disabled.
                Assert.False(grid.MenuItem("menuItemFilterRemove").Enabled);
            }
        }

        [Fact]
        public void SelectedCellShowsItsText()
        {
            using (Form form = new Form())
            {
                Grid grid = new Grid();
                form.Controls.Add(grid);
                form.Show();
                grid.ChangeDataSource(new BindingSource(new ExBindingList<Parcel>(new List<Parcel> { new Parcel("1", "Kowalska", 10) }), null), true);
                grid.CurrentCell = grid.Rows[0].Cells["Owner"];
                var bounds = grid.GetCellDisplayRectangle(grid.Columns["Owner"].Index, 0, false);
                using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    // The background is sampled near the cell's bottom-right corner, away from the
                    // text.
                    var back = bitmap.GetPixel(bounds.Right - 3, bounds.Bottom - 3);
                    // Some pixel in the left half of the cell's middle row must differ from the
                    // background, showing the current cell's text was drawn.
                    Assert.Contains(Enumerable.Range(bounds.Left, bounds.Width / 2), x => bitmap.GetPixel(x, bounds.Top + bounds.Height / 2) != back);
                }
            }
        }

        [Fact]
        public void LockInterfaceDisablesTheControlsAndUnlockEnablesThem()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                Button button = new Button();
                panel.Controls.Add(button);
                form.Controls.Add(panel);
                // Locking disables the panel and the button nested inside it, and unlocking
                // enables the button again.
                form.LockInterface(true);
                Assert.False(panel.Enabled);
                Assert.False(button.Enabled);
                form.LockInterface(false);
                Assert.True(button.Enabled);
            }
        }
    }
}
