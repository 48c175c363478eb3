// Stand-in for the outside QC.QMSCT assembly, which reads the Windows device tree: this one
// reads the static Devices table instead, which its caller fills.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QC.QMSCT
{
    public class USBEnumerator
    {
        /// <summary>
        /// A port's friendly name, such as "Diagnostics (COM7)", to the physical address of the USB device that owns it.
        /// </summary>
        public static Dictionary<string, string> Devices = new Dictionary<string, string>();

        public List<string> PortKeyWord = new List<string>();

        public void GetUSBDevicePhysicalAddressByName(string name, ref List<string> addresses)
        {
            foreach (KeyValuePair<string, string> device in Devices)
            {
                if (device.Key.Contains(name))
                {
                    addresses.Add(device.Value);
                }
            }
        }

        public void GetPortNumberByUSBDevicePhysicalAddress(string address, ref List<int> ports)
        {
            foreach (KeyValuePair<string, string> device in Devices)
            {
                Match match = Regex.Match(device.Key, @"\(COM(\d+)\)");
                if ((device.Value == address) && match.Success && PortKeyWord.Exists(device.Key.Contains))
                {
                    ports.Add(int.Parse(match.Groups[1].Value));
                }
            }
        }
    }
}
