using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using log4net;

namespace QuadeTra
{
    /// <summary>
    /// Tells whether the hub is plugged in, and asks Windows to send a window WM_DEVICECHANGE
    /// when USB devices arrive or leave.
    /// </summary>
    public class USBWatcher
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

        /// <summary>
        /// GUID_DEVINTERFACE_USB_DEVICE: the interface class every USB device registers.
        /// </summary>
        private static readonly Guid GuidDevinterfaceUSBDevice = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        /// <summary>
        /// USB ids of the XDS110 debug probe on the hub, as they appear in a PNP device id.
        /// </summary>
        private const string HubDeviceIds = "VID_0451&PID_BEF3";

        [StructLayout(LayoutKind.Sequential)]
        private struct DevBroadcastDeviceinterface
        {
            internal int Size;
            internal int DeviceType;
            internal int Reserved;
            internal Guid ClassGuid;
            internal short Name;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        /// <summary>
        /// Registers the window for arrival and removal messages of USB devices. Windows copies the
        /// filter, so it is freed as soon as the call returns.
        /// </summary>
        /// <param name="windowHandle">Handle of the window whose WndProc gets the messages.</param>
        public static void RegisterUsbDeviceNotification(IntPtr windowHandle)
        {
            DevBroadcastDeviceinterface filter = new DevBroadcastDeviceinterface
            {
                DeviceType = DBT_DEVTYP_DEVICEINTERFACE,
                ClassGuid = GuidDevinterfaceUSBDevice
            };
            filter.Size = Marshal.SizeOf(filter);
            IntPtr buffer = Marshal.AllocHGlobal(filter.Size);
            try
            {
                Marshal.StructureToPtr(filter, buffer, true);
                if (RegisterDeviceNotification(windowHandle, buffer, DEVICE_NOTIFY_WINDOW_HANDLE) == IntPtr.Zero)
                {
                    log.Error("USB device notifications could not be registered: " + Marshal.GetLastWin32Error());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Asks WMI for the USB devices and looks for the hub's probe among them.
        /// </summary>
        /// <returns>true when a device with the probe's vendor and product ids is present.</returns>
        public bool isTIHubConnected()
        {
            foreach (USBDeviceInfo device in GetUSBDevices())
            {
                if (device.PnpDeviceID.ToUpperInvariant().Contains(HubDeviceIds))
                {
                    log.Debug("Hub found: " + device.DeviceID + " " + device.Description);
                    return true;
                }
            }
            return false;
        }

        private static List<USBDeviceInfo> GetUSBDevices()
        {
            List<USBDeviceInfo> devices = new List<USBDeviceInfo>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_USBHub"))
            using (ManagementObjectCollection collection = searcher.Get())
            {
                foreach (ManagementBaseObject device in collection)
                {
                    devices.Add(new USBDeviceInfo(
                        (string)device.GetPropertyValue("DeviceID"),
                        (string)device.GetPropertyValue("PNPDeviceID"),
                        (string)device.GetPropertyValue("Description")));
                }
            }
            return devices;
        }
    }
}
