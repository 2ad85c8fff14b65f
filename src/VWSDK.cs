// The native classes and values of the camera API behind Module1's C-style calls.
namespace VWSDK
{
    /// <summary>
    /// The values follow declaration order, with SUCCESS being 0. Inserting or reordering members
    /// changes every code after that point.
    /// </summary>
    internal enum RESULT
    {
        SUCCESS,
        ERROR,
        ERROR_ACCESS_DENIED,
        ERROR_DATASTREAM,
        ERROR_DEVICE,
        ERROR_INVALID_ADDRESS,
        ERROR_INVALID_HANDLE,
        ERROR_INVALID_PARAMETER,
        ERROR_NOT_INITIALIZED,
        ERROR_NO_CAMERA,
        ERROR_RESOURCE_IN_USE,
        ERROR_TRANSFER
    }

    // Named as the device names them; the values are the GigE Vision pixel format codes,
    // bits per pixel in ((uint)format >> 16) & 0xFF.
    internal enum PIXEL_FORMAT : uint
    {
        Mono8 = 0x01080001,
        Mono16 = 0x01100007,
        RGB8 = 0x02180014,
        /// <summary>
        /// Its bit depth is 0x0C (12), so a 320×240 frame takes 320·240·12/8 = 115200 bytes.
        /// </summary>
        Mono12Packed = 0x010C0006
    }

    // The data stream's info commands (DSGetInfo).
    internal enum STREAM_INFO
    {
        STREAM_INFO_NUM_DELIVERED = 1,
        STREAM_INFO_NUM_LOST = 2
    }

    /// <summary>
    /// TL is the handle TLOpen returned. Cameras heads a singly linked list through VwCamera.Next,
    /// which CloseCameras drains.
    /// </summary>
    internal unsafe struct VwGigE
    {
        internal void* TL;
        internal VwCamera* Cameras;
    }

    /// <summary>
    /// Every field starts at zero from NewInterface. TL copies the owning system's handle, and
    /// VwGigE points back to that system.
    /// </summary>
    internal unsafe struct VwInterface
    {
        internal void* TL;
        internal void* Interface;
        internal VwGigE* VwGigE;
        internal int PacketResend;
        internal int PacketResendFrequently;
        internal int LAGMode;
        internal uint ImageReceivingTimeout;
        internal uint ImageRetransTimeout;
    }

    internal unsafe struct VwSerial
    {
        internal void* Camera;
    }

    /// <summary>
    /// Next links the cameras of one system into the list whose head is VwGigE.Cameras. VwGigE
    /// points back to the owner.
    /// </summary>
    internal unsafe struct VwCamera
    {
        internal void* Device;
        internal void* DataStream;
        internal void* NewBufferEvent;
        internal void** BufferHandles;
        internal uint BufferNum;
        internal uint Width;
        internal uint Height;
        internal PIXEL_FORMAT PixelFormat;
        internal uint AcquisitionTimeout;
        internal void* UserPointer;
        internal void* ImageCallback;
        internal void* GrabThread;
        /// <summary>
        /// The serial part is held by value, so it lives and dies with its camera.
        /// </summary>
        internal VwSerial Serial;
        internal VwGigE* VwGigE;
        internal VwCamera* Next;
    }

    internal struct MyPort
    {
    }

    internal struct _PROPERTY
    {
    }
}

namespace VwGenICam
{
    internal enum INTERFACE_INFO_CMD_LIST
    {
        ID = 0,
        DISPLAYNAME = 1,
        TLTYPE = 2
    }
}

/// <summary>
/// GIGE is 0. The same value is passed to both GCInitMultiIFLib and GCCloseMultiIFLib, so the
/// library that OpenSystem opens is the one that gets closed.
/// </summary>
internal enum TLI_INTERFACE
{
    GIGE
}
