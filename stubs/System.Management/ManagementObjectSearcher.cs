// Stand-in for Windows' WMI (System.Management), which Mono only has as a shell that throws: the
// types and members that QuadeTra.USBWatcher calls, nothing more. Every query is answered with the
// USB devices found in the folder that USB_DEVICES_DIR names (default /sys/bus/usb/devices): one
// subfolder a device, holding idVendor and idProduct (hex, as sysfs writes them) and optionally
// serial and product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// The type has no Dispose of its own here, and Component's does nothing for it, while the real
    /// searcher releases its WMI connection.
    /// </summary>
    public class ManagementObjectSearcher : Component
    {
        /// <summary>
        /// The query is ignored in this stub, while WMI runs it and returns only instances of the
        /// queried class.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementBaseObject> devices = new List<ManagementBaseObject>();
            string root = Environment.GetEnvironmentVariable("USB_DEVICES_DIR") ?? "/sys/bus/usb/devices";
            if (Directory.Exists(root))
            {
                foreach (string folder in Directory.GetDirectories(root))
                {
                    string vendor = Read(folder, "idVendor");
                    string product = Read(folder, "idProduct");
                    if (vendor == null || product == null)
                    {
                        continue;
                    }
                    string id = "USB\\VID_" + vendor.ToUpperInvariant() + "&PID_" + product.ToUpperInvariant()
                        + "\\" + (Read(folder, "serial") ?? Path.GetFileName(folder));
                    devices.Add(new ManagementBaseObject(new Dictionary<string, object>
                    {
                        { "DeviceID", id },
                        { "PNPDeviceID", id },
                        { "Description", Read(folder, "product") }
                    }));
                }
            }
            return new ManagementObjectCollection(devices);
        }

        private static string Read(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Empty in this stub, while the real collection releases its underlying WMI objects on
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private List<ManagementBaseObject>.Enumerator inner;

            internal ManagementObjectEnumerator(List<ManagementBaseObject>.Enumerator inner)
            {
                this.inner = inner;
            }

            public ManagementBaseObject Current
            {
                get { return inner.Current; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }
}
