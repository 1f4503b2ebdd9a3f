namespace QuadeTra
{
    partial class UpdateSketch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateSketch));
            this.pnlHubStatus = new System.Windows.Forms.Panel();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.lblHubGlobalStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSketchSelect = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.LinkLabel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblConnectAdvise = new System.Windows.Forms.Label();
            this.lblHubUpdated = new System.Windows.Forms.Label();
            this.ofdSketch = new System.Windows.Forms.OpenFileDialog();
            this.imgUpdateStatus = new System.Windows.Forms.PictureBox();
            this.aboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msTIH = new System.Windows.Forms.MenuStrip();
            this.mainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpChild = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSketchPath = new System.Windows.Forms.Label();
            this.pnlHubStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgUpdateStatus)).BeginInit();
            this.msTIH.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHubStatus
            // 
            resources.ApplyResources(this.pnlHubStatus, "pnlHubStatus");
            this.pnlHubStatus.Controls.Add(this.imgStatus);
            this.pnlHubStatus.Controls.Add(this.lblHubGlobalStatus);
            this.pnlHubStatus.Controls.Add(this.lblStatus);
            this.pnlHubStatus.Name = "pnlHubStatus";
            // 
            // imgStatus
            // 
            resources.ApplyResources(this.imgStatus, "imgStatus");
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.TabStop = false;
            // 
            // lblHubGlobalStatus
            // 
            resources.ApplyResources(this.lblHubGlobalStatus, "lblHubGlobalStatus");
            this.lblHubGlobalStatus.ForeColor = System.Drawing.Color.Red;
            this.lblHubGlobalStatus.Name = "lblHubGlobalStatus";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblSketchSelect
            // 
            resources.ApplyResources(this.lblSketchSelect, "lblSketchSelect");
            this.lblSketchSelect.Name = "lblSketchSelect";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.TabStop = true;
            this.btnDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDownload_LinkClicked);
            // 
            // pnlFooter
            // 
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Controls.Add(this.btnBack);
            this.pnlFooter.Controls.Add(this.btnUpdate);
            this.pnlFooter.Name = "pnlFooter";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblConnectAdvise
            // 
            resources.ApplyResources(this.lblConnectAdvise, "lblConnectAdvise");
            this.lblConnectAdvise.Name = "lblConnectAdvise";
            // 
            // lblHubUpdated
            // 
            resources.ApplyResources(this.lblHubUpdated, "lblHubUpdated");
            this.lblHubUpdated.Name = "lblHubUpdated";
            // 
            // ofdSketch
            // 
            this.ofdSketch.DefaultExt = "out";
            resources.ApplyResources(this.ofdSketch, "ofdSketch");
            // 
            // imgUpdateStatus
            // 
            resources.ApplyResources(this.imgUpdateStatus, "imgUpdateStatus");
            this.imgUpdateStatus.Image = global::QuadeTra.Properties.Resources.icon_progress_gif;
            this.imgUpdateStatus.Name = "imgUpdateStatus";
            this.imgUpdateStatus.TabStop = false;
            // 
            // aboutItem
            // 
            resources.ApplyResources(this.aboutItem, "aboutItem");
            this.aboutItem.Name = "aboutItem";
            this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
            // 
            // msTIH
            // 
            resources.ApplyResources(this.msTIH, "msTIH");
            this.msTIH.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.msTIH.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuFile,
            this.mainMenuHelp});
            this.msTIH.Name = "msTIH";
            // 
            // mainMenuFile
            // 
            resources.ApplyResources(this.mainMenuFile, "mainMenuFile");
            this.mainMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemExit});
            this.mainMenuFile.Name = "mainMenuFile";
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // mainMenuHelp
            // 
            resources.ApplyResources(this.mainMenuHelp, "mainMenuHelp");
            this.mainMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHelpChild,
            this.menuItemAbout});
            this.mainMenuHelp.Name = "mainMenuHelp";
            // 
            // menuItemHelpChild
            // 
            resources.ApplyResources(this.menuItemHelpChild, "menuItemHelpChild");
            this.menuItemHelpChild.Name = "menuItemHelpChild";
            this.menuItemHelpChild.Click += new System.EventHandler(this.menuItemHelpChild_Click);
            // 
            // menuItemAbout
            // 
            resources.ApplyResources(this.menuItemAbout, "menuItemAbout");
            this.menuItemAbout.Name = "menuItemAbout";
            this.menuItemAbout.Click += new System.EventHandler(this.aboutItem_Click);
            // 
            // txtSketchPath
            // 
            resources.ApplyResources(this.txtSketchPath, "txtSketchPath");
            this.txtSketchPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSketchPath.Name = "txtSketchPath";
            // 
            // UpdateSketch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.lblConnectAdvise);
            this.Controls.Add(this.txtSketchPath);
            this.Controls.Add(this.lblHubUpdated);
            this.Controls.Add(this.msTIH);
            this.Controls.Add(this.imgUpdateStatus);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblSketchSelect);
            this.Controls.Add(this.pnlHubStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.msTIH;
            this.MaximizeBox = false;
            this.Name = "UpdateSketch";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdateSketch_FormClosed);
            this.Load += new System.EventHandler(this.BrowseSketch_Load);
            this.Shown += new System.EventHandler(this.UpdateSketch_Shown);
            this.pnlHubStatus.ResumeLayout(false);
            this.pnlHubStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgUpdateStatus)).EndInit();
            this.msTIH.ResumeLayout(false);
            this.msTIH.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlHubStatus;
        private System.Windows.Forms.PictureBox imgStatus;
        private System.Windows.Forms.Label lblHubGlobalStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblSketchSelect;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.LinkLabel btnDownload;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.PictureBox imgUpdateStatus;
        private System.Windows.Forms.Label lblHubUpdated;
        private System.Windows.Forms.Label lblConnectAdvise;
        private System.Windows.Forms.OpenFileDialog ofdSketch;
        private System.Windows.Forms.ToolStripMenuItem aboutItem;
        private System.Windows.Forms.MenuStrip msTIH;
        private System.Windows.Forms.ToolStripMenuItem mainMenuFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem mainMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpChild;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private System.Windows.Forms.Label txtSketchPath;
        private System.Windows.Forms.Button btnBack;
    }
}
