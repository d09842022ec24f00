/*
 * Shows a running migration as caption/value lines: the execution's name and state, its folder,
 * element and error counters, and the element being migrated now. SetMigrationExecution stores the
 * execution row and clears the element lines by calling SetMigratedElement(null).
 * SetMigratedElement reads the counters again from that stored row on every call, so they follow
 * the row as the migration updates it. StartMigrationFinishedAnimation starts a timer whose ticks
 * switch the state colour and, at the end, raise MigrationFinishedAnimationFinished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
	/// <summary>
	/// The live panel of a running migration: the execution with its counters and the element
	/// being migrated. At the end StartMigrationFinishedAnimation lets "Migration beendet" blink
	/// for two seconds and then raises MigrationFinishedAnimationFinished.
	/// </summary>
	public class CurrentMigratedElement : DetailsControlBase
	{
		private LabelX m_LblExecution, m_LblCounters, m_LblFolder, m_LblSubject, m_LblType, m_LblState;
		private Timer m_AnimationTimer;
		/// <summary>
		/// Ticks left in the finished animation; an even count paints dark green and an odd count
		/// the control's own colour.
		/// </summary>
		private int m_AnimationSteps;
		private MigrationDataSet.MigrationExecutionRow m_MigrationExecution;

		public event EventHandler MigrationFinishedAnimationFinished;

		public CurrentMigratedElement()
		{
			m_LblExecution = AddLine("Migrationslauf");
			m_LblCounters = AddLine("Ordner / Elemente / Fehler");
			m_LblFolder = AddLine("Tobit Ordner");
			m_LblSubject = AddLine("Element");
			m_LblType = AddLine("Elementtyp");
			m_LblState = AddLine("Status");
			m_AnimationTimer = new Timer();
			// Eight ticks of 250 ms give the two seconds of the blinking.
			m_AnimationTimer.Interval = 250;
			m_AnimationTimer.Tick += AnimationTimer_Tick;
		}

		public void SetMigrationExecution(MigrationDataSet.MigrationExecutionRow migrationExecution)
		{
			m_MigrationExecution = migrationExecution;
			m_LblExecution.Text = migrationExecution == null || migrationExecution.IsNameOfExecutionNull() ? "" : migrationExecution.NameOfExecution;
			m_LblState.Text = migrationExecution == null ? "" : "Migration läuft";
			// Resets a colour that an earlier finished animation may have left.
			m_LblState.ForeColor = ForeColor;
			SetMigratedElement(null);
		}

		public void SetMigratedElement(IMigratedElement element)
		{
			MigrationDataSet.MigrationExecutionRow execution = m_MigrationExecution;
			// Example: 3 folders, 120 elements and error counters 1, 2 and 0 show "3 / 120 / 3".
			m_LblCounters.Text = execution == null ? "" : execution.MigratedFolders + " / " + execution.MigratedElements + " / "
				+ (execution.ErrorCounterFolder + execution.ErrorCounterItemsComplete + execution.ErrorCounterItemsPartial);
			m_LblFolder.Text = element == null || element.TobitFolder == null ? "" : element.TobitFolder.Path;
			m_LblSubject.Text = element == null ? "" : element.Subject;
			m_LblType.Text = element == null ? "" : element.ElementTypeTobit.ToString();
			// Repaints at once, so the new values show even if the caller does not return to the
			// message loop between elements.
			Refresh();
		}

		public void StartMigrationFinishedAnimation()
		{
			m_LblState.Text = "Migration beendet";
			m_AnimationSteps = 8;
			m_AnimationTimer.Start();
		}

		private void AnimationTimer_Tick(object sender, EventArgs e)
		{
			m_LblState.ForeColor = m_AnimationSteps % 2 == 0 ? Color.DarkGreen : ForeColor;
			// Trace: the first tick sees 8 and paints green; the eighth tick sees 1, paints the
			// normal colour and counts down to 0, so the label ends in its normal colour and the
			// timer stops before the event is raised.
			if (--m_AnimationSteps > 0) return;
			m_AnimationTimer.Stop();
			if (MigrationFinishedAnimationFinished != null) MigrationFinishedAnimationFinished(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) m_AnimationTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
