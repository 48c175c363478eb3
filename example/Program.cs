using System;
using QC.QMSCT;
using WeldeRa;

IQCLib lib = new CQCLib();
USBEnumerator.Devices["Diagnostics (COM7)"] = "1-2";
USBEnumerator.Devices["Modem (COM8)"] = "1-2";
string address;
bool found = lib.Util_GetPhysicalPortAddress("7", out address);
Console.WriteLine("COM7: found " + found + ", physical address " + address);

// After a power cycle the device is back at the same address with new COM numbers.
USBEnumerator.Devices.Clear();
USBEnumerator.Devices["Diagnostics (COM12)"] = "1-2";
USBEnumerator.Devices["Modem (COM13)"] = "1-2";
string port;
found = lib.Util_GetPortAfterPowerCycleByPhysicalAddress(address, "Diagnostics", out port);
Console.WriteLine("Diagnostics: found " + found + ", now COM" + port);
Console.WriteLine("Add(int.MaxValue, 1) = " + lib.Add(int.MaxValue, 1));
