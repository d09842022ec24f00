using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
	/// <summary>
	/// Asks how many folder levels below the root the Tobit inventory reads (1 = the root's
	/// sub-folders).
	/// </summary>
	internal class TobitInventoryLevelDepthFormInternal : Office2007Form
	{
		private NumericUpDown m_NumLevelDepth;

		public TobitInventoryLevelDepthFormInternal()
		{
			DialogLayout.Setup(this, "Tobit Ordner einlesen", 2);
			m_NumLevelDepth = DialogLayout.AddRow(this, 0, "Ordnerebenen", new NumericUpDown());
			m_NumLevelDepth.Minimum = 1;
			m_NumLevelDepth.Maximum = 99;
			m_NumLevelDepth.Value = 1;
			DialogLayout.AddOkCancel(this);
		}

		public int SelectedFolderLevelDepth
		{
			get { return (int)m_NumLevelDepth.Value; }
		}
	}
}
