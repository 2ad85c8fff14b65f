// Opens the camera system, lists the cameras, opens the first one, sets its image format and
// snaps frames into a callback. Arguments, all optional: width height pixel-format frames.
internal static unsafe class Program
{
    /// <summary>
    /// The shape of the text getters that Read wraps: the call writes into text and gets the
    /// buffer's size through the pointer.
    /// </summary>
    private delegate VWSDK.RESULT TextCall(sbyte* text, ulong* size);

    /// <summary>
    /// Counts delivered frames across the whole run; OnImage prints it and increments it once per
    /// callback.
    /// </summary>
    private static int frame;

    private static int Main(string[] args)
    {
        uint width = 320;
        uint height = 240;
        uint frames = 3;
        VWSDK.PIXEL_FORMAT pixelFormat = VWSDK.PIXEL_FORMAT.Mono8;
        // A fifth argument, or any argument that fails to parse, prints the usage and exits with
        // 2. Missing trailing arguments keep their defaults, so "640 480" snaps 3 Mono8 frames of
        // 640 x 480. Enum.TryParse accepts a member name or a number.
        if (args.Length > 4 || args.Length > 0 && !uint.TryParse(args[0], out width) || args.Length > 1 && !uint.TryParse(args[1], out height)
            || args.Length > 2 && !System.Enum.TryParse(args[2], out pixelFormat) || args.Length > 3 && !uint.TryParse(args[3], out frames))
        {
            System.Console.Error.WriteLine("usage: VwGigE.NET.V7.Example.exe [width [height [Mono8|Mono16|RGB8|Mono12Packed [frames]]]]");
            return 2;
        }
        void* system;
        // The finally below is reached only once OpenVwGigE has succeeded, so a failed open exits
        // with 1 and has nothing to close.
        if (!Check("OpenVwGigE", Module1.OpenVwGigE(&system)))
        {
            return 1;
        }
        try
        {
            // Run's false maps to exit code 1. The finally closes the system whether Run returns
            // or throws, and the close's own result is only printed.
            return Run(system, width, height, pixelFormat, frames) ? 0 : 1;
        }
        finally
        {
            Check("CloseVwGigE", Module1.CloseVwGigE(&system));
        }
    }

