/*
 * Checks CQCLib against the static USBEnumerator.Devices table, which each case replaces before
 * calling so no earlier case's entries leak in.
 */
using System.Collections.Generic;
using QC.QMSCT;
using WeldeRa;
using Xunit;

public class CQCLibTests
{
    private readonly IQCLib lib = new CQCLib();

    [Fact]
    public void AddWrapsOnOverflow()
    {
        Assert.Equal(5, lib.Add(2, 3));
        // 2^31−1 plus one wraps to −2^31 here rather than throwing.
        Assert.Equal(int.MinValue, lib.Add(int.MaxValue, 1));
    }

    [Theory]
    [InlineData("7", true, "1-2")]
    [InlineData("9", false, "")]
    [InlineData("8", false, "")]
    public void PhysicalAddressOfOnePortOnly(string virtualPort, bool found, string address)
    {
        // "Modem (COM77)" must not count as port 7, and COM8 appears under two addresses, so "8"
        // expects failure with an empty address.
        USBEnumerator.Devices = new Dictionary<string, string> { { "Diagnostics (COM7)", "1-2" }, { "Modem (COM77)", "1-3" }, { "A (COM8)", "1-4" }, { "B (COM8)", "1-5" } };
        string physicalPortAddress;
        Assert.Equal(found, lib.Util_GetPhysicalPortAddress(virtualPort, out physicalPortAddress));
        Assert.Equal(address, physicalPortAddress);
    }

    [Theory]
    [InlineData("1-2", "Diagnostics", true, "12")]
    [InlineData("1-3", "Diagnostics", false, "")]
    [InlineData("1-2", "(COM", false, "")]
    public void PortAfterPowerCycleOfOnePortOnly(string address, string description, bool found, string port)
    {
        // "(COM" matches both ports at 1-2, so the lookup is expected to fail when more than one
        // port fits.
        USBEnumerator.Devices = new Dictionary<string, string> { { "Diagnostics (COM12)", "1-2" }, { "Modem (COM13)", "1-2" } };
        string newPort;
        Assert.Equal(found, lib.Util_GetPortAfterPowerCycleByPhysicalAddress(address, description, out newPort));
        Assert.Equal(port, newPort);
    }
}
