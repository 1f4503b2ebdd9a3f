/*
 * Shows an information dialog with a Close button and a support link. The constructor builds the
 * designer layout, which wires the Load, Click and LinkClicked handlers. On Load the text colors
 * are set and focus moves to Close. The link passes a fixed URL to Process.Start; any exception
 * from it is logged and its message shown in a ModalErrorDialog.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;

namespace QuadeTra
{
    /// <summary>
    /// Hub Not Connecting Dialog form class.
    /// </summary>
    public partial class HubNotConnecting : Form
    {
        /// <summary>
        /// Logger shared by all instances, named after this type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Hub not connecting dialog constructor.
        /// </summary>
        public HubNotConnecting()
        {
            this.InitializeComponent();
            log.Info("Starting Hub Not Connecting Dialog.");
        }

        /// <summary>
        /// Close button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            log.Info("Closing Hub Not Connecting Dialog.");
            this.Close();
        }

        /// <summary>
        /// Init ui style.
        /// </summary>
        private void initStyle()
        {
            log.Info("Changing color font.");
            this.lblInfoTitle.ForeColor = ColorTranslator.FromHtml("#4A4A4A");
            this.lblInfoDescription.ForeColor = ColorTranslator.FromHtml("#4A4A4A");
            this.lblSupport.ForeColor = ColorTranslator.FromHtml("#4A4A4A");
            this.btnClose.ForeColor = ColorTranslator.FromHtml("#59595C");
            // LinkLabel draws its link text with LinkColor, so setting ForeColor would not change
            // it.
            this.lblSupportLink.LinkColor = ColorTranslator.FromHtml("#4A90E2");
        }

        private void HubNotConnecting_Load(object sender, EventArgs e)
        {
            this.initStyle();
            // Giving Close the initial focus means a key press such as Enter acts on Close until
            // the user moves focus elsewhere.
            this.ActiveControl = this.btnClose;
        }

        /// <summary>
        /// Support link click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSupportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("https://education.vendor.example/en/customer-support/support-worldwide");
            }
            catch (Exception ex)
            {
                log.Error("Error opening link.");
                // The ModalErrorDialog is shown modally, so this handler waits until the user
                // closes it.
                ModalErrorDialog modalDialog = new ModalErrorDialog(ex.Message);
                modalDialog.ShowDialog();
            }
        }
    }
}
