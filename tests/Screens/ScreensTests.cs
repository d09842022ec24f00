using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using Pelranix.Applications.Tobit2Exchange.Database.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit;
using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Xunit;

namespace T2EX.Tests.Screens
{
	/// <summary>
	/// The screens of 016/017 as the program uses them, over the data layer and the stand-ins.
	/// </summary>
	public class ScreensTests : ScreenFixture
	{
		[Fact]
		public void DefinitionsTreeListsServerSequencesAndTasksAndFollowsTheData()
		{
			var tree = new TreeViewMigrationSequenceTask(Ds);
			MigrationDataSet.MigrationTaskRow selected = null;
			tree.SelectedMigrationTaskChanged += (s, e) => selected = e.SelectedRow;
			// The tree has a single top node for the current Tobit server, with the fixture's
			// initial sequence and its task below it.
			TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
			Assert.StartsWith("Testserver - ", root.Text);
			Assert.Equal("+Standard Sammlung", root.Nodes[0].Text);
			Assert.Equal("+Standard Aufgabe", root.Nodes[0].Nodes[0].Text);

			Assert.NotEqual(IntPtr.Zero, tree.Handle);	// shown, as in the main window
			// Selecting the task through the tree raises SelectedMigrationTaskChanged, which the
			// handler above records.
			tree.SelectMigrationTask(Task);
			Assert.Same(Task, selected);
			var sequence = Ds.MigrationSequence.CreateNewMigrationSequence(m_Db.CurrentTobitServer, "Zweite");
			// Deleting and saving the task must drop its node, and the new sequence must appear.
			// Both are read from the same root node as before, so the tree follows the data
			// without being rebuilt.
			Task.Deleted = true;
			Task.Save();
			Assert.Equal(new[] { "+Standard Sammlung", "Zweite" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Empty(root.Nodes[0].Nodes);
		}

		[Fact]
		public void FolderPickerReturnsTheChosenTobitFolder()
		{
			var max = TobitFolder("Max Mustermann");
			// Registered before PickTobitFolder, which shows the picker modally and only returns
			// once the handler has pressed a button.
			When("FormInternal", f =>
			{
				// The selected-folder box is expected to follow the folder opened in the tree,
				// showing a path that ends in Max's folder name.
				Field<TreeViewGroupwareFolders>(f, "m_TvGroupwareFolders").ExpandFolder(max, false, true);
				Assert.EndsWith("\\Max Mustermann", Field<Control>(f, "m_TbSelectedFolder").Text);
				Click(f, "m_BtnOk");
			});
			Assert.Same(max, Task.PickTobitFolder(null));
			// Registered only now: each pending handler takes the last visible form of its type,
			// so a second FormInternal handler would have acted on the first picker too. Cancel
			// makes the pick return null.
			When("FormInternal", f => Click(f, "m_BtnCancel"));
			Assert.Null(Task.PickTobitFolder(null));
		}

		[Fact]
		public void FolderPickerCreatesASubFolderAndAPstStoreAndReturnsTheExchangeFolder()
		{
			string pst = Path.Combine(m_Dir, "Archiv.pst");
			When("FormInternal", f =>
			{
				var tree = Field<TreeViewGroupwareFolders>(f, "m_TvGroupwareFolders");
				// The mailbox is inventoried first, so that the data set holds the Posteingang row
				// opened next. The new subfolder is expected below that folder, as the path check
				// further down shows.
				Click(f, "m_BtnInventorySubFolder");
				tree.ExpandFolder(Ds.ExchangeFolder.First(r => r.DisplayName == "Posteingang"), false, true);
				// Each nested handler is registered before the click that opens its dialog,
				// because that click does not return until the dialog is closed.
				When("NewSubFolderInternal", d => { Field<Control>(d, "m_TbName").Text = "Projekte"; d.AcceptButton.PerformClick(); });
				Click(f, "m_BtnNewFolder");
				When("NewPstFormInternal", d => { Field<Control>(d, "m_TbLocation").Text = pst; Field<Control>(d, "m_TbName").Text = "Archiv 2010"; d.AcceptButton.PerformClick(); });
				Click(f, "m_BtnNewPstStore");
				// The new PST store appears as a top node under the display name typed into the
				// dialog.
				Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Archiv 2010");
				tree.ExpandFolder(Ds.ExchangeFolder.First(r => r.DisplayName == "Projekte"), false, true);
				Click(f, "m_BtnOk");
			});
			IExchangeFolder picked = Task.PickExchangeFolder(null);
			Assert.Equal("Projekte", picked.DisplayName);
			Assert.EndsWith("\\Posteingang\\Projekte", ((MigrationDataSet.ExchangeFolderRow)picked).FullFolderPath);
			Assert.Contains(Ds.ExchangeStore, s => s.DisplayName == "Archiv 2010");
			Assert.True(File.Exists(pst));
		}

		[Fact]
		public void ExchangeTreeListsOnlyTheStoresOfTheCurrentProfile()
		{
			// Another mailbox (another store ID) in the profile of the same user database.
			string other = Directory.CreateDirectory(Path.Combine(m_Dir, "neu")).FullName;
			File.Copy(Path.Combine(m_Dir, "users.txt"), Path.Combine(other, "users.txt"));
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", other);
			// The database is opened again while the variable points at the new folder; the
			// fixture's Dispose restores the variable afterwards.
			var tree = new TreeViewGroupwareFolders(Open().MigrationDataSet, GroupwareType.Exchange);
			Assert.Equal(new[] { "Postfach - Max Muster" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void GroupwareTreeShowsTheInventoryWithCounts()
		{
			var tree = new TreeViewGroupwareFolders(Ds, GroupwareType.MigratedFolders);
			TreeNode users = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("Benutzer"));
			Assert.EndsWith("(8) (0)", users.Text);
			// Max's node must match by text and also carry the very TobitFolder row as its Tag,
			// which ties the node to the data set.
			TreeNode max = users.Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("Max Mustermann") && n.Tag == TobitFolder("Max Mustermann"));
			Assert.Empty(max.Nodes);	// the deepest level read at the start gets its subfolders once selected
			Assert.NotEqual(IntPtr.Zero, tree.Handle);
			tree.SelectedNode = max;
			Assert.Contains(max.Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("Kalender"));
		}

		[Fact]
		public void TaskDetailsWriteIntoTheTaskAndRejectChanges()
		{
			var details = new MigrationTaskDetails(MigrationTaskDetails.DetailLevel.CurrentTaskDetails);
			// CreateControl creates the windows of the details and their children before the task
			// is loaded; the sequence layout below is used without it.
			details.CreateControl();
			details.SetMigrationTaskDetails(Task);
			Field<Control>(details, "m_TbNameOfTask").Text = "Postfach Max";
			Field<CheckBox>(details, "m_CbConvertFax").Checked = false;
			details.SaveChanges();
			// A change made after the first save must count as pending, so the second SaveChanges
			// has something to write.
			Field<CheckBox>(details, "m_CbMigrateAllCalItemsInStandCal").Checked = true;
			Assert.True(details.ChangesExist);
			details.SaveChanges();
			// A fresh MigrationDatabase on the same file shows that both saves reached the file,
			// not only the rows in memory.
			var reread = Open().MigrationDataSet.MigrationTask.Single();
			Assert.Equal("Postfach Max", reread.NameOfTask);
			Assert.False(reread.MigrationOptionsRow.ConvertFax);
			Assert.True(reread.MigrationOptionsRow.MigrateAllCalItemsToStandardCal);

			Field<Control>(details, "m_TbNameOfTask").Text = "verworfen";
			// RejectChanges must put back the saved name and clear the pending state.
			details.RejectChanges();
			Assert.Equal("Postfach Max", Field<Control>(details, "m_TbNameOfTask").Text);
			Assert.False(details.ChangesExist);

			// The short layout of the elements page shows no options and leaves them as stored.
			var sequenceDetails = new MigrationTaskDetails(MigrationTaskDetails.DetailLevel.CurrentSequenceDetails);
			sequenceDetails.SetMigrationTaskDetails(Task);
			Field<Control>(sequenceDetails, "m_TbNameOfTask").Text = "Max";
			sequenceDetails.SaveChanges();
			// ConvertMail was never touched in this test, and it stays true after a save through
			// the short layout.
			Assert.True(Open().MigrationDataSet.MigrationTask.Single().MigrationOptionsRow.ConvertMail);
		}

		[Fact]
		public void NamePageRefusesAnEmptyNameAndSavesAName()
		{
			var host = new WizardHost();
			// WizardHost docks the page, shows itself and stands in for the program's wizard
			// through IWizard_Interface.
			var page = host.Add(new Wizard_02_Name(host, Task));
			page.WizardEnter();
			Control name = Field<Control>(page, "m_TbNameOfMigrationTask");
			Assert.Equal("+Standard Aufgabe", name.Text);
			name.Text = "";
			// With an empty name WizardExit returns false and the stored name stays unchanged.
			Assert.False(page.WizardExit(false));
			Assert.Equal("+Standard Aufgabe", Task.NameOfTask);
			name.Text = "Archiv Max";
			Field<CheckBox>(page, "m_CbTaskActive").Checked = false;
			Assert.True(page.WizardExit(false));
			Assert.Equal("Archiv Max", Task.NameOfTask);
			Assert.False(Task.Active);
		}

		[Fact]
		public void TaskWizardShowsEveryPageWholeAndSavesTheOptions()
		{
			Action<Form> walk = f =>
			{
				// No closes the wizard without its question, also when an assertion fails.
				var wizard = (Pelranix.Applications.Tobit2Exchange.Forms.Wizard.WizardForm)f;
				try
				{
					// Pages 1 to 6 are each checked and left with Next, so after the loop the
					// wizard stands on the seventh page, the summary.
					for (int page = 1; page < 7; page++)
					{
						AssertShownWhole(wizard);
						if (page == 6)
						{
							// The assertions after ShowDialog expect both check-box changes in the
							// task's options, even though the wizard is ended with No.
							Click(wizard.CurrentControl, "m_BtnOptions1LinkedToSequence");
							Field<CheckBox>(wizard.CurrentControl, "m_Check_Calendar").Checked = false;
							Field<CheckBox>(wizard.CurrentControl, "m_CbUseMailFilter").Checked = true;
						}
						wizard.ButtonNext.PerformClick();
					}
					AssertShownWhole(wizard);
					var summary = Field<TextBox>(wizard.CurrentControl, "m_TbSummary");
					// Unwrapped, the second section starts three lines below the first.
					Assert.Equal(3, summary.GetLineFromCharIndex(summary.Text.IndexOf("Tobit Quell Ordner:")) - summary.GetLineFromCharIndex(0));
				}
				finally
				{
					f.DialogResult = DialogResult.No;
					f.Close();
				}
			};
			// After a program start in test mode (earlier tests), the wizard first says so.
			if (Pelranix.Applications.Tobit2Exchange.T2exApplication.DeveloperTestMode)
				When("MessageBoxForm", m => { m.Close(); When("WizardForm", walk); });
			else
				When("WizardForm", walk);
			// ShowDialog returns once walk has closed the wizard; the wizard has no owner and
			// edits the fixture's task.
			new Pelranix.Applications.Tobit2Exchange.Forms.Wizard.WizardForm(null, Task).ShowDialog();
			Assert.False(Task.MigrationOptionsRow.ConvertCalendar);
			Assert.True(Task.MigrationOptionsRow.CheckMailFilter);
		}

		static void AssertShownWhole(Control parent)
		{
			// Bounds is given in the parent's client coordinates, the same space as
			// ClientRectangle. For a 400 by 300 client area, a visible child at x 390 with width
			// 20 ends at 410 and fails. Hidden controls and everything inside them are skipped.
			foreach (Control c in parent.Controls)
			{
				if (!c.Visible) continue;
				Assert.True(parent.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds + " outside " + parent.Name + " " + parent.ClientRectangle);
				AssertShownWhole(c);
			}
		}

		[Fact]
		public void StandardFolderAssignmentPageAddsDeletesAndRestoresTheDefaults()
		{
			// The page works on the assignment collection of the task's sequence, which the
			// assertions query by Tobit name.
			var sfa = Task.MigrationSequenceRow.SFACollectionRow;
			var page = new WizardHost().Add(new Wizard_05_FolderAutoAssign(sfa));
			Field<Control>(page, "m_TbTobitName").Text = "Projekte";
			Field<Control>(page, "m_TbExchangeName").Text = "Projektordner";
			Click(page, "m_BtnAdd");
			Assert.Equal("Projektordner", sfa.GetStandardFolderAssignment("Projekte").OutlookFolderName);

			var sheet = Field<StandardFolderAssignmentSheet>(page, "m_Sheet");
			sheet.SelectedSfaRow = sfa.GetStandardFolderAssignment("Eingang");
			// The sheet's Click event is raised through the protected Control.OnClick after the
			// row has been selected, as a mouse click would raise it.
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(sheet, new object[] { EventArgs.Empty });
			Click(page, "m_BtnDelete");
			Assert.Null(sfa.GetStandardFolderAssignment("Eingang"));
			// After the delete, the Tobit name box holds Eingang, the name of the removed
			// assignment.
			Assert.Equal("Eingang", Field<Control>(page, "m_TbTobitName").Text);

			// The confirmation for restoring the defaults is answered Yes. It is registered before
			// the click, which only returns after the message box is closed.
			Answer(DialogResult.Yes);
			Click(page, "m_BtnSetDefaultAssignment");
			Assert.Equal("Posteingang", sfa.GetStandardFolderAssignment("Eingang").OutlookFolderName);
		}

		[Fact]
		public void StandardFolderAssignmentPageRefusesATobitNameTwice()
		{
			var sfa = Task.MigrationSequenceRow.SFACollectionRow;
			var page = new WizardHost().Add(new Wizard_05_FolderAutoAssign(sfa));
			int count = sfa.GetStandardFolderAssignmentRows().Length;
			Field<Control>(page, "m_TbTobitName").Text = "Eingang";
			Field<Control>(page, "m_TbExchangeName").Text = "Anderswo";
			// The refusal of the duplicate name comes as a message box, which is acknowledged with
			// OK.
			Answer(DialogResult.OK);
			Click(page, "m_BtnAdd");
			// Neither the number of assignments nor the existing target of Eingang may change.
			Assert.Equal(count, sfa.GetStandardFolderAssignmentRows().Length);
			Assert.Equal("Posteingang", sfa.GetStandardFolderAssignment("Eingang").OutlookFolderName);
		}

		/// <summary>Two executions: the first migrates two elements of Max's folder, one with an error; the second one of Erika's.</summary>
		MigrationDataSet.MigrationExecutionRow[] MigrateSome()
		{
			// Each element is created in the Tobit folder whose display name starts with the given
			// text, is typed as a mail item and is given its success state.
			Action<MigrationDataSet.MigrationExecutionRow, string, string, MigrationSuccessStateEnum> element = (execution, subject, folder, state) =>
			{
				IMigratedElement e = execution.CreateMigratedElement(subject, subject, TobitFolder(folder), null);
				e.ElementTypeTobit = DvApi32.DvItemTypes.DvEMailItem;
				e.MigrationSuccessState = state;
			};
			// Filtering by the second execution is expected to yield only Urlaub, so these two
			// calls must give distinct executions.
			var first = Task.GetExecutionRow();
			element(first, "Angebot", "Max Mustermann", MigrationSuccessStateEnum.Success);
			element(first, "Rechnung", "Max Mustermann", MigrationSuccessStateEnum.ItemErrorComplete);
			var second = Task.GetExecutionRow();
			element(second, "Urlaub", "Erika Musterfrau", MigrationSuccessStateEnum.Success);
			Ds.MigratedElement.SaveAll();
			return new[] { first, second };
		}

		static string[] Subjects(MigratedElementSheet sheet)
		{
			// Subjects are sorted, so the assertions do not depend on the order of the sheet's
			// records.
			return sheet.VisibleRecords.Cast<Pelranix.Components.Sheet.SheetRecord>().Select(r => ((MigrationDataSet.MigratedElementRow)r.Reference).Subject).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void MigratedElementsSheetFiltersByFolderExecutionAndErrors()
		{
			var executions = MigrateSome();
			var sheet = new MigratedElementSheet(null, Ds.MigratedElement, MigratedElementSheet.DetailLevel.Details);
			sheet.SetFilter(TobitFolder("Max Mustermann"), false, null, false);
			Assert.Equal(new[] { "Angebot", "Rechnung" }, Subjects(sheet));
			sheet.SetFilter(null, false, new[] { executions[1] }, false);
			Assert.Equal(new[] { "Urlaub" }, Subjects(sheet));
			// Only Rechnung is expected here. That needs the folder filter with its flag to take
			// in Max's folder below Benutzer, and the last flag to keep only the element in state
			// ItemErrorComplete.
			sheet.SetFilter(TobitFolder("Benutzer"), true, null, true);
			Assert.Equal(new[] { "Rechnung" }, Subjects(sheet));
		}

		[Fact]
		public void ElementDialogStepsToTheNextAndPreviousElement()
		{
			MigrateSome();
			var sheet = new MigratedElementSheet(null, Ds.MigratedElement, MigratedElementSheet.DetailLevel.Details);
			sheet.SetFilter(null, false, null, false);
			var first = (MigrationDataSet.MigratedElementRow)sheet.VisibleRecords.Cast<Pelranix.Components.Sheet.SheetRecord>().First().Reference;
			sheet.SelectedMigrationElementRow = first;
			var form = new MigrationElementForm();
			// step turns one of the sheet's getters into a click handler. The handler moves the
			// sheet's selection and reloads the form, and does nothing when the getter returns
			// null.
			Func<Func<MigrationDataSet.MigratedElementRow>, EventHandler<EventArgs>> step = get => (s, e) =>
			{
				var row = get();
				if (row == null) return;
				sheet.SelectedMigrationElementRow = row;
				form.SetMigratedElement(row);
			};
			form.NextRecordClicked += step(sheet.GetNextSelectedMigrationElementRow);
			form.PreviousRecordClicked += step(sheet.GetPreviousSelectedMigrationElementRow);
			form.SetMigratedElement(first);
			// The handler runs inside ShowDialog, so it keeps the subjects in this array, and the
			// assertions run after the dialog has closed.
			string[] seen = new string[3];
			When("MigrationElementFormInternal", f =>
			{
				// The shown form is a separate MigrationElementFormInternal. Its buttons are found
				// by their captions, and the subject is read from the first box in m_Fields.
				Func<string, Button> button = text => f.Controls.OfType<Button>().Single(b => b.Text == text);
				Func<string> subject = () => Field<TextBox[]>(f, "m_Fields")[0].Text;
				seen[0] = subject();
				button("Weiter >>").PerformClick();
				seen[1] = subject();
				button("<< Zurück").PerformClick();
				seen[2] = subject();
				f.Close();
			});
			form.ShowDialog(null);
			Assert.Equal(first.Subject, seen[0]);
			// A different second subject shows that Weiter moved to another element; the third
			// equal to the first shows that Zurück came back.
			Assert.NotEqual(seen[0], seen[1]);
			Assert.Equal(seen[0], seen[2]);
		}

		[Fact]
		public void EndUserFormStoresItsFieldsOnlyOnOk()
		{
			// Bonn is set through one EndUser instance and read back through new ones, so the city
			// is kept outside the objects.
			var stored = new EndUser(false);
			stored.EnduserCity = "Bonn";
			Func<Enduser_Form> open = () => new Enduser_Form(new EndUser(false), false, true, "Endanwender", "");
			Action<Form, string> fill = (f, city) =>
			{
				foreach (string box in new[] { "m_Tb_Adress", "m_Tb_Firstname", "m_Tb_Fon", "m_Tb_Mail", "m_Tb_PLZ", "m_Tb_Country" })
					Field<Control>(f, box).Text = "x";
				Field<Control>(f, "m_Tb_City").Text = city;
			};
			// Cancel after all fields have been filled must leave the stored city at Bonn.
			When("Enduser_Form", f => { fill(f, "Köln"); Click(f, "m_Btn_Cancel"); });
			open().ShowDialog();
			Assert.Equal("Bonn", new EndUser(false).EnduserCity);

			When("Enduser_Form", f =>
			{
				// With the city empty, OK is refused and the form stays visible; once a city is
				// entered, OK closes the dialog with the OK result.
				fill(f, "");
				// Under Mono the refusal is shown twice: by the button's Close() and by the modal loop.
				Answer(DialogResult.OK, 2);
				Click(f, "m_Btn_Ok");
				Assert.True(f.Visible);
				Field<Control>(f, "m_Tb_City").Text = "Köln";
				Click(f, "m_Btn_Ok");
			});
			var form = open();
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.Equal("Köln", new EndUser(false).EnduserCity);
			// The form's CurrentEndUser carries the entered city as well.
			Assert.Equal("Köln", form.CurrentEndUser.EnduserCity);
		}

		[Fact]
		public void SequenceFormRefusesAnEmptyNameAndWritesOnOk()
		{
			var sequence = Task.MigrationSequenceRow;
			When("EditMigrationSequenceForm", f =>
			{
				// A name of one space is refused like an empty one. The message box is answered
				// before AcceptButton is pressed, since that click blocks until the box is closed.
				Field<Control>(f, "m_TbName").Text = " ";
				Answer(DialogResult.OK);
				f.AcceptButton.PerformClick();
				Assert.True(f.Visible);
				Field<Control>(f, "m_TbName").Text = "Umzug 2024";
				f.AcceptButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, new EditMigrationSequenceForm(sequence).ShowDialog());
			// The sequence row itself holds the new name after OK.
			Assert.Equal("Umzug 2024", sequence.NameOfSequence);
		}

		[Fact]
		public void AutoAssignmentListsTheServersUsersOnAFreshDatabase()
		{
			// A fresh user database (the master copy) without any folder inventory.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MigrationDatabase.mdb"), DbFile, true);
			// The database opened on the overwritten file has no inventory from the fixture, yet
			// the list is expected to hold eight users, Max Mustermann among them.
			var db = Open();
			db.CreateInitialSequenceAndTaskIfEmpty();
			string[] users = null;
			When("AutoAssignmentWizardFormInternal", f =>
			{
				users = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				f.Close();
			});
			// ShowDialog returns once the handler has read the list and closed the form.
			new AutoAssignmentWizardForm(db.MigrationDataSet.MigrationSequence.Single()).ShowDialog(null);
			Assert.Equal(8, users.Length);
			Assert.Contains(users, u => u.Contains("Max Mustermann"));
		}

		[Fact]
		public void AutoAssignmentCreatesATaskFromAUserToAPstStore()
		{
			string pst = Path.Combine(m_Dir, "max.pst");
			var sequence = Task.MigrationSequenceRow;
			When("AutoAssignmentWizardFormInternal", f =>
			{
				var list = f.Controls.OfType<ListView>().Single();
				list.Items.Cast<ListViewItem>().First(i => i.Text.Contains("Max Mustermann")).Selected = true;
				// edit first registers the handler that ticks the given radio button, enters the
				// PST path and presses OK. It then opens the mapping dialog through the Bearbeiten
				// button for the selected user.
				Action<string> edit = radio =>
				{
					When("EditMappingFormInternal", d =>
					{
						Field<CheckBox>(d, radio).Checked = true;
						Field<Control>(d, "m_TbEditMappingPstFilePath").Text = pst;
						Click(d, "m_BtnOk");
					});
					f.Controls.OfType<Button>().Single(b => b.Text == "Bearbeiten").PerformClick();
				};
				edit("m_RadioPst");
				// Edited back to no target, the mapping drops its PST file.
				edit("m_RadioEmpty");
				// The second column of the selected user's row shows the PST path, and stays empty
				// while the target is none.
				Assert.Equal("", list.SelectedItems[0].SubItems[1].Text);
				edit("m_RadioPst");
				Assert.Equal(pst, list.SelectedItems[0].SubItems[1].Text);
				f.AcceptButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, new AutoAssignmentWizardForm(sequence).ShowDialog(null));
			// The new task is the one in the sequence other than the fixture's task. It maps Max's
			// Tobit folder to a store whose name matches the PST file's name without its
			// extension.
			var task = sequence.GetMigrationTaskRows().Single(t => t != Task);
			Assert.Same(TobitFolder("Max Mustermann"), task.TobitFolder);
			Assert.Equal("max", ((MigrationDataSet.ExchangeFolderRow)task.ExchangeFolder).ExchangeStoreRow.DisplayName);
		}
	}
}
