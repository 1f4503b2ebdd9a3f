namespace QuadeTra
{
    partial class HubNotConnecting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HubNotConnecting));
            this.imgInfo = new System.Windows.Forms.PictureBox();
            this.lblInfoTitle = new System.Windows.Forms.Label();
            this.lblInfoDescription = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblSupport = new System.Windows.Forms.Label();
            this.lblSupportLink = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.imgInfo)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgInfo
            // 
            this.imgInfo.Image = global::QuadeTra.Properties.Resources.icon_info;
            resources.ApplyResources(this.imgInfo, "imgInfo");
            this.imgInfo.Name = "imgInfo";
            this.imgInfo.TabStop = false;
            // 
            // lblInfoTitle
            // 
            resources.ApplyResources(this.lblInfoTitle, "lblInfoTitle");
            this.lblInfoTitle.Name = "lblInfoTitle";
            // 
            // lblInfoDescription
            // 
            resources.ApplyResources(this.lblInfoDescription, "lblInfoDescription");
            this.lblInfoDescription.Name = "lblInfoDescription";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            // 
            // lblSupport
            // 
            resources.ApplyResources(this.lblSupport, "lblSupport");
            this.lblSupport.Name = "lblSupport";
            // 
            // lblSupportLink
            // 
            resources.ApplyResources(this.lblSupportLink, "lblSupportLink");
            this.lblSupportLink.Name = "lblSupportLink";
            this.lblSupportLink.TabStop = true;
            this.lblSupportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSupportLink_LinkClicked);
            // 
            // HubNotConnecting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.lblSupportLink);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblInfoDescription);
            this.Controls.Add(this.lblInfoTitle);
            this.Controls.Add(this.imgInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HubNotConnecting";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.HubNotConnecting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgInfo)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox imgInfo;
        private System.Windows.Forms.Label lblInfoTitle;
        private System.Windows.Forms.Label lblInfoDescription;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblSupport;
        private System.Windows.Forms.LinkLabel lblSupportLink;
    }
}
