/*
 * Shows a small topmost window whose two progress bars sweep back and forth while the caller
 * works, running it on a thread-pool thread. StartStatic stores text, step and opacity in static
 * fields and queues ThreadProc, which builds and shows the form, raises m_ThreadProcIsActiv and
 * enters Loop. Loop steps both bars, reverses them at either end, pumps messages and sleeps 10 ms
 * until m_Active turns false, then closes the form. StopStatic waits for that signal and calls
 * Stop, which marshals InvokeStop onto the form's thread. StartStatic and StopStatic do nothing
 * when the OS major version is 6 or higher.
 */
namespace Pelranix.Components.Tools.PendingDisplay
{
    ////////////////////////////////////////////////
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;

    ////////////////////////////////////////////////


    public class PendingForm : System.Windows.Forms.Form
    {

        ////////////////////////////////////////////////

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Condition of Loop's while; set true as Loop starts and cleared only by InvokeStop on the
        /// form's thread.
        /// </summary>
        private bool m_Active = false;
        /// <summary>
        /// True while one step of both bars is in progress; Stop waits on it so the stop request
        /// lands between steps.
        /// </summary>
        private bool m_InWhileLoop = false;

        private System.Windows.Forms.ProgressBar m_ProgressBar1;
        private System.Windows.Forms.ProgressBar m_ProgressBar2;

        private static PendingForm m_PendingForm = null;

        /// <summary>
        /// Volatile because StopStatic busy-waits on it from another thread.
        /// </summary>
        private static volatile bool m_ThreadProcIsActiv = false;
        private static bool m_FormIsStartedStatic = false;
        private static bool m_IsStoppedStatic = false;
        private static string m_Text = "bitte warten...";
        private static int m_Step = 10;
        private static int m_FormWidth = 160;
        private static double m_Opacity = 0.8;

        ////////////////////////////////////////////////

        private PendingForm()
        {
            InitializeComponent();
            // The constructor copies the static settings, so StartStatic must set them before
            // ThreadProc runs.
            this.Text = m_Text;
            m_ProgressBar1.Step = m_Step;
            m_ProgressBar2.Step = m_Step;
            this.Opacity = m_Opacity;
        }

        ////////////////////////////////////////////////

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

        ////////////////////////////////////////////////

