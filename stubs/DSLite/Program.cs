// Stand-in for the vendor's DSLite flash tool, for machines without it or the hub. For
// "flash ... -f -v <file>" it writes the file's bytes to "flash" in the folder of the XDS110 probe
// (idVendor 0451, idProduct bef3) under USB_DEVICES_DIR (default /sys/bus/usb/devices), reads them
// back to verify them and exits 0. Without a probe or a readable file it exits 1, with a message
// on stderr.
using System;
using System.IO;
using System.Linq;

namespace DSLite
{
    static class Program
    {
        static int Main(string[] args)
        {
            int file = Array.IndexOf(args, "-v") + 1;
            if (args.Length == 0 || args[0] != "flash" || file == 0 || file >= args.Length)
            {
                Console.Error.WriteLine("usage: DSLite flash [options] -f -v <file>");
                return 1;
            }
            string probe = FindProbe();
            if (probe == null)
            {
                Console.Error.WriteLine("No XDS110 probe (0451:bef3) is connected.");
                return 1;
            }
            byte[] image;
            try
            {
                image = File.ReadAllBytes(args[file]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot read " + args[file] + ": " + ex.Message);
                return 1;
            }
            string flash = Path.Combine(probe, "flash");
            File.WriteAllBytes(flash, image);
            if (!File.ReadAllBytes(flash).SequenceEqual(image))
            {
                Console.Error.WriteLine("Verification of " + flash + " failed.");
                return 1;
            }
            Console.WriteLine("Flashed and verified " + image.Length + " bytes of " + args[file] + " on " + probe);
            return 0;
        }

        private static string FindProbe()
        {
            string root = Environment.GetEnvironmentVariable("USB_DEVICES_DIR") ?? "/sys/bus/usb/devices";
            if (!Directory.Exists(root))
            {
                return null;
            }
            return Directory.GetDirectories(root).FirstOrDefault(d => Read(d, "idVendor") == "0451" && Read(d, "idProduct") == "bef3");
        }

        private static string Read(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim().ToLowerInvariant() : null;
        }
    }
}
