// Stand-in for the part of Module1 that the C++/CLI runtime supplies: the CRT's start-up state,
// the per-process flags and exit list, the stages LanguageSupport runs, the storage of the module
// lock, the exit callbacks, and the module's start in place of the loader's module constructor.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    // uint.MaxValue: no reason recorded.
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    internal static bool initializedPerProcess;
    // The flag GetInitializedFlag reads.
    internal static bool initialized;
    internal static bool initializedNativeFromConstructor;
    internal static int initializedDomainCount;
    internal static bool initializedNative;
    // Size and encoded begin and end of the process exit list.
    internal static uint __exit_list_size_m;
    internal static delegate*<void>* __onexitbegin_m;
    internal static delegate*<void>* __onexitend_m;

    [ModuleInitializer]
    internal static void ModuleConstructor()
    {
        CrtImplementationDetails.LanguageSupport languageSupport;
        Module1.LanguageSupportCreate(&languageSupport);
        try
        {
            Module1.Initialize(&languageSupport);
        }
        finally
        {
            Module1.LanguageSupportDestroy(&languageSupport);
        }
    }

    // Per-process initialisation: the process exit list.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasPerProcess()
    {
        return true;
    }

    // Native initialisers: none run on this platform.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNative()
    {
        return false;
    }

    internal static void InitializePerProcess()
    {
        if (Module1.NeedsInitialization())
        {
            Module1._initatexit_m();
            Module1.initializedPerProcess = true;
        }
    }

    internal static void InitializeStages(CrtImplementationDetails.LanguageSupport* t)
    {
        Module1.isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (Module1.isDefaultDomain)
        {
            Module1.InitializeDefaultAppDomain(t);
        }
        Module1._initatexit_app_domain();
        Module1.domainInitialized = 1;
        Module1.InitializeUninitializer(t);
    }

    internal static void UninitializeInDefaultDomain()
    {
        Module1.UninitializeDefaultDomain(null);
    }

    internal static void SetLock(object value)
    {
        Module1.lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static object GetLock()
    {
        ValueType handle = Module1.GetLockHandle();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    internal static void DestroyLock()
    {
        ((GCHandle)Module1.GetLockHandle()).Free();
        Module1.lockHandle = null;
    }

    internal static void _exit_callback()
    {
        Module1.FreeExitList(ref Module1.__onexitbegin_m, ref Module1.__onexitend_m, ref Module1.__exit_list_size_m);
    }

    internal static void _app_exit_callback()
    {
        Module1.FreeExitList(ref Module1.__onexitbegin_app_domain, ref Module1.__onexitend_app_domain, ref Module1.__exit_list_size_app_domain);
    }

    // Frees an exit list that _initatexit_m or _initatexit_app_domain set up, and drops the lock
    // reference it took. Nothing registers exit functions on this platform, so none are run.
    static void FreeExitList(ref delegate*<void>* begin, ref delegate*<void>* end, ref uint size)
    {
        if (begin != null)
        {
            Marshal.FreeHGlobal((IntPtr)Module1.DecodePointer(begin));
            begin = null;
            end = null;
            size = 0;
            Module1.ExitLock();
        }
    }
}
