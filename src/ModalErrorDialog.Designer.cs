namespace QuadeTra
{
    partial class ModalErrorDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModalErrorDialog));
            this.lblErrDlgTitle = new System.Windows.Forms.Label();
            this.lblErrorDescription = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.imgError = new System.Windows.Forms.PictureBox();
            this.imgAppLogo = new System.Windows.Forms.PictureBox();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAppLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblErrDlgTitle
            // 
            resources.ApplyResources(this.lblErrDlgTitle, "lblErrDlgTitle");
            this.lblErrDlgTitle.Name = "lblErrDlgTitle";
            // 
            // lblErrorDescription
            // 
            resources.ApplyResources(this.lblErrorDescription, "lblErrorDescription");
            this.lblErrorDescription.Name = "lblErrorDescription";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnDlgClose_Click);
            // 
            // imgError
            // 
            this.imgError.Image = global::QuadeTra.Properties.Resources.icon_error;
            resources.ApplyResources(this.imgError, "imgError");
            this.imgError.Name = "imgError";
            this.imgError.TabStop = false;
            // 
            // imgAppLogo
            // 
            this.imgAppLogo.Image = global::QuadeTra.Properties.Resources.app_logo24;
            resources.ApplyResources(this.imgAppLogo, "imgAppLogo");
            this.imgAppLogo.Name = "imgAppLogo";
            this.imgAppLogo.TabStop = false;
            // 
            // ModalErrorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.imgAppLogo);
            this.Controls.Add(this.imgError);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblErrorDescription);
            this.Controls.Add(this.lblErrDlgTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalErrorDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ModalErrorDialog_Load);
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAppLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblErrDlgTitle;
        private System.Windows.Forms.Label lblErrorDescription;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox imgError;
        private System.Windows.Forms.PictureBox imgAppLogo;
    }
}
