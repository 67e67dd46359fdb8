/*
 * Checks the module state that library load leaves, and the shut-down that DomainUnload performs.
 * Restart clears every stage flag and runs ModuleConstructor again, so a test that shuts the
 * module down can bring it back. All tests read and write the same static Module1 fields, which is
 * why each one ends in the started state. The failure test breaks one stage to check the error
 * report and the rollback.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

// The module's start-up, as loading the library runs it, and its shut-down at process exit. Each
// test leaves the module as it found it.
public unsafe class StartupTests
{
    /// <summary>
    /// State after a full start-up: one initialised domain, both exit lists allocated with size 32,
    /// a lock held with count 2, and no further initialisation needed.
    /// </summary>
    static void AssertStarted()
    {
        Assert.Equal(1, Module1.domainInitialized);
        Assert.Equal(1, Module1.initializedDomainCount);
        Assert.True(Module1.__onexitbegin_m != null);
        Assert.Equal(32u, Module1.__exit_list_size_m);
        Assert.True(Module1.__onexitbegin_app_domain != null);
        Assert.Equal(32u, Module1.__exit_list_size_app_domain);
        Assert.True(Module1.IsLockCreated());
        Assert.Equal(2, Module1.lockCount);
        Assert.False(Module1.NeedsInitialization());
    }

    /// <summary>
    /// After shut-down the exit lists are released, the lock is gone, and NeedsInitialization asks
    /// for a new start.
    /// </summary>
    static void AssertShutDown()
    {
        Assert.Equal(0, Module1.initializedDomainCount);
        Assert.True(Module1.__onexitbegin_m == null);
        Assert.True(Module1.__onexitbegin_app_domain == null);
        Assert.Equal(0, Module1.lockCount);
        Assert.False(Module1.IsLockCreated());
        Assert.True(Module1.NeedsInitialization());
    }

    // Starts the module again, as the loader starts it.
    static void Restart()
    {
        // Without clearing these flags, ModuleConstructor would treat the stages as done and skip
        // them.
        Module1.ResetDomainInitialized();
        Module1.ResetDomainUninitialized();
        Module1.ResetIsDefaultDomain();
        Module1.ResetNativeInitState();
        Module1.ResetProcessInitState();
        Module1.ResetAppDomainInitState();
        Module1.ResetVtablesInitState();
        Module1.ModuleConstructor();
    }

    [Fact]
    public void LoadingTheLibraryInitialisesTheModule()
    {
        AssertStarted();
    }

    [Fact]
    public void DomainUnloadShutsTheModuleDownOnceAndTheLockIsCreatedOnFirstUse()
    {
        Module1.DomainUnload(null, EventArgs.Empty);
        AssertShutDown();
        // A second unload changes nothing.
        Module1.DomainUnload(null, EventArgs.Empty);
        AssertShutDown();

        // With no lock left after shut-down, the first EnterLock creates it. The lock is destroyed
        // only when the count drops back to 0 on the second ExitLock.
        Assert.True(Module1.EnterLock());
        Assert.True(Module1.EnterLock());
        Assert.Equal(2, Module1.lockCount);
        Module1.ExitLock();
        Assert.True(Module1.IsLockCreated());
        Module1.ExitLock();
        Assert.False(Module1.IsLockCreated());

        // Restarting leaves the module started for the tests that follow.
        Restart();
        AssertStarted();
    }

    [Fact]
    public void AFailingStageIsCleanedUpAndReportedWithItsMessage()
    {
        Module1.DomainUnload(null, EventArgs.Empty);
        CrtImplementationDetails.ModuleUninitializer uninitializer = CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer;
        // With the uninitializer cleared, registering for the unload events throws a
        // NullReferenceException during Restart.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer = null;
        try
        {
            var exception = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(Restart);
            Assert.Equal("The C++ module failed to load during registration for the unload events.\n", exception.Message);
            Assert.IsType<NullReferenceException>(exception.InnerException);
            // The stages already run are undone, so the failed start leaves the same state as a
            // shut-down.
            AssertShutDown();
        }
        finally
        {
            CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer = uninitializer;
        }
        Restart();
        AssertStarted();
    }

    [Fact]
    public void AGcRootKeepsItsMessageInAPointerSizedHandle()
    {
        gcroot root;
        Module1.GcRootCreate(&root);
        Module1.GcRootSet(&root, "stage");
        Assert.Equal("stage", Module1.GcRootGet(&root));
        Assert.Equal("stage", GCHandle.FromIntPtr(root.m_handle).Target);
        Module1.GcRootFree(&root);
        // Freeing the root releases the GCHandle and zeroes the stored handle.
        Assert.Equal(IntPtr.Zero, root.m_handle);
    }

    [Fact]
    public void ANativeGuidBecomesTheSameManagedGuid()
    {
        Guid guid = Guid.Parse("6f9619ff-8b86-d011-b42d-00c04fc964ff");
        // ToByteArray yields the in-memory layout of the native GUID struct, so the conversion
        // must return an equal Guid.
        byte[] native = guid.ToByteArray();
        fixed (byte* bytes = native)
        {
            Assert.Equal(guid, Module1.ToManagedGuid((_GUID*)bytes));
        }
    }

    [Fact]
    public void InitializationIsNeededOnlyWhenThePerProcessPartIsNotDoneAndTheReasonDecides()
    {
        Module1.initializedPerProcess = false;
        Assert.True(Module1.NeedsInitialization());
        // Setting this back to true restores the started state.
        Module1.initializedPerProcess = true;
        Assert.False(Module1.NeedsInitialization());

        try
        {
            // With both reasons at uint.MaxValue, the check passes. A dllmain reason of 1 or 0
            // fails it, a vcclrit reason of 0 passes it again, and a dllmain reason of 2 passes on
            // its own.
            Assert.True(Module1.CheckInitializationReason());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.CheckInitializationReason());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.CheckInitializationReason());
            Module1.__native_vcclrit_reason = 0;
            Assert.True(Module1.CheckInitializationReason());
            Module1.__native_vcclrit_reason = uint.MaxValue;
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.CheckInitializationReason());
        }
        finally
        {
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void AMethodTokenOfThisModuleResolvesToItsEntryPoint()
    {
        MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.GetLastLocalModuleIndex), BindingFlags.NonPublic | BindingFlags.Static);
        // The method's metadata token goes in as the pointer value and comes back as its real
        // entry point. Calling that entry point returns 0 because no index handler is subscribed.
        var entry = Module1.ResolveFunctionPointer((delegate*<void*>)(nint)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (nint)entry);
        Assert.Equal(0, ((delegate*<int>)entry)());
    }
}
