namespace QuadeTra
{
    partial class About
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.imgTILogo = new System.Windows.Forms.PictureBox();
            this.imgAppLogo = new System.Windows.Forms.PictureBox();
            this.lblAboutTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnTIEducation = new System.Windows.Forms.Button();
            this.btnTIPolicy = new System.Windows.Forms.Button();
            this.lineSeparator = new System.Windows.Forms.Label();
            this.lblFullVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgTILogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAppLogo)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgTILogo
            // 
            resources.ApplyResources(this.imgTILogo, "imgTILogo");
            this.imgTILogo.Image = global::QuadeTra.Properties.Resources.aboutTILogo;
            this.imgTILogo.Name = "imgTILogo";
            this.imgTILogo.TabStop = false;
            // 
            // imgAppLogo
            // 
            resources.ApplyResources(this.imgAppLogo, "imgAppLogo");
            this.imgAppLogo.Image = global::QuadeTra.Properties.Resources.splashScreenAppLogo;
            this.imgAppLogo.Name = "imgAppLogo";
            this.imgAppLogo.TabStop = false;
            // 
            // lblAboutTitle
            // 
            resources.ApplyResources(this.lblAboutTitle, "lblAboutTitle");
            this.lblAboutTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAboutTitle.Name = "lblAboutTitle";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // pnlFooter
            // 
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Controls.Add(this.btnTIEducation);
            this.pnlFooter.Controls.Add(this.btnTIPolicy);
            this.pnlFooter.Name = "pnlFooter";
            // 
            // btnTIEducation
            // 
            resources.ApplyResources(this.btnTIEducation, "btnTIEducation");
            this.btnTIEducation.Name = "btnTIEducation";
            this.btnTIEducation.UseVisualStyleBackColor = true;
            this.btnTIEducation.Click += new System.EventHandler(this.btnTIEducation_Click);
            // 
            // btnTIPolicy
            // 
            resources.ApplyResources(this.btnTIPolicy, "btnTIPolicy");
            this.btnTIPolicy.Name = "btnTIPolicy";
            this.btnTIPolicy.UseVisualStyleBackColor = true;
            this.btnTIPolicy.Click += new System.EventHandler(this.btnPolicy_Click);
            // 
            // lineSeparator
            // 
            resources.ApplyResources(this.lineSeparator, "lineSeparator");
            this.lineSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineSeparator.Name = "lineSeparator";
            // 
            // lblFullVersion
            // 
            resources.ApplyResources(this.lblFullVersion, "lblFullVersion");
            this.lblFullVersion.Name = "lblFullVersion";
            // 
            // About
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.lblFullVersion);
            this.Controls.Add(this.lineSeparator);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblAboutTitle);
            this.Controls.Add(this.imgAppLogo);
            this.Controls.Add(this.imgTILogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgTILogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAppLogo)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox imgTILogo;
        private System.Windows.Forms.PictureBox imgAppLogo;
        private System.Windows.Forms.Label lblAboutTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnTIEducation;
        private System.Windows.Forms.Button btnTIPolicy;
        private System.Windows.Forms.Label lineSeparator;
        private System.Windows.Forms.Label lblFullVersion;
    }
}
