/*
 * Shows an About dialog built from the designer layout, then sets colors at runtime, adds the
 * current program version, and opens fixed web pages from its two footer buttons.
 * InitializeComponent in the constructor creates the controls and wires the Load handler and both
 * Click handlers. About_Load then restyles the controls and fills in the version. Both click
 * handlers pass a URL to Process.Start; if that throws, they log an error and show the exception
 * message in a ModalErrorDialog.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using QuadeTra.Properties;

namespace QuadeTra
{
    /// <summary>
    /// About window form class.
    /// </summary>
    public partial class About : Form
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// About window constructor.
        /// </summary>
        public About()
        {
            log.Info("Innovator Hub About lauched.");
            this.InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            // Runs on Load, after InitializeComponent, so these colors replace the ones set in the
            // designer.
            this.initStyle();
            this.lblFullVersion.Text = "";
            // Appends rather than replaces: the label keeps its designer text and gains a space
            // plus Program.CurrentVersion.
            this.lblVersion.Text = this.lblVersion.Text + " " + Program.CurrentVersion;
        }

        /// <summary>
        /// Init ui style.
        /// </summary>
        private void initStyle()
        {
            log.Info("Innovator Hub About: Changing color fonts.");
            this.lblAboutTitle.ForeColor = ColorTranslator.FromHtml("#424242");
            this.lblVersion.ForeColor = ColorTranslator.FromHtml("#5A5A5A");
            this.lblFullVersion.ForeColor = ColorTranslator.FromHtml("#5A5A5A");
            // The separator is a bordered label, so its line color comes from BackColor rather
            // than ForeColor.
            this.lineSeparator.BackColor = ColorTranslator.FromHtml("#D1D1D2");
            this.lblCopyright.ForeColor = ColorTranslator.FromHtml("#5A5A5A");
            this.btnTIPolicy.ForeColor = ColorTranslator.FromHtml("#59595C");
            this.btnTIEducation.ForeColor = ColorTranslator.FromHtml("#59595C");
        }

        /// <summary>
        /// Policy button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPolicy_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor.example/corp/docs/legal/privacy.shtml?ref_url=https://education.vendor.example/");
            }
            catch (Exception ex)
            {
                log.Error("Error opening link.");
                ModalErrorDialog modalDialog = new ModalErrorDialog(ex.Message);
                modalDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Innovator official page button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTIEducation_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://education.vendor.example/go/innovator");
            }
            catch (Exception ex)
            {
                log.Error("Error opening link.");
                ModalErrorDialog modalDialog = new ModalErrorDialog(ex.Message);
                modalDialog.ShowDialog();
            }
        }
    }
}
