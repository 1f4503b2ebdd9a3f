/*
 * Shows a borderless splash form that fades in, holds for three seconds, fades out and closes
 * itself. The constructor builds the controls and starts a 100 ms WinForms timer. Each tick steps
 * the opacity through the fade-in and fade-out phases, tracked by two flags. On load, the labels
 * get fixed colors and the version label gets the program's current version appended.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuadeTra.Properties;

namespace QuadeTra
{
    public class SplashScreen : Form
    {
        /// <summary>
        /// The two flags mark the phase: fade-in first, then fade-out, and both false means
        /// finished.
        /// </summary>
        bool fadeIn = true;
        bool fadeOut;
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public SplashScreen()
        {
            log.Info("Start Splash Screen.");
            InitializeComponent();
            ExtraFormSettings();
            SplashTimer();
        }

        private void ExtraFormSettings()
        {
            log.Info("BorderStyle as none.");
            this.FormBorderStyle = FormBorderStyle.None;
        }

        private void SplashTimer()
        {
            log.Info("Set timer to splash screen.");
            this.t.Interval = 100;
            this.t.Tick += new System.EventHandler(this.TimerTick);
            this.t.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            if (fadeIn == true)
            {
                if (this.Opacity < 1)
                {
                    // Going from 0 to 1 at 0.02 per 100 ms tick takes about 50 ticks, roughly five
                    // seconds.
                    this.Opacity += 0.02;
                }
                else
                {
                    log.Info("3 seconds started to fade out.");
                    // The tick runs on the UI thread, so the form stays fully opaque and
                    // unresponsive for three seconds, and no ticks run meanwhile.
                    Thread.Sleep(3000);
                    fadeIn = false;
                    fadeOut = true;
                }
            }
            else if (fadeOut == true)
            {
                if (this.Opacity > 0)
                {
                    // Going from 1 to 0 at 0.05 per tick takes about 20 ticks, roughly two
                    // seconds.
                    this.Opacity -= 0.05;
                }
                else
                {
                    fadeOut = false;

                }
            }
            if (fadeIn == false && fadeOut == false)
            {
                // The timer is stopped before closing, so no later tick touches the closed form.
                t.Stop();
                this.Close();
            }

        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            initStyle();
            this.lblFullVersion.Text = "";
            // Adds a space and the version to the label text loaded from resources.
            this.lblTxtVersion.Text = this.lblTxtVersion.Text + ' ' + Program.CurrentVersion;
        }

        private void initStyle()
        {
            log.Info("Changing color font.");
            this.lblSplashTitle.ForeColor = ColorTranslator.FromHtml("#424242");
            this.lblTxtVersion.ForeColor = ColorTranslator.FromHtml("#5A5A5A");
            this.lblFullVersion.ForeColor = ColorTranslator.FromHtml("#5A5A5A");
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashScreen));
            this.imgSplash = new PictureBox();
            this.lblSplashTitle = new Label();
            this.lblTxtVersion = new Label();
            this.imgTI = new PictureBox();
            this.lblFullVersion = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgSplash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTI)).BeginInit();
            this.SuspendLayout();
            // 
            // imgSplash
            // 
            resources.ApplyResources(this.imgSplash, "imgSplash");
            this.imgSplash.Image = global::QuadeTra.Properties.Resources.splashScreenAppLogo;
            this.imgSplash.InitialImage = global::QuadeTra.Properties.Resources.splashScreenAppLogo;
            this.imgSplash.Name = "imgSplash";
            this.imgSplash.TabStop = false;
            // 
            // lblSplashTitle
            // 
            resources.ApplyResources(this.lblSplashTitle, "lblSplashTitle");
            this.lblSplashTitle.Name = "lblSplashTitle";
            // 
            // lblTxtVersion
            // 
            resources.ApplyResources(this.lblTxtVersion, "lblTxtVersion");
            this.lblTxtVersion.Name = "lblTxtVersion";
            // 
            // imgTI
            // 
            resources.ApplyResources(this.imgTI, "imgTI");
            this.imgTI.Image = global::QuadeTra.Properties.Resources.aboutTILogo;
            this.imgTI.Name = "imgTI";
            this.imgTI.TabStop = false;
            // 
            // lblFullVersion
            // 
            resources.ApplyResources(this.lblFullVersion, "lblFullVersion");
            this.lblFullVersion.Name = "lblFullVersion";
            // 
            // SplashScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.Controls.Add(this.lblFullVersion);
            this.Controls.Add(this.imgTI);
            this.Controls.Add(this.imgSplash);
            this.Controls.Add(this.lblTxtVersion);
            this.Controls.Add(this.lblSplashTitle);
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.SplashScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgSplash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer is not held in components, so it is disposed here separately.
                t.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private PictureBox imgSplash;
        private Label lblSplashTitle;
        private Label lblTxtVersion;
        private PictureBox imgTI;
        private Label lblFullVersion;
    }
}
