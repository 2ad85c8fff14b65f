/*
 * Runs the module's load stages when Module1's static constructor runs, and keeps the two at-exit
 * lists that unload drains. The static constructor builds a LanguageSupport, hands it to
 * InitializeLanguageSupport and destroys it afterwards. cex runs the stages in order, setting the
 * failure text before each stage and marking its Progress field Started then Finished. _atexit_m
 * appends encoded function pointers to the per-process list under the at-exit lock. _exit_callback
 * and _app_exit_callback drain the per-process and per-appdomain lists through RunExitList. cfs,
 * cft and cfu keep the lock object behind a GCHandle stored as a raw pointer.
 */
using g;

// The module's start and unload: the stages that LanguageSupport runs, the at-exit lists and their lock.
internal partial class Module1
{
    // The default domain's own state: whether its per-process and native stages ran, and how many
    // domains share the module.
    internal static bool bhj;
    internal static bool bhm;
    internal static bool bhl;
    internal static bool bhq;
    internal static int bhn;
    internal static unsafe std._Fac_node* bhz;

    // The per-process at-exit list: its size, its begin and end (encoded).
    internal static ulong bia;
    internal static unsafe void* bib;
    internal static unsafe void* bic;

    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// The finally destroys the LanguageSupport even if initialization throws.
    /// </summary>
    static unsafe Module1()
    {
        LanguageSupport languageSupport;
        ConstructLanguageSupport(&languageSupport);
        try
        {
            InitializeLanguageSupport(&languageSupport);
        }
        finally
        {
            DestructLanguageSupport(&languageSupport);
        }
    }

    internal static unsafe void cex(LanguageSupport* self)
    {
        IsDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        SetText((kt*)self, "The C++ module failed to load during vtable initialization.\n");
        InitializedVtables = Progress.State.Started;
        InitializedVtables = Progress.State.Finished;
        // The default-domain, native and per-process stages run only when IsInitializationNeeded
        // returns true; the appdomain stage below runs every time.
        if (IsInitializationNeeded())
        {
            InitializeDefaultDomain(self);
            if (ceg())
            {
                SetText((kt*)self, "The C++ module failed to load during native initialization.\n");
                InitializedNative = Progress.State.Started;
                // Only the first caller moves the shared native state to initialized, and bhq
                // records that this call did it; bhm is set either way.
                if (__native_startup_state == __enative_startup_state.__uninitialized)
                {
                    __native_startup_state = __enative_startup_state.__initializing;
                    __native_startup_state = __enative_startup_state.__initialized;
                    bhq = true;
                }
                bhm = true;
                InitializedNative = Progress.State.Finished;
            }
            if (cef())
            {
                SetText((kt*)self, "The C++ module failed to load during process initialization.\n");
                InitializedPerProcess = Progress.State.Started;
                _initatexit_m();
                bhj = true;
                InitializedPerProcess = Progress.State.Finished;
            }
        }
        SetText((kt*)self, "The C++ module failed to load during appdomain initialization.\n");
        InitializedPerAppDomain = Progress.State.Started;
        _initatexit_app_domain();
        InitializedPerAppDomain = Progress.State.Finished;
        RegisterUnloadEvents(self);
        // Reached only if every stage above returned without throwing.
        Initialized = 1;
    }

    internal static unsafe void cej()
    {
        DomainCallbackNoop(null);
    }

    // The module has a per-process stage (its at-exit list) and a native stage.
    internal static bool cef()
    {
        return true;
    }

    internal static bool ceg()
    {
        return true;
    }

    internal static unsafe void cfa()
    {
        DomainExitCleanup(null);
    }

    internal static unsafe int _atexit_m(delegate*<void> function)
    {
        bool lockTaken = TryEnterAtExitLock();
        try
        {
            // Returns -1 when the list has no storage yet.
            if (bib == null)
            {
                return -1;
            }
            void** begin = (void**)DecodePointer(bib);
            void** end = (void**)DecodePointer(bic);
            // The list is full when the entry count reaches bia, and the storage then doubles. For
            // example, 32 full slots grow to 64 with end at slot 32, where the new entry lands.
            if ((ulong)(end - begin) >= bia)
            {
                ulong size = bia * 2;
                begin = (void**)System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)begin, (System.IntPtr)(long)(size * (ulong)sizeof(void*))).ToPointer();
                end = begin + bia;
                bia = size;
            }
            *end = EncodePointer(function);
            // begin is re-encoded because the reallocation may have moved it.
            bib = EncodePointer(begin);
            bic = EncodePointer(end + 1);
            return 0;
        }
        finally
        {
            // Only a lock that this call took is released.
            if (lockTaken)
            {
                ExitAtExitLock();
            }
        }
    }

    internal static unsafe void _exit_callback()
    {
        RunExitList(ref bib, ref bic, ref bia);
    }

    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    // Runs an at-exit list newest first, each function decoded and cleared before it runs, then
    // frees the list and drops its reference on the at-exit lock.
    private static unsafe void RunExitList(ref void* encodedBegin, ref void* encodedEnd, ref ulong size)
    {
        // A zero size means the list was never built or has already run, so a second call does
        // nothing.
        if (size == 0)
        {
            return;
        }
        void** begin = (void**)DecodePointer(encodedBegin);
        void** end = (void**)DecodePointer(encodedEnd);
        while (begin != null && --end >= begin)
        {
            void* function = DecodePointer(*end);
            *end = null;
            // A null function is skipped.
            if (function != null)
            {
                ((delegate*<void>)function)();
            }
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)begin);
        // Resetting the list makes a later run return at the size check.
        encodedBegin = null;
        encodedEnd = null;
        size = 0;
        DestroyAtExitLock();
    }

    internal static unsafe void cfs(object value)
    {
        // The GCHandle keeps the lock object alive and is stored as a raw pointer.
        AtExitLockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }

    internal static object cft()
    {
        System.ValueType handle = GetAtExitLockHandle();
        if (handle != null)
        {
            return ((System.Runtime.InteropServices.GCHandle)handle).Target;
        }
        return null;
    }

    internal static unsafe void cfu()
    {
        System.ValueType handle = GetAtExitLockHandle();
        if (handle != null)
        {
            ((System.Runtime.InteropServices.GCHandle)handle).Free();
            // Nulling the pointer makes a second call do nothing.
            AtExitLockHandle = null;
        }
    }

    internal static unsafe void cfk(std._Fac_node* node)
    {
        if (node->Facet != null)
        {
            FacetDestroy(node->Facet);
        }
    }

    internal static unsafe void cfn()
    {
        FreeFacetNodes(null);
    }
}
