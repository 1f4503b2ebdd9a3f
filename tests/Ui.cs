using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the USB_DEVICES_DIR variable and the program's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadeTra.Tests
{
    /// <summary>
    /// A device folder of the test's own, named by USB_DEVICES_DIR while the test runs.
    /// </summary>
    sealed class UsbDevices : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public UsbDevices()
        {
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("USB_DEVICES_DIR", root);
        }

        /// <summary>
        /// Plugs in a device; by default the hub's probe.
        /// </summary>
        public string Plug(string vendor = "0451", string product = "bef3")
        {
            string device = Path.Combine(root, "1-" + Directory.GetDirectories(root).Length);
            Directory.CreateDirectory(device);
            File.WriteAllText(Path.Combine(device, "idVendor"), vendor + "\n");
            File.WriteAllText(Path.Combine(device, "idProduct"), product + "\n");
            return device;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("USB_DEVICES_DIR", null);
            Directory.Delete(root, true);
        }
    }

    /// <summary>
    /// Drives the forms as Windows and the user would: messages, clicks and the message loop.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Members).GetValue(form);
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Members).Invoke(form, new object[] { null, null });
        }

        /// <summary>
        /// Delivers WM_DEVICECHANGE to the form's WndProc, as Windows does after a device change.
        /// </summary>
        public static void DeviceChange(Form form, int eventType)
        {
            object[] args = { Message.Create(form.Handle, USBWatcher.WM_DEVICECHANGE, (IntPtr)eventType, IntPtr.Zero) };
            form.GetType().GetMethod("WndProc", Members).Invoke(form, args);
        }

        /// <summary>
        /// Runs the message loop until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and closes, as a user would, every modal dialog that it opens; with an
        /// answer, a dialog is answered first and closed only if it stays open.
        /// </summary>
        /// <returns>The dialogs, in the order they opened.</returns>
        public static List<Form> Dialogs(Action action, Action<Form> answer = null)
        {
            List<Form> shown = new List<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (answer != null && !shown.Contains(dialog))
                        {
                            answer(dialog);
                        }
                        else
                        {
                            dialog.Close();
                        }
                        if (!shown.Contains(dialog))
                        {
                            shown.Add(dialog);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
