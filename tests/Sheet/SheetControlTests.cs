/*
 * Drives SheetControl through a DataTableConnector over a six-row orders table, covering sorting,
 * filtering, grouping, auto-filters, layouts, in-place editing and selection. Bind gives the sheet
 * a fixed size and a numeric template for Amount before connecting it. Visible reads the customer
 * of each visible record in display order. Input is simulated without a message loop: KeySheet
 * calls the protected ProcessCmdKey, and Mouse finds the child GridControl by type name and
 * invokes Control's protected mouse handlers through reflection. Some tests edit the DataTable
 * after binding and check that the sheet follows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelranix.Components.Sheet;
using Pelranix.Components.Tools;
using Pelranix.Components.Tools.PropertyControl_Internal;
using Xunit;

namespace T2EX.Tests.Sheet
{
    public class SheetControlTests
    {
        class KeySheet : SheetControl
        {
            /// <summary>
            /// ProcessCmdKey is protected, so this subclass exposes it. A default Message is passed
            /// and only keys carries the input.
            /// </summary>
            public void Key(Keys keys) { Message m = new Message(); ProcessCmdKey(ref m, keys); }
        }

        /// <summary>
        /// Two rows for each city, all with distinct amounts and names, so every sort, filter and
        /// grouping below gives one defined order.
        /// </summary>
        static DataTable Orders()
        {
            DataTable table = new DataTable("Orders");
            table.Columns.Add("Customer", typeof(string));
            table.Columns.Add("City", typeof(string));
            table.Columns.Add("Amount", typeof(int));
            table.Rows.Add("Meier", "Berlin", 120);
            table.Rows.Add("Schulz", "Hamburg", 80);
            table.Rows.Add("Adler", "Berlin", 15);
            table.Rows.Add("Brandt", "Hamburg", 300);
            table.Rows.Add("Kaiser", "Munich", 5);
            table.Rows.Add("Lorenz", "Munich", 42);
            return table;
        }

        static T Bind<T>(T sheet, DataTable table) where T : SheetControl
        {
            DataTableConnector connector = new DataTableConnector(table);
            connector.PresetColumnsFirst = false;
            // Amount gets a NumericTypeTemplate. The filters compare it with integers such as 10.
            connector.PresetDefinitions.Add("Amount", "Amount", new NumericTypeTemplate());
            // Gives the grid a client area, so the mouse coordinates used by the tests fall inside
            // it.
            sheet.Size = new System.Drawing.Size(400, 300);
            sheet.SetConnector(connector);
            return sheet;
        }

        static string[] Visible(SheetControl sheet)
        {
            // Each record's Reference is the bound DataRow.
            return sheet.VisibleRecords.Cast<SheetRecord>().Select(r => (string)((DataRow)r.Reference)["Customer"]).ToArray();
        }

        static void Mouse(SheetControl sheet, string method, int x, int y, int clicks = 1, MouseButtons button = MouseButtons.Left)
        {
            Control grid = sheet.Controls.Cast<Control>().First(c => c.GetType().Name == "GridControl");
            // Looking up the method on Control and invoking it still dispatches virtually, so
            // GridControl's own override runs.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(button, clicks, x, y, 0) });
        }

        [Fact]
        public void SortedFilteredGroupedTableShowsRecordsInOrder()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            sheet.SortSequence.Add(sheet.Columns["Customer"], SortDirection.Ascending);
            sheet.FilterSequence.Add(sheet.Columns["Amount"], QueryTypes.IsGreaterOrEqual, 10);
            sheet.GroupSequence.Add(new GroupCriteria(sheet.Columns["City"], SortDirection.Descending));
            // Trace: the filter drops amount 5. Cities descend Munich, Hamburg, Berlin, and names
            // ascend within each: Lorenz; Brandt, Schulz; Adler, Meier.
            Assert.Equal(new[] { "Lorenz", "Brandt", "Schulz", "Adler", "Meier" }, Visible(sheet));

            // Double-clicking the first group row (Munich) closes it: its record leaves the grid.
            Mouse(sheet, "OnMouseDown", 40, sheet.HeaderHeight + 2, 2);
            // A record inside a closed group gets Top -1, while records of the other groups keep
            // positive positions.
            Assert.Equal(-1, sheet.VisibleRecords.Cast<SheetRecord>().First().Top);
            Assert.True(sheet.VisibleRecords.Cast<SheetRecord>().Last().Top > 0);
        }

        [Fact]
        public void GroupDirectionNoneKeepsFirstAppearanceOrder()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            sheet.GroupSequence.Add(new GroupCriteria(sheet.Columns["City"], SortDirection.None));
            // With SortDirection.None, groups follow the first appearance of each city, Berlin,
            // Hamburg, Munich, and rows keep table order within each group.
            Assert.Equal(new[] { "Meier", "Adler", "Schulz", "Brandt", "Kaiser", "Lorenz" }, Visible(sheet));
        }

        [Fact]
        public void HeaderClickSortsAndTogglesDirection()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            SheetColumn amount = sheet.Columns["Amount"];
            // A click at y 5 hits the Amount header. The first click sorts ascending, so amount 5
            // leads. The second click toggles to Descending, so 300 leads.
            Mouse(sheet, "OnMouseDown", amount.Left + 5, 5);
            Mouse(sheet, "OnMouseUp", amount.Left + 5, 5);
            Assert.Equal("Kaiser", Visible(sheet)[0]);
            Mouse(sheet, "OnMouseDown", amount.Left + 5, 5);
            Mouse(sheet, "OnMouseUp", amount.Left + 5, 5);
            Assert.Equal(SortDirection.Descending, sheet.SortSequence.TopCriteria.Direction);
            Assert.Equal("Brandt", Visible(sheet)[0]);
        }

        [Fact]
        public void KeyboardAndMouseSelectAndRaiseDataCall()
        {
            KeySheet sheet = Bind(new KeySheet(), Orders());
            List<object> calls = new List<object>();
            int doubleClicks = 0;
            sheet.DataCall += (s, e) => calls.Add(e.Record.Reference);
            sheet.DoubleClick += (s, e) => doubleClicks++;
            // Down selects the first table row. Each Shift+Down extends the selection by one row,
            // giving three records with the third one current.
            sheet.Key(Keys.Down);
            sheet.Key(Keys.Down | Keys.Shift);
            sheet.Key(Keys.Down | Keys.Shift);
            Assert.Equal(3, sheet.Selection.Count);
            Assert.Equal("Adler", ((DataRow)sheet.Selection.Current.Reference)["Customer"]);
            // Enter raises DataCall once, for the current record.
            sheet.Key(Keys.Enter);
            Assert.Same(sheet.Selection.Current.Reference, calls.Single());

            // Without multi-select, the click below replaces the three-record selection with one
            // record.
            sheet.MultiSelect = false;
            SheetRecord brandt = sheet.VisibleRecords.Cast<SheetRecord>().ElementAt(3);
            // Sheet2ClientY converts the record's sheet position to grid coordinates, and +2 lands
            // inside that row.
            Mouse(sheet, "OnMouseDown", 5, sheet.Sheet2ClientY(brandt.Top) + 2, 2);
            // The grid's double click is expected to raise the sheet's DoubleClick once and a
            // DataCall for the clicked record.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sheet.Controls.Cast<Control>().First(c => c.GetType().Name == "GridControl"), new object[] { EventArgs.Empty });
            Assert.Same(brandt, sheet.Selection.Current);
            Assert.Equal(1, sheet.Selection.Count);
            Assert.Same(brandt.Reference, calls.Last());
            Assert.Equal(1, doubleClicks);
        }

        [Fact]
        public void CardsViewSelectsTheClickedCard()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            sheet.Appearance = SheetAppearance.Cards;
            Control cards = sheet.Controls.Cast<Control>().First(c => c.GetType().Name == "CardsControl");
            // In Cards appearance, CardsControl takes the input. A click at (20, 10) hits the
            // first card, which is the first table row.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cards, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0) });
            Assert.True(cards.Visible);
            Assert.Equal("Meier", ((DataRow)sheet.Selection.Current.Reference)["Customer"]);
        }

        [Fact]
        public void F2EditsTheCellAndEnterWritesThroughTheConnector()
        {
            DataTable table = Orders();
            DataTableConnector connector = new DataTableConnector(table);
            // Only City gets an input method, so F2 edits that cell. Without Bind, the sheet keeps
            // its default size.
            connector.PresetDefinitions.Add("City").InputMethod = new StringInput();
            KeySheet sheet = new KeySheet();
            sheet.SetConnector(connector);
            sheet.Key(Keys.Down);
            sheet.Key(Keys.F2);
            TextBox box = sheet.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TextBox>()).Single();
            Assert.Equal("Berlin", box.Text);
            box.Text = "Potsdam";
            // Enter writes the text through the connector into row 0 and removes the editor box.
            sheet.Key(Keys.Enter);
            Assert.Equal("Potsdam", table.Rows[0]["City"]);
            Assert.Empty(sheet.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TextBox>()));
        }

        [Fact]
        public void RowsAddedChangedAndRemovedShowUp()
        {
            DataTable table = Orders();
            SheetControl sheet = Bind(new SheetControl(), table);
            sheet.SortSequence.Add(sheet.Columns["Customer"], SortDirection.Ascending);
            sheet.FilterSequence.Add(sheet.Columns["Amount"], QueryTypes.IsGreaterOrEqual, 10);
            table.Rows.Add("Berger", "Berlin", 50);
            // The added row passes the filter and appears at its sorted position.
            Assert.Equal(new[] { "Adler", "Berger", "Brandt", "Lorenz", "Meier", "Schulz" }, Visible(sheet));

            sheet.Selection.Select(sheet.Records[table.Rows[0]]);
            // Lowering row 0 to 1 filters it out. Raising row 4 from 5 to 11 brings it in.
            table.Rows[0]["Amount"] = 1;
            table.Rows[4]["Amount"] = 11;
            Assert.Equal(new[] { "Adler", "Berger", "Brandt", "Kaiser", "Lorenz", "Schulz" }, Visible(sheet));

            // Removing the selected row clears Current. Records counts every row, filtered or not:
            // 7 minus 1 is 6.
            table.Rows.RemoveAt(0);
            Assert.Null(sheet.Selection.Current);
            Assert.Equal(6, sheet.Records.Cast<SheetRecord>().Count());
        }

        [Fact]
        public void CombinedFiltersJoinTheirSubFilters()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            OrCombinedFilter cities = new OrCombinedFilter();
            OrCombinedFilter customers = new OrCombinedFilter();
            AndCombinedFilter both = new AndCombinedFilter();
            both.SubFilters.Add(cities);
            both.SubFilters.Add(customers);
            sheet.FilterSequence.Add(both);
            // Combined filters without sub-filters let all six rows through.
            Assert.Equal(6, Visible(sheet).Length);

            cities.SubFilters.Add(sheet.Columns["City"], QueryTypes.Equal, "Berlin");
            // The Or filter admits Berlin and Munich in table order. The And filter then also
            // requires a name beginning with K, which leaves one row.
            cities.SubFilters.Add(sheet.Columns["City"], QueryTypes.Equal, "Munich");
            Assert.Equal(new[] { "Meier", "Adler", "Kaiser", "Lorenz" }, Visible(sheet));
            customers.SubFilters.Add(sheet.Columns["Customer"], QueryTypes.BeginsWith, "K");
            Assert.Equal(new[] { "Kaiser" }, Visible(sheet));
        }

        [Fact]
        public void AutoFilterEntriesFollowTheOtherFilters()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            SheetColumn city = sheet.Columns["City"];
            AutoFilterEntry[] entries = sheet.GetAutoFilterEntries(city);
            // The first entry clears the filter. The others are the distinct values, sorted.
            Assert.Equal(new[] { "(Alle)", "Berlin", "Hamburg", "Munich" }, entries.Select(e => e.Text).ToArray());

            sheet.SetAutoFilter(city, entries[2]);
            Assert.Equal(new[] { "Schulz", "Brandt" }, Visible(sheet));
            // Customer entries are built only from rows that pass the City filter.
            Assert.Equal(new[] { "(Alle)", "Brandt", "Schulz" }, sheet.GetAutoFilterEntries(sheet.Columns["Customer"]).Select(e => e.Text).ToArray());
            // Choosing another value replaces the City auto-filter instead of adding a second one.
            sheet.SetAutoFilter(city, entries[3]);
            Assert.Equal(1, sheet.FilterSequence.Count);
            sheet.SetAutoFilter(city, entries[0]);
            Assert.Equal(6, Visible(sheet).Length);
        }

        [Fact]
        public void LayoutTakenAndSetAgainRestoresTheView()
        {
            SheetControl sheet = Bind(new SheetControl(), Orders());
            sheet.SortSequence.Add(sheet.Columns["Amount"], SortDirection.Descending);
            sheet.GroupSequence.Add(new GroupCriteria(sheet.Columns["City"], SortDirection.Ascending));
            sheet.Columns["City"].Hide();
            sheet.Columns["Customer"].Width = 150;
            // The layout is taken in Grid appearance with City hidden and the other settings
            // applied. SetLayout from the XML restores sort, grouping, hidden columns, widths and
            // appearance.
            string xml = sheet.GetLayout().GetXml(false);
            string[] before = Visible(sheet);

            sheet.SortSequence.Clear();
            sheet.GroupSequence.Clear();
            sheet.Columns["City"].Show();
            sheet.Columns["Customer"].Width = 60;
            sheet.Appearance = SheetAppearance.Cards;
            sheet.SetLayout(SheetLayout.FromXml(xml));

            Assert.Equal(before, Visible(sheet));
            Assert.Equal(150, sheet.Columns["Customer"].Width);
            Assert.Equal(new[] { "Customer", "Amount" }, sheet.GetLayout().VisibleColumns.Cast<ColumnId>().Select(id => id.String).ToArray());
            Assert.Equal(SheetAppearance.Grid, sheet.Appearance);
        }

        [Fact]
        public void ReadForwardConnectorBuffersTheRows()
        {
            SheetControl sheet = new SheetControl();
            sheet.SetConnector(new DataReaderConnector(Orders().CreateDataReader()));
            sheet.SortSequence.Add(sheet.Columns["Customer"], SortDirection.Ascending);
            Assert.Equal("Adler", sheet.GetData(sheet.Columns["Customer"], sheet.VisibleRecords.Cast<SheetRecord>().First().Reference));
        }

        [Fact]
        public void PropertyControlListsPropertiesSortedByName()
        {
            PropertyControl control = new PropertyControl(new Version(1, 2, 3, 4), true);
            SheetControl sheet = control.Controls.OfType<SheetControl>().Single();
            string[] rows = sheet.VisibleRecords.Cast<SheetRecord>().Select(r => ((DatasetPropertyItem.TblPropertiesRow)r.Reference).PropertyName + "=" + ((DatasetPropertyItem.TblPropertiesRow)r.Reference).PropertyValue).ToArray();
            Assert.Equal(new[] { "Build=3", "Major=1", "MajorRevision=0", "Minor=2", "MinorRevision=4", "Revision=4" }, rows);
        }
    }
}
