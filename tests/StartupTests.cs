/*
 * Checks the module's lifecycle. First use brings each asserted initialization stage to Finished,
 * the process exit list runs newest first and only once, and domain unload runs the app-domain
 * list once and drops the at-exit lock. The calls list records which registered callbacks ran and
 * in what order, so each test that reads it clears it first.
 */
using Xunit;

// The module's start and unload, as the static constructor of Module1 runs them.
public unsafe class StartupTests
{
    /// <summary>
    /// Static because the callbacks it records are static methods taken as function pointers.
    /// </summary>
    private static readonly System.Collections.Generic.List<string> calls = new System.Collections.Generic.List<string>();

    private static void First() => calls.Add("first");

    private static void Middle() => calls.Add("middle");

    private static void Last() => calls.Add("last");

    [Fact]
    public void FirstUseStartsTheModule()
    {
        Assert.Equal(VWSDK.RESULT.ERROR_INVALID_PARAMETER, Module1.VwDiscovery(null));
        Assert.Equal(1, Module1.Initialized);
        Assert.Equal(g.Progress.State.Finished, Module1.InitializedVtables);
        Assert.Equal(g.Progress.State.Finished, Module1.InitializedNative);
        Assert.Equal(g.Progress.State.Finished, Module1.InitializedPerProcess);
        Assert.Equal(g.Progress.State.Finished, Module1.InitializedPerAppDomain);
    }

    [Fact]
    public void ExitCallbackRunsTheProcessListNewestFirstAndEmptiesIt()
    {
        calls.Clear();
        Module1._atexit_m(&First);
        // First, forty Middle and Last make the 42 entries asserted below.
        for (int i = 0; i < 40; i++)
        {
            Module1._atexit_m(&Middle);
        }
        Module1._atexit_m(&Last);
        Module1._exit_callback();
        // The second run must find the list emptied, because anything run again would push the
        // count past 42.
        Module1._exit_callback();
        Module1._initatexit_m();
        Assert.Equal(42, calls.Count);
        Assert.Equal("last", calls[0]);
        Assert.Equal("first", calls[41]);
    }

    [Fact]
    public void DomainUnloadRunsTheAppDomainListOnceAndDropsTheLock()
    {
        calls.Clear();
        // The end pointer and each entry are both kept encoded. The end is decoded to reach the
        // next free slot, Last is stored there encoded, and the end is re-encoded one slot further
        // so DomainUnload sees the new entry.
        void** end = (void**)Module1.DecodePointer(Module1.__onexitend_app_domain);
        *end = Module1.EncodePointer((delegate*<void>)&Last);
        Module1.__onexitend_app_domain = Module1.EncodePointer(end + 1);
        Module1.DomainUnload(null, System.EventArgs.Empty);
        Module1.DomainUnload(null, System.EventArgs.Empty);
        bool lockAfterUnload = Module1.IsAtExitLockInitialized();
        // The module is restarted before any assert, so this happens even when an assert below
        // throws.
        Module1.ResetUninitialized();
        g.LanguageSupport languageSupport;
        Module1.ConstructLanguageSupport(&languageSupport);
        Module1.InitializeLanguageSupport(&languageSupport);
        Module1.DestructLanguageSupport(&languageSupport);
        Assert.Equal(new[] { "last" }, calls);
        Assert.False(lockAfterUnload);
    }

    [Fact]
    public void AtExitLockStaysWhileReferencesRemain()
    {
        int references = Module1.AtExitLockRefCount;
        Module1.AddAtExitLockRef();
        Module1.ReleaseAtExitLockRef();
        Assert.Equal(references, Module1.AtExitLockRefCount);
        Assert.True(Module1.IsAtExitLockInitialized());
    }
}
