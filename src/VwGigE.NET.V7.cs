/*
 * Connects managed callers to the native VwGigE library and carries the plumbing that loads and
 * unloads this module. Most members are extern declarations bound through platform invoke. The
 * handwritten methods fall into two groups: adapters that run native C++ runtime pieces (stream
 * buffers, list nodes, strings, allocation) over raw pointers, and handle-based VwGigE, Interface
 * and Camera entry points that reject a null handle and forward to a worker. Native int status
 * codes become VWSDK.RESULT through three identical switch mappers. CloseVwGigE clears the static
 * aqh that CameraClose depends on. The load path keeps a GCHandle-held failure message, the
 * interlocked counter bhn and the Initialized/Uninitialized flags in step, and the at-exit helpers
 * share one reference-counted Monitor lock.
 */
using g;

internal partial class Module1
{
    /// <summary>
    /// Progress of one load stage; ResetInitializedVtables is the only method here that writes it,
    /// setting it back to NotStarted. FixedAddressValueType keeps a static value-type field at one
    /// address for its whole lifetime, so native code can hold a pointer to it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress.State InitializedVtables;
    /// <summary>
    /// Cleared to false by ResetIsDefaultDomain; nothing else in this class writes it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool IsDefaultDomain;
    /// <summary>
    /// Like the other Progress.State fields, this one changes here only through its Reset method,
    /// which returns it to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress.State InitializedPerAppDomain;
    /// <summary>
    /// Reset to NotStarted by ResetInitializedNative; it shares the fixed-address layout of its
    /// neighbours.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress.State InitializedNative;
    /// <summary>
    /// DomainUnload swaps this from 0 to 1 with Interlocked.Exchange. Only the caller that sees the
    /// old value 0 runs the unload work, so a second unload event for the same domain does nothing.
    /// ResetUninitialized puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Uninitialized;
    /// <summary>
    /// DomainUnload does nothing while this is 0, so unload cleanup runs only after something has
    /// set it. ResetInitialized zeroes it again.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Initialized;
    /// <summary>
    /// Reset to NotStarted by ResetInitializedPerProcess; no other method here reads it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress.State InitializedPerProcess;
    /// <summary>
    /// Set to 32 by _initatexit_app_domain right after the 256-byte block is allocated. In a 64-bit
    /// process, 32 pointer-sized entries of 8 bytes fill that block exactly.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-domain exit list, stored in EncodePointer form. It has to pass through
    /// DecodePointer before it is used as an address.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;
    /// <summary>
    /// Set equal to the begin pointer when the list is created, so an equal begin and end describe
    /// a list that holds no entries yet.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;
    /// <summary>
    /// Number of outstanding InitAtExitLock references. AddAtExitLockRef restarts it at 0 whenever
    /// no lock object exists. ReleaseAtExitLockRef calls cfu when the count falls to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int AtExitLockRefCount;
    /// <summary>
    /// Raw GCHandle value for the at-exit lock. GetAtExitLockHandle turns it back into a GCHandle
    /// with GCHandle.FromIntPtr. Null means no handle, and ResetAtExitLock sets it to null before
    /// calling cfs.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* AtExitLockHandle;

    /// <summary>
    /// Reverses EncodePointer within the same process. The exit-list pointers written by the
    /// _initatexit methods mean nothing as addresses until they come back through here. The
    /// reliability contract lets it run inside constrained execution regions.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Turns a pointer into an opaque value tied to this process. The _initatexit methods store
    /// their freshly allocated blocks only in this form.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// Every VwGigE import in this class uses Cdecl and SetLastError=true, so
    /// Marshal.GetLastWin32Error right after a call returns the error the native side left.
    /// SuppressUnmanagedCodeSecurity skips the unmanaged-code permission stack walk on each call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int LocalFileTimeToFileTime(_FILETIME* localTime, _FILETIME* fileTime);

    /// <summary>
    /// Native allocation used by both AllocateNodes overloads. They treat a null result as failure
    /// and call ThrowBadAlloc.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* handle);

    /// <summary>
    /// Single-argument release into the native allocator. The FreeNode and FreeHeadNode helpers,
    /// CloseVwGigE, FreeFacetNodes and DestroyCamera (when bit 0 of its flags is set) all free
    /// through it. The two-argument delete below releases nothing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* pointer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MultiByteToWideChar(uint codePage, uint flags, sbyte* source, int sourceLength, char* target, int targetLength);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateFileW(char* fileName, uint access, uint shareMode, _SECURITY_ATTRIBUTES* attributes, uint creation, uint flags, void* templateFile);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReadFile(void* file, void* buffer, uint count, uint* read, _OVERLAPPED* overlapped);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* wcsstr(char* text, char* pattern);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetFileAttributesW(char* fileName);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint codePage, uint flags, char* source, int sourceLength, sbyte* target, int targetLength, sbyte* defaultChar, int* usedDefault);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WriteFile(void* file, void* buffer, uint count, uint* written, _OVERLAPPED* overlapped);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetFileTime(void* file, _FILETIME* creation, _FILETIME* lastAccess, _FILETIME* lastWrite);

    /// <summary>
    /// Native heap allocation; memory from here pairs with free, not with delete.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(ulong size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateDirectoryW(char* path, _SECURITY_ATTRIBUTES* attributes);

    /// <summary>
    /// zcalloc forwards here after widening its uint counts to ulong. calloc returns zero-filled
    /// memory or null.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* calloc(ulong count, ulong size);

    /// <summary>
    /// Counterpart of calloc and malloc; zcfree forwards here.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* pointer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SystemTimeToFileTime(_SYSTEMTIME* systemTime, _FILETIME* fileTime);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SetFilePointer(void* file, int distance, int* distanceHigh, uint method);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ContainerOrphanAll(std._Container_base0* container);

    /// <summary>
    /// LocinfoCreate takes the storage to fill as its first argument and returns a pointer of the
    /// same type. LocinfoDestroy later takes that pointer back, and the getters below read from it
    /// in between.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Locinfo* LocinfoCreate(std._Locinfo* info, sbyte* name);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LocinfoDestroy(std._Locinfo* info);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _Cvtvec* LocinfoGetCvt(std._Locinfo* info, _Cvtvec* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe lconv* LocinfoGetLconv(std._Locinfo* info);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* LocinfoGetFalse(std._Locinfo* info);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* LocinfoGetTrue(std._Locinfo* info);

    /// <summary>
    /// Fills caller storage with an id built from value. LocaleIdGet reads the stored value back as
    /// a ulong.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.id* LocaleIdCreate(std.locale.id* id, ulong value);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong LocaleIdGet(std.locale.id* id);

    /// <summary>
    /// Same create-into-storage pattern as LocinfoCreate, with refs as the initial count argument.
    /// FacetDestroy is the counterpart.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.facet* FacetCreate(std.locale.facet* facet, ulong refs);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FacetDestroy(std.locale.facet* facet);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte CtypeWiden(std.ex* ctype, sbyte character);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* CtypeWiden(std.ex* ctype, sbyte* first, sbyte* last, sbyte* destination);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong FacetGetCategory(std.locale.facet** facet, std.locale* locale);

    /// <summary>
    /// MarshalAs U1 reads the native result as a single byte: zero is false and any other value is
    /// true. Every bool return or parameter marked U1 in this class is marshaled the same way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool IosBaseGood(std.ios_base* ios);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IosBaseFlags(std.ios_base* ios);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IosBaseSetFlags(std.ios_base* ios, int flags);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBasePrecision(std.ios_base* ios);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBaseWidth(std.ios_base* ios);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBaseWidth(std.ios_base* ios, long width);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale* IosBaseGetLocale(std.ios_base* ios, std.locale* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OstreamFlush(std.ez* stream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetWhat(std.ff* error);

    /// <summary>
    /// Prepares storage that StreambufCreate has set up. The Eback, Gptr, Egptr, Pbase, Pptr and
    /// Epptr getters report the buffer pointers that the overflow and underflow helpers below
    /// compare.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufInit(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IosDestroy(std.fi* ios);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IosClear(std.fi* ios, int state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool reraise);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ez* OstreamCreate(std.ez* stream, std.fg* buffer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isStd, int virtualBase);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OstreamDestroy(std.ez* stream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ez* OstreamWrite(std.ez* stream, sbyte* data, long count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IstreamDestroy(std.ey* stream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ey* IstreamRead(std.ey* stream, sbyte* data, long count);

    /// <summary>
    /// StreambufOverflow calls this only after brw succeeds, and returns its result unchanged as
    /// the overflow result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StreambufSputc(std.fg* buffer, sbyte character);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufEback(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufGptr(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPbase(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPptr(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufEgptr(std.fg* buffer);

    /// <summary>
    /// Moves the get pointer by a signed offset. StreambufPbackfail passes -1 to step back one
    /// character.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufGbump(std.fg* buffer, int offset);

