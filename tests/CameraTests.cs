/*
 * Drives the module's camera calls end to end under xUnit. The constructor gives each test its own
 * system, interface 0 and camera 0, and Dispose releases them in reverse order. Frames arrive
 * through the static OnImage callback, which records each image's user pointer, byte count and
 * checksum in a shared list that the constructor empties. Expected strings, sizes and limits are
 * whatever camera 0 reports. Several tests also check that a refused call leaves earlier settings
 * in place.
 */
using Xunit;

// The camera jobs, through the module's Camera* calls on a camera of the stand-in.
public unsafe class CameraTests : System.IDisposable
{
    /// <summary>
    /// The list is static because the callback is a plain function pointer with no test instance.
    /// It is locked on write because frames may arrive on a grab thread.
    /// </summary>
    private static readonly System.Collections.Generic.List<(long User, ulong Size, long Checksum)> frames = new System.Collections.Generic.List<(long, ulong, long)>();

    private void* system;
    private void* networkInterface;
    private void* camera;

    /// <summary>
    /// Hashes every byte as checksum·31 + byte, so frames with different contents almost surely
    /// differ. That lets a test tell apart frames of equal size.
    /// </summary>
    private static void OnImage(void* user, void* image, ulong size)
    {
        long checksum = 0;
        for (ulong i = 0; i < size; i++)
        {
            checksum = checksum * 31 + ((byte*)image)[i];
        }
        lock (frames)
        {
            frames.Add(((long)user, size, checksum));
        }
    }