    private static bool Run(void* system, uint width, uint height, VWSDK.PIXEL_FORMAT pixelFormat, uint frames)
    {
        uint interfaces;
        uint cameras;
        void* networkInterface;
        void* opened = null;
        double temperature;
        // The && chain stops at the first failing call, which Check has already printed. The
        // interface is opened last, so nothing needs closing on failure here. cameras is later
        // overwritten with interface 0's own count.
        if (!Check("VwDiscovery", Module1.VwDiscovery(system)) || !Check("VwGetNumInterfaces", Module1.VwGetNumInterfaces(system, &interfaces))
            || !Check("VwGetNumCameras", Module1.VwGetNumCameras(system, &cameras)) || !Check("VwOpenInterfaceByIndex", Module1.VwOpenInterfaceByIndex(system, 0, &networkInterface)))
        {
            return false;
        }
        System.Console.WriteLine($"interfaces: {interfaces}, cameras: {cameras}");
        // networkInterface had its address taken, and C# forbids lambdas from capturing such a
        // local, so the lambdas below capture this copy; camera serves the same end for opened.
        void* first = networkInterface;
        try
        {
            if (!Check("InterfaceGetNumCameras", Module1.InterfaceGetNumCameras(first, &cameras)))
            {
                return false;
            }
            // Each lambda captures i but runs inside Read during the same iteration, so it always
            // sees the current index.
            for (uint i = 0; i < cameras; i++)
            {
                System.Console.WriteLine($"camera {i} of interface 0: {Read("InterfaceGetCameraName", (text, size) => Module1.InterfaceGetCameraName(first, i, text, size))}, ID {Read("InterfaceGetCameraID", (text, size) => Module1.InterfaceGetCameraID(first, i, text, size))}");
            }
            // Opens camera 0 of interface 0 with 4 buffers, no user pointer and OnImage as the
            // image callback.
            if (!Check("InterfaceOpenCamera", Module1.InterfaceOpenCamera(first, 0, &opened, 4, null, &OnImage)))
            {
                return false;
            }
            void* camera = opened;
            System.Console.WriteLine($"model: {Read("CameraGetDeviceModelName", (text, size) => Module1.CameraGetDeviceModelName(camera, 0, text, size))}");
            System.Console.WriteLine($"vendor: {Read("CameraGetDeviceVendorName", (text, size) => Module1.CameraGetDeviceVendorName(camera, 0, text, size))}");
            System.Console.WriteLine($"serial number: {Read("CameraGigEGetSerialNumber", (text, size) => Module1.CameraGigEGetSerialNumber(camera, text, size))}");
            if (Check("CameraGigEGetTemperature", Module1.CameraGigEGetTemperature(camera, &temperature)))
            {
                System.Console.WriteLine($"temperature: {temperature} C");
            }
            if (!Check("CameraSetWidth", Module1.CameraSetWidth(camera, width)) || !Check("CameraSetHeight", Module1.CameraSetHeight(camera, height))
                || !Check("CameraSetPixelFormat", Module1.CameraSetPixelFormat(camera, pixelFormat)))
            {
                return false;
            }
            System.Console.WriteLine($"snapping {frames} frames of {width} x {height} {pixelFormat}");
            if (!Check("CameraSnap", Module1.CameraSnap(camera, frames)))
            {
                return false;
            }
            uint delivered;
            uint lost;
            if (Check("CameraGetStreamInfo", Module1.CameraGetStreamInfo(camera, VWSDK.STREAM_INFO.STREAM_INFO_NUM_DELIVERED, &delivered))
                && Check("CameraGetStreamInfo", Module1.CameraGetStreamInfo(camera, VWSDK.STREAM_INFO.STREAM_INFO_NUM_LOST, &lost)))
            {
                System.Console.WriteLine($"stream: {delivered} frames delivered, {lost} lost");
            }
            // Cleared before the explicit close so the finally does not close the camera a second
            // time; that close's result becomes Run's result.
            opened = null;
            return Check("CameraClose", Module1.CameraClose(camera));
        }
        finally
        {
            // opened is still set only when an early return or an exception followed a successful
            // open.
            if (opened != null)
            {
                Check("CameraClose", Module1.CameraClose(opened));
            }
            Check("InterfaceCloseInterface", Module1.InterfaceCloseInterface(first));
        }
    }

    private static void OnImage(void* userPointer, void* image, ulong size)
    {
        // This is the 32-bit FNV-1a offset basis, and the multiplier below is the FNV prime. uint
        // arithmetic wraps modulo 2^32 outside a checked context.
        uint checksum = 2166136261; // FNV-1a
        for (ulong i = 0; i < size; i++)
        {
            checksum = (checksum ^ ((byte*)image)[i]) * 16777619;
        }
        System.Console.WriteLine($"frame {frame++}: {size} bytes, checksum {checksum:X8}");
    }

    private static string Read(string call, TextCall get)
    {
        sbyte* text = stackalloc sbyte[64];
        ulong size = 64;
        // Returns "?" when the call fails, so one failed name or ID does not stop the listing. new
        // string(sbyte*) reads up to the first zero byte.
        return Check(call, get(text, &size)) ? new string(text) : "?";
    }

    private static bool Check(string call, VWSDK.RESULT result)
    {
        // A failure is printed with the call's name and the result's enum name; success prints
        // nothing.
        if (result != VWSDK.RESULT.SUCCESS)
        {
            System.Console.WriteLine($"{call}: {result}");
        }
        return result == VWSDK.RESULT.SUCCESS;
    }
}