    /// <summary>
    /// Sets the three get-area pointers in order: first, next, last.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufSetg(std.fg* buffer, sbyte* first, sbyte* next, sbyte* last);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufEpptr(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufPbump(std.fg* buffer, int offset);

    /// <summary>
    /// Sets the put area from first to last.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufSetp(std.fg* buffer, sbyte* first, sbyte* last);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IosSetstate(std.fi* ios, int state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool reraise);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IosInit(std.fi* ios, std.fg* buffer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isStd);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.fi* IosCreate(std.fi* ios);

    /// <summary>
    /// Overload of OstreamCreate that takes a std._Uninitialized value instead of a buffer; C#
    /// picks it by that parameter type.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ez* OstreamCreate(std.ez* stream, std._Uninitialized noInit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isStd, int virtualBase);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ey* IstreamCreate(std.ey* stream, std._Uninitialized noInit, int virtualBase);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FileAdapterDestroy(GenICam.FileProtocolAdapter* adapter);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.fg* StreambufCreate(std.fg* buffer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufDestroy(std.fg* buffer);

    /// <summary>
    /// Takes no arguments and returns the size as a plain int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* exception);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strncpy_s(sbyte* target, ulong targetSize, sbyte* source, ulong count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double atof(sbyte* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint strtoul(sbyte* text, sbyte** end, int radix);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong strcspn(sbyte* text, sbyte* charset);

    /// <summary>
    /// Handles are passed as a pointer to an array of count handle values. waitAll is an int flag
    /// rather than a marshaled bool.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForMultipleObjects(uint count, void** handles, int waitAll, uint timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* exception, _s__ThrowInfo* throwInfo);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mbstowcs_s(ulong* converted, char* target, ulong targetSize, sbyte* source, ulong count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateEventW(_SECURITY_ATTRIBUTES* attributes, int manualReset, int initialState, char* name);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* state, int rethrow);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _i64toa_s(long value, sbyte* buffer, ulong size, int radix);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcpy_s(sbyte* target, ulong size, sbyte* source);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* exception, void* type, int adjectives, void* buildObject);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* pointer);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strtok(sbyte* text, sbyte* delimiters);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncpy(sbyte* target, sbyte* source, ulong count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* section);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _vswprintf(char* buffer, char* format, sbyte* arguments);

    /// <summary>
    /// The three gcstring pointers are passed in order: vendor, model, instance.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.INodeMap* CreateNodeMap(GenICam.gcstring* vendor, GenICam.gcstring* model, GenICam.gcstring* instance);

    /// <summary>
    /// ValueVectorCreate, Begin, End, the iterator helpers and ValueVectorDestroy all work on
    /// caller-provided storage. Begin and End write an iterator into result and return that
    /// pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.value_vector* ValueVectorCreate(GenApi.value_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ValueVectorDestroy(GenApi.value_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.value_vector.iterator* ValueVectorBegin(GenApi.value_vector* vector, GenApi.value_vector.iterator* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.value_vector.iterator* ValueVectorEnd(GenApi.value_vector* vector, GenApi.value_vector.iterator* result);

    /// <summary>
    /// Takes const_iterator pointers, while Begin, End and Increment produce plain iterator
    /// storage; the two types are distinct here.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool ValueVectorIteratorNotEqual(GenApi.value_vector.const_iterator* left, GenApi.value_vector.const_iterator* right);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.IValue** ValueVectorIteratorGet(GenApi.value_vector.iterator* position);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.value_vector.iterator* ValueVectorIteratorIncrement(GenApi.value_vector.iterator* position, GenApi.value_vector.iterator* result, int postfix);

    /// <summary>
    /// Node vectors mirror the value-vector imports one for one, including the const_iterator form
    /// of the comparison.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.node_vector* NodeVectorCreate(GenApi.node_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NodeVectorDestroy(GenApi.node_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.node_vector.iterator* NodeVectorBegin(GenApi.node_vector* vector, GenApi.node_vector.iterator* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.node_vector.iterator* NodeVectorEnd(GenApi.node_vector* vector, GenApi.node_vector.iterator* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool NodeVectorIteratorNotEqual(GenApi.node_vector.const_iterator* left, GenApi.node_vector.const_iterator* right);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.INode** NodeVectorIteratorGet(GenApi.node_vector.iterator* position);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenApi.node_vector.iterator* NodeVectorIteratorIncrement(GenApi.node_vector.iterator* position, GenApi.node_vector.iterator* result, int postfix);

    /// <summary>
    /// The adapter lives in caller storage. It is built by FileAdapterCreate, bound to a node map
    /// by FileAdapterAttach, and released by FileAdapterDestroy.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.FileProtocolAdapter* FileAdapterCreate(GenICam.FileProtocolAdapter* adapter);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool FileAdapterAttach(GenICam.FileProtocolAdapter* adapter, GenApi.INodeMap* nodeMap);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool FileAdapterOpen(GenICam.FileProtocolAdapter* adapter, sbyte* fileName, int mode);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool FileAdapterClose(GenICam.FileProtocolAdapter* adapter, sbyte* fileName);

    /// <summary>
    /// Offset and length are signed 64-bit values, and the result is a long. FileAdapterRead has
    /// the same shape.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long FileAdapterWrite(GenICam.FileProtocolAdapter* adapter, sbyte* buffer, long offset, long length, sbyte* fileName);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long FileAdapterRead(GenICam.FileProtocolAdapter* adapter, sbyte* buffer, long offset, long length, sbyte* fileName);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long FileAdapterGetBufferSize(GenICam.FileProtocolAdapter* adapter, sbyte* fileName, int mode);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GenericExceptionWhat(GenICam.GenericException* exception);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GenericExceptionDestroy(GenICam.GenericException* exception);

    /// <summary>
    /// The data-stream, device, interface and transport-layer calls from here on return native int
    /// status codes. GetInterfaceInfo shows how they are used: the code goes through
    /// ToInterfaceResult, so 0 becomes SUCCESS.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSStartAcquisition(void* dataStream, int flags, ulong count);

    /// <summary>
    /// The type, buffer and size arguments take the same shape as in DevGetInfo, IFGetInfo,
    /// DSGetBufferInfo and TLGetInterfaceInfo. size is passed as a pointer, so the callee can
    /// update it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSGetInfo(void* dataStream, int command, int* type, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EventKill(void* eventHandle);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevGetInfo(void* device, int command, int* type, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSSetForceQueueBuffer(void* dataStream, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool force);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GCUnregisterEvent(void* module, int eventType);

    /// <summary>
    /// The buffer handle comes back through the void** argument. DSQueueBuffer, DSGetBufferInfo and
    /// DSRevokeBuffer all take such a handle, and DSRevokeBuffer returns the buffer and private
    /// data through its own void** outputs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSAnnounceBuffer(void* dataStream, void* buffer, ulong size, void* privateData, void** bufferHandle);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EventFlush(void* eventHandle);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSQueueBuffer(void* dataStream, void* bufferHandle);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseCCP(void* device);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitEvent(void* device);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSStopBufferGrabbing(void* dataStream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevGetHeartBeatTimeoutCheckCount(void* device, uint* count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFGetInfo(void* networkInterface, int command, int* type, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSStartBufferGrabbing(void* dataStream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevUseQueueManager(void* device, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool use);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GCGetPortURL(void* port, sbyte* url, ulong* size);

    /// <summary>
    /// The registered event handle comes back through the void** argument. EventGetData, EventFlush
    /// and EventKill take a handle of that kind, and GCUnregisterEvent takes the module and event
    /// type again.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GCRegisterEvent(void* module, int eventType, void** eventHandle);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevGetHeartBeatTimeout(void* device, uint* timeout);

    /// <summary>
    /// The opened stream comes back through the void** argument. DSClose takes the same kind of
    /// void* handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevOpenDataStream(void* device, sbyte* streamId, void** dataStream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSRecoverQueuedBuffer(void* dataStream);

    /// <summary>
    /// The opened device comes back through the void** argument. DevClose takes the same kind of
    /// void* handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFOpenDevice(void* networkInterface, sbyte* deviceId, int accessFlags, void** device);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSGetBufferInfo(void* dataStream, void* bufferHandle, int command, int* type, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevGetDataStreamID(void* device, uint index, sbyte* id, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSStopAcquisition(void* dataStream, int flags);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSFlushQueue(void* dataStream, int operation);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFGetDeviceInfo(void* networkInterface, sbyte* deviceId, int command, int* type, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFClose(void* networkInterface);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevSetHeartBeatTimeout(void* device, uint timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevSetHeartBeatTimeoutCheckCount(void* device, uint count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSClose(void* dataStream);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DSRevokeBuffer(void* dataStream, void* bufferHandle, void** buffer, void** privateData);

    /// <summary>
    /// size is passed by pointer, like GCReadPort, so the callee can update it after the transfer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GCWritePort(void* port, ulong address, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFGetNumDevices(void* networkInterface, uint* count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFGetDeviceID(void* networkInterface, uint index, sbyte* id, ulong* size);

