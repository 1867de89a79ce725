/*
 * A borderless, slightly transparent popup that shows a clickable message, stays for ten seconds,
 * then fades out and hides. Only one instance exists: the static constructor creates it and
 * GetInstance returns it. OnLoad starts the first countdown, and Init resets the timers and
 * opacity for each later showing. A click on the link hides the popup and raises PerformCommand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelteVel.Views
{
    /// <summary>
    /// Summary description for PopupInfo.
    /// </summary>
    public class PopupInfo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.LinkLabel lnkInfo;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Timer m_TimerDuration = new Timer();
        private Timer m_TimerClose = new Timer();
        private int m_intClosingStep = 1;
        private System.Windows.Forms.PictureBox picInfo;

        /// <summary>
        /// Public delegate field invoked on a link click; while it is null, clicks do nothing, and
        /// the popup does not hide.
        /// </summary>
        public EventHandler PerformCommand;

        private static PopupInfo m_Instance = null;

        public static PopupInfo GetInstance()
        {
            return m_Instance;
        }

        /// <summary>
        /// Hides Form.Text, so this.Text inside the class, including the designer's assignment,
        /// goes to the link label, and the whole text becomes the link. The window caption is
        /// reached only through a Form reference.
        /// </summary>
        public string Text
        {
            get
            {
                return lnkInfo.Text;                
            }
            set
            {
                lnkInfo.Text = value;
                lnkInfo.LinkArea = new LinkArea(0, lnkInfo.Text.Length);
            }
        }

        static PopupInfo()
        {
            m_Instance = new PopupInfo();
        }

        // make this private because it is singleton class
        private PopupInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Ten seconds before fading starts; the close timer then fires every 50 ms.
            m_TimerDuration.Interval = 10000;
            m_TimerDuration.Tick += new EventHandler(m_TimerDuration_Tick);

            m_TimerClose.Interval = 50;
            m_TimerClose.Tick += new EventHandler(m_TimerClose_Tick);
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PopupInfo));
            this.lnkInfo = new System.Windows.Forms.LinkLabel();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lnkInfo
            // 
            this.lnkInfo.Location = new System.Drawing.Point(8, 16);
            this.lnkInfo.Name = "lnkInfo";
            this.lnkInfo.Size = new System.Drawing.Size(192, 88);
            this.lnkInfo.TabIndex = 0;
            this.lnkInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInfo_LinkClicked);
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(208, 8);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(32, 32);
            this.picInfo.TabIndex = 1;
            this.picInfo.TabStop = false;
            // 
            // PopupInfo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(248, 120);
            this.Controls.Add(this.picInfo);
            this.Controls.Add(this.lnkInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupInfo";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PopupInfo";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Load runs when the form is first shown, so only the first showing starts the countdown
        /// here; later showings depend on Init.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            m_TimerDuration.Start();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged (e);
            // Writes a line to standard output each time the form becomes visible.
            if (this.Visible)
            {
                Console.Out.WriteLine("Fired");
            }
        }

        /// <summary>
        /// The form has no border style, so a one-pixel black frame is drawn around the client
        /// area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);

            Rectangle rect = new Rectangle(Point.Empty, Size);

            ControlPaint.DrawBorder(e.Graphics, rect, Color.Black, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Ends the waiting period and starts the fade.
        /// </summary>
        private void m_TimerDuration_Tick(object sender, EventArgs e)
        {
            m_TimerDuration.Stop();
            m_TimerClose.Start();
        }
        /// <summary>
        /// Lowers opacity by 0.1 per tick from 0.9. The step counter starts at 1, so the eighth
        /// tick stops the timer and hides the form. That tick still lowers opacity once more,
        /// leaving about 0.1.
        /// </summary>
        private void m_TimerClose_Tick(object sender, EventArgs e)
        {
            if (m_intClosingStep == 8)
            {
                m_TimerClose.Stop();
                Hide();
            }

            Opacity -= 0.1;

            m_intClosingStep = m_intClosingStep + 1;
        }

        /// <summary>
        /// Call before showing the popup again: it stops any fade, restarts the ten-second
        /// countdown, and restores step 1 and opacity 0.9.
        /// </summary>
        public void Init()
        {
            m_TimerClose.Stop();
            m_TimerDuration.Stop();
            m_TimerDuration.Start();
            m_intClosingStep = 1;
            Opacity = 0.9;
        }

        /// <summary>
        /// Hides the popup before invoking the handler, so the handler runs with the popup already
        /// hidden.
        /// </summary>
        private void lnkInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (PerformCommand != null)
            {
                Hide();
                PerformCommand(this, EventArgs.Empty);
            }
        }
    }
}
