using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit;

namespace T2EX.Tests.Screens
{
	/// <summary>
	/// A copy of the master database with the simulated Tobit server (inventoried), a mailbox
	/// stand-in with two users, and the initial sequence and task.
	/// </summary>
	public class ScreenFixture : IDisposable
	{
		protected readonly string m_Dir = Path.Combine(Path.GetTempPath(), "t2ex-screens-" + Guid.NewGuid().ToString("N"));
		protected readonly MigrationDatabase m_Db;
		protected MigrationDataSet Ds { get { return m_Db.MigrationDataSet; } }
		protected MigrationDataSet.MigrationTaskRow Task { get { return Ds.MigrationTask.First(); } }

		readonly string m_MailboxDirBefore;

		public ScreenFixture()
		{
			// The registry seed and the entry assembly as the program tests set them up (the
			// end-user form writes to the registry, which Mono opens once per process).
			T2EX.Tests.App.AppEnvironment.Ensure();
			m_MailboxDirBefore = Environment.GetEnvironmentVariable("MAILBOX_STORE_DIR");
			Directory.CreateDirectory(m_Dir);
			File.WriteAllText(Path.Combine(m_Dir, "users.txt"), "mmuster;Max Muster;max@firma.de;geheim\nerika;Erika Beispiel;erika@firma.de;x\n");
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", m_Dir);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MigrationDatabase.mdb"), DbFile);
			m_Db = Open();
			m_Db.CreateInitialSequenceAndTaskIfEmpty();
			m_Db.CurrentTobitServer.RootFolderRow.InventorySubFolders(-1, null);
		}

		protected string DbFile { get { return Path.Combine(m_Dir, "db.mdb"); } }

		protected MigrationDatabase Open()
		{
			var db = new MigrationDatabase(DbFile);
			db.SetTobitServer(new Pelranix.Components.Tobit.Test.ApplicationClass());
			db.SetMapiServer(new Pelranix.Components.Tools.MSOffice.Outlook11.ApplicationClass(true));
			return db;
		}

		public void Dispose()
		{
			foreach (Timer t in s_Timers) t.Dispose();
			s_Timers.Clear();
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", m_MailboxDirBefore);
			Directory.Delete(m_Dir, true);
			Exception failure = s_Failure;
			s_Failure = null;
			if (failure != null) throw new Exception("in a dialog: " + failure.Message, failure);
		}

		protected MigrationDataSet.TobitFolderRow TobitFolder(string startOfName)
		{
			return Ds.TobitFolder.First(f => f.DisplayName.StartsWith(startOfName));
		}

		/// <summary>Runs act on the next shown form whose type has that name (also modal ones).</summary>
		static Exception s_Failure;
		static readonly System.Collections.Generic.List<Timer> s_Timers = new System.Collections.Generic.List<Timer>();

		protected static void When(string formType, Action<Form> act)
		{
			Timer timer = new Timer { Interval = 50 };
			s_Timers.Add(timer);
			timer.Tick += delegate
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == formType);
				if (form == null) return;
				timer.Dispose();
				try { act(form); }
				catch (Exception ex)
				{
					// Reported by Dispose; the dialogs are closed so that the test goes on.
					s_Failure = s_Failure ?? ex;
					foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray()) f.Close();
				}
			};
			timer.Start();
		}

		/// <summary>Answers the next message boxes.</summary>
		protected static void Answer(DialogResult result, int times = 1)
		{
			When("MessageBoxForm", f => { f.DialogResult = result; f.Close(); if (times > 1) Answer(result, times - 1); });
		}

		protected static T Field<T>(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null) return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		protected static void Click(object owner, string buttonField)
		{
			Field<Button>(owner, buttonField).PerformClick();
		}

		/// <summary>A form that hosts a wizard page like the program's wizard form.</summary>
		protected class WizardHost : Form, IWizard_Interface
		{
			readonly ButtonX m_Next = new ButtonX();
			public bool NextBtnEnabled { get { return m_Next.Enabled; } set { m_Next.Enabled = value; } }
			public bool CloseBtnEnabled { get; set; }
			public string NextButtonName { get { return m_Next.Text; } set { m_Next.Text = value; } }
			public ButtonX ButtonNext { get { return m_Next; } }

			public T Add<T>(T page) where T : Control
			{
				page.Dock = DockStyle.Fill;
				Controls.Add(page);
				Show();
				return page;
			}
		}
	}
}
