// The camera (VwCamera) methods behind the module's Camera* calls, and the feature access by name
// that GenApi gives the device.
internal partial class Module1
{
    // GenTL's event type of a filled buffer, and the buffer info commands the frames are read with.
    internal const int EVENT_NEW_BUFFER = 1;
    internal const int BUFFER_INFO_BASE = 0;
    internal const int BUFFER_INFO_SIZE_FILLED = 9;
    /// <summary>
    /// IFOpenDevice gets this access mode when a camera opens; ACQ_QUEUE_ALL_DISCARD is the flush
    /// mode that FreeBuffers uses.
    /// </summary>
    internal const int DEVICE_ACCESS_EXCLUSIVE = 4;
    internal const int ACQ_QUEUE_ALL_DISCARD = 4;

    // How long a new camera waits for a frame, in milliseconds.
    internal const uint DefaultAcquisitionTimeout = 1000;

    // The UART window in the camera's memory: a command written at its start runs at once, and its
    // reply stands at the reply address.
    internal const ulong UARTCommandAddress = 0xF000;
    internal const ulong UARTReplyAddress = 0xF100;
    internal const uint UARTWindowSize = 0x100;

    /// <summary>
    /// Reads a named feature as text into value, with size passing the buffer's capacity in. type
    /// picks value, minimum, maximum or increment, as GetFeature uses it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevGetFeature(void* device, sbyte* name, int type, sbyte* value, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevSetFeature(void* device, sbyte* name, sbyte* value);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevGetFeatureEntries(void* device, sbyte* name, sbyte* entries, ulong* size);

