/*
 * Tests the UpdateSketch window against a temporary device folder and a six-byte sketch file set
 * as Program.sketchPath. xUnit builds a new instance for each test, so each test gets its own
 * folder, file and window, and Dispose removes them. The tests cover choosing a .hub file,
 * flashing the sketch into the probe folder's flash file, the error with no hub, the download
 * link, and the window position on Next and Back. They also check the exit codes that
 * runDSLITEScript returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuadeTra.Utilities;
using Xunit;

namespace QuadeTra.Tests
{
    public class UpdateSketchTests : IDisposable
    {
        private readonly UsbDevices usb = new UsbDevices();
        /// <summary>
        /// The flash file is later compared with these bytes one for one.
        /// </summary>
        private readonly byte[] image = { 0x48, 0x55, 0x42, 0x00, 0xff, 0x10 };
        private readonly UpdateSketch form;

        public UpdateSketchTests()
        {
            // As if given on the command line.
            Program.sketchPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".hub");
            File.WriteAllBytes(Program.sketchPath, image);
            // The file is written and sketchPath set before the window is built, and Open then
            // expects the window to show that file's name without any browsing.
            form = new UpdateSketch(new Rectangle(120, 80, 576, 469));
        }

        public void Dispose()
        {
            // The window is hidden first, then the sketch file is deleted by the current path, the
            // path is reset, and the device folder and its variable are removed.
            form.Hide();
            File.Delete(Program.sketchPath);
            Program.sketchPath = "";
            usb.Dispose();
        }

        private T Get<T>(string name)
        {
            return Ui.Field<T>(form, name);
        }

        /// <summary>
        /// Opens the window with the hub as Next leaves it, and waits until Update can be clicked.
        /// </summary>
        private void Open()
        {
            form.setStatus(true);
            form.Show();
            // Update is enabled through the message loop, so the test pumps until it is.
            Ui.PumpUntil(() => Get<Button>("btnUpdate").Enabled);
            Assert.Equal(Path.GetFileName(Program.sketchPath), Get<Label>("txtSketchPath").Text);
        }

        /// <summary>
        /// Types the file's path into the file dialog and clicks Open.
        /// </summary>
        private void Browse(string file)
        {
            // The answer types the path into the editable combo box and clicks Open. Dialogs
            // closes the file dialog only if it is still open after that.
            Ui.Dialogs(() => Ui.Click(form, "btnBrowse_Click"), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void BrowseTakesOnlyHubFiles()
        {
            // Keeps the constructor's path, because Browse may change sketchPath and Dispose
            // deletes the file by that path. It is restored in finally.
            string commandLine = Program.sketchPath;
            string other = Path.ChangeExtension(commandLine, ".txt");
            // The upper-case .HUB extension must be accepted, while the .txt file must leave
            // sketchPath unchanged.
            string chosen = Path.ChangeExtension(commandLine, ".2.HUB");
            File.WriteAllText(other, "");
            File.WriteAllText(chosen, "");
            try
            {
                usb.Plug();
                Open();

                Browse(other);
                Assert.Equal(commandLine, Program.sketchPath);
                Browse(chosen);
                Assert.Equal(chosen, Program.sketchPath);
                // After Browse the label has two leading spaces, unlike the bare name shown for
                // the command-line path.
                Assert.Equal("  " + Path.GetFileName(chosen), Get<Label>("txtSketchPath").Text);
                Assert.True(Get<Button>("btnUpdate").Enabled);
            }
            finally
            {
                File.Delete(other);
                File.Delete(chosen);
                Program.sketchPath = commandLine;
            }
        }

        [Fact]
        public void UpdateFlashesTheSketchOntoTheHub()
        {
            string hub = usb.Plug();
            Open();

            // The click returns while the update is still going on. Right after it, Back is
            // disabled and the status shows the updating text.
            Ui.Click(form, "btnUpdate_Click");
            Assert.False(Get<Button>("btnBack").Enabled);
            Assert.Equal(Program.strings["LblStatus_updating"], Get<Label>("lblHubUpdated").Text);
            // As the re-check after a USB device change does, with the hub still there.
            form.HubWatcher();
            Assert.False(Get<Button>("btnUpdate").Enabled);
            // Back becoming enabled again marks the end of the update.
            Ui.PumpUntil(() => Get<Button>("btnBack").Enabled);

            // The probe's flash file must hold exactly the sketch's bytes.
            Assert.Equal(image, File.ReadAllBytes(Path.Combine(hub, "flash")));
            Assert.True(Get<PictureBox>("imgUpdateStatus").Visible);
            Assert.Equal(Program.strings["LblStatus_lblHubUpdated"], Get<Label>("lblHubUpdated").Text);
            Assert.True(Get<Label>("lblConnectAdvise").Visible);
            Assert.True(Get<Button>("btnBrowse").Enabled);
            Assert.False(Get<bool>("isUpdating"));
        }

        [Fact]
        public void UpdateWithoutTheHubShowsTheError()
        {
            // No device is plugged, but Open still waits for Update to become enabled, so the
            // update is started without a probe.
            Open();

            // The pumping runs inside the action so the Dialogs timer can close the error dialog
            // while the test waits for Back. Exactly one dialog must open, and it must be the
            // error dialog.
            Assert.IsType<ModalErrorDialog>(Assert.Single(Ui.Dialogs(() =>
            {
                Ui.Click(form, "btnUpdate_Click");
                Ui.PumpUntil(() => Get<Button>("btnBack").Enabled);
            })));
            Assert.False(Get<PictureBox>("imgUpdateStatus").Visible);
            Assert.False(Get<Label>("lblHubUpdated").Visible);
            Assert.True(Get<Button>("btnBrowse").Enabled);
        }

        [Fact]
        public void DownloadLinkIsIgnoredWhileUpdating()
        {
            // With the link disabled, a click must open nothing; once enabled, the click tries to
            // open the page.
            form.updUI_lnkDownload(false);
            Assert.Empty(Ui.Dialogs(() => Ui.Click(form, "lnkDownload_LinkClicked")));
            form.updUI_lnkDownload(true);
            // No browser here: the page cannot open, and the error dialog says so.
            Assert.IsType<ModalErrorDialog>(Assert.Single(Ui.Dialogs(() => Ui.Click(form, "lnkDownload_LinkClicked"))));
        }

        [Fact]
        public void NextAndBackKeepTheWindowsPlace()
        {
            usb.Plug();
            // Both windows are set on Program so that Next and Back switch between these two
            // instances.
            Program.mainForm = new MainForm();
            Program.updateForm = form;
            Program.mainForm.Show();
            Ui.PumpUntil(() => Ui.Field<Button>(Program.mainForm, "btnNext").Enabled);

            Ui.Click(Program.mainForm, "btnNext_Click");
            Assert.True(form.Visible);
            Assert.False(Program.mainForm.Visible);
            // The update window takes the main window's bounds. On Back, the main window takes the
            // moved update window's bounds.
            Assert.Equal(Program.mainForm.Bounds, form.Bounds);

            // The success image and text are shown first, so the asserts can see that Back hides
            // them.
            form.updUI_picProgressLoading("success");
            form.updUI_lblUpdStatus(Program.strings["LblStatus_lblHubUpdated"].ToString(), true);
            form.Location = new Point(200, 150);
            Ui.Click(form, "btnBack_Click");
            Assert.True(Program.mainForm.Visible);
            Assert.False(form.Visible);
            Assert.Equal(form.Bounds, Program.mainForm.Bounds);
            Assert.False(Get<PictureBox>("imgUpdateStatus").Visible);
            Assert.False(Get<Label>("lblHubUpdated").Visible);
            Program.mainForm.Hide();
        }

        [Fact]
        public void RunDSLITEScriptGivesTheToolsExitCode()
        {
            string tool = Path.Combine(Application.StartupPath, "uniflash/ccs_base/DebugServer/bin/DSLite.exe");
            // Copied aside first, so that a run cut short leaves the tool for the next build to restore.
            File.Copy(tool, tool + ".away", true);
            File.Delete(tool);
            try
            {
                // The result comes back through the message loop, as it does to the window.
                System.Threading.Tasks.Task<int> run = new Executors().runDSLITEScript(Program.sketchPath);
                Ui.PumpUntil(() => run.IsCompleted);
                Assert.Equal(-1, run.Result);

                // A tool that fills the error pipe before it ends.
                File.WriteAllText(tool, "#!/bin/sh\nhead -c 200000 /dev/zero | tr '\\0' x >&2\nexit 3\n");
                // The script needs the execute bit to run.
                System.Diagnostics.Process.Start("chmod", "+x " + tool).WaitForExit();
                run = new Executors().runDSLITEScript(Program.sketchPath);
                Ui.PumpUntil(() => run.IsCompleted);
                Assert.Equal(3, run.Result);
            }
            finally
            {
                // The tool is put back from the copy even when an assertion failed.
                File.Delete(tool);
                File.Move(tool + ".away", tool);
            }
        }
    }
}
