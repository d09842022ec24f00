/*
 * Builds in code a fixed 376×292 control. At the top is a list of active filters with a remove
 * button. Below a sunken separator panel are a field combo box, a condition combo box and a
 * compare-value text box, with an add button.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Stellt eine Oberfläche zur Anzeige und Bearbeitung der aktiven Filter bereit.
	/// </summary>
	public class FilterListControl : UserControl
	{
		private ListBox m_ListFilter;
		private ComboBox m_ComboColumn;
		private ComboBox m_ComboQueryType;
		private TextBox m_EditCompareValue;
		private Label m_LabelColumn;
		private Label m_LabelQueryType;
		private Label m_LabelCompareValue;
		private Button m_BtnRemove;
		private Button m_BtnAdd;
		private Label m_LabelFilter;
		private Label m_LabelAddFilter;
		private Panel m_PanelAddFilter;
		/// <summary>
		/// Left null by InitializeComponent, so Dispose checks it before disposing.
		/// </summary>
		private Container components = null;

		/// <summary>
		/// Erzeugt ein neues Steuerelement.
		/// </summary>
		public FilterListControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gibt die verwendeten Ressourcen frei.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base call disposes the child controls added to Controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// SuspendLayout and ResumeLayout(false) place all children in one batch, without an
		/// immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			m_ListFilter = new ListBox();
			m_ComboColumn = new ComboBox();
			m_ComboQueryType = new ComboBox();
			m_EditCompareValue = new TextBox();
			m_LabelColumn = new Label();
			m_LabelQueryType = new Label();
			m_LabelCompareValue = new Label();
			m_BtnRemove = new Button();
			m_BtnAdd = new Button();
			m_LabelFilter = new Label();
			m_LabelAddFilter = new Label();
			m_PanelAddFilter = new Panel();
			SuspendLayout();
			// 
			// m_ListFilter
			// 
			m_ListFilter.Location = new Point(8, 24);
			m_ListFilter.MultiColumn = true;
			m_ListFilter.Name = "m_ListFilter";
			m_ListFilter.Size = new Size(360, 134);
			m_ListFilter.TabIndex = 1;
			// 
			// m_ComboColumn
			// 
			m_ComboColumn.Location = new Point(8, 232);
			m_ComboColumn.Name = "m_ComboColumn";
			m_ComboColumn.Size = new Size(121, 21);
			m_ComboColumn.TabIndex = 6;
			m_ComboColumn.Text = "comboBox1";
			// 
			// m_ComboQueryType
			// 
			m_ComboQueryType.Location = new Point(136, 232);
			m_ComboQueryType.Name = "m_ComboQueryType";
			m_ComboQueryType.Size = new Size(88, 21);
			m_ComboQueryType.TabIndex = 8;
			m_ComboQueryType.Text = "comboBox2";
			// 
			// m_EditCompareValue
			// 
			m_EditCompareValue.Location = new Point(232, 232);
			m_EditCompareValue.Name = "m_EditCompareValue";
			m_EditCompareValue.Size = new Size(136, 20);
			m_EditCompareValue.TabIndex = 10;
			m_EditCompareValue.Text = "textBox1";
			// 
			// m_LabelColumn
			// 
			m_LabelColumn.AutoSize = true;
			m_LabelColumn.Location = new Point(8, 216);
			m_LabelColumn.Name = "m_LabelColumn";
			m_LabelColumn.Size = new Size(26, 16);
			m_LabelColumn.TabIndex = 5;
			m_LabelColumn.Text = "Feld";
			// 
			// m_LabelQueryType
			// 
			m_LabelQueryType.AutoSize = true;
			m_LabelQueryType.Location = new Point(136, 216);
			m_LabelQueryType.Name = "m_LabelQueryType";
			m_LabelQueryType.Size = new Size(58, 16);
			m_LabelQueryType.TabIndex = 7;
			m_LabelQueryType.Text = "Bedingung";
			// 
			// m_LabelCompareValue
			// 
			m_LabelCompareValue.AutoSize = true;
			m_LabelCompareValue.Location = new Point(232, 216);
			m_LabelCompareValue.Name = "m_LabelCompareValue";
			m_LabelCompareValue.Size = new Size(79, 16);
			m_LabelCompareValue.TabIndex = 9;
			m_LabelCompareValue.Text = "Vergleichswert";
			// 
			// m_BtnRemove
			// 
			m_BtnRemove.Location = new Point(288, 164);
			m_BtnRemove.Name = "m_BtnRemove";
			m_BtnRemove.Size = new Size(80, 23);
			m_BtnRemove.TabIndex = 2;
			m_BtnRemove.Text = "&Entfernen";
			// 
			// m_BtnAdd
			// 
			m_BtnAdd.Location = new Point(288, 260);
			m_BtnAdd.Name = "m_BtnAdd";
			m_BtnAdd.Size = new Size(80, 23);
			m_BtnAdd.TabIndex = 11;
			m_BtnAdd.Text = "&Hinzufügen";
			// 
			// m_LabelFilter
			// 
			m_LabelFilter.AutoSize = true;
			m_LabelFilter.Location = new Point(8, 8);
			m_LabelFilter.Name = "m_LabelFilter";
			m_LabelFilter.Size = new Size(67, 16);
			m_LabelFilter.TabIndex = 0;
			m_LabelFilter.Text = "Aktive Filter:";
			// 
			// m_LabelAddFilter
			// 
			m_LabelAddFilter.AutoSize = true;
			m_LabelAddFilter.Location = new Point(8, 192);
			m_LabelAddFilter.Name = "m_LabelAddFilter";
			m_LabelAddFilter.Size = new Size(91, 16);
			m_LabelAddFilter.TabIndex = 3;
			m_LabelAddFilter.Text = "Filter hinzufügen:";
			// 
			// m_PanelAddFilter
			// 
			m_PanelAddFilter.BorderStyle = BorderStyle.Fixed3D;
			m_PanelAddFilter.Location = new Point(111, 196);
			m_PanelAddFilter.Name = "m_PanelAddFilter";
			m_PanelAddFilter.Size = new Size(253, 4);
			m_PanelAddFilter.TabIndex = 4;
			// 
			// FilterListControl
			// 
			Controls.Add(m_PanelAddFilter);
			Controls.Add(m_LabelAddFilter);
			Controls.Add(m_LabelFilter);
			Controls.Add(m_BtnAdd);
			Controls.Add(m_BtnRemove);
			Controls.Add(m_LabelCompareValue);
			Controls.Add(m_LabelQueryType);
			Controls.Add(m_LabelColumn);
			Controls.Add(m_EditCompareValue);
			Controls.Add(m_ComboQueryType);
			Controls.Add(m_ComboColumn);
			Controls.Add(m_ListFilter);
			Name = "FilterListControl";
			Size = new Size(376, 292);
			ResumeLayout(false);
		}
	}
}
