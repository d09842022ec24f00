/*
 * Lets a user build up to three sort keys for a sheet and hands them back as a collection; each
 * key is a column chosen from a drop-down plus an ascending or descending choice. SetValues stores
 * the sheet and loads an initial list, GetValues reads the chain back, and the clear button resets
 * it. Each drop-down offers only sortable columns not already chosen in an earlier drop-down, so
 * changing one refills every later one. CheckState then enables levels only up to the first unset
 * one, and the m_CheckState flag keeps these programmatic changes from re-entering the change
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Pelranix.Components.Sheet
{
	internal class DirectionListControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox m_GroupSort1;
		private System.Windows.Forms.Button m_BtnClear;
		private System.Windows.Forms.Button m_BtnExtended;
		private System.Windows.Forms.GroupBox m_GroupSort3;
		private System.Windows.Forms.RadioButton m_RadioDirectionDesc3;
		private System.Windows.Forms.RadioButton m_RadioDirectionAsc3;
		private System.Windows.Forms.ComboBox m_ComboColumn3;
		private System.Windows.Forms.RadioButton m_RadioDirectionDesc1;
		private System.Windows.Forms.RadioButton m_RadioDirectionAsc1;
		private System.Windows.Forms.ComboBox m_ComboColumn1;
		private System.Windows.Forms.GroupBox m_GroupSort2;
		private System.Windows.Forms.RadioButton m_RadioDirectionDesc2;
		private System.Windows.Forms.RadioButton m_RadioDirectionAsc2;
		private System.Windows.Forms.ComboBox m_ComboColumn2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public const int DisplayedColumns = 3;
		private string m_NoColumnString;
		/// <summary>
		/// While false, ComboColumn_SelectedIndexChanged ignores events, so the selection changes
		/// made by FillComboItems and CheckState do not start a second cascade.
		/// </summary>
		private bool m_CheckState;
		/// <summary>
		/// Index i in these three arrays is the same sort level, which lets the helper methods work
		/// on levels by position instead of by field name.
		/// </summary>
		private ComboBox[] m_ComboColumns;
		private RadioButton[] m_RadioDirectionsAsc;
		private RadioButton[] m_RadioDirectionsDesc;
		private SheetControl m_Sheet;

		public DirectionListControl(string caption)
		{
			InitializeComponent();
			// Only the first group's caption is replaced; the second and third keep their designer
			// text.
			m_GroupSort1.Text = "1. " + caption;
			m_NoColumnString = "< keine >";
			m_CheckState = true;
			m_ComboColumns = new ComboBox[3];
			m_ComboColumns[0] = m_ComboColumn1;
			m_ComboColumns[1] = m_ComboColumn2;
			m_ComboColumns[2] = m_ComboColumn3;
			m_RadioDirectionsAsc = new RadioButton[3];
			m_RadioDirectionsAsc[0] = m_RadioDirectionAsc1;
			m_RadioDirectionsAsc[1] = m_RadioDirectionAsc2;
			m_RadioDirectionsAsc[2] = m_RadioDirectionAsc3;
			m_RadioDirectionsDesc = new RadioButton[3];
			m_RadioDirectionsDesc[0] = m_RadioDirectionDesc1;
			m_RadioDirectionsDesc[1] = m_RadioDirectionDesc2;
			m_RadioDirectionsDesc[2] = m_RadioDirectionDesc3;
		}

		public SheetControl Sheet
		{
			get
			{
				return m_Sheet;
			}
		}

		public bool Sorted
		{
			get
			{
				return m_ComboColumn1.Sorted;
			}
			set
			{
				m_ComboColumn1.Sorted = value;
				m_ComboColumn2.Sorted = value;
				m_ComboColumn3.Sorted = value;
			}
		}

		#region OwnMethods

		/// <summary>
		/// Returns the sort level of the given drop-down, or -1 when it is not one of the three.
		/// </summary>
		private int GetComboColumnIndex(ComboBox combo)
		{
			for (int i = 0; i < m_ComboColumns.Length; i++)
			{
				if (combo == m_ComboColumns[i])
					return i;
			}
			return -1;
		}

		public void SetValues(SheetControl sheet, ColumnIdDirectionCollection colIds)
		{
			m_Sheet = sheet;
			for (int i = 0; i < DisplayedColumns; i++)
			{
				// Entries past the third are ignored, and levels without an entry are reset to the
				// placeholder. Levels are filled in order because each one excludes the columns
				// chosen at lower levels.
				if (i < colIds.Count)
				{
					this.FillComboItems(i, sheet.Columns[colIds[i].ColumnId], (colIds[i].Direction == SortDirection.Ascending));
				}
				else
				{
					this.FillComboItems(i, null, true);
				}
			}
			this.CheckState();
		}

		public ColumnIdDirectionCollection GetValues()
		{
			ColumnIdDirectionCollection result = new ColumnIdDirectionCollection();

			for (int i = 0; i < DisplayedColumns; i++)
			{
				// Index 0 is always the placeholder entry, so only a real column counts, and the
				// first unset level ends the list. Example: levels A descending, B ascending,
				// placeholder give two entries, A then B.
				if (m_ComboColumns[i].SelectedIndex > 0)
				{
					SortDirection direction = (m_RadioDirectionsAsc[i].Checked ? SortDirection.Ascending : SortDirection.Descending);
					result.Add(new ColumnIdDirection((m_ComboColumns[i].SelectedItem as SheetColumn).ColumnId, direction));
				}
				else
				{
					break;
				}
			}
			return result;
		}

		#endregion

		#region OwnEventHandler

		private void ClearAll()
		{
			for (int i = 0; i < DisplayedColumns; i++)
			{
				this.FillComboItems(i, null, true);
			}
			this.CheckState();
		}

		#endregion

		#region Overridden

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Rebuilds one drop-down with the placeholder first, then each sortable sheet column not
		/// selected at a lower level. It selects item if that column is still listed, otherwise the
		/// placeholder with ascending. m_Sheet must already be set, as SetValues does before
		/// filling.
		/// </summary>
		private void FillComboItems(int index, object item, bool ascending)
		{
			m_CheckState = false;
			try
			{

				ComboBox combo = m_ComboColumns[index];
				combo.Items.Clear();
				combo.Items.Add(m_NoColumnString);
				bool bAdd;
				foreach (SheetColumn col in m_Sheet.Columns)
				{
					if (col.Sortable)
					{
						bAdd = true;
						for (int i = 0; i < index; i++)
						{
							if ((m_ComboColumns[i].SelectedItem as SheetColumn) == col)
							{
								bAdd = false;
								break;
							}
						}
						if (bAdd)
						{
							combo.Items.Add(col);
						}
					}
				}
				// Example: level 1 switches to B while level 2 held B; B is no longer listed for
				// level 2, so level 2 falls back to the placeholder and ascending.
				if (item == null || !combo.Items.Contains(item))
				{
					combo.SelectedIndex = 0;
					m_RadioDirectionsAsc[index].Checked = true;
					m_RadioDirectionsDesc[index].Checked = false;
				}
				else
				{
					combo.SelectedItem = item;
					m_RadioDirectionsAsc[index].Checked = ascending;
					m_RadioDirectionsDesc[index].Checked = !ascending;
				}
			}
			finally
			{
				m_CheckState = true;
			}
		}

		/// <summary>
		/// Walks the levels in order. Each level up to and including the first unset one stays
		/// selectable, with its direction buttons enabled only when a column is chosen, and every
		/// later level is forced to the placeholder and disabled. Example: A, placeholder, C leaves
		/// level 3 reset and disabled.
		/// </summary>
		private void CheckState()
		{
			m_CheckState = false;
			try
			{
				bool bEmptyFound = false;
				ComboBox combo;
				RadioButton radioAsc;
				RadioButton radioDesc;
				for (int i = 0; i < DisplayedColumns; i++)
				{
					combo = m_ComboColumns[i];
					radioAsc = m_RadioDirectionsAsc[i];
					radioDesc = m_RadioDirectionsDesc[i];
					if (!bEmptyFound)
					{
						combo.Enabled = true;
						if (combo.SelectedIndex == 0)
						{
							bEmptyFound = true;
							radioAsc.Enabled = false;
							radioDesc.Enabled = false;
						}
						else
						{
							radioAsc.Enabled = true;
							radioDesc.Enabled = true;
						}
					}
					else
					{
						combo.SelectedIndex = 0;
						combo.Enabled = false;
						radioAsc.Enabled = false;
						radioDesc.Enabled = false;
					}
				}
			}
			finally
			{
				m_CheckState = true;
			}
		}


		#region Vom Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.m_BtnClear = new System.Windows.Forms.Button();
			this.m_BtnExtended = new System.Windows.Forms.Button();
			this.m_GroupSort3 = new System.Windows.Forms.GroupBox();
			this.m_RadioDirectionDesc3 = new System.Windows.Forms.RadioButton();
			this.m_RadioDirectionAsc3 = new System.Windows.Forms.RadioButton();
			this.m_ComboColumn3 = new System.Windows.Forms.ComboBox();
			this.m_GroupSort1 = new System.Windows.Forms.GroupBox();
			this.m_RadioDirectionDesc1 = new System.Windows.Forms.RadioButton();
			this.m_RadioDirectionAsc1 = new System.Windows.Forms.RadioButton();
			this.m_ComboColumn1 = new System.Windows.Forms.ComboBox();
			this.m_GroupSort2 = new System.Windows.Forms.GroupBox();
			this.m_RadioDirectionDesc2 = new System.Windows.Forms.RadioButton();
			this.m_RadioDirectionAsc2 = new System.Windows.Forms.RadioButton();
			this.m_ComboColumn2 = new System.Windows.Forms.ComboBox();
			this.m_GroupSort3.SuspendLayout();
			this.m_GroupSort1.SuspendLayout();
			this.m_GroupSort2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_BtnClear
			// 
			this.m_BtnClear.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.m_BtnClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnClear.Location = new System.Drawing.Point(408, 278);
			this.m_BtnClear.Name = "m_BtnClear";
			this.m_BtnClear.Size = new System.Drawing.Size(88, 23);
			this.m_BtnClear.TabIndex = 11;
			this.m_BtnClear.Text = "Alle &löschen";
			this.m_BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
			// 
			// m_BtnExtended
			// 
			this.m_BtnExtended.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.m_BtnExtended.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnExtended.Location = new System.Drawing.Point(308, 278);
			this.m_BtnExtended.Name = "m_BtnExtended";
			this.m_BtnExtended.Size = new System.Drawing.Size(88, 23);
			this.m_BtnExtended.TabIndex = 10;
			this.m_BtnExtended.Text = "Erweitert ...";
			// 
			// m_GroupSort3
			// 
			this.m_GroupSort3.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_GroupSort3.Controls.Add(this.m_RadioDirectionDesc3);
			this.m_GroupSort3.Controls.Add(this.m_RadioDirectionAsc3);
			this.m_GroupSort3.Controls.Add(this.m_ComboColumn3);
			this.m_GroupSort3.Location = new System.Drawing.Point(12, 150);
			this.m_GroupSort3.Name = "m_GroupSort3";
			this.m_GroupSort3.Size = new System.Drawing.Size(488, 64);
			this.m_GroupSort3.TabIndex = 9;
			this.m_GroupSort3.TabStop = false;
			this.m_GroupSort3.Text = "3. Anschließend nach";
			// 
			// m_RadioDirectionDesc3
			// 
			this.m_RadioDirectionDesc3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_RadioDirectionDesc3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_RadioDirectionDesc3.Location = new System.Drawing.Point(392, 36);
			this.m_RadioDirectionDesc3.Name = "m_RadioDirectionDesc3";
			this.m_RadioDirectionDesc3.Size = new System.Drawing.Size(88, 20);
			this.m_RadioDirectionDesc3.TabIndex = 2;
			this.m_RadioDirectionDesc3.Text = "Absteigend";
			// 
			// m_RadioDirectionAsc3
			// 
			this.m_RadioDirectionAsc3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_RadioDirectionAsc3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_RadioDirectionAsc3.Location = new System.Drawing.Point(392, 16);
			this.m_RadioDirectionAsc3.Name = "m_RadioDirectionAsc3";
			this.m_RadioDirectionAsc3.Size = new System.Drawing.Size(88, 20);
			this.m_RadioDirectionAsc3.TabIndex = 1;
			this.m_RadioDirectionAsc3.Text = "Aufsteigend";
			// 
			// m_ComboColumn3
			// 
			this.m_ComboColumn3.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_ComboColumn3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboColumn3.Location = new System.Drawing.Point(12, 24);
			this.m_ComboColumn3.Name = "m_ComboColumn3";
			this.m_ComboColumn3.Size = new System.Drawing.Size(356, 21);
			this.m_ComboColumn3.TabIndex = 0;
			this.m_ComboColumn3.SelectedIndexChanged += new System.EventHandler(this.ComboColumn_SelectedIndexChanged);
			// 
			// m_GroupSort1
			// 
			this.m_GroupSort1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_GroupSort1.Controls.Add(this.m_RadioDirectionDesc1);
			this.m_GroupSort1.Controls.Add(this.m_RadioDirectionAsc1);
			this.m_GroupSort1.Controls.Add(this.m_ComboColumn1);
			this.m_GroupSort1.Location = new System.Drawing.Point(12, 10);
			this.m_GroupSort1.Name = "m_GroupSort1";
			this.m_GroupSort1.Size = new System.Drawing.Size(488, 64);
			this.m_GroupSort1.TabIndex = 7;
			this.m_GroupSort1.TabStop = false;
			this.m_GroupSort1.Text = "1. Sortieren nach";
			// 
			// m_RadioDirectionDesc1
			// 
			this.m_RadioDirectionDesc1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_RadioDirectionDesc1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_RadioDirectionDesc1.Location = new System.Drawing.Point(392, 36);
			this.m_RadioDirectionDesc1.Name = "m_RadioDirectionDesc1";
			this.m_RadioDirectionDesc1.Size = new System.Drawing.Size(88, 20);
			this.m_RadioDirectionDesc1.TabIndex = 2;
			this.m_RadioDirectionDesc1.Text = "Absteigend";
			// 
			// m_RadioDirectionAsc1
			// 
			this.m_RadioDirectionAsc1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_RadioDirectionAsc1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_RadioDirectionAsc1.Location = new System.Drawing.Point(392, 16);
			this.m_RadioDirectionAsc1.Name = "m_RadioDirectionAsc1";
			this.m_RadioDirectionAsc1.Size = new System.Drawing.Size(88, 20);
			this.m_RadioDirectionAsc1.TabIndex = 1;
			this.m_RadioDirectionAsc1.Text = "Aufsteigend";
			// 
			// m_ComboColumn1
			// 
			this.m_ComboColumn1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_ComboColumn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboColumn1.Location = new System.Drawing.Point(12, 24);
			this.m_ComboColumn1.Name = "m_ComboColumn1";
			this.m_ComboColumn1.Size = new System.Drawing.Size(356, 21);
			this.m_ComboColumn1.TabIndex = 0;
			this.m_ComboColumn1.SelectedIndexChanged += new System.EventHandler(this.ComboColumn_SelectedIndexChanged);
			// 
			// m_GroupSort2
			// 
			this.m_GroupSort2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_GroupSort2.Controls.Add(this.m_RadioDirectionDesc2);
			this.m_GroupSort2.Controls.Add(this.m_RadioDirectionAsc2);
			this.m_GroupSort2.Controls.Add(this.m_ComboColumn2);
			this.m_GroupSort2.Location = new System.Drawing.Point(12, 78);
			this.m_GroupSort2.Name = "m_GroupSort2";
			this.m_GroupSort2.Size = new System.Drawing.Size(488, 64);
			this.m_GroupSort2.TabIndex = 8;
			this.m_GroupSort2.TabStop = false;
			this.m_GroupSort2.Text = "2. Anschließend nach";
			// 
			// m_RadioDirectionDesc2
			// 
			this.m_RadioDirectionDesc2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_RadioDirectionDesc2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_RadioDirectionDesc2.Location = new System.Drawing.Point(392, 36);
			this.m_RadioDirectionDesc2.Name = "m_RadioDirectionDesc2";
			this.m_RadioDirectionDesc2.Size = new System.Drawing.Size(88, 20);
			this.m_RadioDirectionDesc2.TabIndex = 2;
			this.m_RadioDirectionDesc2.Text = "Absteigend";
			// 
			// m_RadioDirectionAsc2
			// 
			this.m_RadioDirectionAsc2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.m_RadioDirectionAsc2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_RadioDirectionAsc2.Location = new System.Drawing.Point(392, 16);
			this.m_RadioDirectionAsc2.Name = "m_RadioDirectionAsc2";
			this.m_RadioDirectionAsc2.Size = new System.Drawing.Size(88, 20);
			this.m_RadioDirectionAsc2.TabIndex = 1;
			this.m_RadioDirectionAsc2.Text = "Aufsteigend";
			// 
			// m_ComboColumn2
			// 
			this.m_ComboColumn2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_ComboColumn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboColumn2.Location = new System.Drawing.Point(12, 24);
			this.m_ComboColumn2.Name = "m_ComboColumn2";
			this.m_ComboColumn2.Size = new System.Drawing.Size(356, 21);
			this.m_ComboColumn2.TabIndex = 0;
			this.m_ComboColumn2.SelectedIndexChanged += new System.EventHandler(this.ComboColumn_SelectedIndexChanged);
			// 
			// DirectionListControl
			// 
			this.Controls.Add(this.m_BtnClear);
			this.Controls.Add(this.m_BtnExtended);
			this.Controls.Add(this.m_GroupSort3);
			this.Controls.Add(this.m_GroupSort1);
			this.Controls.Add(this.m_GroupSort2);
			this.Name = "DirectionListControl";
			this.Size = new System.Drawing.Size(512, 310);
			this.m_GroupSort3.ResumeLayout(false);
			this.m_GroupSort1.ResumeLayout(false);
			this.m_GroupSort2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region EventHandler

		private void ComboColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_CheckState)
			{
				// Only levels after the changed one are refilled, and each keeps its current
				// column and direction when still allowed.
				int index = this.GetComboColumnIndex(sender as ComboBox);
				for (int i = index + 1; i < DisplayedColumns; i++)
				{
					this.FillComboItems(i, m_ComboColumns[i].SelectedItem, m_RadioDirectionsAsc[i].Checked);
				}
				this.CheckState();

			}
		}

		private void BtnClear_Click(object sender, System.EventArgs e)
		{
			this.ClearAll();
		}
		#endregion
	}
}
