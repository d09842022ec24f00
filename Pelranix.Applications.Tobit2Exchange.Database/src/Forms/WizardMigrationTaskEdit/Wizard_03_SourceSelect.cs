/*
 * Wizard step where the user chooses the Tobit source folder for a migration task row. Entering
 * the step calls SetUI, which enables Next and Close and shows the task's current folder path in a
 * read-only text box. The button handler opens a folder picker through the task, warns when the
 * root node is picked, stores the chosen folder on the task and calls SetUI again to redraw.
 */
using System;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
   public class Wizard_03_SourceSelect :
      WizardControl_NonAbstract
   {
      public Wizard_03_SourceSelect()
      {
         InitializeComponent();
      }

      public Wizard_03_SourceSelect(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
         : base(wizardForm, migrationTask)
      {
         InitializeComponent();
      }

      #region Component Designer generated code

      private System.Windows.Forms.TextBox m_Tb_TobitFolder;
      private DevComponents.DotNetBar.LabelX label1;
      private DevComponents.DotNetBar.ButtonX m_Btn_Select_SourceCompletePath;
      private DevComponents.DotNetBar.LabelX labelX1;

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Visual Studio generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_03_SourceSelect));
         this.m_Tb_TobitFolder = new System.Windows.Forms.TextBox();
         this.label1 = new DevComponents.DotNetBar.LabelX();
         this.m_Btn_Select_SourceCompletePath = new DevComponents.DotNetBar.ButtonX();
         this.labelX1 = new DevComponents.DotNetBar.LabelX();
         this.SuspendLayout();
         // 
         // m_Tb_TobitFolder
         // 
         this.m_Tb_TobitFolder.AccessibleDescription = null;
         this.m_Tb_TobitFolder.AccessibleName = null;
         resources.ApplyResources(this.m_Tb_TobitFolder, "m_Tb_TobitFolder");
         this.m_Tb_TobitFolder.BackgroundImage = null;
         this.m_Tb_TobitFolder.Font = null;
         this.m_Tb_TobitFolder.Name = "m_Tb_TobitFolder";
         this.m_Tb_TobitFolder.ReadOnly = true;
         // 
         // label1
         // 
         this.label1.AccessibleDescription = null;
         this.label1.AccessibleName = null;
         resources.ApplyResources(this.label1, "label1");
         this.label1.BackgroundImage = null;
         this.label1.Font = null;
         this.label1.Name = "label1";
         this.label1.TextLineAlignment = System.Drawing.StringAlignment.Near;
         this.label1.WordWrap = true;
         // 
         // m_Btn_Select_SourceCompletePath
         // 
         this.m_Btn_Select_SourceCompletePath.AccessibleDescription = null;
         this.m_Btn_Select_SourceCompletePath.AccessibleName = null;
         this.m_Btn_Select_SourceCompletePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         resources.ApplyResources(this.m_Btn_Select_SourceCompletePath, "m_Btn_Select_SourceCompletePath");
         this.m_Btn_Select_SourceCompletePath.Font = null;
         this.m_Btn_Select_SourceCompletePath.Image = ((System.Drawing.Image)(resources.GetObject("m_Btn_Select_SourceCompletePath.Image")));
         this.m_Btn_Select_SourceCompletePath.Name = "m_Btn_Select_SourceCompletePath";
         this.m_Btn_Select_SourceCompletePath.Click += new System.EventHandler(this.m_Btn_Select_SourceCompletePath_Click);
         // 
         // labelX1
         // 
         this.labelX1.AccessibleDescription = null;
         this.labelX1.AccessibleName = null;
         resources.ApplyResources(this.labelX1, "labelX1");
         this.labelX1.BackgroundImage = null;
         this.labelX1.Font = null;
         this.labelX1.Name = "labelX1";
         this.labelX1.WordWrap = true;
         // 
         // Wizard_03_SourceSelect
         // 
         this.AccessibleDescription = null;
         this.AccessibleName = null;
         resources.ApplyResources(this, "$this");
         this.BackgroundImage = null;
         this.Controls.Add(this.labelX1);
         this.Controls.Add(this.m_Btn_Select_SourceCompletePath);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.m_Tb_TobitFolder);
         this.Name = "Wizard_03_SourceSelect";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      #endregion


      public override string HeadLine
      {
         get
         {
            return "<b><font size=\"+4\"><font color=\"#2222AA\">T2EX®</font>   Quelle festlegen</font></b>";
         }
      }

      public override void WizardEnter()
      {
         SetUI();
      }

      /// <summary>
      /// Returns true whether moving back or forward, so this step never blocks leaving, even when
      /// no folder has been chosen.
      /// </summary>
      public override bool WizardExit(bool back)
      {
         return true;
      }

      private void SetUI()
      {
         m_WizardForm.NextBtnEnabled =
            m_WizardForm.CloseBtnEnabled = true;

         // With no folder set, the text box keeps whatever text it already had instead of being
         // cleared.
         if (m_MigrationTask.TobitFolder != null)
         {
            m_Tb_TobitFolder.Text = m_MigrationTask.TobitFolder.TobitPath;
         }

         // The text box is also ReadOnly and now disabled, so the button is the only way to change
         // the path.
         m_Tb_TobitFolder.Enabled = false;
         m_Btn_Select_SourceCompletePath.Enabled = true;

         m_WizardForm.NextButtonName = "Weiter";
      }


      private void m_Btn_Select_SourceCompletePath_Click(object sender, EventArgs e)
      {
         ITobitFolder folder = m_MigrationTask.PickTobitFolder(this);
         // A null result ends the handler with the task's folder unchanged.
         if (folder == null)
         {
            return;
         }

         // A root pick only shows a warning and is still accepted below.
         if (folder.IsRoot)
         {
            MessageBox.Show(this,
               "Bei Auswahl des Tobitrootknotens werden nur die dort enthaltenen \n" +
               "durch Benutzer angelegte Archive migriert. Alle Systemordner müssen einzeln ausgewählt \n" +
               "werden. \n\n" +
               " Dies gilt auch für den Systemordner \"Benutzer\". \n\n" +
               "Alle Benutzer lassen sich also durch Auswahl des Systemordners \"Benutzer\" \n" +
               "in einem Vorgang migrieren.",
               "Achtung! Root-Knoten",
               MessageBoxButtons.OK,
               MessageBoxIcon.Asterisk);
         }

         // The folder is stored before SetUI so that the redraw reads the new path.
         m_MigrationTask.TobitFolder = folder;
         SetUI();
      }
   }
}
