/*
 * Shows the fields of one migrated-element row in read-only text boxes, one per caption, with the
 * error text last in a taller multi-line box. The two step buttons have no dialog result, so they
 * raise PreviousRecordClicked or NextRecordClicked without closing the dialog. The owner answers
 * by calling SetMigratedElement with the other row. Only Schließen closes the dialog.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
	/// <summary>
	/// Shows one migrated element read-only; the two step buttons ask the owner (through the
	/// events) for the previous or next element, which it passes back with SetMigratedElement.
	/// </summary>
	internal class MigrationElementFormInternal : Office2007Form
	{
		/// <summary>
		/// The order matters: SetMigratedElement fills the values by the same indices, and the last
		/// caption is the one made multi-line.
		/// </summary>
		private static readonly string[] Captions = { "Betreff", "Elementtyp", "Status", "Tobit Ordner", "Exchange Ordner", "Migrationslauf", "migriert am", "Größe (Bytes)", "Fehler" };
		private TextBoxX[] m_Fields = new TextBoxX[Captions.Length];

		public event EventHandler<EventArgs> PreviousRecordClicked;
		public event EventHandler<EventArgs> NextRecordClicked;

		public MigrationElementFormInternal()
		{
			// Two extra rows make room for the taller error box: 9 captions + 2 give a client
			// height of 24 + 11 × 28 + 44 = 376.
			DialogLayout.Setup(this, "Migriertes Element", Captions.Length + 2);
			for (int i = 0; i < Captions.Length; i++)
			{
				m_Fields[i] = DialogLayout.AddTextBox(this, i, Captions[i], "");
				m_Fields[i].ReadOnly = true;
			}
			TextBoxX error = m_Fields[Captions.Length - 1];
			error.Multiline = true;
			error.ScrollBars = ScrollBars.Vertical;
			// 3 × 28 − 6 = 78 px, which runs from y 236 across the two spare rows and stays above
			// the buttons at y 340.
			error.Height = 3 * DialogLayout.RowHeight - 6;
			DialogLayout.AddButton(this, "<< Zurück", DialogResult.None, 3).Click += delegate { if (PreviousRecordClicked != null) PreviousRecordClicked(this, EventArgs.Empty); };
			DialogLayout.AddButton(this, "Weiter >>", DialogResult.None, 2).Click += delegate { if (NextRecordClicked != null) NextRecordClicked(this, EventArgs.Empty); };
			CancelButton = DialogLayout.AddButton(this, "Schließen", DialogResult.Cancel, 1);
		}

		public void SetMigratedElement(MigrationDataSet.MigratedElementRow row)
		{
			// Entries left null, which is all of them for a null row, show as empty through the ??
			// below.
			string[] values = new string[Captions.Length];
			if (row != null)
			{
				values[0] = row.IsSubjectNull() ? "" : row.Subject;
				values[1] = row.IsInternalElementTypeNull() ? "" : row.ElementTypeTobit.ToString();
				values[2] = row.MigrationSuccessState.ToString();
				// Missing references show "n.a.", while empty fields of the row itself show
				// nothing.
				values[3] = row.IsTobitFolderIDNull() ? "n.a." : row.TobitFolderRow.TobitPath;
				values[4] = row.IsExchangeFolderIDNull() ? "n.a." : row.ExchangeFolderRow.FullFolderPath;
				values[5] = row.IsMigrationExecutionIDNull() ? "n.a." : row.MigrationExecutionRow.NameOfExecution;
				values[6] = row.IsCreateDateNull() ? "" : row.CreateDate.ToString();
				values[7] = row.TobitElementSize.ToString();
				values[8] = row.IsInternalErrorTextNull() ? "" : row.ErrorText;
			}
			for (int i = 0; i < Captions.Length; i++)
				m_Fields[i].Text = values[i] ?? "";
		}
	}
}