    /// <summary>
    /// The timeout is a ulong and size is passed by pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EventGetData(void* eventHandle, void* buffer, ulong* size, ulong timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevClose(void* device);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GCReadPort(void* port, ulong address, void* buffer, ulong* size);

    /// <summary>
    /// enable is a one-byte bool and address a uint.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DevSetMultiCastMode(void* device, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enable, uint address);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring_vector* StringVectorCreate(GenICam.gcstring_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringVectorDestroy(GenICam.gcstring_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring_vector.iterator* StringVectorBegin(GenICam.gcstring_vector* vector, GenICam.gcstring_vector.iterator* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring_vector.iterator* StringVectorEnd(GenICam.gcstring_vector* vector, GenICam.gcstring_vector.iterator* result);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong StringVectorSize(GenICam.gcstring_vector* vector);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring* StringVectorAt(GenICam.gcstring_vector* vector, ulong index);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool StringVectorIteratorNotEqual(GenICam.gcstring_vector.const_iterator* left, GenICam.gcstring_vector.const_iterator* right);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring_vector.iterator* StringVectorIteratorCreate(GenICam.gcstring_vector.iterator* position, GenICam.gcstring* element);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring* StringVectorIteratorGet(GenICam.gcstring_vector.iterator* position);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring_vector.iterator* StringVectorIteratorIncrement(GenICam.gcstring_vector.iterator* position, GenICam.gcstring_vector.iterator* result, int postfix);

    /// <summary>
    /// Three overloads build a gcstring in caller storage: from another gcstring, from a byte
    /// string, or empty. GcStringDestroy is the counterpart for each.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring* GcStringCreate(GenICam.gcstring* text, GenICam.gcstring* source);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring* GcStringCreate(GenICam.gcstring* text, sbyte* source);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring* GcStringCreate(GenICam.gcstring* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GcStringDestroy(GenICam.gcstring* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GcStringCStr(GenICam.gcstring* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GcStringSize(GenICam.gcstring* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe GenICam.gcstring* GcStringAssign(GenICam.gcstring* text, GenICam.gcstring* source);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool GcStringEquals(GenICam.gcstring* text, sbyte* other);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GcStringAsCharPtr(GenICam.gcstring* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TerminateThread(void* thread, uint exitCode);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe lconv* localeconv();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strtol(sbyte* text, sbyte** end, int radix);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* section);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int atoi(sbyte* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* exception, void* storage);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* source, int offset, void* sourceType, void* targetType, int isReference);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StrStrNative(sbyte* text, sbyte* pattern);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetEvent(void* eventHandle);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObject(void* handle, uint timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _strlwr_s(sbyte* text, ulong size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewArray(ulong size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* target, void* source, ulong count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _atoi64(sbyte* text);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* LocaleInit([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool addReference);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* LocaleGetGlobal();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLengthError(sbyte* message);

    /// <summary>
    /// LockitUnlock with the same int kind is the counterpart.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void LockitLock(int kind);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void LockitUnlock(int kind);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowOutOfRange(sbyte* message);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* ExceptionCopy(std.exception* target, std.exception* source);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ThrowBadAlloc();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetErrorText(int code);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bad_cast* BadCastCreate(std.bad_cast* error, sbyte* message);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetSystemErrorText(int code);

    /// <summary>
    /// The changed flag is a bool pointer without MarshalAs. The native side writes a one-byte bool
    /// straight into managed memory.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLUpdateInterfaceList(void* system, bool* changed, ulong timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLGetInterfaceID(void* system, uint index, sbyte* id, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFUpdateDeviceList(void* networkInterface, bool* changed, ulong timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLOpenInterface(void* system, sbyte* id, void** networkInterface);

    /// <summary>
    /// GCCloseMultiIFLib takes the same TLI_INTERFACE argument and returns an int status the same
    /// way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int GCInitMultiIFLib(TLI_INTERFACE interfaceType);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLGetNumInterfaces(void* system, uint* count);

    /// <summary>
    /// The opened system handle comes back through the void** argument. TLClose takes the same kind
    /// of void* handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLOpen(void** system);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int GCCloseMultiIFLib(TLI_INTERFACE interfaceType);

    /// <summary>
    /// Each text output comes as a buffer plus its own ulong* size, five pairs in all: interface
    /// name, MAC address, IP address, subnet and gateway.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLGetDiscoveryInfo(void* system, uint index, sbyte* interfaceName, ulong* interfaceNameSize, sbyte* macAddress, ulong* macAddressSize, sbyte* ipAddress, ulong* ipAddressSize, sbyte* subnet, ulong* subnetSize, sbyte* gateway, ulong* gatewaySize);

    /// <summary>
    /// The MAC arrives as a raw byte pointer and the three addresses as uint values, the same shape
    /// VwForceIP accepts.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFSetForceIP(void* networkInterface, byte* mac, uint ip, uint subnet, uint gateway, ulong timeout);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IFSetIgnoreSubnetDiscover(void* networkInterface, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ignore);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLGetInterfaceInfo(void* system, sbyte* interfaceId, int command, int* type, void* buffer, ulong* size);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TLClose(void* system);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeregisterEventSource(void* eventLog);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memchr(void* buffer, int value, ulong count);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowRuntimeError(sbyte* message);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* RegisterEventSourceW(char* server, char* source);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTickCount();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncat(sbyte* target, sbyte* source, ulong count);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int code);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* pointers);

