/*
 * Exercises the system and interface calls: opening and closing the system handle, counting
 * cameras before and after discovery, opening interfaces by index and name and reading camera
 * details through them, converting IP addresses both ways, and forcing an IP by MAC. Tests that
 * keep a system open across several asserts close it in a finally block, so a failing assert still
 * closes it. String results come back through a caller buffer together with a size the call writes
 * back.
 */
using System.Text;
using Xunit;

// The system and interface jobs, through the module's Vw* and Interface* calls on the stand-in.
public unsafe class SystemTests
{
    /// <summary>
    /// Appends a NUL terminator so the pinned bytes read as a C string, and ASCII gives one byte
    /// per character.
    /// </summary>
    internal static byte[] Text(string text) => Encoding.ASCII.GetBytes(text + "\0");

    [Fact]
    public void OpenDiscoverAndCountCameras()
    {
        void* system;
        uint count;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.OpenVwGigE(&system));
        try
        {
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwGetNumInterfaces(system, &count));
            Assert.Equal(2u, count);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCameras(system, &count));
            // No cameras are counted until VwDiscovery runs.
            Assert.Equal(0u, count);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwDiscovery(system));
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCameras(system, &count));
            Assert.Equal(3u, count);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCamerasByIndex(system, 0, &count));
            // The per-interface counts of 2 and 1 add up to the 3 found overall.
            Assert.Equal(2u, count);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCamerasByIndex(system, 1, &count));
            Assert.Equal(1u, count);
            fixed (byte* name = Text("eth0"), unknown = Text("eth9"))
            {
                Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCamerasByName(system, (sbyte*)name, &count));
                Assert.Equal(2u, count);
                Assert.NotEqual(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCamerasByName(system, (sbyte*)unknown, &count));
            }
            // Only indexes 0 and 1 exist, since two interfaces were counted above.
            Assert.NotEqual(VWSDK.RESULT.SUCCESS, Module1.VwGetNumCamerasByIndex(system, 2, &count));
        }
        finally
        {
            Module1.CloseVwGigE(&system);
        }
    }

    [Fact]
    public void CloseClearsTheHandleOnce()
    {
        void* system;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.OpenVwGigE(&system));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CloseVwGigE(&system));
        // Close nulls both the caller's handle and Module1.aqh, so the second close sees a null
        // handle and is rejected.
        Assert.True(system == null);
        Assert.True(Module1.aqh == null);
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.CloseVwGigE(&system));
    }

    [Fact]
    public void OpenInterfacesAndReadTheirCameras()
    {
        void* system;
        void* byIndex;
        void* byName;
        void* owner;
        sbyte* text = stackalloc sbyte[64];
        ulong size = 64;
        uint count;
        uint timeout;
        int type;
        Module1.OpenVwGigE(&system);
        try
        {
            Module1.VwDiscovery(system);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwOpenInterfaceByIndex(system, 1, &byIndex));
            fixed (byte* name = Text("eth1"), unknown = Text("wlan0"))
            {
                Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwOpenInterfaceByName(system, (sbyte*)name, &byName));
                Assert.NotEqual(VWSDK.RESULT.SUCCESS, Module1.VwOpenInterfaceByName(system, (sbyte*)unknown, &owner));
                // The TLTYPE query writes its answer into text as a NUL-terminated string.
                Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.GetInterfaceInfo((VWSDK.VwInterface*)byName, (sbyte*)name, VwGenICam.INTERFACE_INFO_CMD_LIST.TLTYPE, &type, text, &size));
                Assert.Equal("GEV", new string(text));
            }
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceGetNumCameras(byName, &count));
            Assert.Equal(1u, count);
            // size is written back by each call, so it is reset to the buffer's 64 bytes before
            // the next one.
            size = 64;
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceGetCameraID(byIndex, 0, text, &size));
            Assert.Equal("DEV2", new string(text));
            size = 64;
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceGetCameraName(byIndex, 0, text, &size));
            Assert.Equal("SIM-200M (SN0003)", new string(text));
            // Four bytes are too few for the 17-character name plus its NUL, so the call fails and
            // reports the 18 bytes needed in size.
            size = 4;
            Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.InterfaceGetCameraName(byIndex, 0, text, &size));
            Assert.Equal(18ul, size);
            // Interface 1 holds a single camera, so index 1 is out of range.
            Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.InterfaceGetCameraID(byIndex, 1, text, &size));
            // The timeouts set here are read back unchanged below.
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceSetImageReceivingTimeout(byIndex, 250));
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceSetImageRetransTimeout(byIndex, 40));
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceGetImageReceivingTimeout(byIndex, &timeout));
            Assert.Equal(250u, timeout);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceGetImageRetransTimeout(byIndex, &timeout));
            Assert.Equal(40u, timeout);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceGetVwGigEHandle(byIndex, &owner));
            // The interface hands back the same system handle it was opened from.
            Assert.True(owner == system);
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceCloseInterface(byIndex));
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceCloseInterface(byName));
        }
        finally
        {
            Module1.CloseVwGigE(&system);
        }
    }

    [Fact]
    public void ConvertIPAddresses()
    {
        void* system;
        uint decimalAddress;
        sbyte* text = stackalloc sbyte[16];
        ulong size = 16;
        Module1.OpenVwGigE(&system);
        try
        {
            fixed (byte* address = Text("192.168.0.10"), malformed = Text("192.168.0.256"), shortAddress = Text("10.0.1"))
            {
                // The length counts the NUL, so 12 characters plus one gives 13. The result is
                // 192·2^24 + 168·2^16 + 0·2^8 + 10 = 3232235530.
                Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.IPAddressToIPDecimal(system, (sbyte*)address, 13, &decimalAddress));
                Assert.Equal(3232235530u, decimalAddress);
                // 256 does not fit in an octet, and 10.0.1 has only three parts, so both are
                // rejected.
                Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.IPAddressToIPDecimal(system, (sbyte*)malformed, 14, &decimalAddress));
                Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.IPAddressToIPDecimal(system, (sbyte*)shortAddress, 7, &decimalAddress));
            }
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.IPDecimalToIPAddress(system, 3232235530u, text, &size));
            Assert.Equal("192.168.0.10", new string(text));
            // size comes back as 13, the 12 address characters plus the NUL.
            Assert.Equal(13ul, size);
        }
        finally
        {
            Module1.CloseVwGigE(&system);
        }
    }

    [Fact]
    public void ForceIPFindsTheCameraByMAC()
    {
        void* system;
        byte* known = stackalloc byte[] { 2, 0, 0, 0, 0, 3 };
        byte* unknown = stackalloc byte[] { 2, 0, 0, 0, 0, 9 };
        Module1.OpenVwGigE(&system);
        try
        {
            // The two MACs differ only in their last byte, and the other arguments are the same,
            // so the two results differ only by whether a camera with that MAC is known.
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwForceIP(system, known, 0x7F000063, 0xFF000000, 0));
            Assert.Equal(VWSDK.RESULT.ERROR_NO_CAMERA, Module1.VwForceIP(system, unknown, 0x7F000063, 0xFF000000, 0));
        }
        finally
        {
            Module1.CloseVwGigE(&system);
        }
    }
}
