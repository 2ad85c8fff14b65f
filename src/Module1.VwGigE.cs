// The system (VwGigE) and interface (VwInterface) methods behind the module's Vw* and Interface* calls.
internal partial class Module1
{
    // The system that CameraClose closes cameras under: the one opened last.
    internal static unsafe VWSDK.VwGigE* aqh;

    // The transport layer's device info commands (DevGetInfo, IFGetDeviceInfo).
    internal const int DEVICE_INFO_ID = 0;
    internal const int DEVICE_INFO_VENDOR = 1;
    internal const int DEVICE_INFO_MODEL = 2;
    internal const int DEVICE_INFO_DISPLAYNAME = 4;
    internal const int DEVICE_INFO_SERIAL_NUMBER = 7;
    internal const int DEVICE_INFO_VERSION = 8;

    // How long discovery and force-IP wait for the cameras' answers, in milliseconds.
    internal const ulong DiscoveryTimeout = 1000;

    /// <summary>
    /// Rejects a null out pointer, then hands the slot to OpenSystem, which writes it only when the
    /// transport layer opens; on any failure the caller's handle is left as it was.
    /// </summary>
    internal static unsafe VWSDK.RESULT OpenVwGigE(void** phVwGigE)
    {
        if (phVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return OpenSystem((VWSDK.VwGigE**)phVwGigE);
    }

    /// <summary>
    /// Initializes the GigE multi-interface library, then opens the transport layer. If TLOpen
    /// fails, the library is closed again, so a failed call leaves nothing initialized. Either
    /// error goes through ToGigEResult. Only after both succeed is a VwGigE allocated with an empty
    /// camera list, written to the caller and recorded in aqh.
    /// </summary>
    internal static unsafe VWSDK.RESULT OpenSystem(VWSDK.VwGigE** phVwGigE)
    {
        void* tl = null;
        int result = GCInitMultiIFLib(TLI_INTERFACE.GIGE);
        if (result == 0)
        {
            result = TLOpen(&tl);
            if (result != 0)
            {
                GCCloseMultiIFLib(TLI_INTERFACE.GIGE);
            }
        }
        if (result != 0)
        {
            return ToGigEResult(result);
        }
        // Both fields of the fresh block are assigned right below, so no zeroing is needed here; a
        // field added to VwGigE would need its own assignment.
        VWSDK.VwGigE* self = (VWSDK.VwGigE*)@new((ulong)sizeof(VWSDK.VwGigE));
        self->TL = tl;
        self->Cameras = null;
        *phVwGigE = self;
        // Each successful open overwrites aqh, so with two systems open, aqh holds only the later
        // one.
        aqh = self;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// Undoes OpenSystem in reverse order: the transport layer first, then the library it was
    /// opened from.
    /// </summary>
    internal static unsafe void CloseSystem(VWSDK.VwGigE* self)
    {
        TLClose(self->TL);
        GCCloseMultiIFLib(TLI_INTERFACE.GIGE);
    }

    /// <summary>
    /// Takes the handle as an integer and casts it back to the VwGigE. The loop always closes the
    /// current list head and stops only when Cameras is null, so it relies on CloseCamera unlinking
    /// the camera it closes; otherwise it would close the same camera forever.
    /// </summary>
    internal static unsafe void CloseCameras(ulong vwGigeHandle)
    {
        VWSDK.VwGigE* self = (VWSDK.VwGigE*)vwGigeHandle;
        while (self->Cameras != null)
        {
            CloseCamera(self, self->Cameras);
        }
    }

    // Opens the interface at index on the transport layer.
    internal static unsafe int OpenTLInterface(VWSDK.VwGigE* self, uint index, void** networkInterface)
    {
        // The interface ID is fetched into a 256-byte stack buffer; size carries that capacity in.
        // A failure comes back as the raw transport-layer code, which every caller translates
        // itself.
        sbyte* id = stackalloc sbyte[256];
        ulong size = 256;
        int result = TLGetInterfaceID(self->TL, index, id, &size);
        if (result != 0)
        {
            return result;
        }
        return TLOpenInterface(self->TL, id, networkInterface);
    }

    internal static unsafe VWSDK.RESULT GetNumInterfaces(VWSDK.VwGigE* self, uint* pNumInterfaces)
    {
        return ToGigEResult(TLGetNumInterfaces(self->TL, pNumInterfaces));
    }

    /// <summary>
    /// Adds up the device counts of all interfaces, opening and closing each one in turn. The total
    /// is reset to 0 after the interface count is read, so a failed count still reports 0 with its
    /// error. Counting stops at the first failing interface, keeping the partial sum. For example,
    /// two interfaces with 3 and 1 devices give 4.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetNumCameras(VWSDK.VwGigE* self, uint* aPNumCamera)
    {
        uint interfaces;
        uint count = 0;
        if (aPNumCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        VWSDK.RESULT result = GetNumInterfaces(self, &interfaces);
        *aPNumCamera = 0;
        for (uint i = 0; result == VWSDK.RESULT.SUCCESS && i < interfaces; i++)
        {
            result = GetNumCameras(self, i, &count);
            *aPNumCamera += count;
        }
        return result;
    }

    /// <summary>
    /// Opens the interface by index only for the count and closes it whenever the open succeeded,
    /// even if IFGetNumDevices failed.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetNumCameras(VWSDK.VwGigE* self, uint nInterfaceIndex, uint* aPNumCamera)
    {
        void* networkInterface;
        int result = OpenTLInterface(self, nInterfaceIndex, &networkInterface);
        if (result == 0)
        {
            result = IFGetNumDevices(networkInterface, aPNumCamera);
            IFClose(networkInterface);
        }
        return ToGigEResult(result);
    }

    /// <summary>
    /// Does the same as the index overload, but opens the interface by its name, so no ID lookup is
    /// needed.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetNumCameras(VWSDK.VwGigE* self, sbyte* pInterfaceName, uint* aPNumCamera)
    {
        void* networkInterface;
        int result = TLOpenInterface(self->TL, pInterfaceName, &networkInterface);
        if (result == 0)
        {
            result = IFGetNumDevices(networkInterface, aPNumCamera);
            IFClose(networkInterface);
        }
        return ToGigEResult(result);
    }

    /// <summary>
    /// On success, the opened transport interface is wrapped in a new VwInterface that the caller
    /// owns and must release with CloseInterface. On failure, *phInterface is not written.
    /// </summary>
    internal static unsafe VWSDK.RESULT OpenInterface(VWSDK.VwGigE* self, uint nIndex, VWSDK.VwInterface** phInterface)
    {
        void* networkInterface;
        if (phInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        int result = OpenTLInterface(self, nIndex, &networkInterface);
        if (result == 0)
        {
            *phInterface = NewInterface(self, networkInterface);
        }
        return ToGigEResult(result);
    }

    /// <summary>
    /// Opens the interface by name instead of index, with the same ownership and failure rules as
    /// the index overload.
    /// </summary>
    internal static unsafe VWSDK.RESULT OpenInterface(VWSDK.VwGigE* self, sbyte* pInterfaceName, VWSDK.VwInterface** phInterface)
    {
        void* networkInterface;
        if (phInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        int result = TLOpenInterface(self->TL, pInterfaceName, &networkInterface);
        if (result == 0)
        {
            *phInterface = NewInterface(self, networkInterface);
        }
        return ToGigEResult(result);
    }

    /// <summary>
    /// Zeroes the whole block first, so packet resend, LAG mode and both timeouts start at 0. Then
    /// it stores the system's transport layer, the open interface and a back pointer that
    /// GetVwGigEHandle hands out later.
    /// </summary>
    internal static unsafe VWSDK.VwInterface* NewInterface(VWSDK.VwGigE* self, void* networkInterface)
    {
        VWSDK.VwInterface* pInterface = (VWSDK.VwInterface*)@new((ulong)sizeof(VWSDK.VwInterface));
        *pInterface = default;
        pInterface->TL = self->TL;
        pInterface->Interface = networkInterface;
        pInterface->VwGigE = self;
        return pInterface;
    }

    /// <summary>
    /// Refreshes the device list of every interface, giving each IFUpdateDeviceList call
    /// DiscoveryTimeout (1000 ms), so more interfaces mean a longer call. The changed flag is not
    /// used. The first failure stops the walk and is returned.
    /// </summary>
    internal static unsafe VWSDK.RESULT Discovery(VWSDK.VwGigE* self)
    {
        uint interfaces;
        int result = TLGetNumInterfaces(self->TL, &interfaces);
        for (uint i = 0; result == 0 && i < interfaces; i++)
        {
            void* networkInterface;
            bool changed;
            result = OpenTLInterface(self, i, &networkInterface);
            if (result == 0)
            {
                result = IFUpdateDeviceList(networkInterface, &changed, DiscoveryTimeout);
                IFClose(networkInterface);
            }
        }
        return ToGigEResult(result);
    }

    internal static unsafe VWSDK.RESULT ForceIP(VWSDK.VwGigE* self, byte* pMAC, uint nIP, uint nSubnet, uint nGateway)
    {
        uint interfaces;
        int result = TLGetNumInterfaces(self->TL, &interfaces);
        if (result != 0)
        {
            return ToGigEResult(result);
        }
        // Seeds a nonzero code so that the loop runs at least once. With no interfaces, this code
        // is what gets translated and returned.
        result = -10002;
        // Tries the interfaces in order and stops at the first one where IFSetForceIP returns 0,
        // so later interfaces are never tried. If all of them fail, the last failure is returned.
        for (uint i = 0; result != 0 && i < interfaces; i++)
        {
            void* networkInterface;
            result = OpenTLInterface(self, i, &networkInterface);
            if (result == 0)
            {
                result = IFSetForceIP(networkInterface, pMAC, nIP, nSubnet, nGateway, DiscoveryTimeout);
                IFClose(networkInterface);
            }
        }
        return ToGigEResult(result);
    }

    internal static unsafe VWSDK.RESULT ParseIPAddress(VWSDK.VwGigE* self, sbyte* pIPAddress, ulong nSize, uint* pIPDecimal)
    {
        if (pIPAddress == null || pIPDecimal == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        int length = 0;
        while ((ulong)length < nSize && pIPAddress[length] != 0)
        {
            length++;
        }
        string[] octets = new string(pIPAddress, 0, length).Split('.');
        uint value = 0;
        if (octets.Length != 4)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        foreach (string octet in octets)
        {
            byte number;
            if (!byte.TryParse(octet, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
            }
            // Each octet shifts the earlier ones up by 8 bits, so after four octets the first one
            // sits in bits 24..31.
            value = (value << 8) | number;
        }
        *pIPDecimal = value;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT FormatIPAddress(VWSDK.VwGigE* self, uint dwIPDecimal, sbyte* pIPAddress, ulong* pArgSize)
    {
        return CopyOutText((dwIPDecimal >> 24) + "." + ((dwIPDecimal >> 16) & 0xFF) + "." + ((dwIPDecimal >> 8) & 0xFF) + "." + (dwIPDecimal & 0xFF), pIPAddress, pArgSize);
    }

    // Copies text out by the module's one rule: the caller's size in, the needed size (with the
    // terminating zero) out, ERROR_INVALID_PARAMETER when the buffer is too small.
    internal static unsafe VWSDK.RESULT CopyOutText(string text, sbyte* buffer, ulong* size)
    {
        if (size == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        ulong given = *size;
        *size = (ulong)text.Length + 1;
        if (buffer == null || given < *size)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        for (int i = 0; i < text.Length; i++)
        {
            // Each character is narrowed to one byte. Digits and dots are ASCII, so the IP text
            // survives this unchanged.
            buffer[i] = (sbyte)text[i];
        }
        buffer[text.Length] = 0;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// Counts through the interface handle this VwInterface already holds, without opening it
    /// again.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetNumCameras(VWSDK.VwInterface* self, uint* pNumDevices)
    {
        return ToInterfaceResult(IFGetNumDevices(self->Interface, pNumDevices));
    }

    /// <summary>
    /// Looks up the device ID by index, then asks for that device's display name. pName and
    /// pNameSize go straight to IFGetDeviceInfo, so the size rules here are the transport layer's,
    /// not CopyOutText's. The returned info type is not used.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetCameraName(VWSDK.VwInterface* self, uint nCamIndex, sbyte* pName, ulong* pNameSize)
    {
        sbyte* id = stackalloc sbyte[256];
        ulong size = 256;
        int type;
        int result = IFGetDeviceID(self->Interface, nCamIndex, id, &size);
        if (result == 0)
        {
            result = IFGetDeviceInfo(self->Interface, id, DEVICE_INFO_DISPLAYNAME, &type, pName, pNameSize);
        }
        return ToInterfaceResult(result);
    }

    internal static unsafe VWSDK.RESULT GetCameraID(VWSDK.VwInterface* self, uint nCamIndex, sbyte* pID, ulong* pIDSize)
    {
        return ToInterfaceResult(IFGetDeviceID(self->Interface, nCamIndex, pID, pIDSize));
    }

    /// <summary>
    /// The parameter is typed as a VwGigE pointer but is used as a slot that receives one: it gets
    /// the back pointer stored by NewInterface.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetVwGigEHandle(VWSDK.VwInterface* self, VWSDK.VwGigE* phVwGigEHandle)
    {
        if (phVwGigEHandle == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        *(VWSDK.VwGigE**)phVwGigEHandle = self->VwGigE;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// Like the other setters and getters below, this only stores or reads a field on the
    /// VwInterface. Nothing reaches the transport layer, and any value is accepted.
    /// </summary>
    internal static unsafe VWSDK.RESULT UsePacketResend(VWSDK.VwInterface* self, int bUse)
    {
        self->PacketResend = bUse;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT UsePacketResendFrequently(VWSDK.VwInterface* self, int bUse)
    {
        self->PacketResendFrequently = bUse;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT UseLAGMode(VWSDK.VwInterface* self, int bUse)
    {
        self->LAGMode = bUse;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT SetImageReceivingTimeout(VWSDK.VwInterface* self, uint unTimeout)
    {
        self->ImageReceivingTimeout = unTimeout;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT GetImageReceivingTimeout(VWSDK.VwInterface* self, uint* unTimeout)
    {
        if (unTimeout == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        *unTimeout = self->ImageReceivingTimeout;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT SetImageRetransTimeout(VWSDK.VwInterface* self, uint unTimeout)
    {
        self->ImageRetransTimeout = unTimeout;
        return VWSDK.RESULT.SUCCESS;
    }

    internal static unsafe VWSDK.RESULT GetImageRetransTimeout(VWSDK.VwInterface* self, uint* unTimeout)
    {
        if (unTimeout == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        *unTimeout = self->ImageRetransTimeout;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// The struct is freed whatever IFClose returns, so the handle is invalid afterwards even when
    /// an error is reported.
    /// </summary>
    internal static unsafe VWSDK.RESULT CloseInterface(VWSDK.VwInterface* self)
    {
        int result = IFClose(self->Interface);
        delete(self);
        return ToInterfaceResult(result);
    }
}
