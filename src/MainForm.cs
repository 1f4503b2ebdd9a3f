/*
 * Shows the first wizard screen, which tracks whether the hub is plugged in and only enables the
 * Next button while it is. Windows device-change messages arrive in WndProc; on an arrival or a
 * removal, a background thread asks Program.usbWatcher again under the hubCheck lock, and
 * HubWatcher pushes the result onto the controls through Invoke. Each constructor hands the window
 * handle to USBWatcher, Load takes the first reading and Shown displays it. Next passes the flag
 * to the shared update form and hides this one; closing this form ends the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.IO.Ports;
using System.Runtime.InteropServices;
using QuadeTra.Utilities;
using System.Management;
using System.Threading;
using System.Diagnostics;
using System.Linq;

namespace QuadeTra
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Logger keyed to MainForm's type, found by reflection on the current method so the line
        /// names no class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Last reading of whether the hub is attached. Load and the device-change threads write
        /// it; HubWatcher and btnNext_Click read it.
        /// </summary>
        private bool hubConnected;
        // Lets one hub re-check at a time read and show its result, so the last one shown is the
        // last one read.
        private readonly object hubCheck = new object();

        /// <summary>
        /// Native imports that read the user's UI language and set the calling thread's UI
        /// language.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GetUserDefaultUILanguage", CharSet = CharSet.Auto)]
        private static extern ushort GetUserDefaultUILanguage();

        [DllImport("Kernel32.dll", EntryPoint = "SetThreadUILanguage", CharSet = CharSet.Auto)]
        private static extern ushort SetThreadUILanguage(ushort LangId);

        /*
         * Device detection
         */
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first for every message, so the device check only adds to the
            // form's usual handling.
            base.WndProc(ref m);

            // intercept WM_DEVICECHANGE;
            if (m.Msg == USBWatcher.WM_DEVICECHANGE)
            {
                // For WM_DEVICECHANGE, WParam holds the event kind. Only arrival and
                // remove-complete start a re-check; all other kinds are ignored.
                switch ((int)m.WParam)
                {
                    case USBWatcher.DBT_DEVICEARRIVAL:
                        // The USB query runs off the UI thread so the message loop is not held up
                        // while it runs.
                        Thread thread = new Thread(() =>
                        {
                            lock (hubCheck)
                            {
                                hubConnected = Program.usbWatcher.isTIHubConnected();
                                HubWatcher();
                            }
                        });
                        thread.Start();
                        break;
                    // The hub state is read again rather than set to false, because the device
                    // that was removed may not be the hub.
                    case USBWatcher.DBT_DEVICEREMOVECOMPLETE:
                        thread = new Thread(() =>
                        {
                            lock (hubCheck)
                            {
                                hubConnected = Program.usbWatcher.isTIHubConnected();
                                HubWatcher();
                            }
                        });
                        thread.Start();
                        break;
                }
            }
        }


        /// <summary>
        /// Invoke runs the delegate on the UI thread and blocks the caller until it is done. A
        /// device-change thread therefore keeps the hubCheck lock until the controls show its
        /// reading. When called from Shown, which is already on the UI thread, the delegate runs at
        /// once.
        /// </summary>
        private void HubWatcher()
        {
            if (hubConnected)
            {

                this.Invoke((MethodInvoker)delegate
                {
                    imgHubConnected.Visible = true;
                    btnNext.Enabled = true;
                    // The status text comes from Program.strings by key, so the wording lives
                    // outside this form.
                    lblHubGlobalStatus.Text = Program.strings["LblGlobalStatus_ready"].ToString();
                    imgStatus.Image = Program.imgHubConnected;
                    lblHubGlobalStatus.ForeColor = Program.greenColor;
                    // Clearing ActiveControl first ensures that Focus then moves the focus onto
                    // Next.
                    this.ActiveControl = null;
                    btnNext.Focus();
                    this.Invalidate();
                });
            } else
            {
                this.Invoke((MethodInvoker)delegate
                {
                    imgHubConnected.Visible = false;
                    // With Next disabled, the update form cannot be opened while no hub is found.
                    btnNext.Enabled = false;
                    lblHubGlobalStatus.Text = Program.strings["LblStatus_notConnected"].ToString();
                    imgStatus.Image = Program.imgHubNotConnected;
                    lblHubGlobalStatus.ForeColor = Program.redColor;
                    this.Invalidate();
                });
                
            }
        }


        /// <summary>
        /// Constructor with bounds : Main form is created
        /// from another form. Manage subForm position
        /// </summary>
        /// <param name="bounds"></param>
        public MainForm(Rectangle bounds)
        {
            InitializeComponent();
            // Reading Handle creates the window if it does not exist yet, so notifications can be
            // aimed at it before the form is shown.
            USBWatcher.RegisterUsbDeviceNotification(this.Handle);
            // A manual start position keeps the Bounds set on the next line from being replaced by
            // default placement, so this form takes the place of the form that opened it.
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = bounds;
            log.Info("TI-Innovator Hub sketch update launched.");
        }

        /// <summary>
        /// Constructor without bounds : Main form is created
        /// from nowhere. Default constructor
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Same registration as in the other constructor; here the form keeps its default start
            // position.
            USBWatcher.RegisterUsbDeviceNotification(this.Handle);
            log.Info("TI-Innovator Hub sketch update launched.");
        }

        /// <summary>
        /// Load event: create component style
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.initStyle();
            // This only records the first reading. The controls are updated in Shown, once the
            // form is on screen.
            hubConnected = Program.usbWatcher.isTIHubConnected();
        }
        /// <summary>
        /// LinkLabel Event: Open other subForm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkHubNotConnected_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                log.Error("Trying to launch HubNotConnecting dialog.");
                HubNotConnecting dialog = new HubNotConnecting();
                dialog.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                dialog.Dispose();

            }
            catch (Exception ex)
            {
                log.Error("Error opening dialog.");
                ModalErrorDialog modalError = new ModalErrorDialog(ex.Message);
                modalError.ShowDialog();
                modalError.Dispose();
            }
        }

        /// <summary>
        /// Create base style
        /// </summary>
        void initStyle()
        {
            log.Info("Changing color font.");
            btnNext.ForeColor = System.Drawing.ColorTranslator.FromHtml("#59595C");
            btnHubConnHelp.LinkColor = System.Drawing.ColorTranslator.FromHtml("#4A90E2");
        }

        /// <summary>
        /// Click on menu Help-->About
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutItem_Click(object sender, EventArgs e)
        {
            try
            {
                log.Debug("About dialog called.");
                About aboutDialog = new About();
                aboutDialog.ShowDialog();
                aboutDialog.Dispose();
            }
            catch (Exception ex)
            {
                log.Error("Error loading About dialog.");
                ModalErrorDialog modalError = new ModalErrorDialog(ex.Message);
                // Unlike the error dialog in the link handler, this one is not disposed after it
                // closes.
                modalError.ShowDialog();
            }
        }

        /// <summary>
        /// Display TI Hub update window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnNext_Click(object sender, EventArgs e)
        {

            // The update form is shared through Program. It gets the current flag and the same
            // bounds, so it appears where this form was. This form is hidden rather than closed,
            // because closing it would call Application.Exit.
            Program.updateForm.setStatus(hubConnected);
            Program.updateForm.Bounds = this.Bounds;
            Program.updateForm.Show();
            this.Hide();

        }

        /// <summary>
        /// Click on menu File-->Exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Open URL on navigator from link in menu Help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemHelpChild_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help page through the shell; if that throws, the message is shown in
                // the error dialog.
                Process.Start("https://support.hub.example/go/hubupdate");
            }
            catch (Exception ex)
            {
                log.Error("Error opening link.");
                ModalErrorDialog modalError = new ModalErrorDialog(ex.Message);
                modalError.ShowDialog();
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Displays the reading taken in Load once the window is visible.
            this.HubWatcher();
        }

        /// <summary>
        /// On form closed. Close Application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application, including hidden forms such as the
            // update form.
            Application.Exit();
        }
    }
}
