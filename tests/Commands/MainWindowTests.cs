/*
 * Checks that the main window and its dialogs, at their default size, keep every command
 * reachable: ribbon groups scroll into view, the task statistics and tree scroll bar fit, and the
 * language buttons stay inside after a failed update check. It also checks that the task edit
 * button opens its menu, that the options open on the checked tab and that the sequence options
 * have a plain title. Controls are found through the Ui helpers and private fields, partly of the
 * UI libraries themselves.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Xunit;
using Settings = Pelranix.Applications.Tobit2Exchange.Properties.Settings;

namespace T2EX.Tests.Commands
{
	/// <summary>The main window and its dialogs at their default size: every command can be reached.</summary>
	public class MainWindowTests
	{
		public MainWindowTests()
		{
			Ui.NewUserWithoutStartDialogs();
		}

		/// <summary>Whether the control lies between the window's left and right edge.</summary>
		static bool InWindow(Form main, Control control)
		{
			// Maps the control's client area to the screen and back into the window's client
			// coordinates; only the horizontal edges are tested.
			Rectangle bounds = main.RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
			return bounds.Left >= 0 && bounds.Right <= main.ClientSize.Width;
		}

		[Fact]
		public void LicenceGroupOfTheRibbonScrollsIntoTheWindow()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				Control status = Ui.All(main).Single(c => c is ButtonBase && c.Text == "Status");
				Control group = status;
				while (!(group.Parent is RibbonPanel)) group = group.Parent;
				Assert.Equal("Lizenz", group.Text);
				((ScrollableControl)group.Parent).ScrollControlIntoView(group);
				Assert.True(InWindow(main, status));
				main.Close();
			}
		}

		[Fact]
		public void TaskViewScrollsToItsStatisticsAndTheTreeKeepsItsScrollBarAtItsBottom()
		{
			// The callback runs before the window is built. It adds a sequence whose long name
			// makes the tree wider than it can show, so a horizontal scroll bar is needed.
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app, a => a.MigrationDatabase.MigrationDataSet.MigrationSequence
				.CreateNewMigrationSequence(a.MigrationDatabase.CurrentTobitServer, "Eine Sammlung mit einem Namen, der breiter ist als der Baum")))
			{
				ScrollableControl details = Ui.Field<ScrollableControl>(main, "m_MigrationTaskDetails");
				Control statistics = Ui.Field<Control>(details, "m_GroupStats");
				details.ScrollControlIntoView(statistics);
				Rectangle bounds = main.RectangleToClient(statistics.RectangleToScreen(statistics.ClientRectangle));
				Assert.True(bounds.Bottom <= main.ClientSize.Height, bounds + " in " + main.ClientSize);

				TreeView tree = Ui.Field<TreeView>(main, "m_TvMigrationDefinitions");
				HScrollBar bar = (HScrollBar)typeof(TreeView).GetField("hbar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree);	// Mono's
				Assert.True(bar.Visible);
				// The bar's bottom must meet the tree's bottom edge.
				Assert.Equal(tree.ClientSize.Height, bar.Bottom);
				main.Close();
			}
		}

		[Fact]
		public void FailedUpdateCheckLeavesTheLanguageButtonsInTheWindow()
		{
			using (LoopbackServer proxy = new LoopbackServer((r, w, seen) => { }))	// closes each connection unanswered
			using (Answerer answerer = new Answerer())
			{
				Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.Online;
				Settings.Default.UpdateSearchProxyServerUri = new Uri("http://127.0.0.1:" + proxy.Port);
				using (Form_Main main = Ui.OpenMain(out T2exApplication app))
				{
					LabelItem state = Ui.Field<LabelItem>(main, "m_LblUpdateState");
					// Waits for the error text, then pumps 200 ms more so the layout can settle
					// after the label changes.
					Ui.Pump(10000, () => state.Text.Contains("Error while Update Search. Result: "));
					Ui.Pump(200);
					Assert.Contains("Error while Update Search. Result: ", state.Text);
					Assert.True(InWindow(main, Ui.All(main).Single(c => c is ButtonBase && c.Text == "DE")));
					Assert.True(InWindow(main, Ui.All(main).Single(c => c is ButtonBase && c.Text == "EN")));
					main.Close();
				}
			}
		}

		[Fact]
		public void TaskEditButtonOpensItsMenuOnAClickOnItsText()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				ButtonItem edit = Ui.Field<ButtonItem>(main, "m_BtnMigrationTaskOption");
				((Button)typeof(BaseItem).GetProperty("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit)).PerformClick();
				ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(edit, "m_Menu");
				Assert.True(menu != null && menu.Visible);
				// The menu must list the item's sub items with the same texts, in the same order.
				Assert.Equal(edit.SubItems.Select(i => i.Text), menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
				menu.Close();
				main.Close();
			}
		}

		[Fact]
		public void OptionsOpenOnThePanelOfTheirHighlightedTab()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			using (FormGeneralOptions options = new FormGeneralOptions(app.MigrationDatabase))
			{
				answerer.Keep.Add(options);
				options.Show();
				Assert.True(Ui.Field<ButtonItem>(options, "m_BtnShowDebugging").Checked);
				// Exactly one tab panel, the debugging one, may be visible, matching the checked
				// tab button.
				Assert.Equal(new[] { "m_TabControlPanelDebugging" },
					Ui.Field<DevComponents.DotNetBar.TabControl>(options, "m_TabControl").Controls.OfType<TabControlPanel>().Where(p => p.Visible).Select(p => p.Name));
				main.Close();
			}
		}

		[Fact]
		public void SequenceOptionsDialogHasAPlainTitle()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				Ui.Call(main, "m_BtnMigrationSequenceEditOptions_Click", null, EventArgs.Empty);
				Assert.Contains(answerer.Seen, s => s.StartsWith("T2EX - T2EX®   Optionen|"));
				main.Close();
			}
		}
	}
}