    [System.Runtime.InteropServices.DllImport("VwGigE", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Adapts calloc to a three-argument allocator signature. opaque is not read, and items and
    /// size are widened from uint to ulong before calloc sees them. Example: items 4 and size 16
    /// ask calloc for four zero-filled blocks of 16 bytes.
    /// </summary>
    internal static unsafe void* zcalloc(void* opaque, uint items, uint size)
    {
        return calloc(items, size);
    }

    /// <summary>
    /// Counterpart of zcalloc; the pointer must come from calloc, and opaque is not read.
    /// </summary>
    internal static unsafe void zcfree(void* opaque, void* ptr)
    {
        free(ptr);
    }

    /// <summary>
    /// Forwards to OpenZipInternal, inserting the fixed value 3 as the third argument between len
    /// and password.
    /// </summary>
    internal static unsafe HZIP__* OpenZip(void* z, uint len, sbyte* password)
    {
        return OpenZipInternal(z, len, (uint)3, password);
    }

    /// <summary>
    /// Keeps the C name strstr and routes the call to the imported StrStrNative, returning its
    /// pointer unchanged.
    /// </summary>
    internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
    {
        return StrStrNative(_Str, _SubStr);
    }

    /// <summary>
    /// Gives the imported _vswprintf the name vswprintf; _Ap is the argument list passed through as
    /// a byte pointer.
    /// </summary>
    internal static unsafe int vswprintf(char* _String, char* _Format, sbyte* _Ap)
    {
        return _vswprintf(_String, _Format, _Ap);
    }

    /// <summary>
    /// Returns null for every file name, function name and line number.
    /// </summary>
    internal static unsafe char* FormatSourceLocation(char* _tchFileName, char* _tchFuncName, uint _unLine)
    {
        return null;
    }

    /// <summary>
    /// Turns native status codes into VWSDK.RESULT. Example: -10007 and -10008 both become
    /// ERROR_DEVICE, and a code not listed, such as -1 or 5, becomes the generic ERROR, so distinct
    /// failures can collapse into one result.
    /// </summary>
    internal static VWSDK.RESULT ToResult(int result)
    {
        switch (result)
        {
            case 0:
                return VWSDK.RESULT.SUCCESS;
            case -1004:
                return VWSDK.RESULT.ERROR_RESOURCE_IN_USE;
            case -1005:
                return VWSDK.RESULT.ERROR_ACCESS_DENIED;
            case -1006:
                return VWSDK.RESULT.ERROR_INVALID_HANDLE;
            case -1009:
                return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
            case -1015:
                return VWSDK.RESULT.ERROR_INVALID_ADDRESS;
            case -10002:
                return VWSDK.RESULT.ERROR_NO_CAMERA;
            case -10005:
                return VWSDK.RESULT.ERROR_DATASTREAM;
            case -10006:
                return VWSDK.RESULT.ERROR_TRANSFER;
            case -10007:
            case -10008:
                return VWSDK.RESULT.ERROR_DEVICE;
            // Every unlisted code lands here, positive ones included; only 0 maps to SUCCESS.
            default:
                return VWSDK.RESULT.ERROR;
        }
    }

    /// <summary>
    /// This two-argument overload does nothing with either pointer and frees no memory. Only the
    /// single-argument delete import releases memory.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Has an empty body; neither the loader parameters nor the node map are read or changed.
    /// </summary>
    internal static unsafe void XmlLoaderPostprocess(GenApi.CGeneric_XMLLoaderParams* self, GenApi.INodeMap* nodeMap)
    {
    }

    /// <summary>
    /// Reports RW for every port whatever self is, so every port reads as both readable and
    /// writable.
    /// </summary>
    internal static unsafe GenApi._EAccessMode GetPortAccessMode(VWSDK.MyPort* self)
    {
        return GenApi._EAccessMode.RW;
    }

    /// <summary>
    /// Always runs DestructCamera first, then frees the memory only when bit 0 of flags is set.
    /// Example: flags 1 or 3 destroy and free; flags 0 or 2 destroy and leave the memory to the
    /// caller. The same pointer is returned in every case.
    /// </summary>
    internal static unsafe void* DestroyCamera(VWSDK.VwCamera* self, uint flags)
    {
        DestructCamera(self);
        if ((flags & 1) != 0)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Bit 0 alone is enough to report an event type as enabled. When bit 0 is clear, the mask 5
    /// can only match bit 2, value 4. Examples: 1 or 3 give 1, 4 or 6 give 1, and 0, 2 or 8 give 0.
    /// self is not consulted.
    /// </summary>
    internal static unsafe int IsEventTypeEnabled(VWSDK.VwCamera* self, uint unEventType)
    {
        if ((unEventType & 1) != 0)
        {
            return 1;
        }
        return (((unEventType & 5) == 0) ? 0 : 1);
    }

    /// <summary>
    /// Calls bqv with true and 0. StringMoveAssign makes the same call on self before handing it to
    /// bqt.
    /// </summary>
    internal static unsafe void StringDestroy(std.ev* self)
    {
        bqv(self, true, 0);
    }

    /// <summary>
    /// When both pointers name the same string nothing happens, so assigning a string to itself
    /// leaves it unchanged. Otherwise bqs is called with _Right, 0 and ulong.MaxValue, and self is
    /// returned so assignments can chain.
    /// </summary>
    internal static unsafe std.ev* StringAssign(std.ev* self, std.ev* _Right)
    {
        if ((System.IntPtr)self != (System.IntPtr)_Right)
        {
            bqs(self, _Right, 0, ulong.MaxValue);
        }
        return self;
    }

    /// <summary>
    /// Copies only the first 8 bytes of self into result and returns result. InitIterator stores a
    /// node pointer in that same leading 8-byte slot.
    /// </summary>
    internal static unsafe std.fl* CopyNodePointer(std.fk* self, std.fl* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Passes the container straight to brl; nothing else is released here.
    /// </summary>
    internal static unsafe void DestroyContainer(std.fm* self)
    {
        brl(self);
    }

    /// <summary>
    /// Returns the next character without consuming it, calling brt only when the get pointer has
    /// reached egptr. The byte cast maps a stored byte into 0..255, so a stored 0xFF reads as 255
    /// and cannot be mistaken for the -1 end-of-input result.
    /// </summary>
    internal static unsafe int StreambufUnderflow(GenICam.fs* self)
    {
        if ((StreambufGptr((std.fg*)self) < StreambufEgptr((std.fg*)self)))
        {
            return (byte)(*(StreambufGptr((std.fg*)self)));
        }
        // A negative brt result is reported as -1. Otherwise the byte at the get pointer is read
        // after brt has run, again widened through byte.
        if (brt(self) < 0)
        {
            return -1;
        }
        return (byte)(*(StreambufGptr((std.fg*)self)));
    }

    /// <summary>
    /// Puts a character back by moving the get pointer one step toward eback. When the pointer
    /// already sits at eback, -1 is returned and nothing changes. A character of -1 moves the
    /// pointer but leaves the byte; any other value overwrites it. Example: 65 is stored and 65
    /// returned; -1 returns 0.
    /// </summary>
    internal static unsafe int StreambufPbackfail(GenICam.fs* self, int character)
    {
        if ((StreambufGptr((std.fg*)self) == StreambufEback((std.fg*)self)) && (StreambufEback((std.fg*)self) >= StreambufGptr((std.fg*)self)))
        {
            return -1;
        }
        // The step back happens before the store, so the new character lands in the slot just
        // before the old get position.
        StreambufGbump((std.fg*)self, -1);
        if (character != -1)
        {
            *(StreambufGptr((std.fg*)self)) = (sbyte)(((character == -1) ? 0 : character));
        }
        return ((character == -1) ? 0 : character);
    }

    /// <summary>
    /// brw runs before anything is written. A negative result returns -1 and drops the character.
    /// Otherwise a real character goes through StreambufSputc and its result is returned, while a
    /// character of -1 writes nothing more and returns 0.
    /// </summary>
    internal static unsafe int StreambufOverflow(GenICam.ft* self, int character)
    {
        if (brw(self) < 0)
        {
            return -1;
        }
        if (character != -1)
        {
            return StreambufSputc((std.fg*)self, (sbyte)character);
        }
        return ((character == -1) ? 0 : character);
    }

    /// <summary>
    /// Runs the same brw step StreambufOverflow uses and returns brt's sibling btq applied to its
    /// result.
    /// </summary>
    internal static unsafe int StreambufSync(GenICam.ft* self)
    {
        return btq(brw(self));
    }

    /// <summary>
    /// Frees the pointer held in the first 8 bytes of self, not self itself. The field keeps its
    /// old value afterwards, so it must not be freed a second time through the same object. The
    /// std.fv, std.fw, std.jh, std.ji and std.jj overloads do the same for their types.
    /// </summary>
    internal static unsafe void FreeHeadNode(std.fu* self)
    {
        delete((void*)*(long*)self);
    }

    internal static unsafe void FreeHeadNode(std.fv* self)
    {
        delete((void*)*(long*)self);
    }

    internal static unsafe void FreeHeadNode(std.fw* self)
    {
        delete((void*)*(long*)self);
    }

    /// <summary>
    /// The identity check matters: without it, bqv would release the string and bqt would then read
    /// from the string just released. For distinct strings, self is released first, then bqt is
    /// called with self and _Right.
    /// </summary>
    internal static unsafe std.ev* StringMoveAssign(std.ev* self, std.ev* _Right)
    {
        if ((System.IntPtr)self != (System.IntPtr)_Right)
        {
            bqv(self, true, 0);
            bqt(self, _Right);
        }
        return self;
    }

    /// <summary>
    /// Frees only the given node with delete. Nothing here unlinks it from its list, so callers
    /// must unlink it first.
    /// </summary>
    internal static unsafe void FreeNode(std.fv* self, std.ge* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe std.gh* CopyNodePointer(std.fn* self, std.gh* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Two iterators compare equal when their first 8 bytes match; no other field takes part. The
    /// std.iw, std.ix and std.iz overloads use the same test.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.dw* self, std.dw* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe void FreeNode(std.fw* self, std.gj* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Writes the node pointer as a long into the first 8 bytes and returns self so calls can
    /// chain; IteratorEquals and CopyNodePointer read that same slot.
    /// </summary>
    internal static unsafe std.gk* InitIterator(std.gk* self, std.ga* _Pnode, std.gc* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Lowercases the buffer in place, passing 260 as the size to _strlwr_s, and returns its
    /// status, 0 on success. The text must end within those 260 bytes.
    /// </summary>
    internal static unsafe int LowerCasePath(a.bf* _String)
    {
        return _strlwr_s((sbyte*)_String, 260);
    }

    /// <summary>
    /// A count of 0 returns null without allocating or throwing. Each node takes 72 bytes, so a
    /// count of 3 requests 216 bytes. The bound keeps the product in range: 256204778801521550
    /// times 72 is 18446744073709551600, just under ulong.MaxValue. A larger count skips the
    /// allocation, leaves pv null and reaches ThrowBadAlloc.
    /// </summary>
    internal static unsafe std.ga* AllocateNodes(ulong _Count, std.ga* unused)
    {
        void* pv;
        pv = null;
        if (_Count != 0)
        {
            if (_Count <= 256204778801521550UL)
            {
                pv = @new(_Count * 72UL);
            }
            if (pv == null)
            {
                ThrowBadAlloc();
                // This null return runs only if ThrowBadAlloc returns to its caller.
                return null;
            }
        }
        return (std.ga*)pv;
    }

    /// <summary>
    /// Reinterprets the bits: -1 becomes 18446744073709551615 and nonnegative values stay as they
    /// are.
    /// </summary>
    internal static ulong ToUnsigned(long s)
    {
        return (ulong)s;
    }

    /// <summary>
    /// Forwards _First, _Last, _Dest and _Al to buw together with a default
    /// _Nonscalar_ptr_iterator_tag. The tag carries no data; only its type reaches buw.
    /// </summary>
    internal static unsafe VWSDK._PROPERTY* UninitializedCopy(VWSDK._PROPERTY* _First, VWSDK._PROPERTY* _Last, VWSDK._PROPERTY* _Dest, std.gg* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _DEST_CAT;
        _DEST_CAT = default;
        return buw(_First, _Last, _Dest, _Al, _DEST_CAT);
    }

    /// <summary>
    /// Order matters: CloseCameras receives the handle value while the VwGigE object still exists,
    /// and only then is the object closed and freed. Afterwards both the caller's handle and aqh
    /// are null.
    /// </summary>
    internal static unsafe VWSDK.RESULT CloseVwGigE(void** phVwGigE)
    {
        VWSDK.VwGigE* pVwGigE;
        ulong vwGigeHandle;
        // The handle is read as a 64-bit integer so a zero value is rejected before any cleanup
        // starts. phVwGigE itself must point to readable storage.
        vwGigeHandle = (ulong)(*(long*)phVwGigE);
        if (vwGigeHandle == 0)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        CloseCameras(vwGigeHandle);
        pVwGigE = (VWSDK.VwGigE*)*phVwGigE;
        if (pVwGigE != null)
        {
            CloseSystem(pVwGigE);
            delete((void*)pVwGigE);
        }
        *phVwGigE = null;
        // Clearing the shared aqh makes CameraClose return ERROR_NOT_INITIALIZED from here on.
        aqh = null;
        return VWSDK.RESULT.SUCCESS;
    }

    /// <summary>
    /// The Vw-prefixed entry points and the two IP converters all take the same shape. A null
    /// hVwGigE yields ERROR_INVALID_PARAMETER before any output is touched; otherwise the handle is
    /// cast to VWSDK.VwGigE and the worker's result is returned unchanged.
    /// </summary>
    internal static unsafe VWSDK.RESULT VwGetNumInterfaces(void* hVwGigE, uint* pNumInterfaces)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetNumInterfaces((VWSDK.VwGigE*)hVwGigE, pNumInterfaces);
    }

    internal static unsafe VWSDK.RESULT VwGetNumCameras(void* hVwGigE, uint* aPNumCamera)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetNumCameras((VWSDK.VwGigE*)hVwGigE, aPNumCamera);
    }

    /// <summary>
    /// The three camera-count entry points differ only in what they add for GetNumCameras: nothing,
    /// an interface index, or an interface name. C# overload resolution picks the matching worker.
    /// </summary>
    internal static unsafe VWSDK.RESULT VwGetNumCamerasByIndex(void* hVwGigE, uint nInterfaceIndex, uint* aPNumCamera)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetNumCameras((VWSDK.VwGigE*)hVwGigE, nInterfaceIndex, aPNumCamera);
    }

    internal static unsafe VWSDK.RESULT VwGetNumCamerasByName(void* hVwGigE, sbyte* pInterfaceName, uint* aPNumCamera)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetNumCameras((VWSDK.VwGigE*)hVwGigE, pInterfaceName, aPNumCamera);
    }

    /// <summary>
    /// The interface handle is returned through phInterface, cast to VwInterface**.
    /// InterfaceCloseInterface passes such a handle to CloseInterface.
    /// </summary>
    internal static unsafe VWSDK.RESULT VwOpenInterfaceByIndex(void* hVwGigE, uint nIndex, void** phInterface)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return OpenInterface((VWSDK.VwGigE*)hVwGigE, nIndex, (VWSDK.VwInterface**)phInterface);
    }

    /// <summary>
    /// Same as the index form, but the interface is named by a byte string.
    /// </summary>
    internal static unsafe VWSDK.RESULT VwOpenInterfaceByName(void* hVwGigE, sbyte* pInterfaceName, void** phInterface)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return OpenInterface((VWSDK.VwGigE*)hVwGigE, pInterfaceName, (VWSDK.VwInterface**)phInterface);
    }

    internal static unsafe VWSDK.RESULT VwDiscovery(void* hVwGigE)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return Discovery((VWSDK.VwGigE*)hVwGigE);
    }