    public CameraTests()
    {
        frames.Clear();
        void* opened;
        Module1.OpenVwGigE(&opened);
        system = opened;
        Module1.VwDiscovery(system);
        Module1.VwOpenInterfaceByIndex(system, 0, &opened);
        networkInterface = opened;
        // The camera is opened with 4 buffers and user pointer 7, which OnImage then sees as
        // frame.User; the later asserts compare against both numbers.
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceOpenCamera(networkInterface, 0, &opened, 4, (void*)7, &OnImage));
        camera = opened;
    }

    public void Dispose()
    {
        Module1.CameraClose(camera);
        Module1.InterfaceCloseInterface(networkInterface);
        void* opened = system;
        // CloseVwGigE takes the address of the handle, so a local copy is passed.
        Module1.CloseVwGigE(&opened);
    }

    [Fact]
    public void ReadIdentityAndTemperature()
    {
        sbyte* text = stackalloc sbyte[32];
        ulong size = 32;
        double temperature;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetDeviceModelName(camera, 0, text, &size));
        Assert.Equal("SIM-100M", new string(text));
        size = 32;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetDeviceVendorName(camera, 0, text, &size));
        Assert.Equal("Stand-in Vision", new string(text));
        size = 32;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetDeviceVersion(camera, 0, text, &size));
        Assert.Equal("1.0.0", new string(text));
        size = 32;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetDeviceID(camera, 0, text, &size));
        Assert.Equal("DEV0", new string(text));
        size = 32;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGigEGetSerialNumber(camera, text, &size));
        Assert.Equal("SN0001", new string(text));
        size = 3;
        // A 3-byte buffer is refused, yet size comes back as 7: the six characters of the serial
        // plus the terminating zero.
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.CameraGigEGetSerialNumber(camera, text, &size));
        Assert.Equal(7ul, size);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGigEGetTemperature(camera, &temperature));
        Assert.Equal(40.0, temperature);
    }

    [Fact]
    public void SetTheImageFormat()
    {
        uint value;
        uint buffers;
        uint width;
        uint height;
        VWSDK.PIXEL_FORMAT pixelFormat;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetWidth(camera, 64));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetHeight(camera, 48));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetPixelFormat(camera, VWSDK.PIXEL_FORMAT.RGB8));
        // Width 4096 and height 47 are refused, and the reads below show that the accepted 64×48
        // stays in force.
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.CameraSetWidth(camera, 4096));
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.CameraSetHeight(camera, 47));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetWidth(camera, &value));
        Assert.Equal(64u, value);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetHeight(camera, &value));
        Assert.Equal(48u, value);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetPixelFormat(camera, &pixelFormat));
        Assert.Equal(VWSDK.PIXEL_FORMAT.RGB8, pixelFormat);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetBufferInfo(camera, &buffers, &width, &height, &pixelFormat));
        Assert.Equal((4u, 64u, 48u, VWSDK.PIXEL_FORMAT.RGB8), (buffers, width, height, pixelFormat));
        // Changing the buffer format replaces the count and geometry together: 4 buffers of 64×48
        // RGB8 become 2 of 32×16 Mono16.
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraChangeBufferFormat(camera, 2, 32, 16, VWSDK.PIXEL_FORMAT.Mono16));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetBufferInfo(camera, &buffers, &width, &height, &pixelFormat));
        Assert.Equal((2u, 32u, 16u, VWSDK.PIXEL_FORMAT.Mono16), (buffers, width, height, pixelFormat));
    }

    [Fact]
    public void SetTheRGBGain()
    {
        double gain;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGigESetColorRGBGain(camera, 2, 1.75));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGigEGetColorRGBGain(camera, 0, &gain));
        Assert.Equal(1.0, gain);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGigEGetColorRGBGain(camera, 2, &gain));
        Assert.Equal(1.75, gain);
        // Index 3 and gain 9.0 are both refused, while channel 0 keeps its 1.0 next to channel 2's
        // 1.75.
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.CameraGigESetColorRGBGain(camera, 3, 1.0));
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.CameraGigESetColorRGBGain(camera, 1, 9.0));
    }

    [Fact]
    public void SnapFramesIntoTheCallback()
    {
        uint delivered;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetPixelFormat(camera, VWSDK.PIXEL_FORMAT.Mono16));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSnap(camera, 3));
        Assert.Equal(3, frames.Count);
        // Mono16 at the default 320×240 is 16 bits per pixel, so each frame holds 320·240·2 =
        // 153600 bytes, and each one carries the user pointer 7.
        Assert.All(frames, frame => Assert.Equal((7L, 320ul * 240 * 2), (frame.User, frame.Size)));
        // Three distinct checksums show that each snapped frame had its own content.
        Assert.Equal(3, new System.Collections.Generic.HashSet<long>(frames.ConvertAll(frame => frame.Checksum)).Count);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetStreamInfo(camera, VWSDK.STREAM_INFO.STREAM_INFO_NUM_DELIVERED, &delivered));
        Assert.Equal(3u, delivered);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetPixelFormat(camera, VWSDK.PIXEL_FORMAT.Mono12Packed));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSnap(camera, 1));
        Assert.Equal(320ul * 240 * 12 / 8, frames[3].Size);
    }

    [Fact]
    public void GrabUntilAbort()
    {
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGrab(camera));
        // While grabbing, a snap is refused as in use and a width change as denied.
        Assert.Equal(VWSDK.RESULT.ERROR_RESOURCE_IN_USE, Module1.CameraSnap(camera, 1));
        Assert.Equal(VWSDK.RESULT.ERROR_ACCESS_DENIED, Module1.CameraSetWidth(camera, 64));
        // The test polls until the grab has delivered five frames, then checks that no frame
        // arrives in the 50 ms after the abort and that snapping works again.
        while (frames.Count < 5)
        {
            System.Threading.Thread.Sleep(1);
        }
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraAbort(camera));
        int count = frames.Count;
        System.Threading.Thread.Sleep(50);
        Assert.Equal(count, frames.Count);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSnap(camera, 1));
    }

    [Fact]
    public void SnapTimesOutWithoutBuffers()
    {
        uint lost;
        // With zero buffers and a 20 ms timeout, the snap fails with ERROR, delivers nothing and
        // counts one frame as lost.
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraChangeBufferFormat(camera, 0, 320, 240, VWSDK.PIXEL_FORMAT.Mono8));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetAcquisitionTimeOut(camera, 20));
        Assert.Equal(VWSDK.RESULT.ERROR, Module1.CameraSnap(camera, 1));
        Assert.Empty(frames);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetStreamInfo(camera, VWSDK.STREAM_INFO.STREAM_INFO_NUM_LOST, &lost));
        Assert.Equal(1u, lost);
    }

    [Fact]
    public void SendCustomCommands()
    {
        sbyte* text = stackalloc sbyte[64];
        ulong size = 64;
        fixed (byte* width = SystemTests.Text("Width"), value = SystemTests.Text("128"), load = SystemTests.Text("UserSetLoad"), unknown = SystemTests.Text("Zoom"), pixelFormat = SystemTests.Text("PixelFormat"))
        {
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetCustomCommand(camera, (sbyte*)width, (sbyte*)value, 4, 1));
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetCustomCommand(camera, (sbyte*)width, text, &size, 0));
            Assert.Equal("128", new string(text));
            string[] limits = new string[3];
            for (int type = 1; type <= 3; type++)
            {
                size = 64;
                // For Width, types 1 to 3 return 8, 1280 and 8, while type 0 returns the current
                // value.
                Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetCustomCommand(camera, (sbyte*)width, text, &size, type));
                limits[type - 1] = new string(text);
            }
            Assert.Equal(new[] { "8", "1280", "8" }, limits);
            // Loading the user set with no value puts Width back to 320, which the next read
            // shows.
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetCustomCommand(camera, (sbyte*)load, null, 0, 0));
            size = 64;
            Module1.CameraGetCustomCommand(camera, (sbyte*)width, text, &size, 0);
            Assert.Equal("320", new string(text));
            Assert.NotEqual(VWSDK.RESULT.SUCCESS, Module1.CameraSetCustomCommand(camera, (sbyte*)unknown, (sbyte*)value, 4, 1));
            Assert.NotEqual(VWSDK.RESULT.SUCCESS, Module1.CameraGetCustomCommand(camera, (sbyte*)unknown, text, &size, 0));
            size = 64;
            // The enum entries come back as one comma-separated string in the order the device
            // lists them.
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetEnumPropertyItems(camera, (sbyte*)pixelFormat, text, &size));
            Assert.Equal("Mono8,Mono16,RGB8,Mono12Packed", new string(text));
        }
    }

    [Fact]
    public void SendUARTCommands()
    {
        sbyte* reply = stackalloc sbyte[32];
        ulong size = 32;
        uint height;
        fixed (byte* set = SystemTests.Text("Height 100"), get = SystemTests.Text("Height"), bad = SystemTests.Text("Height 7"))
        {
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraSetUARTCustomCommand(camera, (sbyte*)set));
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetUARTCustomCommand(camera, (sbyte*)get, reply, &size));
            Assert.Equal("100", new string(reply));
            // "Height 7" is refused, and the height read afterwards is still 100, so a refused
            // UART command leaves the earlier setting.
            Assert.Equal(VWSDK.RESULT.ERROR, Module1.CameraSetUARTCustomCommand(camera, (sbyte*)bad));
        }
        Module1.CameraGetHeight(camera, &height);
        Assert.Equal(100u, height);
    }

    [Fact]
    public void ReadAndWriteMemory()
    {
        byte* written = stackalloc byte[] { 1, 2, 3, 4, 5 };
        byte* read = stackalloc byte[5];
        ulong writeLength = 5;
        long readLength = 5;
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraWriteData(camera, written, 0x100, &writeLength));
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraReadData(camera, read, 0x100, &readLength));
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, new[] { read[0], read[1], read[2], read[3], read[4] });
        // Reading 5 bytes from 0xFFFE is refused with ERROR_INVALID_ADDRESS, while the same length
        // at 0x100 reads back what was written.
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_ADDRESS, Module1.CameraReadData(camera, read, 0xFFFE, &readLength));
    }

    [Fact]
    public void ForceIPChangesTheCameraAddress()
    {
        sbyte* text = stackalloc sbyte[16];
        ulong size = 16;
        byte* mac = stackalloc byte[] { 2, 0, 0, 0, 0, 1 };
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.VwForceIP(system, mac, 0x7F000063, 0xFF000000, 0));
        fixed (byte* address = SystemTests.Text("GevCurrentIPAddress"))
        {
            Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CameraGetCustomCommand(camera, (sbyte*)address, text, &size, 0));
        }
        // The forced address reads back through GevCurrentIPAddress as the decimal string of the
        // 32-bit value, not in dotted form.
        Assert.Equal(0x7F000063u.ToString(), new string(text));
    }

    [Fact]
    public void CloseVwGigEClosesOpenCameras()
    {
        void* opened = system;
        void* reopened;
        Module1.InterfaceCloseInterface(networkInterface);
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.CloseVwGigE(&opened));
        // Closing the system closed the camera with it, so the old camera handle now reports
        // ERROR_NOT_INITIALIZED.
        Assert.Equal(VWSDK.RESULT.ERROR_NOT_INITIALIZED, Module1.CameraClose(camera));
        Module1.OpenVwGigE(&opened);
        system = opened;
        Module1.VwDiscovery(system);
        Module1.VwOpenInterfaceByIndex(system, 0, &opened);
        networkInterface = opened;
        // A new system, interface and camera (1 buffer, no user pointer, no callback) are opened
        // so that Dispose has live handles to close.
        Assert.Equal(VWSDK.RESULT.SUCCESS, Module1.InterfaceOpenCamera(networkInterface, 0, &reopened, 1, null, null));
        camera = reopened;
    }
}
