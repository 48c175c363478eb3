using System;

using System.Collections.Generic;

namespace WeldeRa
{
    public interface IQCLib
    {
        int Add(int i1, int i2);

        /// <summary>
        /// Resolve the actual physical address of the port associated to the virtual port (For USB Port)
        /// </summary>
        bool Util_GetPhysicalPortAddress(string virtualPort, out string physicalPortAddress);

        /// <summary>
        ///  Resolve the actual virtual port associated to the physical port while the device restarts (For USB Port)
        /// </summary>
        bool Util_GetPortAfterPowerCycleByPhysicalAddress(string physicalPortAddress, string portDescription, out string port);
    }

    public class CQCLib : IQCLib
    {
        /// <summary>
        /// Unchecked addition, so an int overflow wraps around instead of throwing.
        /// </summary>
        public int Add(int i1, int i2)
        {
            return i1 + i2;

        }

        /// <summary>
        /// Resolve the actual physical address of the port associated to the virtual port (For USB Port)
        /// </summary>
        public bool Util_GetPhysicalPortAddress(string virtualPort, out string physicalPortAddress)
        {
            physicalPortAddress = "";
            try
            {
                // The port name is matched in the "(COMn)" form, so virtualPort is the bare
                // number, e.g. "7" gives "(COM7)".
                string port = "(COM" + virtualPort + ")";
                List<string> cs = new List<string>();
                QC.QMSCT.USBEnumerator enumerator = new QC.QMSCT.USBEnumerator();
                enumerator.GetUSBDevicePhysicalAddressByName(port, ref cs);

                // Zero matches or several matches both count as failure; an ambiguous location is
                // never returned.
                if ((cs != null) && (cs.Count == 1))
                {
                    physicalPortAddress = cs[0];
                }
                else
                {
                    // Thrown only to reach the catch below, so every failure, including one inside
                    // the enumerator, returns false with an empty address.
                    throw new Exception("Unable to locate physical address.");
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        ///  Resolve the actual virtual port associated to the physical port while the device restarts (For USB Port)
        /// </summary>
        public bool Util_GetPortAfterPowerCycleByPhysicalAddress(string physicalPortAddress, string portDescription, out string port)
        {
            port = "";
            try
            {
                QC.QMSCT.USBEnumerator enumerator = new QC.QMSCT.USBEnumerator();
                List<int> cs = new List<int>();
                // The keyword list is cleared first so that only portDescription filters the ports
                // found at that physical address.
                enumerator.PortKeyWord.Clear();
                enumerator.PortKeyWord.Add(portDescription);
                enumerator.GetPortNumberByUSBDevicePhysicalAddress(physicalPortAddress, ref cs);

                if ((cs != null) && (cs.Count == 1))
                {
                    // The port is returned as a bare number, such as "7", the same form
                    // Util_GetPhysicalPortAddress takes as input.
                    port = cs[0].ToString();
                }
                else
                {
                    throw new Exception("Failed to get the secondary port");
                }

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
