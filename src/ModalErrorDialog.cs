/*
 * Logs the given error message through log4net and echoes it to the console, then builds the
 * dialog's controls. When the form loads it recolors the title, description and close button and
 * gives the close button focus; clicking that button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace QuadeTra
{
    public partial class ModalErrorDialog : Form
    {
        /// <summary>
        /// Set only by the message constructor; the parameterless constructor leaves it null.
        /// </summary>
        private readonly String errorMessage;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ModalErrorDialog(String errorMessage)
        {
            this.errorMessage = errorMessage;
            log.Info("Starting Modal Error Dialog.");
            log.Debug("Error message: " + this.errorMessage);
            Console.WriteLine(this.errorMessage);
            InitializeComponent();
        }

        //Constructor when no errorMessage is used.
        public ModalErrorDialog()
        {
            log.Info("Starting Modal Error Dialog.");
            log.Debug("No error message.");
            InitializeComponent();
        }

        //Adjusting color font for the ModalErrorDialog UI.
        private void ModalErrorDialog_Load(object sender, EventArgs e)
        {
            initStyle();
            // Runs after initStyle, so the first keyboard input goes to the close button and Space
            // closes the dialog.
            ActiveControl = btnClose;
        }

        private void btnDlgClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void initStyle()
        {
            log.Info("Changing color font.");
            lblErrDlgTitle.ForeColor = ColorTranslator.FromHtml("#4A4A4A");
            lblErrorDescription.ForeColor = ColorTranslator.FromHtml("#4A4A4A");
            btnClose.ForeColor = ColorTranslator.FromHtml("#59595C");
        }
    }
}
