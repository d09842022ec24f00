/*
 * Runs a fixed sequence of seven steps for editing one migration task and moves between them with
 * Next and Back. The task constructor creates every step up front, giving each this form and the
 * same task row, then shows the first step. SetCurrentControl asks the current step whether it may
 * be left, swaps the new step into the panel, updates the step counter, headline and Back button,
 * and then calls the new step's loaded and focus hooks. How the form closes depends on the
 * DialogResult set before Close: No closes at once, OK asks whether to start the migration, and
 * any other result asks whether to discard the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Forms.Wizard
{
	public class WizardForm : DevComponents.DotNetBar.Office2007Form, IWizard_Interface
	{
		private T2exApplication m_Application;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevComponents.DotNetBar.ButtonX m_BtnCancel;
		private DevComponents.DotNetBar.ButtonX m_BtnClose;
		private DevComponents.DotNetBar.ButtonX m_BtnBack;
		private DevComponents.DotNetBar.ButtonX m_BtnNext;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.Controls.ReflectionLabel m_Lbl_Headline;
		private System.Windows.Forms.Label m_TranslationStep;
		private System.Windows.Forms.Label m_TranslationOf;
		
		
		/// <summary>
		/// Holds the task row that every step also receives. Only the task constructor sets it;
		/// through the parameterless constructor it stays null.
		/// </summary>
		private IMigrationTask m_MigrationTask;
		public IMigrationTask MigrationTaskRow
		{
			get
			{
				return m_MigrationTask;
			}
		}
		
		/// <summary>
		/// Builds only the designer controls and creates no steps; the task constructor chains to
		/// it before adding the steps.
		/// </summary>
		public WizardForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		#region EventHandler Next, Back
		public event EventHandler Next;
		public event EventHandler Back;
		#endregion
		#region .CTOR
		/// <summary>
		/// The order of the steps in this collection sets both the navigation order, through
		/// GetNext and GetPrev, and the numbers shown in the step label, through IndexOf.
		/// </summary>
		private WizardControlCollection m_WizardControls;
		private Label m_LbStep;
		private Panel m_PnControl;
		private WizardControl m_CurrentControl;
		/// <summary>
		/// True only while SetCurrentControl pumps messages; the Next and Back handlers return at
		/// once while it is set.
		/// </summary>
		private bool m_SwitchingControl;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// All steps are built here and kept for the form's lifetime, so their entered values
		/// survive navigation in both directions.
		/// </summary>
		public WizardForm(T2exApplication application, Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationTaskRow migrationTask )
			: this()
		{
			m_Application = application;
			m_MigrationTask = migrationTask;
			
			m_WizardControls = new WizardControlCollection();
			m_WizardControls.Add(new Wizard_01_Welcome(this, migrationTask));
			m_WizardControls.Add(new Wizard_02_Name(this, migrationTask));
			m_WizardControls.Add(new Wizard_03_SourceSelect(this, migrationTask));
			m_WizardControls.Add(new Wizard_04_TargetSelect(this, migrationTask));
			m_WizardControls.Add(new Wizard_05_FolderAutoAssign(this, migrationTask));
			m_WizardControls.Add(new Wizard_06Options(this, migrationTask));
			m_WizardControls.Add(new Wizard_07Summary(this, migrationTask));
			
			SetCurrentControl(m_WizardControls[0], false);
		}
		#endregion
		#region public Members
		public WizardControl CurrentControl
		{
			get
			{
				return m_CurrentControl;
			}
		}
		
		/// <summary>
		/// These properties pass straight through to the buttons, so code holding this form can
		/// disable or relabel Next and Close.
		/// </summary>
		public bool NextBtnEnabled
		{
			get
			{
				return m_BtnNext.Enabled;
			}
			set
			{
				m_BtnNext.Enabled = value;
			}
		}
		public bool CloseBtnEnabled
		{
			get
			{
				return m_BtnClose.Enabled;
			}
			set
			{
				m_BtnClose.Enabled = value;
			}
		}
		public string NextButtonName
		{
			get
			{
				return m_BtnNext.Text;
			}
			set
			{
				m_BtnNext.Text = value;
			}
		}
		public string CloseButtonName
		{
			get
			{
				return m_BtnClose.Text;
			}
			set
			{
				m_BtnClose.Text = value;
			}
		}
		public DevComponents.DotNetBar.ButtonX ButtonNext
		{
			get
			{
				return m_BtnNext;
			}
		}
		public DevComponents.DotNetBar.ButtonX ButtonBack
		{
			get
			{
				return m_BtnBack;
			}
		}
		public DevComponents.DotNetBar.ButtonX ButtonClose
		{
			get
			{
				return m_BtnClose;
			}
		}
		#endregion
		#region public
		public void SetCurrentControl(WizardControl control, bool back)
		{
			if(m_CurrentControl != null)
			{
				// A step can refuse to be left, for example when its input is incomplete. The
				// wizard then stays on that step and the header and buttons are not updated. On
				// the first call from the constructor there is no current step, so nothing is
				// asked.
				if (!m_CurrentControl.WizardExit(back))
				{
					return;
				}
				
				// The step is only detached, not disposed. It stays in m_WizardControls, so going
				// back reuses the same instance with its entered values.
				m_PnControl.Controls.Remove(m_CurrentControl);
			}
			m_CurrentControl = control;
			m_CurrentControl.WizardEnter();
			
			m_CurrentControl.Dock = System.Windows.Forms.DockStyle.Fill;
			m_PnControl.Controls.Add(m_CurrentControl);
			
			int currenctControlIndex = m_WizardControls.IndexOf(control);
			
			// Shows a one-based position built from the localized label texts, e.g. index 2 of 7
			// steps gives "<step text> 3 <of text> 7".
			m_LbStep.Text = m_TranslationStep.Text + " " + (currenctControlIndex + 1).ToString() + " " + m_TranslationOf.Text + " " + m_WizardControls.Count;
			
			m_Lbl_Headline.Text = control.HeadLine;
			
			// Back is disabled only on the first step, at index 0; on every later step it is
			// enabled again.
			m_BtnBack.Enabled = (currenctControlIndex != 0);
			
			// Lets the newly added step lay out and paint before WizardLoaded runs. Pending input
			// messages are also processed here; Next and Back clicks arriving meanwhile are ignored.
			m_SwitchingControl = true;
			try
			{
				Application.DoEvents();
			}
			finally
			{
				m_SwitchingControl = false;
			}
			
			// Runs only after the step is added and the message pump has run, so the step is
			// already shown. Focus is set last so it lands inside the shown step.
			m_CurrentControl.WizardLoaded();
			m_CurrentControl.SelectActiveControl();
			
		}
		#endregion
		#region Invoker
		/// <summary>
		/// Passes null event arguments, so handlers must not read e.
		/// </summary>
		private void OnNext()
		{
			if (Next != null)
			{
				Next(this, null);
			}
		}
		
		private void OnBack()
		{
			if (Back != null)
			{
				Back(this, null);
			}
		}
		#endregion
		#region General Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
				
			base.Dispose(disposing);
		}
		#endregion
		#region Vom Windows Forms-Designer generierter Code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
			this.m_LbStep = new System.Windows.Forms.Label();
			this.m_PnControl = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_BtnCancel = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnClose = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnBack = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnNext = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.m_Lbl_Headline = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			this.m_TranslationStep = new System.Windows.Forms.Label();
			this.m_TranslationOf = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_LbStep
			// 
			this.m_LbStep.AccessibleDescription = null;
			this.m_LbStep.AccessibleName = null;
			resources.ApplyResources(this.m_LbStep, "m_LbStep");
			this.m_LbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.m_LbStep.Font = null;
			this.m_LbStep.Name = "m_LbStep";
			// 
			// m_PnControl
			// 
			this.m_PnControl.AccessibleDescription = null;
			this.m_PnControl.AccessibleName = null;
			resources.ApplyResources(this.m_PnControl, "m_PnControl");
			this.m_PnControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.m_PnControl.BackgroundImage = null;
			this.m_PnControl.Font = null;
			this.m_PnControl.Name = "m_PnControl";
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.AccessibleDescription = null;
			this.m_BtnCancel.AccessibleName = null;
			this.m_BtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnCancel, "m_BtnCancel");
			this.m_BtnCancel.CommandParameter = null;
			this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_BtnCancel.Font = null;
			this.m_BtnCancel.Name = "m_BtnCancel";
			this.m_BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// m_BtnClose
			// 
			this.m_BtnClose.AccessibleDescription = null;
			this.m_BtnClose.AccessibleName = null;
			this.m_BtnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnClose, "m_BtnClose");
			this.m_BtnClose.CommandParameter = null;
			this.m_BtnClose.Font = null;
			this.m_BtnClose.Name = "m_BtnClose";
			this.m_BtnClose.Click += new System.EventHandler(this.m_Btn_Close_Click);
			// 
			// m_BtnBack
			// 
			this.m_BtnBack.AccessibleDescription = null;
			this.m_BtnBack.AccessibleName = null;
			this.m_BtnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnBack, "m_BtnBack");
			this.m_BtnBack.CommandParameter = null;
			this.m_BtnBack.Font = null;
			this.m_BtnBack.Name = "m_BtnBack";
			this.m_BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// m_BtnNext
			// 
			this.m_BtnNext.AccessibleDescription = null;
			this.m_BtnNext.AccessibleName = null;
			this.m_BtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnNext, "m_BtnNext");
			this.m_BtnNext.CommandParameter = null;
			this.m_BtnNext.Font = null;
			this.m_BtnNext.Name = "m_BtnNext";
			this.m_BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			// 
			// panelEx1
			// 
			this.panelEx1.AccessibleDescription = null;
			this.panelEx1.AccessibleName = null;
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.Font = null;
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelEx1.Style.GradientAngle = 90;
			// 
			// m_Lbl_Headline
			// 
			this.m_Lbl_Headline.AccessibleDescription = null;
			this.m_Lbl_Headline.AccessibleName = null;
			resources.ApplyResources(this.m_Lbl_Headline, "m_Lbl_Headline");
			// 
			// 
			// 
			this.m_Lbl_Headline.BackgroundImage = null;
			this.m_Lbl_Headline.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_Lbl_Headline.Font = null;
			this.m_Lbl_Headline.Name = "m_Lbl_Headline";
			// 
			// m_TranslationStep
			// 
			this.m_TranslationStep.AccessibleDescription = null;
			this.m_TranslationStep.AccessibleName = null;
			resources.ApplyResources(this.m_TranslationStep, "m_TranslationStep");
			this.m_TranslationStep.Font = null;
			this.m_TranslationStep.Name = "m_TranslationStep";
			// 
			// m_TranslationOf
			// 
			this.m_TranslationOf.AccessibleDescription = null;
			this.m_TranslationOf.AccessibleName = null;
			resources.ApplyResources(this.m_TranslationOf, "m_TranslationOf");
			this.m_TranslationOf.Font = null;
			this.m_TranslationOf.Name = "m_TranslationOf";
			// 
			// WizardForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.BackgroundImage = null;
			this.Controls.Add(this.m_TranslationOf);
			this.Controls.Add(this.m_TranslationStep);
			this.Controls.Add(this.m_Lbl_Headline);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.m_BtnNext);
			this.Controls.Add(this.m_BtnBack);
			this.Controls.Add(this.m_BtnClose);
			this.Controls.Add(this.m_BtnCancel);
			this.Controls.Add(this.m_PnControl);
			this.Controls.Add(this.m_LbStep);
			this.Controls.Add(this.pictureBox1);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.Load += new System.EventHandler(this.WizardForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WizardForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Close/CancelWizard
		public void CancelWizard()
		{
			// Goes through WizardForm_Closing, so the user can still refuse to leave.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		
		void WizardForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// No is the result set when the last step or the close button finishes the wizard, so
			// it closes without asking.
			if(this.DialogResult == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			else if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// OK asks whether to start the migration now with these settings; only a Yes
				// answer lets the form close.
				e.Cancel = !(MessageBox.Show("Wollen Sie wirklich die Migration mit den gerade getätigten Einstellungen direkt starten?", "Direkter Start?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
				return;
			}
			
			// Any other result, including Cancel and the window's close box, asks first. Answering
			// "no" keeps the wizard open.
			e.Cancel = !(MessageBox.Show("Wollen Sie den Assistenten wirklich beenden?\n\nAlle gerade in diesem Assistenten getätigten Einstellungen gehen verloren.", "Tobit zu Exchange Migration", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}
		#endregion
		#region Events
		/// <summary>
		/// Sets Cancel, so WizardForm_Closing asks the discard question and a No answer keeps the
		/// wizard open.
		/// </summary>
		void BtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		void BtnNext_Click(object sender, EventArgs e)
		{
			if (m_SwitchingControl)
			{
				return;
			}
			
			// Returns null when the current step is the last in the collection, which the branch
			// below handles.
			WizardControl next = m_WizardControls.GetNext(this.CurrentControl);
			
			// There is no following step, so Next finishes the wizard once the last step accepts
			// leaving.
			if (next == null)
			{
				// The last step is never left through SetCurrentControl, so its exit check is
				// called here directly. If it refuses, the wizard stays open on that step.
				if(this.CurrentControl.WizardExit(false))

				{
					this.DialogResult = DialogResult.No;
					this.Close();
				}
			}
			else
			{
				SetCurrentControl(next, false);
			}
			
			// Raised even when the step refused to be left or the form is closing.
			OnNext();
		}
		
		void BtnBack_Click(object sender, EventArgs e)
		{
			if (m_SwitchingControl)
			{
				return;
			}
			
			// Back passes true to SetCurrentControl, so the current step's WizardExit is told the
			// direction of the move.
			WizardControl prev = m_WizardControls.GetPrev(this.CurrentControl);
			
			if (prev != null)
			{
				SetCurrentControl(prev, true);
			}
			
			// Raised even on the first step, where there is no previous step to show.
			OnBack();
		}
		void WizardForm_Load(object sender, EventArgs e)
		{
			// The static test flag shows a warning every time the form loads, before the user
			// works with any step.
			if (T2exApplication.DeveloperTestMode)
			{
				MessageBox.Show(this, "TESTMODUS AKTIV!", "TESTMODUS AKTIV!");
			}
		}
		
		
		/// <summary>
		/// Finishes the wizard from any step, not only the last, as long as the current step
		/// accepts leaving. The No result then closes the form without a confirmation question.
		/// </summary>
		void m_Btn_Close_Click(object sender, EventArgs e)
		{
			if(this.CurrentControl.WizardExit(false))
			{
				this.DialogResult = DialogResult.No;
				this.Close();
			}
		}
		#endregion
	}
}
