/*
 * Tests the hub status against a temporary device folder that UsbDevices creates; the stub WMI
 * reads that folder, so plugging or unplugging a device is creating or deleting a subfolder. They
 * check that isTIHubConnected answers true only for the probe's ids, and that the main window's
 * label and Next button follow device messages. They also check that the help items open their
 * dialogs.
 */
using System.Windows.Forms;
using Xunit;

namespace QuadeTra.Tests
{
    public class HubStatusTests
    {
        [Fact]
        public void HubIsConnectedOnlyWithTheProbesIds()
        {
            using (UsbDevices usb = new UsbDevices())
            {
                // The folder starts empty. A device with other ids (046d:c52b) must still give
                // false, and only Plug with its default ids makes the probe appear.
                Assert.False(Program.usbWatcher.isTIHubConnected());
                usb.Plug("046d", "c52b");
                Assert.False(Program.usbWatcher.isTIHubConnected());
                usb.Plug();
                Assert.True(Program.usbWatcher.isTIHubConnected());
            }
        }

        [Fact]
        public void MainWindowFollowsPlugAndUnplug()
        {
            using (UsbDevices usb = new UsbDevices())
            {
                MainForm form = new MainForm();
                form.Show();
                Button next = Ui.Field<Button>(form, "btnNext");
                Label status = Ui.Field<Label>(form, "lblHubGlobalStatus");
                // Waits through the message loop instead of reading the label at once. With no
                // device in the folder, the label reaches the not-connected text and Next stays
                // disabled.
                Ui.PumpUntil(() => status.Text == Program.strings["LblStatus_notConnected"].ToString());
                Assert.False(next.Enabled);

                // Plugging only writes files and sends no message. DeviceChange then calls WndProc
                // with the arrival, as Windows would, and the test pumps until Next is enabled.
                string hub = usb.Plug();
                Ui.DeviceChange(form, USBWatcher.DBT_DEVICEARRIVAL);
                Ui.PumpUntil(() => next.Enabled);
                Assert.Equal(Program.strings["LblGlobalStatus_ready"], status.Text);
                Assert.Equal(Program.greenColor, status.ForeColor);

                // Deleting the device folder unplugs it, and the removal message makes the window
                // report the hub as gone.
                System.IO.Directory.Delete(hub, true);
                Ui.DeviceChange(form, USBWatcher.DBT_DEVICEREMOVECOMPLETE);
                Ui.PumpUntil(() => !next.Enabled);
                Assert.Equal(Program.strings["LblStatus_notConnected"], status.Text);
                Assert.Equal(Program.redColor, status.ForeColor);
                form.Hide();
            }
        }

        [Fact]
        public void HelpOpensTheDialogsAndAboutShowsTheVersion()
        {
            MainForm form = new MainForm();
            form.Show();

            // Each handler is invoked with null sender and arguments. Assert.Single checks that
            // exactly one modal dialog opened before Dialogs closed it.
            Assert.IsType<HubNotConnecting>(Assert.Single(Ui.Dialogs(() => Ui.Click(form, "lnkHubNotConnected_LinkClicked"))));
            Form about = Assert.IsType<About>(Assert.Single(Ui.Dialogs(() => Ui.Click(form, "aboutItem_Click"))));
            Assert.EndsWith(" " + Program.CurrentVersion, Ui.Field<Label>(about, "lblVersion").Text);
            // No browser here: the help page cannot open, and the error dialog says so.
            Assert.IsType<ModalErrorDialog>(Assert.Single(Ui.Dialogs(() => Ui.Click(form, "menuItemHelpChild_Click"))));
            form.Hide();
        }
    }
}
