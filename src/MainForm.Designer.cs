namespace QuadeTra
{
    partial class MainForm
    {
        private System.Windows.Forms.MenuStrip msTIH;
        private System.Windows.Forms.ToolStripMenuItem mainMenuFile;
        private System.Windows.Forms.ToolStripMenuItem mainMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpChild;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.PictureBox imgStep1;
        private System.Windows.Forms.Panel pnlStep1;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.PictureBox imgStep2;
        private System.Windows.Forms.Panel pnlStep2;
        private System.Windows.Forms.Label lblExecStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblHubGlobalStatus;
        private System.Windows.Forms.PictureBox imgStatus;
        private System.Windows.Forms.Panel pnlHubStatus;
        private System.Windows.Forms.Label lblConnect;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.PictureBox imgStep3;
        private System.Windows.Forms.Panel pnlStep3;
        private System.Windows.Forms.LinkLabel btnHubConnHelp;
        private System.Windows.Forms.PictureBox imgHubConnected;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlFooter;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.msTIH = new System.Windows.Forms.MenuStrip();
            this.mainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpChild = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.imgStep1 = new System.Windows.Forms.PictureBox();
            this.pnlStep1 = new System.Windows.Forms.Panel();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.imgStep2 = new System.Windows.Forms.PictureBox();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.lblExecStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblHubGlobalStatus = new System.Windows.Forms.Label();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.pnlHubStatus = new System.Windows.Forms.Panel();
            this.lblConnect = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.imgStep3 = new System.Windows.Forms.PictureBox();
            this.pnlStep3 = new System.Windows.Forms.Panel();
            this.btnHubConnHelp = new System.Windows.Forms.LinkLabel();
            this.imgHubConnected = new System.Windows.Forms.PictureBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.msTIH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
            this.pnlStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep2)).BeginInit();
            this.pnlStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.pnlHubStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep3)).BeginInit();
            this.pnlStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHubConnected)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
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
            // lblStep1
            // 
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            // 
            // imgStep1
            // 
            resources.ApplyResources(this.imgStep1, "imgStep1");
            this.imgStep1.Image = global::QuadeTra.Properties.Resources.connect_1;
            this.imgStep1.Name = "imgStep1";
            this.imgStep1.TabStop = false;
            // 
            // pnlStep1
            // 
            resources.ApplyResources(this.pnlStep1, "pnlStep1");
            this.pnlStep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlStep1.Controls.Add(this.imgStep1);
            this.pnlStep1.Controls.Add(this.lblStep1);
            this.pnlStep1.Name = "pnlStep1";
            // 
            // lblStep2
            // 
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
            // 
            // imgStep2
            // 
            resources.ApplyResources(this.imgStep2, "imgStep2");
            this.imgStep2.Image = global::QuadeTra.Properties.Resources.connect_2;
            this.imgStep2.Name = "imgStep2";
            this.imgStep2.TabStop = false;
            // 
            // pnlStep2
            // 
            resources.ApplyResources(this.pnlStep2, "pnlStep2");
            this.pnlStep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlStep2.Controls.Add(this.imgStep2);
            this.pnlStep2.Controls.Add(this.lblStep2);
            this.pnlStep2.Name = "pnlStep2";
            // 
            // lblExecStatus
            // 
            resources.ApplyResources(this.lblExecStatus, "lblExecStatus");
            this.lblExecStatus.Name = "lblExecStatus";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblHubGlobalStatus
            // 
            resources.ApplyResources(this.lblHubGlobalStatus, "lblHubGlobalStatus");
            this.lblHubGlobalStatus.ForeColor = System.Drawing.Color.Red;
            this.lblHubGlobalStatus.Name = "lblHubGlobalStatus";
            // 
            // imgStatus
            // 
            resources.ApplyResources(this.imgStatus, "imgStatus");
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.TabStop = false;
            // 
            // pnlHubStatus
            // 
            resources.ApplyResources(this.pnlHubStatus, "pnlHubStatus");
            this.pnlHubStatus.Controls.Add(this.imgStatus);
            this.pnlHubStatus.Controls.Add(this.lblHubGlobalStatus);
            this.pnlHubStatus.Controls.Add(this.lblStatus);
            this.pnlHubStatus.Name = "pnlHubStatus";
            // 
            // lblConnect
            // 
            resources.ApplyResources(this.lblConnect, "lblConnect");
            this.lblConnect.Name = "lblConnect";
            // 
            // lblStep3
            // 
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.Name = "lblStep3";
            // 
            // imgStep3
            // 
            resources.ApplyResources(this.imgStep3, "imgStep3");
            this.imgStep3.Image = global::QuadeTra.Properties.Resources.connect_3;
            this.imgStep3.Name = "imgStep3";
            this.imgStep3.TabStop = false;
            // 
            // pnlStep3
            // 
            resources.ApplyResources(this.pnlStep3, "pnlStep3");
            this.pnlStep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlStep3.Controls.Add(this.imgStep3);
            this.pnlStep3.Controls.Add(this.lblStep3);
            this.pnlStep3.Name = "pnlStep3";
            // 
            // btnHubConnHelp
            // 
            resources.ApplyResources(this.btnHubConnHelp, "btnHubConnHelp");
            this.btnHubConnHelp.Name = "btnHubConnHelp";
            this.btnHubConnHelp.TabStop = true;
            this.btnHubConnHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHubNotConnected_LinkClicked);
            // 
            // imgHubConnected
            // 
            resources.ApplyResources(this.imgHubConnected, "imgHubConnected");
            this.imgHubConnected.Name = "imgHubConnected";
            this.imgHubConnected.TabStop = false;
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlFooter
            // 
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Name = "pnlFooter";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.imgHubConnected);
            this.Controls.Add(this.btnHubConnHelp);
            this.Controls.Add(this.pnlStep3);
            this.Controls.Add(this.lblConnect);
            this.Controls.Add(this.pnlHubStatus);
            this.Controls.Add(this.lblExecStatus);
            this.Controls.Add(this.pnlStep2);
            this.Controls.Add(this.pnlStep1);
            this.Controls.Add(this.msTIH);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.msTIH;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.msTIH.ResumeLayout(false);
            this.msTIH.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
            this.pnlStep1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgStep2)).EndInit();
            this.pnlStep2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.pnlHubStatus.ResumeLayout(false);
            this.pnlHubStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep3)).EndInit();
            this.pnlStep3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgHubConnected)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