        private void InitializeComponent()
        {
            this.m_ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.m_ProgressBar2 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // m_ProgressBar1
            // 
            this.m_ProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ProgressBar1.Location = new System.Drawing.Point(4, 4);
            this.m_ProgressBar1.Name = "m_ProgressBar1";
            this.m_ProgressBar1.Size = new System.Drawing.Size(148, 12);
            this.m_ProgressBar1.Step = 5;
            this.m_ProgressBar1.TabIndex = 0;
            // 
            // m_ProgressBar2
            // 
            this.m_ProgressBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ProgressBar2.Location = new System.Drawing.Point(4, 16);
            this.m_ProgressBar2.Name = "m_ProgressBar2";
            this.m_ProgressBar2.Size = new System.Drawing.Size(148, 12);
            this.m_ProgressBar2.Step = 5;
            this.m_ProgressBar2.TabIndex = 1;
            // 
            // PendingForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(154, 30);
            this.ControlBox = false;
            this.Controls.Add(this.m_ProgressBar2);
            this.Controls.Add(this.m_ProgressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(300, 300);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PendingForm";
            this.Opacity = 0.8;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "bitte warten...";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        ////////////////////////////////////////////////

        public delegate void StopDelegate();

        ////////////////////////////////////////////////

        public void Loop()
        {
            m_ProgressBar1.Value = m_ProgressBar1.Minimum;

            // Bar two starts full and steps downward, so the bars move opposite ways: with step 10
            // on 0..100, bar one goes 0 to 10 while bar two goes 100 to 90.
            m_ProgressBar2.Value = m_ProgressBar2.Maximum;
            m_ProgressBar2.Step = m_ProgressBar2.Step * -1;


            m_InWhileLoop = false;
            m_Active = true;

            while (m_Active == true)
            {
                m_InWhileLoop = true;
                if (m_Active == true)
                {
                    m_ProgressBar1.PerformStep();
                    m_ProgressBar2.PerformStep();

                    // PerformStep stops at Minimum or Maximum, so reaching either end flips the
                    // step's sign and the bar bounces.
                    if (m_ProgressBar1.Value == m_ProgressBar1.Maximum || m_ProgressBar1.Value == m_ProgressBar1.Minimum)
                    {
                        m_ProgressBar1.Step = m_ProgressBar1.Step * -1;
                    }
                    if (m_ProgressBar2.Value == m_ProgressBar2.Maximum || m_ProgressBar2.Value == m_ProgressBar2.Minimum)
                    {
                        m_ProgressBar2.Step = m_ProgressBar2.Step * -1;
                    }
                }
                m_InWhileLoop = false;

                // This loop owns the thread's message processing, so DoEvents keeps the form
                // painted and lets the Invoke from Stop run InvokeStop.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            this.Close();
        }

        ////////////////////////////////////////////////

        public void InvokeStop()
        {
            m_Active = false;
        }

        ////////////////////////////////////////////////

        public void Stop()
        {
            // Pumps messages on the calling thread until the current step has finished.
            while (m_InWhileLoop == true)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            StopDelegate d = new StopDelegate(this.InvokeStop);
            // Runs InvokeStop on the form's thread; any exception from Invoke is discarded, so
            // Stop returns either way.
            try
            {
                this.Invoke(d);
            }
            catch
            {
            }
        }

        ////////////////////////////////////////////////

        public static void ThreadProc(Object stateInfo)
        {
            try
            {
                // A thread's Name can be assigned only once, and pool threads can be reused, so it
                // is set only when empty.
                if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                {
                    Thread.CurrentThread.Name = "Pelranix Pending Form";
                }
                m_PendingForm = new PendingForm();
                m_PendingForm.Show();
                m_ThreadProcIsActiv = true;
                m_PendingForm.Loop();
            }
            catch
            {
                // Set even on failure so the busy wait in StopStatic ends; the exception is then
                // rethrown.
                m_ThreadProcIsActiv = true;
                throw;
            }
            finally
            {
                if (m_PendingForm != null)
                {
                    m_PendingForm.Close();
                }
                Thread.CurrentThread.Abort();
            }
        }

        ////////////////////////////////////////////////

        public static void StartStatic()
        {
            // The short overloads fill omitted values with speed 10 and width 160, then forward to
            // the full overload.
            StartStatic("bitte warten...", 10, 160, 80.0D);
        }

        ////////////////////////////////////////////////

        public static void StartStatic(string text)
        {
            StartStatic(text, 10, 160, 80.0D);
        }

        ////////////////////////////////////////////////

        public static void StartStatic(string text, int formWidth)
        {
            StartStatic(text, 10, formWidth, 80.0D);
        }

        ////////////////////////////////////////////////

        public static void StartStatic(int speed)
        {
            StartStatic("bitte warten...", speed, 160, 80.0D);
        }

        ////////////////////////////////////////////////

        public static void StartStatic(string text, int speed, int formWidth, double opacity)
        {
            if (Environment.OSVersion.Version.Major < 6)
            {
                // Any earlier form is stopped first, so a new start replaces it.
                if ((m_IsStoppedStatic == false) || (m_PendingForm != null))
                {
                    StopStatic();
                }
                // Prevents queueing a second ThreadProc until StopStatic clears the flag.
                if (m_FormIsStartedStatic == false)
                {
                    m_FormIsStartedStatic = true;
                    m_ThreadProcIsActiv = false;
                    System.Windows.Forms.Application.DoEvents();
                    m_Text = text;
                    m_Step = speed;
                    m_FormWidth = formWidth;
                    // Overwrites the raw speed with a value clamped to 1..50: 0 becomes 1, 80
                    // becomes 50.
                    m_Step = System.Math.Min(System.Math.Max(1, speed), 50);
                    m_Opacity = opacity;
                    // Returns at once; the form appears later on the pool thread.
                    ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadProc));
                }
            }

        }

        ////////////////////////////////////////////////

        public static void StopStatic()
        {
            if (Environment.OSVersion.Version.Major < 6)
            {
                m_IsStoppedStatic = true;
                System.Windows.Forms.Application.DoEvents();
                if (m_FormIsStartedStatic == true)
                {
                    m_FormIsStartedStatic = false;
                    // Spins until ThreadProc has shown the form or failed, so m_PendingForm is
                    // assigned before Stop is called.
                    do
                    {
                    } while (m_ThreadProcIsActiv == false);
                    System.Windows.Forms.Application.DoEvents();
                }
                if (m_PendingForm != null)
                {
                    m_PendingForm.Stop();
                }
                // Cleared so the next StartStatic does not stop this form again.
                m_PendingForm = null;
                System.Windows.Forms.Application.DoEvents();
                m_IsStoppedStatic = false;
            }
        }

        ////////////////////////////////////////////////

        public static void Test()
        {
        }
        ////////////////////////////////////////////////

    }
}

////////////////////////////////////////////////