    /// <summary>
    /// The MAC pointer and the three uint addresses pass through to ForceIP in the same order.
    /// </summary>
    internal static unsafe VWSDK.RESULT VwForceIP(void* hVwGigE, byte* pMAC, uint nIP, uint nSubnet, uint nGateway)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return ForceIP((VWSDK.VwGigE*)hVwGigE, pMAC, nIP, nSubnet, nGateway);
    }

    /// <summary>
    /// ParseIPAddress reads nSize bytes of pIPAddress into a uint written to pIPDecimal. A null
    /// system handle fails before any parsing.
    /// </summary>
    internal static unsafe VWSDK.RESULT IPAddressToIPDecimal(void* hVwGigE, sbyte* pIPAddress, ulong nSize, uint* pIPDecimal)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return ParseIPAddress((VWSDK.VwGigE*)hVwGigE, pIPAddress, nSize, pIPDecimal);
    }

    /// <summary>
    /// Converts the other way: dwIPDecimal is formatted into pIPAddress, with the buffer size
    /// passed by pointer to FormatIPAddress.
    /// </summary>
    internal static unsafe VWSDK.RESULT IPDecimalToIPAddress(void* hVwGigE, uint dwIPDecimal, sbyte* pIPAddress, ulong* pArgSize)
    {
        if (hVwGigE == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return FormatIPAddress((VWSDK.VwGigE*)hVwGigE, dwIPDecimal, pIPAddress, pArgSize);
    }

    /// <summary>
    /// Most interface entry points repeat the null check on hInterface with
    /// ERROR_INVALID_PARAMETER, then cast it to VWSDK.VwInterface and forward.
    /// </summary>
    internal static unsafe VWSDK.RESULT InterfaceGetNumCameras(void* hInterface, uint* pNumDevices)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetNumCameras((VWSDK.VwInterface*)hInterface, pNumDevices);
    }

    /// <summary>
    /// Name and ID lookups take a camera index within this interface plus a caller buffer and a
    /// size pointer.
    /// </summary>
    internal static unsafe VWSDK.RESULT InterfaceGetCameraName(void* hInterface, uint nCamIndex, sbyte* pName, ulong* pNameSize)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetCameraName((VWSDK.VwInterface*)hInterface, nCamIndex, pName, pNameSize);
    }

    internal static unsafe VWSDK.RESULT InterfaceGetCameraID(void* hInterface, uint nCamIndex, sbyte* pID, ulong* pIDSize)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetCameraID((VWSDK.VwInterface*)hInterface, nCamIndex, pID, pIDSize);
    }

    internal static unsafe VWSDK.RESULT InterfaceGetVwGigEHandle(void* hInterface, void** phVwGigEHandle)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return GetVwGigEHandle((VWSDK.VwInterface*)hInterface, (VWSDK.VwGigE*)phVwGigEHandle);
    }

    /// <summary>
    /// bUse is an int flag passed through unchanged; the packet-resend-frequently and LAG-mode
    /// setters take it the same way.
    /// </summary>
    internal static unsafe VWSDK.RESULT InterfaceUsePacketResend(void* hInterface, int bUse)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return UsePacketResend((VWSDK.VwInterface*)hInterface, bUse);
    }

    internal static unsafe VWSDK.RESULT InterfaceUsePacketResendFrequently(void* hInterface, int bUse)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return UsePacketResendFrequently((VWSDK.VwInterface*)hInterface, bUse);
    }

    internal static unsafe VWSDK.RESULT InterfaceUseLAGMode(void* hInterface, int bUse)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return UseLAGMode((VWSDK.VwInterface*)hInterface, bUse);
    }

    /// <summary>
    /// The four timeout accessors answer a null interface with ERROR_INVALID_HANDLE rather than the
    /// ERROR_INVALID_PARAMETER the other interface entry points use, so callers testing for a null
    /// handle must expect either code.
    /// </summary>
    internal static unsafe VWSDK.RESULT InterfaceGetImageReceivingTimeout(void* hInterface, uint* unTimeout)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_HANDLE;
        }
        return GetImageReceivingTimeout((VWSDK.VwInterface*)hInterface, unTimeout);
    }

    internal static unsafe VWSDK.RESULT InterfaceSetImageReceivingTimeout(void* hInterface, uint unTimeout)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_HANDLE;
        }
        return SetImageReceivingTimeout((VWSDK.VwInterface*)hInterface, unTimeout);
    }

    internal static unsafe VWSDK.RESULT InterfaceGetImageRetransTimeout(void* hInterface, uint* unTimeout)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_HANDLE;
        }
        return GetImageRetransTimeout((VWSDK.VwInterface*)hInterface, unTimeout);
    }

    internal static unsafe VWSDK.RESULT InterfaceSetImageRetransTimeout(void* hInterface, uint unTimeout)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_HANDLE;
        }
        return SetImageRetransTimeout((VWSDK.VwInterface*)hInterface, unTimeout);
    }

    /// <summary>
    /// The interface handle must not be used after this returns.
    /// </summary>
    internal static unsafe VWSDK.RESULT InterfaceCloseInterface(void* hInterface)
    {
        if (hInterface == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return CloseInterface((VWSDK.VwInterface*)hInterface);
    }

    /// <summary>
    /// Depends on the system pointer aqh that CloseVwGigE clears; when there is none,
    /// ERROR_NOT_INITIALIZED comes back. Otherwise aqh and the camera pointer go to CloseCamera
    /// together.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraClose(void* hCamera)
    {
        if (aqh == null)
        {
            return VWSDK.RESULT.ERROR_NOT_INITIALIZED;
        }
        return CloseCamera(aqh, (VWSDK.VwCamera*)hCamera);
    }

    /// <summary>
    /// Most camera entry points from here on take the same shape: a null hCamera yields
    /// ERROR_INVALID_PARAMETER, and otherwise the VwCamera pointer goes to a worker whose result is
    /// returned unchanged.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGrab(void* hCamera)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bks((VWSDK.VwCamera*)hCamera);
    }

    /// <summary>
    /// Same shape as CameraGrab, with nFrame passed on to bkr.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraSnap(void* hCamera, uint nFrame)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bkr((VWSDK.VwCamera*)hCamera, nFrame);
    }

    internal static unsafe VWSDK.RESULT CameraAbort(void* hCamera)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bku((VWSDK.VwCamera*)hCamera);
    }

    /// <summary>
    /// Width, height and pixel format each have their own getter and setter workers: bkv and bkx
    /// for width, bkw and bky for height, bkz and bla for pixel format.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGetWidth(void* hCamera, uint* pWidth)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bkv((VWSDK.VwCamera*)hCamera, pWidth);
    }

    internal static unsafe VWSDK.RESULT CameraGetHeight(void* hCamera, uint* pHeight)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bkw((VWSDK.VwCamera*)hCamera, pHeight);
    }

    internal static unsafe VWSDK.RESULT CameraSetWidth(void* hCamera, uint nWidth)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bkx((VWSDK.VwCamera*)hCamera, nWidth);
    }

    internal static unsafe VWSDK.RESULT CameraSetHeight(void* hCamera, uint nHeight)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bky((VWSDK.VwCamera*)hCamera, nHeight);
    }

    internal static unsafe VWSDK.RESULT CameraSetPixelFormat(void* hCamera, VWSDK.PIXEL_FORMAT pixelFormat)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bla((VWSDK.VwCamera*)hCamera, pixelFormat);
    }

    internal static unsafe VWSDK.RESULT CameraGetPixelFormat(void* hCamera, VWSDK.PIXEL_FORMAT* pPixelFormat)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bkz((VWSDK.VwCamera*)hCamera, pPixelFormat);
    }

    /// <summary>
    /// The timeout setter and getter use blv and blw; the value is a uint both ways.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraSetAcquisitionTimeOut(void* hCamera, uint nTimeOut)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return blv((VWSDK.VwCamera*)hCamera, nTimeOut);
    }

    internal static unsafe VWSDK.RESULT CameraGetAcquisitionTimeOut(void* hCamera, uint* pnTimeOut)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return blw((VWSDK.VwCamera*)hCamera, pnTimeOut);
    }

    /// <summary>
    /// The four device-info getters take the same arguments: nIndex, an output text buffer and a
    /// size pointer.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGetDeviceModelName(void* hCamera, int nIndex, sbyte* pName, ulong* pNameSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bma((VWSDK.VwCamera*)hCamera, nIndex, pName, pNameSize);
    }

    internal static unsafe VWSDK.RESULT CameraGetDeviceVersion(void* hCamera, int nIndex, sbyte* pInfo, ulong* pInfoSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return blt((VWSDK.VwCamera*)hCamera, nIndex, pInfo, pInfoSize);
    }

    internal static unsafe VWSDK.RESULT CameraGetDeviceVendorName(void* hCamera, int nIndex, sbyte* pInfo, ulong* pInfoSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return blz((VWSDK.VwCamera*)hCamera, nIndex, pInfo, pInfoSize);
    }

    internal static unsafe VWSDK.RESULT CameraGetDeviceID(void* hCamera, int nIndex, sbyte* pInfo, ulong* pInfoSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return blu((VWSDK.VwCamera*)hCamera, nIndex, pInfo, pInfoSize);
    }

    internal static unsafe VWSDK.RESULT CameraGetDeviceHandle(void* hCamera, void** pDevHandle)
    {
        return bmi((VWSDK.VwCamera*)hCamera, pDevHandle);
    }

    /// <summary>
    /// Sets buffer count, width, height and pixel format in one call. CameraGetBufferInfo reads the
    /// same four values back through bmf.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraChangeBufferFormat(void* hCamera, uint nBufferNum, uint nWidth, uint nHeight, VWSDK.PIXEL_FORMAT pixelFormat)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return ChangeBufferFormat((VWSDK.VwCamera*)hCamera, nBufferNum, nWidth, nHeight, pixelFormat);
    }

    internal static unsafe VWSDK.RESULT CameraGetBufferInfo(void* hCamera, uint* nBufferNum, uint* nWidth, uint* nHeight, VWSDK.PIXEL_FORMAT* pixelFormat)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmf((VWSDK.VwCamera*)hCamera, nBufferNum, nWidth, nHeight, pixelFormat);
    }

    /// <summary>
    /// The getter writes through dpRGBGainValue while the setter takes the gain by value; both pass
    /// nRGBType along.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGigEGetColorRGBGain(void* hCamera, int nRGBType, double* dpRGBGainValue)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmk((VWSDK.VwCamera*)hCamera, nRGBType, dpRGBGainValue);
    }

    internal static unsafe VWSDK.RESULT CameraGigESetColorRGBGain(void* hCamera, int nRGBType, double dRGBGainValue)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bml((VWSDK.VwCamera*)hCamera, nRGBType, dRGBGainValue);
    }

    /// <summary>
    /// streamInfo is passed by value and the answer comes back through nInfo.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGetStreamInfo(void* hCamera, VWSDK.STREAM_INFO streamInfo, uint* nInfo)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmm((VWSDK.VwCamera*)hCamera, streamInfo, nInfo);
    }

    /// <summary>
    /// A null dpTemperature is also rejected with ERROR_INVALID_PARAMETER, so bmr is only reached
    /// when it has somewhere to write.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGigEGetTemperature(void* hCamera, double* dpTemperature)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        if (dpTemperature == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmr((VWSDK.VwCamera*)hCamera, dpTemperature);
    }

    internal static unsafe VWSDK.RESULT CameraGigEGetSerialNumber(void* hCamera, sbyte* capSerialNumber, ulong* cbpSerialNumberSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bms((VWSDK.VwCamera*)hCamera, capSerialNumber, cbpSerialNumberSize);
    }

    /// <summary>
    /// The int bSyncCMD becomes a bool: 0 gives false, and any other value, such as 1 or 2, gives
    /// true. The last argument to bmx is true on every call.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraSetCustomCommand(void* hCamera, sbyte* pCommand, sbyte* pArg, ulong cbArgSize, int bSyncCMD)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmx((VWSDK.VwCamera*)hCamera, pCommand, pArg, cbArgSize, (((bSyncCMD == 0)) ? (byte)0 : (byte)1) != 0, true);
    }

    /// <summary>
    /// nCmdType passes through to bmy unchanged, and the reply size comes back through pArgSize.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGetCustomCommand(void* hCamera, sbyte* pCommand, sbyte* pArg, ulong* pArgSize, int nCmdType)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmy((VWSDK.VwCamera*)hCamera, pCommand, pArg, pArgSize, nCmdType);
    }

    /// <summary>
    /// The UART getter fills pArg through bmz. The setter sends only a command string through bna.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGetUARTCustomCommand(void* hCamera, sbyte* pCommand, sbyte* pArg, ulong* pArgSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmz((VWSDK.VwCamera*)hCamera, pCommand, pArg, pArgSize);
    }

    internal static unsafe VWSDK.RESULT CameraSetUARTCustomCommand(void* hCamera, sbyte* pCommand)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bna((VWSDK.VwCamera*)hCamera, pCommand);
    }

    /// <summary>
    /// The read length is a signed long pointer, while CameraWriteData takes a ulong pointer. Both
    /// pass Address through unchanged.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraReadData(void* hCamera, void* pBuffer, long Address, long* Length)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmt((VWSDK.VwCamera*)hCamera, pBuffer, Address, Length);
    }

    internal static unsafe VWSDK.RESULT CameraWriteData(void* hCamera, void* pBuffer, long Address, ulong* Length)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bmv((VWSDK.VwCamera*)hCamera, pBuffer, Address, Length);
    }

    /// <summary>
    /// Returns the item list for one enumeration property through pArg, with its size in pArgSize.
    /// </summary>
    internal static unsafe VWSDK.RESULT CameraGetEnumPropertyItems(void* hCamera, sbyte* pPropertyName, sbyte* pArg, ulong* pArgSize)
    {
        if (hCamera == null)
        {
            return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
        }
        return bnk((VWSDK.VwCamera*)hCamera, pPropertyName, pArg, pArgSize);
    }

    internal static unsafe void FreeHeadNode(std.jh* self)
    {
        delete((void*)*(long*)self);
    }

    internal static unsafe void FreeHeadNode(std.ji* self)
    {
        delete((void*)*(long*)self);
    }

    internal static unsafe void FreeHeadNode(std.jj* self)
    {
        delete((void*)*(long*)self);
    }

    /// <summary>
    /// Frees only the given node; the std.ji overload below does the same for its node type.
    /// </summary>
    internal static unsafe void FreeNode(std.jh* self, std.jl* _Pnode)
    {
        delete((void*)_Pnode);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.iw* self, std.iw* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe void FreeNode(std.ji* self, std.jo* _Pnode)
    {
        delete((void*)_Pnode);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.ix* self, std.ix* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Copies the first 8 bytes of self into result, like the other CopyNodePointer overloads.
    /// </summary>
    internal static unsafe std.jt* CopyNodePointer(std.jg* self, std.jt* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Stores the node pointer in the first 8 bytes; the std.jb and std.jx overloads do the same
    /// for their types.
    /// </summary>
    internal static unsafe std.iy* InitIterator(std.iy* self, std.jl* _Pnode, std.jn* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe std.jb* InitIterator(std.jb* self, std.jo* _Pnode, std.jq* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.iz* self, std.iz* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe std.jx* InitIterator(std.jx* self, std.ju* _Pnode, std.jv* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same arithmetic as the std.ga overload: 72 bytes per node, the same bound, null for a count
    /// of 0, and ThrowBadAlloc on failure.
    /// </summary>
    internal static unsafe std.ju* AllocateNodes(ulong _Count, std.ju* unused)
    {
        void* pv;
        pv = null;
        if (_Count != 0)
        {
            if (_Count <= 256204778801521550UL)
            {
                pv = @new(_Count * 72UL);
            }
            if (pv == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.ju*)pv;
    }

    /// <summary>
    /// Same table as ToResult and ToInterfaceResult. A change to one mapping must be copied into
    /// the other two for every entry point to report the same result.
    /// </summary>
    internal static VWSDK.RESULT ToGigEResult(int result)
    {
        switch (result)
        {
            case 0:
                return VWSDK.RESULT.SUCCESS;
            case -1004:
                return VWSDK.RESULT.ERROR_RESOURCE_IN_USE;
            case -1005:
                return VWSDK.RESULT.ERROR_ACCESS_DENIED;
            case -1006:
                return VWSDK.RESULT.ERROR_INVALID_HANDLE;
            case -1009:
                return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
            case -1015:
                return VWSDK.RESULT.ERROR_INVALID_ADDRESS;
            case -10002:
                return VWSDK.RESULT.ERROR_NO_CAMERA;
            case -10005:
                return VWSDK.RESULT.ERROR_DATASTREAM;
            case -10006:
                return VWSDK.RESULT.ERROR_TRANSFER;
            case -10007:
            case -10008:
                return VWSDK.RESULT.ERROR_DEVICE;
            default:
                return VWSDK.RESULT.ERROR;
        }
    }

    /// <summary>
    /// Third copy of the same mapping. GetInterfaceInfo is the method here that routes its status
    /// through it.
    /// </summary>
    internal static VWSDK.RESULT ToInterfaceResult(int result)
    {
        switch (result)
        {
            case 0:
                return VWSDK.RESULT.SUCCESS;
            case -1004:
                return VWSDK.RESULT.ERROR_RESOURCE_IN_USE;
            case -1005:
                return VWSDK.RESULT.ERROR_ACCESS_DENIED;
            case -1006:
                return VWSDK.RESULT.ERROR_INVALID_HANDLE;
            case -1009:
                return VWSDK.RESULT.ERROR_INVALID_PARAMETER;
            case -1015:
                return VWSDK.RESULT.ERROR_INVALID_ADDRESS;
            case -10002:
                return VWSDK.RESULT.ERROR_NO_CAMERA;
            case -10005:
                return VWSDK.RESULT.ERROR_DATASTREAM;
            case -10006:
                return VWSDK.RESULT.ERROR_TRANSFER;
            case -10007:
            case -10008:
                return VWSDK.RESULT.ERROR_DEVICE;
            default:
                return VWSDK.RESULT.ERROR;
        }
    }

    /// <summary>
    /// Reads the first pointer-sized field of the VwInterface object and uses it as the system
    /// handle for TLGetInterfaceInfo. The command enum is widened to int, and the status goes
    /// through ToInterfaceResult, so 0 becomes SUCCESS and -1006 becomes ERROR_INVALID_HANDLE.
    /// </summary>
    internal static unsafe VWSDK.RESULT GetInterfaceInfo(VWSDK.VwInterface* self, sbyte* sIfaceID, VwGenICam.INTERFACE_INFO_CMD_LIST iInfoCmd, int* piType, void* pBuffer, ulong* piSize)
    {
        return ToInterfaceResult(TLGetInterfaceInfo(*(void**)self, sIfaceID, (int)iInfoCmd, piType, pBuffer, piSize));
    }

    /// <summary>
    /// Leaves the object untouched; the camera field is written only by SetSerialCamera.
    /// </summary>
    internal static unsafe void InitSerial(VWSDK.VwSerial* self)
    {
    }

    /// <summary>
    /// The camera handle lives in the first pointer-sized field, the same slot GetSerialCamera
    /// reads.
    /// </summary>
    internal static unsafe void SetSerialCamera(VWSDK.VwSerial* self, void* vphCam)
    {
        *(void**)self = vphCam;
    }

    internal static unsafe void* GetSerialCamera(VWSDK.VwSerial* self)
    {
        return *(void**)self;
    }

    /// <summary>
    /// Rounds param to a multiple of alignment, up or down. Example: param 10 and alignment 4 give
    /// 12 when rounding up (tail 2, so 10 - 2 + 4) and 8 when rounding down (10 / 4 * 4). param 12
    /// stays 12 both ways. An alignment of 0 returns 0 instead of dividing.
    /// </summary>
    internal static unsafe int AlignValue(VWSDK.VwSerial* self, uint param, uint alignment, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool up)
    {
        if (alignment == 0)
        {
            return 0;
        }
        if (up)
        {
            uint tail;
            tail = param % alignment;
            return (int)((tail != 0) ? (param - tail + alignment) : param);
        }
        return (int)(param / alignment * alignment);
    }

    /// <summary>
    /// Reasons 0 and 1 count as inside; the all-ones value and every other reason, such as 2 or 3,
    /// count as outside.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsOutsideDllMain()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
    }

    /// <summary>
    /// Wraps both the failure that stopped the load and the later cleanup failure in one exception,
    /// so neither is lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// The message-only form; the overload below also keeps the causing exception as the inner
    /// exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to ModuleUninitializer. RegisterUnloadEvents uses it to hook up
    /// DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Ignores cookie and returns 0.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe int DomainCallbackNoop(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so there are two separate cases: cef() is true and bhj is
    /// false, or ceg() is true, bhm is false and native startup is still uninitialized.
    /// DomainExitCleanup clears bhj and bhm and can reset the startup state, which lets either case
    /// hold again.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInitializationNeeded()
    {
        int result;
        if (cef() && !bhj || ceg() && !bhm && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Returns bhl as it stands.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsModuleFlagSet()
    {
        return bhl;
    }

    /// <summary>
    /// The seven Reset methods below each return one state field to its starting value: 0, false or
    /// Progress.State.NotStarted.
    /// </summary>
    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    internal static void ResetInitializedVtables()
    {
        InitializedVtables = Progress.State.NotStarted;
    }

    internal static void ResetInitializedNative()
    {
        InitializedNative = Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = Progress.State.NotStarted;
    }

    /// <summary>
    /// Sets the failure message for this stage before calling cej, so a load failure during cej is
    /// reported with this text by InitializeLanguageSupport.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeDefaultDomain(LanguageSupport* self)
    {
        SetText((kt*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        cej();
    }

    /// <summary>
    /// Sets this stage's failure message, then hands DomainUnload to the uninitializer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(LanguageSupport* self)
    {
        SetText((kt*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }

    [System.Security.SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Clears bhj after _exit_callback has run. When bhq is set, _cexit runs, native startup
    /// returns to uninitialized and bhq is cleared, so that part runs once until bhq is set again.
    /// bhm is cleared in either case.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int DomainExitCleanup(void* cookie)
    {
        _exit_callback();
        bhj = false;
        if (bhq)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            bhq = false;
        }
        bhm = false;
        return 0;
    }

    /// <summary>
    /// Can fire more than once per domain. The two-part test below limits the work to one pass, and
    /// the constrained-execution attributes prepare the method ahead of time.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void DomainUnload(object source, System.EventArgs arguments)
    {
        // Skips everything until Initialized is nonzero. Exchange then lets only the first caller
        // through; a second unload sees Uninitialized already 1 and returns.
        if ((Initialized != 0) && (System.Threading.Interlocked.Exchange(ref Uninitialized, 1) == 0))
        {
            // The count is decremented before the exit callback runs, so exactly one caller across
            // all domains sees it reach 0 and runs cfa.
            bool isLastDestructor = System.Threading.Interlocked.Decrement(ref bhn) == 0;
            RunAppExitCallback();
            if (isLastDestructor)
            {
                cfa();
            }
        }
    }

    /// <summary>
    /// Undoes the bhn increment made in InitializeLanguageSupport, using the same decrement,
    /// callback and last-one-runs-cfa rule as DomainUnload.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void CleanupAfterLoadFailure(LanguageSupport* self, System.Exception innerException)
    {
        try
        {
            bool isLastDestructor;
            isLastDestructor = System.Threading.Interlocked.Decrement(ref bhn) == 0;
            RunAppExitCallback();
            if (isLastDestructor)
            {
                cfa();
            }
        }
        catch (System.Exception coreExceptionObject)
        {
            // A second failure during this cleanup is combined with the original load failure
            // rather than replacing it.
            ThrowNestedModuleLoadException(innerException, coreExceptionObject);
        }
    }

    /// <summary>
    /// The handle must exist before SetText or GetText is used on this object;
    /// DestructLanguageSupport releases it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* self)
    {
        AllocTextHandle((kt*)self);
        return self;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void DestructLanguageSupport(LanguageSupport* self)
    {
        FreeTextHandle((kt*)self);
    }

    /// <summary>
    /// Sets a generic failure message, raises bhn, then runs cex. Later stages can replace the
    /// message, so whatever text is current when something throws becomes the ModuleLoadException
    /// message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeLanguageSupport(LanguageSupport* self)
    {
        bool needNestedCleanup;
        needNestedCleanup = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetText((kt*)self, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // Code in a finally block of a constrained region is not interrupted by a thread
            // abort, so the bhn increment and needNestedCleanup always change together. A catch
            // that sees the flag set knows the counter was raised.
            try
            {}
            finally
            {
                System.Threading.Interlocked.Increment(ref bhn);
                needNestedCleanup = true;
            }
            cex(self);
        }
        catch (System.Exception coreExceptionObject)
        {
            // The increment is undone only when it actually happened; a failure in SetText comes
            // before it and needs no cleanup.
            if (needNestedCleanup)
            {
                CleanupAfterLoadFailure(self, coreExceptionObject);
            }
            // GetText returns the most recent message. If a stage such as InitializeDefaultDomain
            // or RegisterUnloadEvents replaced the generic text before failing, its text is the
            // one reported.
            ThrowModuleLoadException(GetText((kt*)self), coreExceptionObject);
        }
    }

    /// <summary>
    /// GCHandle.Alloc(null) creates a normal handle with no target yet. Its IntPtr is stored in the
    /// first field, where SetText, GetText and FreeTextHandle look it up.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe kt* AllocTextHandle(kt* self)
    {
        System.IntPtr pin = default;
        pin = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)self = pin.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the field. A later SetText or GetText on the same object would
    /// convert a zero IntPtr, which GCHandle rejects with InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeTextHandle(kt* self)
    {
        System.Runtime.InteropServices.GCHandle pin = default;
        System.IntPtr gcHandleAsIntPtr;
        gcHandleAsIntPtr = new System.IntPtr(*(long*)self);
        pin = (System.Runtime.InteropServices.GCHandle)gcHandleAsIntPtr;
        pin.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Replaces the handle's target, so the handle keeps the string alive and the last message set
    /// wins. Returns self so calls can chain.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe kt* SetText(kt* self, string t)
    {
        System.Runtime.InteropServices.GCHandle pin = default;
        System.IntPtr gcHandleAsIntPtr;
        gcHandleAsIntPtr = new System.IntPtr(*(long*)self);
        pin = (System.Runtime.InteropServices.GCHandle)gcHandleAsIntPtr;
        pin.Target = t;
        return self;
    }

    /// <summary>
    /// Reads the current target back as a string; it is null if SetText has not run since
    /// AllocTextHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetText(kt* self)
    {
        System.Runtime.InteropServices.GCHandle pin = default;
        System.IntPtr gcHandleAsIntPtr;
        gcHandleAsIntPtr = new System.IntPtr(*(long*)self);
        pin = (System.Runtime.InteropServices.GCHandle)gcHandleAsIntPtr;
        return ((string)(pin.Target));
    }

    /// <summary>
    /// Walks the list from bhz until it is empty. An empty list (bhz null) does nothing.
    /// </summary>
    internal static unsafe void FreeFacetNodes(std._Fac_tidy_reg_t* registration)
    {
        if (bhz != null)
        {
            do
            {
                std._Fac_node* node;
                node = bhz;
                // bhz moves to the next pointer held in the node's first field before cfk and
                // delete run, so bhz never refers to freed memory.
                bhz = *(std._Fac_node**)bhz;
                cfk(node);
                delete((void*)node);
            } while (bhz != null);
        }
    }

    /// <summary>
    /// Passes the address of cfn to _atexit_m as a function pointer.
    /// </summary>
    internal static unsafe void RegisterFacetCleanup()
    {
        _atexit_m(&cfn);
    }

    /// <summary>
    /// Returns the GCHandle boxed as a ValueType, or null when AtExitLockHandle is null; callers
    /// must unbox it to GCHandle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetAtExitLockHandle()
    {
        if (AtExitLockHandle != null)
        {
            return (System.ValueType)(System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(AtExitLockHandle)));
        }
        return null;
    }

    /// <summary>
    /// Clears the raw handle first, then passes value to cfs. AddAtExitLockRef calls this with a
    /// fresh object when no lock exists.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ResetAtExitLock(object value)
    {
        AtExitLockHandle = null;
        cfs(value);
    }

    /// <summary>
    /// cft supplies the object that EnterAtExitLock and ExitAtExitLock lock on; a null from it
    /// means there is no lock.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsAtExitLockInitialized()
    {
        return cft() != null;
    }

    /// <summary>
    /// Example, starting with no lock: the first call creates one, resets the count to 0 and raises
    /// it to 1; a second call makes it 2. Two ReleaseAtExitLockRef calls then bring it back to 0,
    /// and the second of them calls cfu.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void AddAtExitLockRef()
    {
        if (!IsAtExitLockInitialized())
        {
            ResetAtExitLock(new object());
            AtExitLockRefCount = 0;
        }
        AtExitLockRefCount = AtExitLockRefCount + 1;
    }

    /// <summary>
    /// The count is read and written without interlocked operations, so calls must not race with
    /// AddAtExitLockRef.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseAtExitLockRef()
    {
        AtExitLockRefCount = AtExitLockRefCount - 1;
        if (AtExitLockRefCount == 0)
        {
            cfu();
        }
    }

    /// <summary>
    /// Monitor.Enter locks the object cft returns. ExitAtExitLock must follow on the same thread,
    /// or Monitor.Exit throws SynchronizationLockException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterAtExitLock()
    {
        System.Threading.Monitor.Enter(cft());
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitAtExitLock()
    {
        System.Threading.Monitor.Exit(cft());
    }

    /// <summary>
    /// Returns false without locking when no lock object exists. True means Monitor.Enter has run
    /// and a matching exit is owed.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterAtExitLock()
    {
        bool lockTaken;
        lockTaken = false;
        if (IsAtExitLockInitialized())
        {
            EnterAtExitLock();
            lockTaken = true;
        }
        return lockTaken;
    }

    /// <summary>
    /// Mirrors TryEnterAtExitLock: it exits only when a lock object exists and reports whether it
    /// did.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitAtExitLock()
    {
        bool lockTaken;
        lockTaken = false;
        if (IsAtExitLockInitialized())
        {
            ExitAtExitLock();
            lockTaken = true;
        }
        return lockTaken;
    }

    /// <summary>
    /// Always adds a reference, then reports whether the lock now exists. Both _initatexit methods
    /// compare this result with true before building their list.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitAtExitLock()
    {
        AddAtExitLockRef();
        return IsAtExitLockInitialized();
    }

    /// <summary>
    /// Drops one reference; cfu runs only when the last reference goes.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void DestroyAtExitLock()
    {
        ReleaseAtExitLockRef();
    }

    /// <summary>
    /// Returns 1 only when the lock exists; otherwise 0, and no list is built.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool lockTaken;
        int retval;
        lockTaken = true;
        retval = 0;
        if (InitAtExitLock() == lockTaken)
        {
            System.IntPtr pv = default;
            // AllocHGlobal does not zero the block. Only the stored begin pointer, and the
            // matching end pointer, mark where entries start and end.
            pv = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // bib and bic get the same encoded pointer and bia gets 32. These are the three
            // assignments _initatexit_app_domain makes to the begin, end and size fields of its
            // own list.
            bib = (delegate*<void>*)EncodePointer(pv.ToPointer());
            bic = bib;
            bia = 32;
            retval = 1;
        }
        return (int)retval;
    }

    /// <summary>
    /// Builds the per-domain list the same way, but returns 1 even when no lock exists and nothing
    /// was allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool lockTaken;
        lockTaken = true;
        if (InitAtExitLock() == lockTaken)
        {
            System.IntPtr pv = default;
            pv = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(pv.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Uses typeof(ThisModule) to reach this assembly's module, so method tokens resolve against
    /// this module's metadata.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming pointer is never called. Its numeric value is truncated to int and treated as a
    /// method token in this module, resolved to a RuntimeMethodHandle, and that method's native
    /// entry point is returned as a function pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        System.IntPtr methodPtr = default;
        System.RuntimeMethodHandle runtimeMethodHandle = default;
        runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken);
        methodPtr = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)methodPtr.ToPointer();
    }
}
