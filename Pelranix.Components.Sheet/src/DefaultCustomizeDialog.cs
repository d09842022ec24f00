/*
 * A Windows Forms dialog for editing a sheet's layout: which columns are shown and in what order,
 * the sort sequence and the grouping. ShowCustomizeDialog loads a SheetLayout into the two column
 * lists and two DirectionListControl instances through SetSheetLayout, adding back only the tab
 * pages whose parts the layout supports, and then shows the form modally. After OK, GetSheetLayout
 * reads the current UI state back into a new layout. The Accept button hands the same kind of
 * layout to AcceptChanges subscribers while the dialog stays open. The overview tab's summary
 * labels are rebuilt whenever that tab is selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet 
{
	public class DefaultCustomizeDialog : Form, ICustomizeDialog
	{
		/// <summary>
		/// List item that pairs a sheet column with its layout entry; the ListBox displays
		/// ToString, which is the column's Name, while the overview labels use Caption.
		/// </summary>
		private class ColumnInfo
		{
			private SheetColumn m_Column;
			private ColumnLayout m_Layout;

			public ColumnInfo(SheetColumn column, ColumnLayout layout)
			{
				m_Column = column;
				m_Layout = layout;
			}

			public SheetColumn Column
			{
				get
				{
					return m_Column;
				}
			}

			public override string ToString()
			{
				return m_Column.Name;
			}
		}


		/// <summary>
		/// Pieces of the overview summaries; two sort entries join as "A (aufsteigend), B
		/// (absteigend)", and a part with no entries shows ConstEmptyString.
		/// </summary>
		private const string ConstSeparator = ", ";
		private const string ConstAscendingString = " (aufsteigend)";
		private const string ConstDescendingString = " (absteigend)";
		private const string ConstEmptyString = "<keine>";

		private System.Windows.Forms.TabControl m_TabControl;
		private System.Windows.Forms.ListBox m_ListHide;
		private System.Windows.Forms.ListBox m_ListShow;
		private System.Windows.Forms.Button m_BtnShowAll;
		private System.Windows.Forms.Button m_BtnHide;
		private System.Windows.Forms.Button m_BtnShow;
		private System.Windows.Forms.Button m_BtnHideAll;
		private System.Windows.Forms.Button m_BtnDown;
		private System.Windows.Forms.Button m_BtnUp;
		private System.Windows.Forms.Button m_BtnOk;
		private System.Windows.Forms.Button m_BtnCancel;
		private System.Windows.Forms.Button m_BtnAccept;
		private System.Windows.Forms.Label m_LabelShow;
		private System.Windows.Forms.Label m_LabelHide;
		private System.Windows.Forms.Panel m_PanelOverview;
		private System.Windows.Forms.LinkLabel m_LinkColumns;
		private DirectionListControl m_SortListControl;
		private DirectionListControl m_GroupListControl;


		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabPage m_TabOverview;
		private System.Windows.Forms.Label m_LabelGroup;
		private System.Windows.Forms.Label m_LabelColumns;
		private System.Windows.Forms.LinkLabel m_LinkGroup;
		private System.Windows.Forms.LinkLabel m_LinkSort;
		private System.Windows.Forms.Label m_LabelSort;
		private System.Windows.Forms.TabPage m_TabColumns;
		private System.Windows.Forms.TabPage m_TabSort;
		private System.Windows.Forms.TabPage m_TabGroup;
		private System.Windows.Forms.TabPage m_TabFilter;

		/// <summary>
		/// Shared dialog, built once by the static constructor and exposed through Instance.
		/// </summary>
		private static DefaultCustomizeDialog m_Instance;
		private SheetControl m_Sheet;
		/// <summary>
		/// Backing delegate for the AcceptChanges event, combined and removed through its explicit
		/// add/remove accessors.
		/// </summary>
		private CustomizeEventHandler m_AcceptChanges;

		static DefaultCustomizeDialog()
		{
			m_Instance = new DefaultCustomizeDialog();
		}

		public DefaultCustomizeDialog()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			m_TabOverview.Hide();

			// The sort and group pages are filled with DirectionListControl instances created here
			// instead of in InitializeComponent, each docked to fill its page.
			m_SortListControl = new DirectionListControl("Sortieren nach");
			m_SortListControl.Dock = DockStyle.Fill;
			m_TabSort.Controls.Add(m_SortListControl);

			m_GroupListControl = new DirectionListControl("Gruppieren nach");
			m_GroupListControl.Dock = DockStyle.Fill;
			m_TabGroup.Controls.Add(m_GroupListControl);


			// Must run after both direction lists exist, because the Sorted setter writes to them.
			this.Sorted = true;

			// Both column lists are still empty here, so every column button starts disabled.
			UpdateColumnUI();
		}

		public static DefaultCustomizeDialog Instance
		{
			get
			{
				return m_Instance;
			}
		}

		/// <summary>
		/// The getter reads only the hidden list; the setter leaves the shown list unsorted so that
		/// its order remains the user's column order.
		/// </summary>
		public bool Sorted
		{
			get
			{
				return m_ListHide.Sorted;
			}
			set
			{
				m_ListHide.Sorted = value;
				m_SortListControl.Sorted = value;
				m_GroupListControl.Sorted = value;
			}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_TabControl = new System.Windows.Forms.TabControl();
			this.m_TabOverview = new System.Windows.Forms.TabPage();
			this.m_PanelOverview = new System.Windows.Forms.Panel();
			this.m_LabelGroup = new System.Windows.Forms.Label();
			this.m_LabelColumns = new System.Windows.Forms.Label();
			this.m_LinkGroup = new System.Windows.Forms.LinkLabel();
			this.m_LinkSort = new System.Windows.Forms.LinkLabel();
			this.m_LinkColumns = new System.Windows.Forms.LinkLabel();
			this.m_LabelSort = new System.Windows.Forms.Label();
			this.m_TabColumns = new System.Windows.Forms.TabPage();
			this.m_BtnUp = new System.Windows.Forms.Button();
			this.m_BtnDown = new System.Windows.Forms.Button();
			this.m_BtnHideAll = new System.Windows.Forms.Button();
			this.m_BtnShow = new System.Windows.Forms.Button();
			this.m_BtnHide = new System.Windows.Forms.Button();
			this.m_BtnShowAll = new System.Windows.Forms.Button();
			this.m_LabelShow = new System.Windows.Forms.Label();
			this.m_LabelHide = new System.Windows.Forms.Label();
			this.m_ListShow = new System.Windows.Forms.ListBox();
			this.m_ListHide = new System.Windows.Forms.ListBox();
			this.m_TabSort = new System.Windows.Forms.TabPage();
			this.m_TabGroup = new System.Windows.Forms.TabPage();
			this.m_TabFilter = new System.Windows.Forms.TabPage();
			this.m_BtnOk = new System.Windows.Forms.Button();
			this.m_BtnCancel = new System.Windows.Forms.Button();
			this.m_BtnAccept = new System.Windows.Forms.Button();
			this.m_TabControl.SuspendLayout();
			this.m_TabOverview.SuspendLayout();
			this.m_PanelOverview.SuspendLayout();
			this.m_TabColumns.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TabControl
			// 
			this.m_TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_TabControl.Controls.Add(this.m_TabOverview);
			this.m_TabControl.Controls.Add(this.m_TabColumns);
			this.m_TabControl.Controls.Add(this.m_TabSort);
			this.m_TabControl.Controls.Add(this.m_TabGroup);
			this.m_TabControl.Controls.Add(this.m_TabFilter);
			this.m_TabControl.Location = new System.Drawing.Point(4, 4);
			this.m_TabControl.Name = "m_TabControl";
			this.m_TabControl.SelectedIndex = 0;
			this.m_TabControl.Size = new System.Drawing.Size(512, 332);
			this.m_TabControl.TabIndex = 0;
			this.m_TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
			// 
			// m_TabOverview
			// 
			this.m_TabOverview.Controls.Add(this.m_PanelOverview);
			this.m_TabOverview.Location = new System.Drawing.Point(4, 22);
			this.m_TabOverview.Name = "m_TabOverview";
			this.m_TabOverview.Size = new System.Drawing.Size(504, 306);
			this.m_TabOverview.TabIndex = 0;
			this.m_TabOverview.Text = "Übersicht";
			// 
			// m_PanelOverview
			// 
			this.m_PanelOverview.Controls.Add(this.m_LabelGroup);
			this.m_PanelOverview.Controls.Add(this.m_LabelColumns);
			this.m_PanelOverview.Controls.Add(this.m_LinkGroup);
			this.m_PanelOverview.Controls.Add(this.m_LinkSort);
			this.m_PanelOverview.Controls.Add(this.m_LinkColumns);
			this.m_PanelOverview.Controls.Add(this.m_LabelSort);
			this.m_PanelOverview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelOverview.Location = new System.Drawing.Point(0, 0);
			this.m_PanelOverview.Name = "m_PanelOverview";
			this.m_PanelOverview.Size = new System.Drawing.Size(504, 306);
			this.m_PanelOverview.TabIndex = 0;
			// 
			// m_LabelGroup
			// 
			this.m_LabelGroup.AutoEllipsis = true;
			this.m_LabelGroup.Location = new System.Drawing.Point(24, 244);
			this.m_LabelGroup.Name = "m_LabelGroup";
			this.m_LabelGroup.Size = new System.Drawing.Size(470, 48);
			this.m_LabelGroup.TabIndex = 5;
			this.m_LabelGroup.Text = "keine Gruppierung";
			// 
			// m_LabelColumns
			// 
			this.m_LabelColumns.AutoEllipsis = true;
			this.m_LabelColumns.Location = new System.Drawing.Point(24, 36);
			this.m_LabelColumns.Name = "m_LabelColumns";
			this.m_LabelColumns.Size = new System.Drawing.Size(470, 121);
			this.m_LabelColumns.TabIndex = 4;
			this.m_LabelColumns.Text = "Eins, Zwei, Drei";
			// 
			// m_LinkGroup
			// 
			this.m_LinkGroup.AutoSize = true;
			this.m_LinkGroup.Location = new System.Drawing.Point(16, 224);
			this.m_LinkGroup.Name = "m_LinkGroup";
			this.m_LinkGroup.Size = new System.Drawing.Size(65, 13);
			this.m_LinkGroup.TabIndex = 2;
			this.m_LinkGroup.TabStop = true;
			this.m_LinkGroup.Text = "Gruppierung";
			this.m_LinkGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkGroup_LinkClicked);
			// 
			// m_LinkSort
			// 
			this.m_LinkSort.AutoSize = true;
			this.m_LinkSort.Location = new System.Drawing.Point(16, 157);
			this.m_LinkSort.Name = "m_LinkSort";
			this.m_LinkSort.Size = new System.Drawing.Size(58, 13);
			this.m_LinkSort.TabIndex = 1;
			this.m_LinkSort.TabStop = true;
			this.m_LinkSort.Text = "Sortierung:";
			this.m_LinkSort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSort_LinkClicked);
			// 
			// m_LinkColumns
			// 
			this.m_LinkColumns.AutoSize = true;
			this.m_LinkColumns.Location = new System.Drawing.Point(16, 16);
			this.m_LinkColumns.Name = "m_LinkColumns";
			this.m_LinkColumns.Size = new System.Drawing.Size(99, 13);
			this.m_LinkColumns.TabIndex = 0;
			this.m_LinkColumns.TabStop = true;
			this.m_LinkColumns.Text = "Angezeigte Spalten";
			this.m_LinkColumns.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkColumns_LinkClicked);
			// 
			// m_LabelSort
			// 
			this.m_LabelSort.AutoEllipsis = true;
			this.m_LabelSort.Location = new System.Drawing.Point(24, 177);
			this.m_LabelSort.Name = "m_LabelSort";
			this.m_LabelSort.Size = new System.Drawing.Size(470, 47);
			this.m_LabelSort.TabIndex = 4;
			this.m_LabelSort.Text = "Eins (aufsteigend)";
			// 
			// m_TabColumns
			// 
			this.m_TabColumns.Controls.Add(this.m_BtnUp);
			this.m_TabColumns.Controls.Add(this.m_BtnDown);
			this.m_TabColumns.Controls.Add(this.m_BtnHideAll);
			this.m_TabColumns.Controls.Add(this.m_BtnShow);
			this.m_TabColumns.Controls.Add(this.m_BtnHide);
			this.m_TabColumns.Controls.Add(this.m_BtnShowAll);
			this.m_TabColumns.Controls.Add(this.m_LabelShow);
			this.m_TabColumns.Controls.Add(this.m_LabelHide);
			this.m_TabColumns.Controls.Add(this.m_ListShow);
			this.m_TabColumns.Controls.Add(this.m_ListHide);
			this.m_TabColumns.Location = new System.Drawing.Point(4, 22);
			this.m_TabColumns.Name = "m_TabColumns";
			this.m_TabColumns.Size = new System.Drawing.Size(504, 306);
			this.m_TabColumns.TabIndex = 1;
			this.m_TabColumns.Text = "Spalten";
			this.m_TabColumns.Resize += new System.EventHandler(this.ColumnsTab_Resize);
			// 
			// m_BtnUp
			// 
			this.m_BtnUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.m_BtnUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnUp.Location = new System.Drawing.Point(196, 236);
			this.m_BtnUp.Name = "m_BtnUp";
			this.m_BtnUp.Size = new System.Drawing.Size(110, 23);
			this.m_BtnUp.TabIndex = 6;
			this.m_BtnUp.Text = "Nach &oben";
			this.m_BtnUp.Click += new System.EventHandler(this.BtnUpDown_Click);
			// 
			// m_BtnDown
			// 
			this.m_BtnDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.m_BtnDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnDown.Location = new System.Drawing.Point(196, 268);
			this.m_BtnDown.Name = "m_BtnDown";
			this.m_BtnDown.Size = new System.Drawing.Size(110, 23);
			this.m_BtnDown.TabIndex = 7;
			this.m_BtnDown.Text = "Nach &unten";
			this.m_BtnDown.Click += new System.EventHandler(this.BtnUpDown_Click);
			// 
			// m_BtnHideAll
			// 
			this.m_BtnHideAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_BtnHideAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnHideAll.Location = new System.Drawing.Point(196, 132);
			this.m_BtnHideAll.Name = "m_BtnHideAll";
			this.m_BtnHideAll.Size = new System.Drawing.Size(110, 23);
			this.m_BtnHideAll.TabIndex = 5;
			this.m_BtnHideAll.Text = "<< All&e ausblenden";
			this.m_BtnHideAll.Click += new System.EventHandler(this.BtnHideAll_Click);
			// 
			// m_BtnShow
			// 
			this.m_BtnShow.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_BtnShow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnShow.Location = new System.Drawing.Point(196, 68);
			this.m_BtnShow.Name = "m_BtnShow";
			this.m_BtnShow.Size = new System.Drawing.Size(110, 23);
			this.m_BtnShow.TabIndex = 3;
			this.m_BtnShow.Text = "&Anzeigen >>";
			this.m_BtnShow.Click += new System.EventHandler(this.BtnShowHide_Click);
			// 
			// m_BtnHide
			// 
			this.m_BtnHide.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_BtnHide.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnHide.Location = new System.Drawing.Point(196, 100);
			this.m_BtnHide.Name = "m_BtnHide";
			this.m_BtnHide.Size = new System.Drawing.Size(110, 23);
			this.m_BtnHide.TabIndex = 4;
			this.m_BtnHide.Text = "<< Aus&blenden";
			this.m_BtnHide.Click += new System.EventHandler(this.BtnShowHide_Click);
			// 
			// m_BtnShowAll
			// 
			this.m_BtnShowAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_BtnShowAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnShowAll.Location = new System.Drawing.Point(196, 36);
			this.m_BtnShowAll.Name = "m_BtnShowAll";
			this.m_BtnShowAll.Size = new System.Drawing.Size(110, 23);
			this.m_BtnShowAll.TabIndex = 2;
			this.m_BtnShowAll.Text = "A&lle anzeigen >>";
			this.m_BtnShowAll.Click += new System.EventHandler(this.BtnShowAll_Click);
			// 
			// m_LabelShow
			// 
			this.m_LabelShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_LabelShow.Location = new System.Drawing.Point(312, 12);
			this.m_LabelShow.Name = "m_LabelShow";
			this.m_LabelShow.Size = new System.Drawing.Size(184, 16);
			this.m_LabelShow.TabIndex = 8;
			this.m_LabelShow.Text = "Ange&zeigte Spalten:";
			// 
			// m_LabelHide
			// 
			this.m_LabelHide.Location = new System.Drawing.Point(8, 12);
			this.m_LabelHide.Name = "m_LabelHide";
			this.m_LabelHide.Size = new System.Drawing.Size(105, 16);
			this.m_LabelHide.TabIndex = 0;
			this.m_LabelHide.Text = "&Verfügbare Spalten:";
			// 
			// m_ListShow
			// 
			this.m_ListShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_ListShow.Location = new System.Drawing.Point(312, 32);
			this.m_ListShow.Name = "m_ListShow";
			this.m_ListShow.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.m_ListShow.Size = new System.Drawing.Size(182, 251);
			this.m_ListShow.TabIndex = 9;
			this.m_ListShow.DoubleClick += new System.EventHandler(this.List_DoubleClick);
			this.m_ListShow.SelectedIndexChanged += new System.EventHandler(this.ListHideShow_SelectedIndexChanged);
			// 
			// m_ListHide
			// 
			this.m_ListHide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.m_ListHide.Location = new System.Drawing.Point(8, 32);
			this.m_ListHide.Name = "m_ListHide";
			this.m_ListHide.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.m_ListHide.Size = new System.Drawing.Size(182, 251);
			this.m_ListHide.TabIndex = 1;
			this.m_ListHide.DoubleClick += new System.EventHandler(this.List_DoubleClick);
			this.m_ListHide.SelectedIndexChanged += new System.EventHandler(this.ListHideShow_SelectedIndexChanged);
			// 
			// m_TabSort
			// 
			this.m_TabSort.Location = new System.Drawing.Point(4, 22);
			this.m_TabSort.Name = "m_TabSort";
			this.m_TabSort.Size = new System.Drawing.Size(504, 306);
			this.m_TabSort.TabIndex = 2;
			this.m_TabSort.Text = "Sortierung";
			// 
			// m_TabGroup
			// 
			this.m_TabGroup.Location = new System.Drawing.Point(4, 22);
			this.m_TabGroup.Name = "m_TabGroup";
			this.m_TabGroup.Size = new System.Drawing.Size(504, 306);
			this.m_TabGroup.TabIndex = 3;
			this.m_TabGroup.Text = "Gruppieren";
			// 
			// m_TabFilter
			// 
			this.m_TabFilter.Location = new System.Drawing.Point(4, 22);
			this.m_TabFilter.Name = "m_TabFilter";
			this.m_TabFilter.Size = new System.Drawing.Size(504, 306);
			this.m_TabFilter.TabIndex = 4;
			this.m_TabFilter.Text = "Filtern";
			// 
			// m_BtnOk
			// 
			this.m_BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_BtnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnOk.Location = new System.Drawing.Point(240, 344);
			this.m_BtnOk.Name = "m_BtnOk";
			this.m_BtnOk.Size = new System.Drawing.Size(80, 23);
			this.m_BtnOk.TabIndex = 2;
			this.m_BtnOk.Text = "O&k";
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnCancel.Location = new System.Drawing.Point(328, 344);
			this.m_BtnCancel.Name = "m_BtnCancel";
			this.m_BtnCancel.Size = new System.Drawing.Size(88, 23);
			this.m_BtnCancel.TabIndex = 3;
			this.m_BtnCancel.Text = "Ab&brechen";
			// 
			// m_BtnAccept
			// 
			this.m_BtnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_BtnAccept.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_BtnAccept.Location = new System.Drawing.Point(424, 344);
			this.m_BtnAccept.Name = "m_BtnAccept";
			this.m_BtnAccept.Size = new System.Drawing.Size(88, 23);
			this.m_BtnAccept.TabIndex = 4;
			this.m_BtnAccept.Text = "&Übernehmen";
			this.m_BtnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
			// 
			// DefaultCustomizeDialog
			// 
			this.AcceptButton = this.m_BtnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_BtnCancel;
			this.ClientSize = new System.Drawing.Size(520, 374);
			this.ControlBox = false;
			this.Controls.Add(this.m_BtnAccept);
			this.Controls.Add(this.m_BtnCancel);
			this.Controls.Add(this.m_BtnOk);
			this.Controls.Add(this.m_TabControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(380, 350);
			this.Name = "DefaultCustomizeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ansicht anpassen ...";
			this.m_TabControl.ResumeLayout(false);
			this.m_TabOverview.ResumeLayout(false);
			this.m_PanelOverview.ResumeLayout(false);
			this.m_PanelOverview.PerformLayout();
			this.m_TabColumns.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Removes every optional page and re-adds each one only if the layout supports that part,
		/// so pages keep a fixed order after the overview page, which is never removed.
		/// </summary>
		private void SetSheetLayout(SheetControl sheet, SheetLayout layout)
		{
			m_TabControl.TabPages.Remove(m_TabColumns);
			m_TabControl.TabPages.Remove(m_TabSort);
			m_TabControl.TabPages.Remove(m_TabGroup);
			m_TabControl.TabPages.Remove(m_TabFilter);

			// Either the ColumnStyles or the VisibleColumns flag enables the columns page.
			if ((layout.SupportedParts & (SheetLayoutParts.ColumnStyles | SheetLayoutParts.VisibleColumns)) != 0)
			{
				m_ListHide.Items.Clear();
				m_ListShow.Items.Clear();

				// Available columns are those that exist in the sheet, are not Hidden and are not
				// already visible.
				foreach (ColumnLayout columnLayout in layout.ColumnLayouts)
				{
					SheetColumn column = sheet.Columns[columnLayout.ColumnId];
					if ((column != null) && !column.Hidden && !layout.VisibleColumns.Contains(columnLayout.ColumnId))
					{
						m_ListHide.Items.Add(new ColumnInfo(column, columnLayout));
					}
				}

				// The shown list follows VisibleColumns order; ids without a sheet column or a
				// layout entry are skipped.
				foreach (ColumnId visibleColumn in layout.VisibleColumns)
				{
					SheetColumn column = sheet.Columns[visibleColumn];
					ColumnLayout columnLayout = layout.ColumnLayouts[visibleColumn];
					if ((column != null) && (columnLayout != null))
					{
						m_ListShow.Items.Add(new ColumnInfo(column, columnLayout));
					}
				}

				// Refreshes the button states for the newly filled lists.
				UpdateColumnUI();

				m_TabControl.TabPages.Add(m_TabColumns);
				m_LinkColumns.Show();
				m_LabelColumns.Show();

			}
			else
			{
				m_LinkColumns.Hide();
				m_LabelColumns.Hide();
			}

			if ((layout.SupportedParts & SheetLayoutParts.SortSequence) != 0)
			{
				m_SortListControl.SetValues(sheet, layout.SortSequence);
				m_TabControl.TabPages.Add(m_TabSort);
				m_LinkSort.Show();
				m_LabelSort.Show();
			}
			else
			{
				m_LinkSort.Hide();
				m_LabelSort.Hide();
			}

			if ((layout.SupportedParts & SheetLayoutParts.GroupedColumns) != 0)
			{
				m_GroupListControl.SetValues(sheet, layout.GroupSequence);
				m_TabControl.TabPages.Add(m_TabGroup);
				m_LinkGroup.Show();
				m_LabelGroup.Show();
			}
			else
			{
				m_LinkGroup.Hide();
				m_LabelGroup.Hide();
			}

			// Fills the overview labels from the freshly loaded state.
			SetOverviewTexts();
		}

		/// <summary>
		/// Joins each entry's caption, looked up through the control's Sheet, with a direction
		/// suffix; any direction other than Ascending gets the descending suffix, and an empty list
		/// yields ConstEmptyString.
		/// </summary>
		private string GetDirectionListText(DirectionListControl directionList)
		{
			string result = String.Empty;
			foreach (ColumnIdDirection columnIdDir in directionList.GetValues())
			{
				if (result != string.Empty)
				{
					result += ConstSeparator;
				}
				result += directionList.Sheet.Columns[columnIdDir.m_ColumnId].Caption;
				if (columnIdDir.m_Direction == SortDirection.Ascending)
				{
					result += ConstAscendingString;
				}
				else
				{
					result += ConstDescendingString;
				}
			}
			if (result == String.Empty)
			{
				return ConstEmptyString;
			}
			else
			{
				return result;
			}
		}

		private void SetOverviewTexts()
		{
			GetSheetLayout();

			// Joins the shown columns' captions in list order, e.g. "Eins, Zwei"; with no shown
			// columns the label gets ConstEmptyString.
			string s = string.Empty;
			foreach (ColumnInfo item in m_ListShow.Items)
			{
				if (s != string.Empty)
				{
					s += ConstSeparator;
				}
				s += item.Column.Caption;
			}
			if (s != string.Empty)
			{
				m_LabelColumns.Text = s;
			}
			else
			{
				m_LabelColumns.Text = ConstEmptyString;
			}

			m_LabelSort.Text = GetDirectionListText(m_SortListControl);
			m_LabelGroup.Text = GetDirectionListText(m_GroupListControl);
		}

		/// <summary>
		/// Builds a new layout holding only the visible columns in their list order plus the sort
		/// and group sequences; every other part keeps SheetLayout's defaults.
		/// </summary>
		private SheetLayout GetSheetLayout()
		{
			SheetLayout result = new SheetLayout();

			result.VisibleColumns = new ColumnIdCollection();
			foreach (ColumnInfo item in m_ListShow.Items)
			{
				result.VisibleColumns.Add(item.Column.ColumnId);
			}

			result.SortSequence = m_SortListControl.GetValues();
			result.GroupSequence = m_GroupListControl.GetValues();

			return result;
		}

		/// <summary>
		/// Builds a fresh layout on each call, and only when a handler is attached.
		/// </summary>
		private void OnAcceptChanges()
		{
			if (m_AcceptChanges != null)
			{
				m_AcceptChanges(this, new CustomizeEventArgs(GetSheetLayout()));
			}
		}


		#region ICustomizeDialog Members

		/// <summary>
		/// The layout must be loaded before a page is selected, because SetSheetLayout removes and
		/// re-adds the pages. Only the Ok button (also the AcceptButton) gives DialogResult.OK; any
		/// other close returns SheetLayout.Empty, even after Accept was used.
		/// </summary>
		public SheetLayout ShowCustomizeDialog(SheetControl sheet, SheetLayout currentLayout, CustomizePage startupPage)
		{
			m_Sheet = sheet;
			SetSheetLayout(sheet, currentLayout);
			switch (startupPage)
			{
				case CustomizePage.Columns:

					m_TabControl.SelectedTab = m_TabColumns;
					break;

				case CustomizePage.Filter:

					m_TabControl.SelectedTab = m_TabFilter;
					break;

				case CustomizePage.Group:

					m_TabControl.SelectedTab = m_TabGroup;
					break;

				case CustomizePage.Sort:

					m_TabControl.SelectedTab = m_TabSort;
					break;

				case CustomizePage.Default:

					m_TabControl.SelectedTab = m_TabOverview;
					break;
			}
			if (ShowDialog() == DialogResult.OK)
			{
				return GetSheetLayout();
			}
			else
			{
				return SheetLayout.Empty;
			}
		}

		public event CustomizeEventHandler AcceptChanges
		{
			add
			{
				m_AcceptChanges += value;
			}
			remove
			{
				m_AcceptChanges -= value;
			}
		}

		#endregion

		/// <summary>
		/// Up needs exactly one selected item that is not first, and Down exactly one that is not
		/// last; with three items and index 2 selected, Down is disabled.
		/// </summary>
		private void UpdateColumnUI()
		{
			m_BtnShow.Enabled = (m_ListHide.SelectedItems.Count > 0);
			m_BtnHide.Enabled = (m_ListShow.SelectedItems.Count > 0);
			m_BtnShowAll.Enabled = (m_ListHide.Items.Count > 0);
			m_BtnHideAll.Enabled = (m_ListShow.Items.Count > 0);
			m_BtnUp.Enabled = (m_ListShow.SelectedItems.Count == 1) && (m_ListShow.SelectedIndex > 0);
			m_BtnDown.Enabled = (m_ListShow.SelectedItems.Count == 1) && (m_ListShow.SelectedIndex < m_ListShow.Items.Count - 1);
		}

		/// <summary>
		/// The selection is copied first, because removing items would change SelectedItems during
		/// enumeration; moved items are appended to the end of the shown list.
		/// </summary>
		private void ShowColumns()
		{
			ArrayList toShow = new ArrayList();
			foreach (ColumnInfo column in m_ListHide.SelectedItems)
			{
				toShow.Add(column);
			}
			foreach (ColumnInfo column in toShow)
			{
				m_ListHide.Items.Remove(column);
				m_ListShow.Items.Add(column);
			}
			UpdateColumnUI();
		}

		/// <summary>
		/// Mirrors ShowColumns; hidden items are placed by the hidden list's sorting when Sorted is
		/// on, otherwise appended.
		/// </summary>
		private void HideColumns()
		{
			ArrayList toHide = new ArrayList();
			foreach (ColumnInfo column in m_ListShow.SelectedItems)
			{
				toHide.Add(column);
			}
			foreach (ColumnInfo column in toHide)
			{
				m_ListShow.Items.Remove(column);
				m_ListHide.Items.Add(column);
			}
			UpdateColumnUI();
		}

		/// <summary>
		/// Relies on UpdateColumnUI having enabled the button only when the target index is in
		/// range: with index 2 and delta -1, the item is removed, inserted at 1 and reselected at
		/// 1, and the reselection refreshes the buttons through SelectedIndexChanged.
		/// </summary>
		private void MoveColumn(int delta)
		{
			object item = m_ListShow.SelectedItem;
			int start = m_ListShow.SelectedIndex;
			m_ListShow.Items.Remove(item);
			m_ListShow.Items.Insert(start + delta, item);
			m_ListShow.SelectedIndex = start + delta;
		}



		/// <summary>
		/// A double-click in the available list shows its selected columns; a double-click in the
		/// shown list hides them.
		/// </summary>
		private void List_DoubleClick(object sender, EventArgs e)
		{
			if (sender == m_ListHide)
			{
				ShowColumns();
			}
			else
			{
				HideColumns();
			}
		}

		private void BtnShowHide_Click(object sender, EventArgs e)
		{
			if (sender == m_BtnShow)
			{
				ShowColumns();
			}
			else
			{
				HideColumns();
			}
		}

		/// <summary>
		/// Appends every available column to the end of the shown list in its current order, then
		/// empties the available list.
		/// </summary>
		private void BtnShowAll_Click(object sender, EventArgs e)
		{
			foreach (ColumnInfo column in m_ListHide.Items)
			{
				m_ListShow.Items.Add(column);
			}
			m_ListHide.Items.Clear();
			UpdateColumnUI();
		}

		private void BtnHideAll_Click(object sender, EventArgs e)
		{
			foreach (ColumnInfo column in m_ListShow.Items)
			{
				m_ListHide.Items.Add(column);
			}
			m_ListShow.Items.Clear();
			UpdateColumnUI();
		}

		private void ListHideShow_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateColumnUI();
		}

		private void BtnUpDown_Click(object sender, EventArgs e)
		{
			if (sender == m_BtnUp)
			{
				MoveColumn(-1);
			}
			else
			{
				MoveColumn(1);
			}
		}

		/// <summary>
		/// Splits the width left after a 148-pixel middle strip between the two lists and leaves 46
		/// pixels of height. For a 504 by 306 page each list is (504-148)/2 = 178 wide and 260
		/// high; the hidden list then ends at 8+178 = 186, so the shown list starts at 504-186 =
		/// 318, mirroring the left margin.
		/// </summary>
		private void ColumnsTab_Resize(object sender, EventArgs e)
		{
			const int ConstCollWidth = 148;

			int halfWidth = (m_TabColumns.ClientRectangle.Width - ConstCollWidth) / 2;
			int height = m_TabColumns.ClientRectangle.Height - 46;

			m_ListHide.SetBounds(m_ListHide.Left, m_ListHide.Top, halfWidth, height);
			int left = m_TabColumns.Width - m_ListHide.Right;
			m_ListShow.SetBounds(left, m_ListShow.Top, halfWidth, height);
			m_LabelShow.SetBounds(left, m_LabelShow.Top, halfWidth, m_LabelShow.Height);
		}

		/// <summary>
		/// Sends the current layout to subscribers without closing the dialog.
		/// </summary>
		private void BtnAccept_Click(object sender, EventArgs e)
		{
			OnAcceptChanges();
		}

		private void LinkColumns_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			m_TabControl.SelectedTab = m_TabColumns;
		}

		private void LinkSort_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			m_TabControl.SelectedTab = m_TabSort;
		}

		private void LinkGroup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			m_TabControl.SelectedTab = m_TabGroup;
		}

		/// <summary>
		/// Rebuilding on each selection keeps the summaries in step with edits made on the other
		/// pages.
		/// </summary>
		private void TabControl_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			if (e.TabPage == m_TabOverview)
			{
				SetOverviewTexts();
			}
		}
	}
}