    /// <summary>
    /// A null interface is rejected here because OpenCamera dereferences it at once.
    /// </summary>
    internal static unsafe VWSDK.RESULT InterfaceOpenCamera(void* hInterface, uint nCamIndex, void** phCamera, uint nBufferNum, void* pUserPointer, delegate*<void*, void*, ulong, void> fpImageCallback)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return OpenCamera((VWSDK.VwInterface*)hInterface, nCamIndex, (VWSDK.VwCamera**)phCamera, nBufferNum, pUserPointer, fpImageCallback);
    }

    /// <summary>
    /// Opens the device and its first data stream and registers for new-buffer events, each step
    /// running only if the one before returned 0. It then builds the camera record, links it into
    /// the system's list and sizes its buffers to the device's current width, height and pixel
    /// format.
    /// </summary>
    internal static unsafe VWSDK.RESULT OpenCamera(VWSDK.VwInterface* self, uint nCamIndex, VWSDK.VwCamera** phCamera, uint nBufferNum, void* pUserPointer, delegate*<void*, void*, ulong, void> fpImageCallback)
    {
        // One 256-byte buffer holds the device ID first and then the stream ID.
        sbyte* id = stackalloc sbyte[256];
        ulong size = 256;
        void* device = null;
        void* dataStream = null;
        void* newBufferEvent = null;
        uint width = 0;
        uint height = 0;
        VWSDK.PIXEL_FORMAT pixelFormat = 0;
        if (phCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        int result = IFGetDeviceID(self->Interface, nCamIndex, id, &size);
        if (result == 0)
        {
            result = IFOpenDevice(self->Interface, id, DEVICE_ACCESS_EXCLUSIVE, &device);
        }
        if (result == 0)
        {
            // Reset to the full capacity because the previous call received size through its
            // pointer.
            size = 256;
            result = DevGetDataStreamID(device, 0, id, &size);
        }
        if (result == 0)
        {
            result = DevOpenDataStream(device, id, &dataStream);
        }
        if (result == 0)
        {
            result = GCRegisterEvent(dataStream, EVENT_NEW_BUFFER, &newBufferEvent);
        }
        // On failure the stream and then the device are closed. The event is registered last, so
        // it never needs undoing here.
        if (result != 0)
        {
            if (dataStream != null)
            {
                DSClose(dataStream);
            }
            if (device != null)
            {
                DevClose(device);
            }
            return ToResult(result);
        }
        VWSDK.VwCamera* camera = (VWSDK.VwCamera*)@new((ulong)sizeof(VWSDK.VwCamera));
        *camera = default;
        camera->Device = device;
        camera->DataStream = dataStream;
        camera->NewBufferEvent = newBufferEvent;
        camera->AcquisitionTimeout = DefaultAcquisitionTimeout;
        camera->UserPointer = pUserPointer;
        camera->ImageCallback = fpImageCallback;
        InitSerial(&camera->Serial);
        SetSerialCamera(&camera->Serial, camera);
        camera->VwGigE = self->VwGigE;
        // The camera is pushed onto the front of the system's list before its format is read. The
        // failure path can then hand it to CloseCamera, which finds it there.
        camera->Next = self->VwGigE->Cameras;
        self->VwGigE->Cameras = camera;
        VWSDK.RESULT formatResult = bkv(camera, &width);
        if (formatResult == VWSDK.RESULT.SUCCESS)
        {
            formatResult = bkw(camera, &height);
        }
        if (formatResult == VWSDK.RESULT.SUCCESS)
        {
            formatResult = bkz(camera, &pixelFormat);
        }
        if (formatResult == VWSDK.RESULT.SUCCESS)
        {
            // Buffers are sized from the format the device reports now, not from values the caller
            // passed.
            formatResult = ChangeBufferFormat(camera, nBufferNum, width, height, pixelFormat);
        }
        if (formatResult != VWSDK.RESULT.SUCCESS)
        {
            CloseCamera(self->VwGigE, camera);
            return formatResult;
        }
        *phCamera = camera;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// Walks the list through a pointer to each link, so the head and inner nodes unlink the same
    /// way. A camera not in the list, including one already closed, gives ERROR_INVALID_HANDLE and
    /// is not destroyed.
    /// </summary>
    internal static unsafe VWSDK.RESULT CloseCamera(VWSDK.VwGigE* pVwGigE, VWSDK.VwCamera* pCamera)
    {
        VWSDK.VwCamera** link = &pVwGigE->Cameras;
        if (pCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        while (*link != null && *link != pCamera)
        {
            link = &(*link)->Next;
        }
        if (*link == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_HANDLE;
        }
        *link = pCamera->Next;
        DestroyCamera(pCamera, 1);
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// Tears down in reverse of OpenCamera. The grab thread stops first, so nothing still waits on
    /// the event or uses the buffers when they are freed; the stream closes before the device.
    /// </summary>
    internal static unsafe void DestructCamera(VWSDK.VwCamera* self)
    {
        bku(self);
        FreeBuffers(self);
        GCUnregisterEvent(self->DataStream, EVENT_NEW_BUFFER);
        DSClose(self->DataStream);
        DevClose(self->Device);
    }

    // Discards the stream's queued buffers, then revokes the camera's buffers from it and frees them.
    internal static unsafe void FreeBuffers(VWSDK.VwCamera* self)
    {
        // Queued buffers are discarded first so that every announced buffer can be revoked.
        DSFlushQueue(self->DataStream, ACQ_QUEUE_ALL_DISCARD);
        for (uint i = 0; i < self->BufferNum; i++)
        {
            void* buffer;
            void* privateData;
            // Only a buffer that the stream handed back is freed.
            if (DSRevokeBuffer(self->DataStream, self->BufferHandles[i], &buffer, &privateData) == 0)
            {
                delete(buffer);
            }
        }
        if (self->BufferHandles != null)
        {
            delete(self->BufferHandles);
        }
        // Null and zero mark the camera as having no buffers, so a second call frees nothing
        // again.
        self->BufferHandles = null;
        self->BufferNum = 0;
    }

    // Waits for the next filled buffer, hands its image to the callback and queues it again.
    internal static unsafe int DeliverFrame(VWSDK.VwCamera* self)
    {
        // The event data's first pointer is the filled buffer's handle.
        void** eventData = stackalloc void*[2];
        ulong size = (ulong)(2 * sizeof(void*));
        void* image;
        ulong filled = 0;
        int type;
        // Waits up to AcquisitionTimeout milliseconds. A failed wait returns at once, with no
        // buffer to requeue.
        int result = EventGetData(self->NewBufferEvent, eventData, &size, self->AcquisitionTimeout);
        if (result != 0)
        {
            return result;
        }
        // size is reset before each DSGetBufferInfo because each call receives it through the
        // pointer. The base is a pointer and the filled size is a ulong.
        size = (ulong)sizeof(void*);
        result = DSGetBufferInfo(self->DataStream, eventData[0], BUFFER_INFO_BASE, &type, &image, &size);
        if (result == 0)
        {
            size = sizeof(ulong);
            result = DSGetBufferInfo(self->DataStream, eventData[0], BUFFER_INFO_SIZE_FILLED, &type, &filled, &size);
        }
        // The callback gets the filled byte count, not the buffer's allocated size.
        if (result == 0 && self->ImageCallback != null)
        {
            ((delegate*<void*, void*, ulong, void>)self->ImageCallback)(self->UserPointer, image, filled);
        }
        // The buffer is queued again whatever the info calls returned, so the stream keeps its
        // full set of buffers.
        DSQueueBuffer(self->DataStream, eventData[0]);
        return result;
    }

    /// <summary>
    /// Snaps nFrame frames on the calling thread. Each DeliverFrame runs the image callback before
    /// the next wait, and the first failure ends the loop.
    /// </summary>
    internal static unsafe VWSDK.RESULT bkr(VWSDK.VwCamera* self, uint nFrame)
    {
        int result = DSStartAcquisition(self->DataStream, 0, nFrame);
        if (result != 0)
        {
            return ToResult(result);
        }
        for (uint i = 0; result == 0 && i < nFrame; i++)
        {
            result = DeliverFrame(self);
        }
        // Acquisition is stopped on every path after a successful start. The first failure, or 0,
        // is mapped by ToResult.
        DSStopAcquisition(self->DataStream, 0);
        return ToResult(result);
    }

    internal static unsafe VWSDK.RESULT bks(VWSDK.VwCamera* self)
    {
        // A frame count of ulong.MaxValue keeps acquisition running until bku stops it.
        int result = DSStartAcquisition(self->DataStream, 0, ulong.MaxValue);
        if (result != 0)
        {
            return ToResult(result);
        }
        System.Threading.Thread thread = new System.Threading.Thread(GrabFrames);
        // A background thread does not keep the process alive if the camera is never stopped.
        thread.IsBackground = true;
        // The thread is kept behind a GCHandle stored in the camera, so bku can find it and join
        // it.
        self->GrabThread = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(thread)).ToPointer();
        // The camera pointer travels as an IntPtr because the thread start takes an object.
        thread.Start((System.IntPtr)self);
        return VWSDK.RESULT.SUCCESS;
    }

    // The grab thread: delivers frames until the wait for one is aborted.
    internal static unsafe void GrabFrames(object camera)
    {
        int result;
        do
        {
            // Any result other than 0 and -1011 ends the thread. The wait that bku's EventKill
            // interrupts is how it normally stops.
            result = DeliverFrame((VWSDK.VwCamera*)(System.IntPtr)camera);
        } while (result == 0 || result == -1011);
    }

    internal static unsafe VWSDK.RESULT bku(VWSDK.VwCamera* self)
    {
        // Without a grab thread only the acquisition stop below runs, as after a snap.
        if (self->GrabThread != null)
        {
            System.Runtime.InteropServices.GCHandle thread = System.Runtime.InteropServices.GCHandle.FromIntPtr((System.IntPtr)self->GrabThread);
            // EventKill wakes the thread's pending wait so it can leave its loop. Join then waits
            // for the thread, and the handle is freed.
            EventKill(self->NewBufferEvent);
            ((System.Threading.Thread)thread.Target).Join();
            thread.Free();
            self->GrabThread = null;
        }
        return ToResult(DSStopAcquisition(self->DataStream, 0));
    }

    // Reads a feature of the camera as text: type 0 its value, 1 its minimum, 2 its maximum, 3 its increment.
    internal static unsafe int GetFeature(VWSDK.VwCamera* self, string name, int type, out string value)
    {
        sbyte* text = stackalloc sbyte[256];
        ulong size = 256;
        int result;
        // The name goes out as NUL-terminated ASCII, and fixed pins the byte array during the
        // native call.
        fixed (byte* pName = System.Text.Encoding.ASCII.GetBytes(name + "\0"))
        {
            result = DevGetFeature(self->Device, (sbyte*)pName, type, text, &size);
        }
        // value is null whenever the call fails, so callers read it only after checking for 0.
        value = result == 0 ? new string(text) : null;
        return result;
    }

    internal static unsafe int SetFeature(VWSDK.VwCamera* self, string name, string value)
    {
        fixed (byte* pName = System.Text.Encoding.ASCII.GetBytes(name + "\0"), pValue = System.Text.Encoding.ASCII.GetBytes(value + "\0"))
        {
            return DevSetFeature(self->Device, (sbyte*)pName, (sbyte*)pValue);
        }
    }

    internal static unsafe VWSDK.RESULT GetIntegerFeature(VWSDK.VwCamera* self, string name, uint* pValue)
    {
        string value;
        if (pValue == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        // The device's text must parse as an unsigned decimal in invariant culture; otherwise
        // uint.Parse throws instead of returning a RESULT.
        int result = GetFeature(self, name, 0, out value);
        if (result == 0)
        {
            *pValue = uint.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }
        return ToResult(result);
    }

    internal static unsafe VWSDK.RESULT bkv(VWSDK.VwCamera* self, uint* pWidth)
    {
        return GetIntegerFeature(self, "Width", pWidth);
    }

    internal static unsafe VWSDK.RESULT bkw(VWSDK.VwCamera* self, uint* pHeight)
    {
        return GetIntegerFeature(self, "Height", pHeight);
    }

    /// <summary>
    /// Sets the device first and, only if the device accepts, rebuilds the buffers for the new
    /// width with the current height, format and buffer count. bky and bla do the same for height
    /// and pixel format.
    /// </summary>
    internal static unsafe VWSDK.RESULT bkx(VWSDK.VwCamera* self, uint nWidth)
    {
        int result = SetFeature(self, "Width", nWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
        if (result != 0)
        {
            return ToResult(result);
        }
        return ChangeBufferFormat(self, self->BufferNum, nWidth, self->Height, self->PixelFormat);
    }

    internal static unsafe VWSDK.RESULT bky(VWSDK.VwCamera* self, uint nHeight)
    {
        int result = SetFeature(self, "Height", nHeight.ToString(System.Globalization.CultureInfo.InvariantCulture));
        if (result != 0)
        {
            return ToResult(result);
        }
        return ChangeBufferFormat(self, self->BufferNum, self->Width, nHeight, self->PixelFormat);
    }

    internal static unsafe VWSDK.RESULT bkz(VWSDK.VwCamera* self, VWSDK.PIXEL_FORMAT* pPixelFormat)
    {
        string value;
        if (pPixelFormat == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        // Enum.Parse maps the device's text to the PIXEL_FORMAT member of that name; text that
        // names no member throws.
        int result = GetFeature(self, "PixelFormat", 0, out value);
        if (result == 0)
        {
            *pPixelFormat = (VWSDK.PIXEL_FORMAT)System.Enum.Parse(typeof(VWSDK.PIXEL_FORMAT), value);
        }
        return ToResult(result);
    }

    internal static unsafe VWSDK.RESULT bla(VWSDK.VwCamera* self, VWSDK.PIXEL_FORMAT pixelFormat)
    {
        int result = SetFeature(self, "PixelFormat", pixelFormat.ToString());
        if (result != 0)
        {
            return ToResult(result);
        }
        return ChangeBufferFormat(self, self->BufferNum, self->Width, self->Height, pixelFormat);
    }

    /// <summary>
    /// The info calls copy the device's info into the caller's buffer, passing its size through
    /// pInfoSize, and discard the info type returned.
    /// </summary>
    internal static unsafe VWSDK.RESULT blt(VWSDK.VwCamera* self, int nIndex, sbyte* pInfo, ulong* pInfoSize)
    {
        int type;
        return ToResult(DevGetInfo(self->Device, DEVICE_INFO_VERSION, &type, pInfo, pInfoSize));
    }

    internal static unsafe VWSDK.RESULT blu(VWSDK.VwCamera* self, int nIndex, sbyte* pInfo, ulong* pInfoSize)
    {
        int type;
        return ToResult(DevGetInfo(self->Device, DEVICE_INFO_ID, &type, pInfo, pInfoSize));
    }

    internal static unsafe VWSDK.RESULT blz(VWSDK.VwCamera* self, int nIndex, sbyte* pInfo, ulong* pInfoSize)
    {
        int type;
        return ToResult(DevGetInfo(self->Device, DEVICE_INFO_VENDOR, &type, pInfo, pInfoSize));
    }

    internal static unsafe VWSDK.RESULT bma(VWSDK.VwCamera* self, int nIndex, sbyte* pName, ulong* pNameSize)
    {
        int type;
        return ToResult(DevGetInfo(self->Device, DEVICE_INFO_MODEL, &type, pName, pNameSize));
    }

    internal static unsafe VWSDK.RESULT bms(VWSDK.VwCamera* self, sbyte* capSerialNumber, ulong* cbpSerialNumberSize)
    {
        int type;
        return ToResult(DevGetInfo(self->Device, DEVICE_INFO_SERIAL_NUMBER, &type, capSerialNumber, cbpSerialNumberSize));
    }

    /// <summary>
    /// The new timeout applies from the next DeliverFrame wait.
    /// </summary>
    internal static unsafe VWSDK.RESULT blv(VWSDK.VwCamera* self, uint nTimeOut)
    {
        self->AcquisitionTimeout = nTimeOut;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT blw(VWSDK.VwCamera* self, uint* pnTimeOut)
    {
        if (pnTimeOut == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        *pnTimeOut = self->AcquisitionTimeout;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// Frees the old buffers, records the format, then announces and queues nBufferNum new buffers.
    /// BufferNum counts only buffers the stream accepted, so FreeBuffers revokes exactly those.
    /// </summary>
    internal static unsafe VWSDK.RESULT ChangeBufferFormat(VWSDK.VwCamera* self, uint nBufferNum, uint nWidth, uint nHeight, VWSDK.PIXEL_FORMAT pixelFormat)
    {
        // Bytes per frame are width times height times the bit depth held in bits 16 to 23 of the
        // pixel format, divided by 8. For example, a format whose bits hold 12 gives 320 * 240 *
        // 12 / 8 = 115200 bytes. The product is taken in ulong.
        ulong size = (ulong)nWidth * nHeight * (((uint)pixelFormat >> 16) & 0xFF) / 8;
        int result = 0;
        FreeBuffers(self);
        self->Width = nWidth;
        self->Height = nHeight;
        self->PixelFormat = pixelFormat;
        // The handle array is sized for the requested count even if fewer buffers get announced.
        self->BufferHandles = (void**)@new((ulong)(nBufferNum * sizeof(void*)));
        while (result == 0 && self->BufferNum < nBufferNum)
        {
            void* buffer = @new(size);
            result = DSAnnounceBuffer(self->DataStream, buffer, size, null, &self->BufferHandles[self->BufferNum]);
            // A buffer the stream refused is freed here, since FreeBuffers never sees it.
            if (result != 0)
            {
                delete(buffer);
                break;
            }
            // An announced buffer counts even if queueing it fails, so it is still revoked later;
            // that failure then ends the loop.
            result = DSQueueBuffer(self->DataStream, self->BufferHandles[self->BufferNum]);
            self->BufferNum++;
        }
        return ToResult(result);
    }

    /// <summary>
    /// Reports the format and count that ChangeBufferFormat last recorded, not values read from the
    /// device.
    /// </summary>
    internal static unsafe VWSDK.RESULT bmf(VWSDK.VwCamera* self, uint* nBufferNum, uint* nWidth, uint* nHeight, VWSDK.PIXEL_FORMAT* pixelFormat)
    {
        if (nBufferNum == null || nWidth == null || nHeight == null || pixelFormat == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        *nBufferNum = self->BufferNum;
        *nWidth = self->Width;
        *nHeight = self->Height;
        *pixelFormat = self->PixelFormat;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT bmi(VWSDK.VwCamera* self, void** pDevHandle)
    {
        if (self == null || pDevHandle == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        *pDevHandle = self->Device;
        return VWSDK.RESULT.SUCCESS;
    }

    // Selects the balance ratio's channel: 0 red, 1 green, 2 blue.
    internal static unsafe int SelectRGBChannel(VWSDK.VwCamera* self, int nRGBType)
    {
        // A channel outside 0 to 2 returns -1009 before the selector is touched.
        if (nRGBType < 0 || nRGBType > 2)
        {
            return -1009;
        }
        return SetFeature(self, "BalanceRatioSelector", new[] { "Red", "Green", "Blue" }[nRGBType]);
    }

    internal static unsafe VWSDK.RESULT bmk(VWSDK.VwCamera* self, int nRGBType, double* dpRGBGainValue)
    {
        string value;
        if (dpRGBGainValue == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        // BalanceRatio reads the channel that BalanceRatioSelector names, so the channel is
        // selected first and stays selected afterwards.
        int result = SelectRGBChannel(self, nRGBType);
        if (result == 0)
        {
            result = GetFeature(self, "BalanceRatio", 0, out value);
            if (result == 0)
            {
                *dpRGBGainValue = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        return ToResult(result);
    }

    internal static unsafe VWSDK.RESULT bml(VWSDK.VwCamera* self, int nRGBType, double dRGBGainValue)
    {
        int result = SelectRGBChannel(self, nRGBType);
        if (result == 0)
        {
            // The "R" format writes the double so that its text parses back to the same value.
            result = SetFeature(self, "BalanceRatio", dRGBGainValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        }
        return ToResult(result);
    }

    internal static unsafe VWSDK.RESULT bmm(VWSDK.VwCamera* self, VWSDK.STREAM_INFO streamInfo, uint* nInfo)
    {
        ulong value;
        ulong size = sizeof(ulong);
        int type;
        if (nInfo == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        // The stream reports a 64-bit value, and only its low 32 bits are returned.
        int result = DSGetInfo(self->DataStream, (int)streamInfo, &type, &value, &size);
        if (result == 0)
        {
            *nInfo = (uint)value;
        }
        return ToResult(result);
    }

    internal static unsafe VWSDK.RESULT bmr(VWSDK.VwCamera* self, double* dpTemperature)
    {
        string value;
        int result = GetFeature(self, "DeviceTemperature", 0, out value);
        if (result == 0)
        {
            *dpTemperature = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }
        return ToResult(result);
    }

    /// <summary>
    /// Raw memory access on the device: Length passes the byte count through, for reads and writes
    /// alike.
    /// </summary>
    internal static unsafe VWSDK.RESULT bmt(VWSDK.VwCamera* self, void* pBuffer, long Address, long* Length)
    {
        return ToResult(GCReadPort(self->Device, (ulong)Address, pBuffer, (ulong*)Length));
    }

    internal static unsafe VWSDK.RESULT bmv(VWSDK.VwCamera* self, void* pBuffer, long Address, ulong* Length)
    {
        return ToResult(GCWritePort(self->Device, (ulong)Address, pBuffer, Length));
    }

    // bSyncCMD and bVerify: the device runs and checks each value as it is set, so a set that
    // returns has been run and verified.
    internal static unsafe VWSDK.RESULT bmx(VWSDK.VwCamera* self, sbyte* pCommand, sbyte* pArg, ulong cbArgSize, bool bSyncCMD, bool bVerify)
    {
        int length = 0;
        if (pCommand == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        // The argument ends at its first zero byte or after cbArgSize bytes, whichever comes
        // first. A null argument is sent as empty text.
        while (pArg != null && (ulong)length < cbArgSize && pArg[length] != 0)
        {
            length++;
        }
        return ToResult(SetFeature(self, new string(pCommand), pArg == null ? "" : new string(pArg, 0, length)));
    }

    /// <summary>
    /// nCmdType is passed as the feature type, the same codes that GetFeature takes.
    /// </summary>
    internal static unsafe VWSDK.RESULT bmy(VWSDK.VwCamera* self, sbyte* pCommand, sbyte* pArg, ulong* pArgSize, int nCmdType)
    {
        return ToResult(DevGetFeature(self->Device, pCommand, nCmdType, pArg, pArgSize));
    }

    internal static unsafe VWSDK.RESULT bnk(VWSDK.VwCamera* self, sbyte* pPropertyName, sbyte* pArg, ulong* pArgSize)
    {
        return ToResult(DevGetFeatureEntries(self->Device, pPropertyName, pArg, pArgSize));
    }

    // Runs a UART command through the camera's serial port and reads its reply.
    internal static unsafe int RunUARTCommand(VWSDK.VwSerial* serial, sbyte* pCommand, out string reply)
    {
        // The serial port holds its camera, which SetSerialCamera stored when the camera opened.
        VWSDK.VwCamera* camera = (VWSDK.VwCamera*)GetSerialCamera(serial);
        sbyte* data = stackalloc sbyte[(int)UARTWindowSize];
        uint length = 0;
        reply = null;
        // The command is copied up to its zero byte, and at most UARTWindowSize bytes.
        while (length < UARTWindowSize && pCommand[length] != 0)
        {
            data[length] = pCommand[length];
            length++;
        }
        // size is the command length plus its terminator, passed through AlignValue with 4. A size
        // beyond the window returns -1009, and nothing is written.
        ulong size = (ulong)AlignValue(serial, length + 1, 4, true);
        if (size > UARTWindowSize)
        {
            return -1009;
        }
        // Bytes after the command up to size are zeroed, so the terminator and any padding go out
        // as zeros.
        for (ulong i = length; i < size; i++)
        {
            data[i] = 0;
        }
        int result = GCWritePort(camera->Device, UARTCommandAddress, data, &size);
        if (result == 0)
        {
            // The whole reply window is read, and its last byte is forced to zero so the string
            // always ends inside the buffer.
            size = UARTWindowSize;
            result = GCReadPort(camera->Device, UARTReplyAddress, data, &size);
            data[UARTWindowSize - 1] = 0;
            reply = new string(data);
        }
        return result;
    }

    internal static unsafe VWSDK.RESULT bmz(VWSDK.VwCamera* self, sbyte* pCommand, sbyte* pArg, ulong* pArgSize)
    {
        string reply;
        if (pCommand == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        int result = RunUARTCommand(&self->Serial, pCommand, out reply);
        // A reply of exactly "ERROR" becomes RESULT.ERROR; any other reply is copied out as the
        // result text.
        if (result != 0 || reply == "ERROR")
        {
            return result != 0 ? ToResult(result) : VWSDK.RESULT.ERROR;
        }
        return CopyOutText(reply, pArg, pArgSize);
    }

    internal static unsafe VWSDK.RESULT bna(VWSDK.VwCamera* self, sbyte* pCommand)
    {
        string reply;
        if (pCommand == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        int result = RunUARTCommand(&self->Serial, pCommand, out reply);
        // Only a reply of exactly "OK" counts as success.
        if (result != 0 || reply != "OK")
        {
            return result != 0 ? ToResult(result) : VWSDK.RESULT.ERROR;
        }
        return VWSDK.RESULT.SUCCESS;
    }
}
