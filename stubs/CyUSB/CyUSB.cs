// Stand-in for the camera maker's CyUSB library (served by no registry; it drives a USB device).
// Only what the installer calls: CyConst.DEVICES_CYUSB, USBDeviceList(byte) and Count.
using System;
using System.IO;

namespace CyUSB
{
    public static class CyConst
    {
        public const byte DEVICES_CYUSB = 1;
    }

    public class USBDeviceList
    {
        private const string CypressVendorId = "04b4";
        private const string UsbDevicesFolder = "/sys/bus/usb/devices";

        /// <summary>
        /// Lists the attached USB devices with the Cypress vendor id, as Linux's sysfs shows them.
        /// </summary>
        public USBDeviceList(byte deviceMask)
        {
            if (!Directory.Exists(UsbDevicesFolder))
            {
                return;
            }

            foreach (string device in Directory.GetDirectories(UsbDevicesFolder))
            {
                string vendorFile = Path.Combine(device, "idVendor");
                if (File.Exists(vendorFile) && File.ReadAllText(vendorFile).Trim() == CypressVendorId)
                {
                    Count++;
                }
            }
        }

        public int Count { get; private set; }
    }
}
