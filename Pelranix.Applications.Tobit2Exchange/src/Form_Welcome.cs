/*
 * Shows a borderless start-up window with a progress bar and a message label, driven through
 * static methods that all work on one shared instance. ShowFormWelcome creates the instance and
 * IncreaseProgress and UpdateMessageText update it. These update methods do nothing once
 * CloseFormWelcome has cleared the instance, and ShowAgain needs a prior ShowFormWelcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange
    {
    public class Form_Welcome : DevComponents.DotNetBar.Office2007RibbonForm
        {
        /// <summary>
        /// Maximum of the progress bar, applied on Load; callers can make this many
        /// IncreaseProgress calls before the bar is full.
        /// </summary>
        public const Int32 Form_Welcome_Steps = 35;
        private static Form_Welcome m_Form_Welcome = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_Label;
        private DevComponents.DotNetBar.Controls.ProgressBarX m_ProgressBar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.Container components = null;

        public static void ShowFormWelcome()
            {
            m_Form_Welcome = new Form_Welcome();
            m_Form_Welcome.Show();
            }
        public static void ShowAgain()
            {
            // Throws NullReferenceException if called before ShowFormWelcome or after
            // CloseFormWelcome, because the field is not checked here.
            m_Form_Welcome.Show();
            }
        public static void CloseFormWelcome()
            {
            if(m_Form_Welcome != null)
                {
                // The field is set to null after Close and Dispose, so later static calls become
                // no-ops.
                m_Form_Welcome.Close();
                m_Form_Welcome.Dispose();
                m_Form_Welcome = null;
                }
            }
        public static void IncreaseProgress(String text)
            {
            if(m_Form_Welcome != null)
                m_Form_Welcome.IncreaseProgress_Internal(text);
            }
        public static void UpdateMessageText(String text)
            {
            if(m_Form_Welcome != null)
                m_Form_Welcome.UpdateMessageText_Internal(text);
            }
        public static Boolean FormWelcomeIsVisible
            {
            get{return m_Form_Welcome != null && m_Form_Welcome.Visible;}
            }

        public Form_Welcome()
            {
            InitializeComponent();
            }
        public void IncreaseProgress_Internal(String text)
            {
            // Advances one step and stops at Maximum, so at 35 of 35 further calls only change the
            // text. DoEvents lets the form repaint while the caller keeps the UI thread busy.
            m_ProgressBar.Value = Math.Min(m_ProgressBar.Value + 1, m_ProgressBar.Maximum);
            m_Label.Text = text;
            Application.DoEvents();
            }
        public void UpdateMessageText_Internal(String text)
            {
            m_Label.Text = text;
            Application.DoEvents();
            }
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

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Welcome));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_Label = new System.Windows.Forms.Label();
            this.m_ProgressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_Label
            // 
            this.m_Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_Label, "m_Label");
            this.m_Label.Name = "m_Label";
            // 
            // m_ProgressBar
            // 
            this.m_ProgressBar.BackgroundStyle.Class = "";
            resources.ApplyResources(this.m_ProgressBar, "m_ProgressBar");
            this.m_ProgressBar.Name = "m_ProgressBar";
            // 
            // Form_Welcome
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.BottomLeftCornerSize = 10;
            this.BottomRightCornerSize = 10;
            this.ControlBox = false;
            this.Controls.Add(this.m_ProgressBar);
            this.Controls.Add(this.m_Label);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Welcome";
            this.TopLeftCornerSize = 10;
            this.TopRightCornerSize = 10;
            this.Load += new System.EventHandler(this.Form_Welcome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

            }
        #endregion
        private void Form_Welcome_Load(object sender, EventArgs e)
            {
            m_ProgressBar.Minimum = 0;
            m_ProgressBar.Maximum = Form_Welcome_Steps;
            m_ProgressBar.Value = 0;
            }
        private void m_ProgressBar_Click(object sender, EventArgs e)
            {

            }
        }
    }
