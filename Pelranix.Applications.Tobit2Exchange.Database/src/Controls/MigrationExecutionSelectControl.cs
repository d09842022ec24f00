/*
 * Wraps a migration execution sheet in a user control, shows it in summary form, and exposes its
 * selected rows. Selection changes in the sheet are passed on as the control's own
 * SelectedMigrationExecutionChanged event. While a migration is running, the control also listens
 * to row changes in the MigrationExecution table and moves the selection to the row that changed.
 * Callers can select every row, or wrap bulk changes in BeginUpdate/EndUpdate on the inner sheet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
    public class MigrationExecutionSelectControl : UserControl
    {
        #region private Members

        /// <summary>
        /// Benötigte Komponenten.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The Migration-Database.
        /// </summary>
        private MigrationDatabase m_Db;
        /// <summary>
        /// The control which represents the execution Sheet.
        /// </summary>
        private MigrationExecutionSheet m_SheetMigrationExecution;
        /// <summary>
        /// The Last changed Row
        /// </summary>
        private MigrationDataSet.MigrationExecutionRow m_LastChangedMigrationExecutionRow;

        #endregion

        #region Construktion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the sheet is a child in Controls, so
            // its disposal is left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExecutionSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MigrationExecutionSelectControl";
            this.Size = new Size(585, 99);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region events and event-methods

        /// <summary>
        /// Fires if a new MigrationExecution-row was <see cref="SelectedMigrationExecutionRows">selected</see>.
        /// </summary>
        public event EventHandler SelectedMigrationExecutionChanged;
        /// <summary>
        /// Fires <see cref="SelectedMigrationExecutionChanged"/>.
        /// </summary>
        protected void OnSelectedMigrationExecutionChanged()
        {
            // The null check keeps the raise from throwing when no handler is attached.
            if (SelectedMigrationExecutionChanged != null)
                SelectedMigrationExecutionChanged(this, new EventArgs());
        }
        #endregion

        #region properties

        /// <summary>
        /// The Row which is selected in the <see cref="m_SheetMigrationExecution"/>.
        /// </summary>
        public MigrationDataSet.MigrationExecutionRow[] SelectedMigrationExecutionRows
        {
            get
            {
                // Nothing is stored here; each read goes straight to the inner sheet.
                return m_SheetMigrationExecution.SelectedMigrationExecutionRows;
            }
        }
        #endregion

        #region construction

        /// <summary>
        /// The database must be assigned before the sheet is built, because the sheet's constructor
        /// reads m_Db.CurrentTobitServer.
        /// </summary>
        public MigrationExecutionSelectControl(MigrationDatabase database)
        {
            m_Db = database;

            InitializeComponent();

            // The sheet is created with null as its first argument and only the summary detail
            // level.
            m_SheetMigrationExecution = new MigrationExecutionSheet(null, m_Db.CurrentTobitServer, MigrationExecutionSheet.DetailLevel.OnlySummary);
            Controls.Add(m_SheetMigrationExecution);
            // Fill docking makes the sheet resize with this control, which the designer sets to
            // 585×99.
            m_SheetMigrationExecution.Dock = DockStyle.Fill;
            
            m_SheetMigrationExecution.Selection.Changed += MigrationExecutionSelection_Changed;
            m_Db.MigrationDataSet.MigrationExecution.MigrationExecutionRowChanged += this.MigrationExecution_MigrationExecutionRowChanged;
        }

        
        #endregion

        #region event handling

        private void MigrationExecutionSelection_Changed(object sender, EventArgs e)
        {
            OnSelectedMigrationExecutionChanged();
        }

        private void MigrationExecution_MigrationExecutionRowChanged(object sender, MigrationDataSet.MigrationExecutionRowChangeEvent e)
        {
            // Rows are followed only after the migration has started, and only when the changed
            // row differs from the last one handled. If row A changes three times and then row B
            // changes, the selection is set to A once and then to B once.
            if(m_Db.MigrationStarted && m_LastChangedMigrationExecutionRow != e.Row)
            {
                m_LastChangedMigrationExecutionRow = e.Row;
                // The whole selection is replaced by a single-row array, so any rows the user had
                // selected are dropped.
                m_SheetMigrationExecution.SelectedMigrationExecutionRows = new MigrationDataSet.MigrationExecutionRow[] { e.Row };
            }
        }

        #endregion

        public void SelectAllMigratedExecutionRows()
        {
            m_SheetMigrationExecution.SelectAll();
        }

        /// <summary>
        /// Call EndUpdate once for each BeginUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            m_SheetMigrationExecution.BeginUpdate();
        }
        public void EndUpdate()
        {
            m_SheetMigrationExecution.EndUpdate();
        }
    }
}
