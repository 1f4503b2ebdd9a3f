/*
 * Lets the user pick a .hub sketch and flash it to a hub, keeping the Update button in step with
 * whether the hub is plugged in. The constructor registers the window for USB notifications;
 * WndProc re-queries hub presence on a worker thread and calls HubWatcher, which marshals onto the
 * UI thread to refresh the status panel and Update button. btnUpdate_Click locks the controls,
 * awaits the flash script on Program.sketchPath and then restores them. The sketch path, strings,
 * colors and main form live in Program, so state is shared with the rest of the app.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;
using log4net;
using System.Management;
using System.Threading;

namespace QuadeTra
{
    public partial class UpdateSketch : Form
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Resolved once per process in the static constructor and used only as the file dialog's
        /// starting folder.
        /// </summary>
        private static readonly String myDocsFolder;
        /// <summary>
        /// True while a flash runs; written only by updUI_lnkDownload and read by the link handler
        /// and HubWatcher to block a second download or update.
        /// </summary>
        private Boolean isUpdating;
        /// <summary>
        /// Written from worker threads in WndProc and by setStatus, read on the UI thread by
        /// HubWatcher, updUI_btnUpdate and UpdateSketch_Shown.
        /// </summary>
        private Boolean hubConnected;
        // Lets one hub re-check at a time read and show its result, so the last one shown is the
        // last one read.
        private readonly Object hubCheck = new Object();

        //Determines the desired interface language. 
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern UInt16 SetThreadUILanguage(UInt16 LangId);

        //Resolves the downloads folder, falling back to the documents folder.
        static UpdateSketch()
        {
            myDocsFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\Downloads";
            log.Debug("Verifing myDocs: " + myDocsFolder);
            // If the profile has no Downloads folder, the documents folder is used instead, so the
            // dialog never starts in a missing directory.
            if (!Directory.Exists(myDocsFolder))
            {
                myDocsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            log.Debug("Downloads folder: " + myDocsFolder);
        }

        public UpdateSketch(Rectangle bounds)
        {
            InitializeComponent();
            // Reading Handle forces the window handle to exist, so device-change messages can
            // reach WndProc from the start.
            USBWatcher.RegisterUsbDeviceNotification(Handle);

            log.Info("Innovator Hub sketch update launched, BrowseSketch view.");
            this.Bounds = bounds;

            // Sets this thread's UI language from the current culture, so system-drawn parts of
            // the file dialog match the app's language.
            SetThreadUILanguage((UInt16)Program.makeLangId(CultureInfo.CurrentCulture.LCID));
            ofdSketch.Title = Program.strings["TxtChooseTitle"].ToString();
            // The filter has the form "description (*.hub)|*.hub": the part before the bar is
            // shown, the part after is the pattern.
            ofdSketch.Filter = Program.strings["TxtFilter"] + " (*.hub)|*.hub";
            ofdSketch.DefaultExt = "hub";
            
            //Initial Dir needs to be localized to downloads folder
            ofdSketch.InitialDirectory = myDocsFolder;
            // With dereferencing off, picking a shortcut returns the .lnk path itself, which the
            // extension check in btnBrowse_Click then rejects.
            ofdSketch.DereferenceLinks = false;
            // Keeps the older style of common dialog, which is the style the Title and Filter
            // above are applied to.
            ofdSketch.AutoUpgradeEnabled = false;
        }

        //Browse for hub event
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Clears the previous result first: the progress image and both status labels are
            // hidden before the dialog opens.
            updUI_picProgressLoading("new");
            updUI_lblUpdStatus(Program.strings["LblStatus_lblHubUpdated"].ToString(), false);
            updUI_lblUpdDesc(Program.strings["LblWarning_furtherInstruct"].ToString(), false);

            if (ofdSketch.ShowDialog() == DialogResult.OK)
            {
                // Case-insensitive, so "Sketch.HUB" is accepted; any other extension, or a cancel,
                // leaves the previous path and button state untouched.
                if (string.Equals(Path.GetExtension(ofdSketch.FileName), ".hub", StringComparison.OrdinalIgnoreCase))
                {
                    Program.sketchPath = ofdSketch.FileName;
                    // SafeFileName is the name without its folder; the two leading spaces pad the
                    // text inside the bordered label.
                    txtSketchPath.Text = "  " + ofdSketch.SafeFileName;
                    log.Debug("Sketch path set to: " + Program.sketchPath);
                    // Update becomes usable only when a hub is currently connected; otherwise it
                    // stays disabled until HubWatcher sees one.
                    updUI_btnUpdate(hubConnected);
                }
            }
        }

        //Link Download event
        private void lnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // While a flash runs the link does nothing.
                if (!isUpdating)
                {
                    Process.Start("https://vendor.example/go/sketchdownload");
                }
            }
            catch (Exception ex)
            {
                log.Error("Error opening link.");
                ModalErrorDialog err_dlg = new ModalErrorDialog(ex.Message);
                err_dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The await keeps the message loop running during the flash, so every control that could
        /// start a second flash or leave the form is disabled before it and re-enabled afterwards.
        /// </summary>
        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                //Disable controls
                btnUpdate.Enabled = false;
                updUI_picProgressLoading("updating");
                updUI_lblUpdStatus(Program.strings["LblStatus_updating"].ToString(), true);
                updUI_lblUpdDesc(Program.strings["LblWarning_noDisconnect"].ToString(), true);
                btnBrowse.Enabled = false;
                btnUpdate.Enabled = false;
                // Also sets isUpdating, so a USB event arriving mid-flash cannot re-enable Update
                // through HubWatcher.
                updUI_lnkDownload(false);
                btnBack.Enabled = false;
                updUI_txtSketchPath(false);
                Cursor = Cursors.WaitCursor;

                //Actual update executor...
                int retCode = await new Utilities.Executors().runDSLITEScript(Program.sketchPath);

                //Update status
                if (retCode != 0)
                {
                    // Any non-zero code counts as failure, e.g. 1 or -1; the error path hides the
                    // progress image and the "updated" label.
                    log.Error("Hub could not be updated.");
                    updUI_picProgressLoading("error");
                    updUI_lblUpdStatus("", false);
                    updUI_lblUpdDesc(Program.strings["LblWarning_furtherInstruct"].ToString(), false);
                    // Shows a fixed text here, not a message taken from the executor.
                    ModalErrorDialog err_dlg = new ModalErrorDialog("Invalid response was received from the XDS110.");
                    err_dlg.ShowDialog();
                }
                else
                {
                    log.Debug("Hub successfully updated.");
                    updUI_picProgressLoading("success");
                    updUI_lblUpdStatus(Program.strings["LblStatus_lblHubUpdated"].ToString(), true);
                    updUI_lblUpdDesc(Program.strings["LblWarning_furtherInstruct"].ToString(), true);
                }
                updUI_txtSketchPath(true);
                //Enable controls
                btnBrowse.Enabled = true;
                // Must run before HubWatcher below, since it clears isUpdating; in the other order
                // Update would stay disabled after a successful flash.
                updUI_lnkDownload(true);
                btnBack.Enabled = true;
                // Re-evaluates the Update button and status panel against the current hub state;
                // Invoke from the UI thread runs the delegate directly.
                HubWatcher();
                Cursor = Cursors.Default;
                Application.UseWaitCursor = false;
                // Processes pending messages so the cursor change shows at once.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Restores the same controls as the normal path so the form stays usable after an
                // exception from the executor.
                log.Error("BrowseSketch: " + ex.Message);
                updUI_picProgressLoading("error");
                updUI_lblUpdStatus("", false);
                updUI_lblUpdDesc(Program.strings["LblWarning_furtherInstruct"].ToString(), false);
                updUI_txtSketchPath(true);
                btnBrowse.Enabled = true;
                updUI_lnkDownload(true);
                btnBack.Enabled = true;
                HubWatcher();
                Cursor = Cursors.Default;
                ModalErrorDialog err_dlg = new ModalErrorDialog(ex.Message);
                err_dlg.ShowDialog();
            }
        }

        //Manage link updater UI. By default download link is turn on (true).
        public void updUI_lnkDownload(Boolean isEnabled)
        {
            // The flag is the inverse of the argument: passing false marks a flash as started,
            // passing true marks it finished.
            isUpdating = !isEnabled;

            if (isEnabled)
            {
                btnDownload.UseWaitCursor = false;
                btnDownload.LinkColor = ColorTranslator.FromHtml("#4A90E2");
                btnDownload.ActiveLinkColor = ColorTranslator.FromHtml("#4A90E2");
            }
            else
            {
                btnDownload.UseWaitCursor = true;
                btnDownload.LinkColor = ColorTranslator.FromHtml("#CBDFF6");
                btnDownload.ActiveLinkColor = ColorTranslator.FromHtml("#CBDFF6");
            }
        }

        //Manage progress image UI. Default is "new".
        public void updUI_picProgressLoading(String status)
        {
            // Only four strings are handled: "updating" shows the animated progress image
            // centered, "success" shows the success icon stretched, "error" and "new" hide the
            // image; any other string leaves it unchanged.
            if (status.Equals("updating"))
            {
                imgUpdateStatus.Image = Properties.Resources.icon_progress_gif;
                imgUpdateStatus.Visible = true;
                imgUpdateStatus.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                if (status.Equals("success"))
                {
                    imgUpdateStatus.Image = Properties.Resources.icon_success;
                    imgUpdateStatus.Visible = true;
                    imgUpdateStatus.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    if (status.Equals("error") || status.Equals("new"))
                    {
                        imgUpdateStatus.Image = Properties.Resources.icon_success;
                        imgUpdateStatus.Visible = false;
                        imgUpdateStatus.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                }
            }                
        }

        //Manage Last status Label UI.
        public void updUI_lblUpdStatus(string statusText, Boolean isVisible)
        {
            lblHubUpdated.Text = statusText;
            lblHubUpdated.Visible = isVisible;
        }

        //Manage update description UI.
        public void updUI_lblUpdDesc(String text, Boolean isVisible)
        {
            lblConnectAdvise.Visible = isVisible;
            lblConnectAdvise.Text = text;
        }

        /// <summary>
        /// Enabled follows the argument, but focus moves only when the hub is connected and a
        /// sketch path is set as well.
        /// </summary>
        public void updUI_btnUpdate(Boolean status)
        {
            btnUpdate.Enabled = status;

            if (status && hubConnected && !Program.sketchPath.Equals("") )
            {
                btnUpdate.Focus();
            }
        }

        public void updUI_txtSketchPath(Boolean status)
        {
            // Callers pass false during a flash and true afterwards, so the text color marks
            // whether the path can be changed.
            if (status)
            {
                txtSketchPath.ForeColor = ColorTranslator.FromHtml("#212121");
            }
            else
            {
                txtSketchPath.ForeColor = ColorTranslator.FromHtml("#B2B2B2");
            }
        }

        // This function responds to new USB device detection.
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The default handling runs first, then the device-change check.
            base.WndProc(ref m);

            if (m.Msg == USBWatcher.WM_DEVICECHANGE)
            {
                switch ((int)m.WParam)
                {
                    // The presence check runs on a worker thread so the message loop is not held
                    // up; HubWatcher marshals back with Invoke.
                    case USBWatcher.DBT_DEVICEARRIVAL:
                        Thread CheckDevicePresent = new Thread(new ThreadStart(
                            () =>
                            {
                                lock (hubCheck)
                                {
                                    // The presence result is stored and shown inside the same
                                    // lock, so a later event cannot be overwritten by an earlier,
                                    // slower check.
                                    hubConnected = Program.usbWatcher.isTIHubConnected();
                                    HubWatcher();
                                }
                            }
                        ));
                        CheckDevicePresent.Start();
                        break;

                    // It re-checks rather than assuming the hub left, since any USB device raises
                    // it. Other wParam values are ignored.
                    case USBWatcher.DBT_DEVICEREMOVECOMPLETE:
                        Thread CheckDevicePresent2 = new Thread(new ThreadStart(
                            () =>
                            {
                                lock (hubCheck)
                                {
                                    hubConnected = Program.usbWatcher.isTIHubConnected();
                                    HubWatcher();
                                }
                            }
                        ));
                        CheckDevicePresent2.Start();
                        break;
                }
            }
        }

        /// <summary>
        /// Branches on hubConnected; both branches go through Invoke, so it can be called from
        /// WndProc's worker threads as well as from the UI thread. Invoke blocks the caller until
        /// the UI thread has run the delegate.
        /// </summary>
        public void HubWatcher()
        {
            if (!hubConnected)
            {
                Invoke(new MethodInvoker(() =>
                {
                    // Updates action panel.
                    btnUpdate.Enabled = false;

                    // Updates status panel.
                    lblHubGlobalStatus.Text = Program.strings["LblStatus_notConnected"].ToString();
                    imgStatus.Image = Program.imgHubNotConnected;
                    lblHubGlobalStatus.ForeColor = Program.redColor;
                    // Passing "error" hides the progress image, and the two labels below are
                    // hidden too, leaving only the not-connected status.
                    updUI_picProgressLoading("error");
                    lblHubUpdated.Visible = false;
                    lblConnectAdvise.Visible = false;
                    Invalidate();
                }));                
            }
            else
            {
                Invoke(new MethodInvoker(() =>
                {
                    // SafeFileName is empty until a file was picked or restored in
                    // UpdateSketch_Shown. Update stays disabled while a flash runs.
                    if (!ofdSketch.SafeFileName.Equals(""))
                    {
                        btnUpdate.Enabled = !isUpdating;
                        btnUpdate.Focus();                        
                    }
                    else
                    {
                        // With a hub but no sketch, focus goes to Browse as the next step.
                        btnBrowse.Focus();
                    }                    
                    // Updates status panel.
                    lblHubGlobalStatus.Text = Program.strings["LblGlobalStatus_ready"].ToString();
                    imgStatus.Image = Program.imgHubConnected;
                    lblHubGlobalStatus.ForeColor = Program.greenColor;
                    Invalidate();
                }));
            }
        }

        private void BrowseSketch_Load(object sender, EventArgs e)
        {
            // Colors are set on Load so they apply before the form is first drawn.
            initStyle();
        }

        //Adjusting Font Color for the UI.
        private void initStyle()
        {
            log.Info("Changing color font.");

            btnBrowse.ForeColor = ColorTranslator.FromHtml("#59595C");
            btnUpdate.ForeColor = ColorTranslator.FromHtml("#59595C");
            
            btnBack.ForeColor = ColorTranslator.FromHtml("#59595C");
            txtSketchPath.BackColor = ColorTranslator.FromHtml("#FAFAFA");
            txtSketchPath.ForeColor = ColorTranslator.FromHtml("#212121");
            btnDownload.LinkColor = ColorTranslator.FromHtml("#4A90E2");
        }

        //About Menu
        private void aboutItem_Click(object sender, EventArgs e)
        {
            try
            {
                log.Debug("About dialog called.");
                About dlgAbout = new About();
                dlgAbout.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                dlgAbout.Dispose();
            }
            catch (Exception ex)
            {
                log.Error("Error loading About dialog.");
                ModalErrorDialog err_dlg = new ModalErrorDialog(ex.Message);
                err_dlg.ShowDialog();
            }
        }

        //Exit Menu
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }

        //Help Menu
        private void menuItemHelpChild_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://vendor.example/go/hubupdate");
            }
            catch (Exception ex)
            {
                log.Error("Error opening link.");
                ModalErrorDialog err_dlg = new ModalErrorDialog(ex.Message);
                err_dlg.ShowDialog();
            }
        }

        //Back button
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The main form takes this form's position and size, so switching views does not move
            // the window.
            Program.mainForm.Bounds = Bounds;
            Program.mainForm.Show();
            // Resets the result area so the next time this form is shown it starts without the
            // last update's outcome.
            updUI_picProgressLoading("new");
            updUI_lblUpdStatus(Program.strings["LblStatus_lblHubUpdated"].ToString(), false);
            updUI_lblUpdDesc(Program.strings["LblWarning_furtherInstruct"].ToString(), false);
            // Hidden rather than closed, because closing raises FormClosed, which exits the
            // application.
            Hide();
        }

        //This is essential to define initial focus, in order to define default tab order.
        private void UpdateSketch_Shown(object sender, EventArgs e)
        {
            // Restores a path chosen earlier, e.g. when returning from the main form via Back, so
            // the label and dialog show it again.
            if (!Program.sketchPath.Equals("")) 
            {
                SetThreadUILanguage((UInt16)Program.makeLangId(CultureInfo.CurrentCulture.LCID));
                ofdSketch.FileName = Program.sketchPath;
                txtSketchPath.Text = ofdSketch.SafeFileName;
                log.Debug("Sketch path set to: " + Program.sketchPath);
                // Update is enabled only when a path exists and the hub is connected; HubWatcher
                // below can still disable it or move focus.
                if (!hubConnected)
                {
                    updUI_btnUpdate(false);
                }
                else
                {
                    updUI_btnUpdate(true);
                }               
            }
            else
            {
                updUI_btnUpdate(false);
            }
            
            HubWatcher();

            // Runs after HubWatcher so this focus choice is the final one when the hub is ready
            // but no sketch is set.
            if (hubConnected && Program.sketchPath.Equals(""))
            {
                btnBrowse.Focus();
            }
        }

        //Sets global hub status
        public void setStatus(Boolean status)
        {
            // Only stores the flag; the status panel and Update button follow it at the next
            // HubWatcher call, such as the one in UpdateSketch_Shown.
            hubConnected = status;
        }

        //Exit if form is closed.
        private void UpdateSketch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application.
            Application.Exit();
        }
    }
}
