/*
 * Bridges a native component and managed handlers, and keeps the bookkeeping that loads and
 * unloads the mixed module. Each callback method takes native strings, arrays and integers and
 * turns them into managed values through CCLITypeConverter. It then raises one event on the
 * SwCompilerDelegateEvents or SwCompilerDelegateCatalogEvents singleton and writes the handler's
 * results back through the out pointers. The string helpers work directly on a 24-byte native
 * string layout, and the one-argument delete they call maps to the runtime's free. Module start
 * and stop share the static fields below. Initialize counts domains up and records error text in a
 * GCHandle, DomainUnload and Cleanup count them down, and the app-domain teardown runs before the
 * default-domain teardown.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal static unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the domain's lifetime,
    /// so native code can hold pointers to them. This flag is raised to 1 through
    /// Interlocked.Exchange in DomainUnload, which lets only the first unload event proceed, and
    /// ResetDomainUninitialized lowers it again.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainUninitialized;

    /// <summary>
    /// ResetVtablesInitState returns this to NotStarted, and each of the other Progress.State
    /// fields below has its own Reset method that does the same.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesInitState;

    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State processInitState;

    /// <summary>
    /// While this is 0, DomainUnload skips all teardown, so an unload event that arrives before the
    /// flag is set does nothing.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainInitialized;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeInitState;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State appDomainInitState;

    /// <summary>
    /// Slot count recorded for the app-domain exit list; _initatexit_app_domain sets it to 32 when
    /// it allocates a 128-byte block.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Holds the EncodePointer form of the exit-list start, not the raw address, so the value must
    /// go through DecodePointer before it is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Right after _initatexit_app_domain this equals the begin pointer, which marks the list as
    /// empty.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// The IntPtr form of the GCHandle for the lock object, with null meaning no lock exists;
    /// GetLockHandle turns it back into a GCHandle and CreateLock clears it first.
    /// </summary>
    [FixedAddressValueType]
    internal static void* lockHandle;

    /// <summary>
    /// Reference count for the lock. AddLockReference zeroes it when it creates the lock and then
    /// increments it, and RemoveLockReference calls DestroyLock when it falls to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockCount;

    /// <summary>
    /// DecodePointer reverses EncodePointer within the same process, so an encoded exit-list
    /// pointer is only meaningful here and only after decoding.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [DllImport("KERNEL32.dll")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* Ptr);

    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCR100.dll", CallingConvention= CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Both _initatexit methods pass their newly allocated block through this before storing it.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll")]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// In each ThisCall import the first argument is passed as the object the native member runs
    /// on, and SetLastError makes the marshaller save the thread's last error after every call so
    /// Marshal.GetLastWin32Error can read it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe sbyte* AnsiStringGetBuffer(ATL.CStringA* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe void AnsiStringReleaseBuffer(ATL.CStringA* p0, int p1);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CStringW* WideStringConstruct(ATL.CStringW* p0, ushort* p1);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe void ExceptionDestruct(std.exception* p0);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.StdCall, SetLastError= true)]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe ATL.CStringA* AnsiStringConstruct(ATL.CStringA* p0, ATL.IAtlStringMgr* p1);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLengthError(sbyte* p0);

    [DllImport("libc", CallingConvention= CallingConvention.StdCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// EntryPoint "free" binds this managed name to the runtime's free. As a result, every
    /// one-argument delete call in the class, for string blocks, list nodes and vector buffers,
    /// releases memory with free.
    /// </summary>
    [DllImport("libc", EntryPoint= "free", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe void WordArraySetAtGrow(CWordArray* p0, int p1, ushort p2);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ByteArraySetAtGrow(CByteArray* p0, int p1, byte p2);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringArraySetAtGrow(CStringArray* p0, int p1, ATL.CStringW* p2);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnsiStringDestruct(ATL.CStringA* p0);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WideStringDestruct(ATL.CStringW* p0);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringArraySetAtGrow(CStringArray* p0, int p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe void StringArrayDestruct(CStringArray* p0);

    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CStringArray* StringArrayConstruct(CStringArray* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.StdCall, SetLastError= true)]
    internal static extern void AfxThrowInvalidArgException();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.ThisCall, SetLastError= true)]
    internal static extern unsafe sbyte* AnsiStringGetData(ATL.CStringA* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc")]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc")]
    internal static extern void __security_init_cookie();

    [DllImport("libc", CallingConvention= CallingConvention.StdCall, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    internal static extern void _cexit();

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("libc", CallingConvention= CallingConvention.Cdecl, SetLastError= true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Resets the string at t to an empty inline value. The layout it relies on has the first 16
    /// bytes hold the characters inline, or hold a pointer to a heap block once the capacity int at
    /// offset 20 is 16 or more, and offset 16 holds the length.
    /// </summary>
    internal static unsafe void StringTidy(std.basic_string* t)
    {
        // For example, a capacity of 31 means the characters live in a heap block, which is freed
        // here. A capacity of 15 means they are inline, so nothing is freed before the fields are
        // set to capacity 15, length 0 and an empty terminator.
        if (16u <= (uint)(*(int*)((IntPtr)t + 20)))
        {
            Module1.delete(*(void**)t);
        }
        *(int*)((IntPtr)t + 20) = 15;
        *(int*)((IntPtr)t + 16) = 0;
        *(sbyte*)t = 0;
    }

    /// <summary>
    /// Moves _Right's contents into t, leaves _Right as an empty inline string, and returns t. Any
    /// heap block t owned beforehand is freed first.
    /// </summary>
    internal static unsafe std.basic_string* StringAssignMove(std.basic_string* t, std.basic_string* _Right)
    {
        // Without this check a self-move would tidy t, and therefore free or clear _Right's own
        // data, before that data is read.
        if ((IntPtr)t != (IntPtr)_Right)
        {
            if (16u <= (uint)(*(int*)((IntPtr)t + 20)))
            {
                Module1.delete(*(void**)t);
            }
            *(int*)((IntPtr)t + 20) = 15;
            *(int*)((IntPtr)t + 16) = 0;
            *(sbyte*)t = 0;
            // A short source is copied byte by byte into t's inline buffer. A heap source hands
            // its pointer over instead, and _Right's pointer is nulled so the two strings never
            // share a block.
            if ((uint)(*(int*)((IntPtr)_Right + 20)) < 16u)
            {
                // Copies length + 1 bytes so the terminator comes along: "abc" with length 3 and
                // capacity 15 copies 4 bytes.
                Module1.memmove(t, _Right, (uint)(*(int*)((IntPtr)_Right + 16) + 1));
            }
            else
            {
                *(void**)t = *(void**)_Right;
                *(void**)_Right = null;
            }
            *(int*)((IntPtr)t + 16) = *(int*)((IntPtr)_Right + 16);
            *(int*)((IntPtr)t + 20) = *(int*)((IntPtr)_Right + 20);
            *(int*)((IntPtr)_Right + 20) = 15;
            *(int*)((IntPtr)_Right + 16) = 0;
            *(sbyte*)_Right = 0;
        }
        // Afterwards t carries the source's length and capacity and _Right reads capacity 15 and
        // length 0. For example, a source with length 40 and capacity 47 gives t 40/47 and the
        // same heap block.
        return t;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringInside(std.basic_string* t, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            sbyte* data;
            sbyte* start;
            // Capacity decides where the characters start: at the pointer in the first field when
            // it is 16 or more, otherwise at t itself.
            uint capacity = (uint)(*(int*)((IntPtr)t + 20));
            if (16u <= capacity)
            {
                start = *(sbyte**)t;
            }
            else
            {
                start = (sbyte*)t;
            }
            if (_Ptr >= start)
            {
                if (16u <= capacity)
                {
                    data = *(sbyte**)t;
                }
                else
                {
                    data = (sbyte*)t;
                }
                // The upper bound uses the length at offset 16, not the capacity, so spare buffer
                // space counts as outside.
                if (data + *(int*)((IntPtr)t + 16) > _Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Releases the node through delete, which is free; t and the third argument are not read.
    /// </summary>
    internal static unsafe void ListFreeNode(std.list* t, std._List_nod._Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Builds an empty inline string at _Pdest and then moves _Src into it, leaving _Src empty. A
    /// null _Pdest causes no writes at all.
    /// </summary>
    internal static unsafe void StringConstruct(std.allocator* _Alval, std.basic_string* _Pdest, std.basic_string* _Src)
    {
        std.basic_string* t = _Pdest;
        var flag = false;
        try
        {
            // With no destination, the flag is set so the finally block takes no action.
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)((IntPtr)_Pdest + 20) = 15;
                *(int*)((IntPtr)_Pdest + 16) = 0;
                *(sbyte*)_Pdest = 0;
                // The three writes above must come first, because StringAssignMove starts by
                // reading the target's capacity to decide whether to free a block.
                Module1.StringAssignMove(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            // The flag is still false only when something threw before the move finished. In that
            // case the two-argument delete runs, and its body is empty.
            if (!flag)
            {
                Module1.delete(t, _Pdest);
            }
        }
    }

    internal static unsafe void delete(void* t, void* @as)
    {
    }

    internal static unsafe JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CSwCompilerDelegateEvents* CopyEvents(JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CSwCompilerDelegateEvents* t, JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CSwCompilerDelegateEvents* @as)
    {
        return t;
    }

    internal static unsafe JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CSwCompilerDelegateCatalogEvents* CopyCatalogEvents(JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CSwCompilerDelegateCatalogEvents* t, JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CSwCompilerDelegateCatalogEvents* @as)
    {
        return t;
    }

    /// <summary>
    /// Serves a native request for a ushort property. The two native strings become managed
    /// strings, the catalog-events singleton is asked, and the value and success flag go back. The
    /// value starts at 0 and is written to out_value whether result is true or false, so the native
    /// side reads 0 unless the raised call set it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetUshortProperty(sbyte* in_reference, sbyte* in_property, ushort* out_value)
    {
        bool result;
        string property;
        string reference;
        ushort value = 0;
        reference = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_reference);
        property = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_property);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnGetUshortProperty(reference, property, ref value);
        *out_value = (ushort)JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(value);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// Same flow as GetUshortProperty, but the value starts as an empty string and Convert writes
    /// it through out_value as a native narrow string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetStringProperty(sbyte* in_reference, sbyte* in_property, sbyte** out_value)
    {
        bool result;
        string property;
        string reference;
        string value = "";
        reference = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_reference);
        property = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_property);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnGetStringProperty(reference, property, ref value);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_value, value);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// Same flow, with the value starting as false and passed through Convert in both directions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetBoolProperty(sbyte* in_reference, sbyte* in_property, bool* out_value)
    {
        bool result;
        string property;
        string reference;
        bool value = false;
        reference = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_reference);
        property = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_property);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnGetBoolProperty(reference, property, ref value);
        *out_value = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(value);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// The native ulong here is 32 bits wide (uint).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetUlongProperty(sbyte* in_reference, sbyte* in_property, uint* out_value)
    {
        bool result;
        string property;
        string reference;
        uint value = 0;
        reference = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_reference);
        property = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_property);
        // Mirrors GetIntProperty except that ConvertUnsigned carries the 32-bit value back.
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnGetUlongProperty(reference, property, ref value);
        *out_value = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertUnsigned(value);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// The value starts at 0 and is written back through ConvertSigned whatever the handler reports
    /// as success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetIntProperty(sbyte* in_reference, sbyte* in_property, int* out_value)
    {
        bool result;
        string property;
        string reference;
        int value = 0;
        reference = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_reference);
        property = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_property);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnGetIntProperty(reference, property, ref value);
        *out_value = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(value);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// references starts as an empty array, so if the handler supplies none, Convert fills
    /// out_references from zero entries. The success flag is returned separately.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetEquipIds(sbyte* in_equipType, std.vector* out_references)
    {
        bool result;
        string equipType;
        string[] references = new string[0];
        equipType = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_equipType);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnGetEquipIds(equipType, ref references);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_references, references);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// Asks the handler for the device that matches equipType and typeValue. The name returned
    /// through out_device is empty when the handler leaves device unset.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LookupDevice(sbyte* in_equipType, ushort in_typeValue, sbyte** out_device)
    {
        bool result;
        ushort typeValue;
        string equipType;
        string device = "";
        equipType = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_equipType);
        typeValue = (ushort)JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_typeValue);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateCatalogEvents.m_singleton.raise_OnLookupDevice(equipType, typeValue, ref device);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_device, device);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// Puts a question to the user through the host. The native argument strings are copied into a
    /// managed array, and the answer the host reports is returned to the native caller.
    /// </summary>
    internal static unsafe int ShowMessageQuestion(int in_idError, CStringArray* in_argArray, int in_btnCode, int in_errorLevel)
    {
        int errorLevel;
        int btnCode;
        string[] argArray;
        int idError = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_idError);
        argArray = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(in_argArray);
        btnCode = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_btnCode);
        errorLevel = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_errorLevel);
        // The handler's answer is the only output: it is passed through ConvertSigned and
        // returned, and no out pointers are written.
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnShowMessageQuestion(idError, argArray, btnCode, errorLevel));
    }

    internal static void FatalError()
    {
        // Takes no input and returns nothing; the raised event is the whole effect.
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnFatalError();
    }

    /// <summary>
    /// Passes mode, percentValue and labelId to the handler in that order, each through
    /// ConvertSigned, and returns nothing.
    /// </summary>
    internal static void UpdateProgressBar(int in_mode, int in_percentValue, int in_labelId)
    {
        int labelId;
        int percentValue;
        int mode = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_mode);
        percentValue = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_percentValue);
        labelId = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_labelId);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnUpdateProgressBar(mode, percentValue, labelId);
    }

    internal static int GetLastLocalModuleIndex()
    {
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetLastLocalModuleIndex());
    }

    /// <summary>
    /// The buffer and its size come from the handler separately and are written out separately. If
    /// the handler fills an 8-byte buffer but leaves size alone, the native side receives 8 bytes
    /// in the array and 0 in *out_sizeConfForSpecialModule.
    /// </summary>
    internal static unsafe void GetConfForSpecialModule(int in_moduleIndex, CByteArray* out_pConfForSpecialModule, int* out_sizeConfForSpecialModule)
    {
        int size;
        int moduleIndex;
        byte[] buffer = new byte[0];
        size = 0;
        moduleIndex = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_moduleIndex);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetConfForSpecialModule(moduleIndex, ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pConfForSpecialModule, buffer);
        *out_sizeConfForSpecialModule = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    /// <summary>
    /// Returns one byte buffer and three integers. Each integer starts at 0, so any the handler
    /// leaves unset reach the native caller as 0.
    /// </summary>
    internal static unsafe void GetConfForDigitalModule(int in_moduleIndex, CByteArray* out_pConfForDigitalModule, int* out_refAdress, int* out_functionalLevel, int* out_additionalModuleType)
    {
        int additionalModuleType;
        int functionalLevel;
        int refAdress;
        int moduleIndex;
        byte[] buffer = new byte[0];
        refAdress = 0;
        functionalLevel = 0;
        additionalModuleType = 0;
        moduleIndex = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_moduleIndex);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetConfForDigitalModule(moduleIndex, ref buffer, ref refAdress, ref functionalLevel, ref additionalModuleType);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pConfForDigitalModule, buffer);
        *out_refAdress = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(refAdress);
        *out_functionalLevel = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(functionalLevel);
        *out_additionalModuleType = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(additionalModuleType);
    }

    /// <summary>
    /// Same shape as GetConfForSpecialModule: the buffer and size are filled independently from the
    /// handler's two ref arguments.
    /// </summary>
    internal static unsafe void GetQFallBackForSpecialModule(int in_moduleIndex, CByteArray* out_pQfallback, int* out_sizeQfallback)
    {
        int size;
        int moduleIndex;
        byte[] buffer = new byte[0];
        size = 0;
        moduleIndex = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_moduleIndex);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetQFallBackForSpecialModule(moduleIndex, ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pQfallback, buffer);
        *out_sizeQfallback = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    /// <summary>
    /// askLogDir reaches the handler after Convert. Unlike the narrow sbyte** outputs elsewhere,
    /// the directory goes out as a wide ushort** string, and it is empty if the handler leaves it
    /// unset.
    /// </summary>
    internal static unsafe void GetAppDataDirectory(ushort** out_w_appDataDirectory, [MarshalAs(UnmanagedType.U1)] bool askLogDir)
    {
        bool askLog;
        string directory = "";
        askLog = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(askLogDir);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetAppDataDirectory(ref directory, askLog);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_w_appDataDirectory, directory);
    }

    /// <summary>
    /// The path is empty unless the handler sets it, and it goes out as a narrow native string.
    /// </summary>
    internal static unsafe void GetModbusDrvPath(sbyte** out_modbusDrvPath)
    {
        string path = "";
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetModbusDrvPath(ref path);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_modbusDrvPath, path);
    }

    /// <summary>
    /// Defaults to false when the handler leaves the value unchanged.
    /// </summary>
    internal static unsafe void GetShowComLog(bool* out_isShowComLog)
    {
        var showComLog = false;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetShowComLog(ref showComLog);
        *out_isShowComLog = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(showComLog);
    }

    /// <summary>
    /// Three start addresses go in and three buffer/size pairs come out. The pairs are written in
    /// the order application, configuration, memory, matching the handler's arguments, and every
    /// buffer starts empty and every size at 0.
    /// </summary>
    internal static unsafe void GetDisplayBuffer(uint in_applicationStartAddress, uint in_confStartAddress, uint in_memoryStartAddress, CByteArray* out_pApplicationBuffer, int* out_applicationBufferSize, CByteArray* out_pConfigurationBuffer, int* out_configurationBufferSize, CByteArray* out_pMemoryBuffer, int* out_memoryBufferSize)
    {
        uint memoryStartAddress;
        uint confStartAddress;
        uint applicationStartAddress;
        int memoryBufferSize;
        byte[] memoryBuffer;
        int configurationBufferSize;
        byte[] configurationBuffer;
        int applicationBufferSize;
        byte[] applicationBuffer = new byte[0];
        applicationBufferSize = 0;
        configurationBuffer = new byte[0];
        configurationBufferSize = 0;
        memoryBuffer = new byte[0];
        memoryBufferSize = 0;
        applicationStartAddress = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertUnsigned(in_applicationStartAddress);
        confStartAddress = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertUnsigned(in_confStartAddress);
        memoryStartAddress = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertUnsigned(in_memoryStartAddress);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetGetDisplayBuffer(applicationStartAddress, confStartAddress, memoryStartAddress, ref applicationBuffer, ref applicationBufferSize, ref configurationBuffer, ref configurationBufferSize, ref memoryBuffer, ref memoryBufferSize);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pApplicationBuffer, applicationBuffer);
        *out_applicationBufferSize = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(applicationBufferSize);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pConfigurationBuffer, configurationBuffer);
        *out_configurationBufferSize = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(configurationBufferSize);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pMemoryBuffer, memoryBuffer);
        *out_memoryBufferSize = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(memoryBufferSize);
    }

    /// <summary>
    /// The product family goes in through ConvertSigned and the handler's bool comes back through
    /// Convert.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFamilyActivated(int in_productFamily)
    {
        bool activated;
        int productFamily = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_productFamily);
        activated = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetIsFamilyActivated(productFamily);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(activated);
    }

    internal static unsafe void GetSmbLanguage(sbyte** out_smbLanguage)
    {
        string language = "";
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetSmbLanguage(ref language);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_smbLanguage, language);
    }

    internal static unsafe void GetCatalogPath(sbyte** out_catalogPath)
    {
        string path = "";
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetCatalogPath(ref path);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_catalogPath, path);
    }

    /// <summary>
    /// Returns a part number and a hardware id, which default to an empty string and 0 when the
    /// handler sets neither.
    /// </summary>
    internal static unsafe void GetDefaultPlc(sbyte** out_defaultPlcPartNumber, ushort* out_defaultPlcHardwareId)
    {
        ushort hardwareId;
        string partNumber = "";
        hardwareId = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetDefaultPlc(ref partNumber, ref hardwareId);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_defaultPlcPartNumber, partNumber);
        *out_defaultPlcHardwareId = (ushort)JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(hardwareId);
    }

    /// <summary>
    /// The timeout for the given request code comes back split into seconds and microseconds. Both
    /// start at 0 and both pass through Convert.
    /// </summary>
    internal static unsafe void GetUmasRequestTimeout(int in_umasRequestCode, int* out_timeoutSec, int* out_timeoutUSec)
    {
        int timeoutUSec;
        int requestCode;
        int timeoutSec = 0;
        timeoutUSec = 0;
        requestCode = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_umasRequestCode);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetUmasRequestTimeout(requestCode, ref timeoutSec, ref timeoutUSec);
        *out_timeoutSec = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(timeoutSec);
        *out_timeoutUSec = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(timeoutUSec);
    }

    /// <summary>
    /// Same split of the timeout into seconds and microseconds, with no request code.
    /// </summary>
    internal static unsafe void GetMakeConnectionTimeout(int* out_timeoutSec, int* out_timeoutUSec)
    {
        int timeoutUSec;
        int timeoutSec;
        timeoutUSec = 0;
        timeoutSec = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetMakeConnectionTimeout(ref timeoutSec, ref timeoutUSec);
        *out_timeoutSec = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(timeoutSec);
        *out_timeoutUSec = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(timeoutUSec);
    }

    /// <summary>
    /// The byte buffer and its separately reported size are returned as two outputs.
    /// </summary>
    internal static unsafe void GetFallbackEthIp(CByteArray* out_pQfallback, int* out_sizeQfallback)
    {
        int size;
        byte[] buffer = new byte[0];
        size = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetFallbackEthIp(ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pQfallback, buffer);
        *out_sizeQfallback = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    internal static unsafe void GetFallbackModbusMapping(CByteArray* out_pQfallback, int* out_sizeQfallback)
    {
        int size;
        byte[] buffer = new byte[0];
        size = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetFallbackModbusMapping(ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pQfallback, buffer);
        *out_sizeQfallback = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    /// <summary>
    /// encodingAndLen is a ushort array written to a CWordArray, while the command bytes go to a
    /// CByteArray with their own size. All three start empty or 0.
    /// </summary>
    internal static unsafe void GetSmsCommandBuffer(CWordArray* out_encodingAndLen, CByteArray* out_pSmsCommandBuffer, int* out_sizeSmsCommandBuffer)
    {
        int size;
        byte[] buffer;
        ushort[] encodingAndLen = new ushort[0];
        buffer = new byte[0];
        size = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetSmsCommandBuffer(ref encodingAndLen, ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_encodingAndLen, encodingAndLen);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pSmsCommandBuffer, buffer);
        *out_sizeSmsCommandBuffer = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    /// <summary>
    /// Same three outputs as GetSmsCommandBuffer, filled from the message-buffer event.
    /// </summary>
    internal static unsafe void GetSmsMessageBuffer(CWordArray* out_encodingAndLen, CByteArray* out_pSmsMessageBuffer, int* out_sizeSmsMessageBuffer)
    {
        int size;
        byte[] buffer;
        ushort[] encodingAndLen = new ushort[0];
        buffer = new byte[0];
        size = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetSmsMessageBuffer(ref encodingAndLen, ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_encodingAndLen, encodingAndLen);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pSmsMessageBuffer, buffer);
        *out_sizeSmsMessageBuffer = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    /// <summary>
    /// Single byte buffer plus its separately reported size.
    /// </summary>
    internal static unsafe void GetSmsPhoneBuffer(CByteArray* out_pSmsPhoneBuffer, int* out_sizeSmsPhoneBuffer)
    {
        int size;
        byte[] buffer = new byte[0];
        size = 0;
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnGetSmsPhoneBuffer(ref buffer, ref size);
        JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(out_pSmsPhoneBuffer, buffer);
        *out_sizeSmsPhoneBuffer = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(size);
    }

    /// <summary>
    /// Passes the new level to the handler and writes back the previous level, which is 0 if the
    /// handler leaves it unset, along with the handler's success flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCatalogVersion(ushort in_fctLevel, ushort* out_oldFctLevel)
    {
        bool result;
        ushort fctLevel;
        ushort oldFctLevel = 0;
        fctLevel = (ushort)JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(in_fctLevel);
        result = JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.SwCompilerDelegateEvents.m_singleton.raise_OnSetCatalogVersion(fctLevel, ref oldFctLevel);
        *out_oldFctLevel = (ushort)JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.ConvertSigned(oldFctLevel);
        return JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.CCLITypeConverter.Convert(result);
    }

    /// <summary>
    /// Frees, through free, the block whose pointer sits in the first field of t; none of t's
    /// fields are changed.
    /// </summary>
    internal static unsafe void FreeVectorBuffer(std._Vector_val* t)
    {
        Module1.delete(*(void**)t);
    }

    /// <summary>
    /// Trace of the checks. A dllmain reason of uint.MaxValue gives true. Otherwise any vcclrit
    /// reason other than uint.MaxValue gives true. Otherwise the result is true unless the dllmain
    /// reason is 0 or 1. For example, reason 1 with vcclrit at uint.MaxValue gives false, and
    /// reason 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckInitializationReason()
    {
        if (Module1.__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (Module1.__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return Module1.__native_dllmain_reason != 1u && Module1.__native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Carries both the exception that stopped the load and the one raised while cleaning up after
    /// it.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// DomainUnload is registered through this by InitializeUninitializer.
    /// </summary>
    internal static void RegisterUninitializeHandler(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads 16 bytes in order: a uint at offset 0, ushorts at 4 and 6, then single bytes 8 to 15.
    /// These are passed to the Guid constructor's (uint, ushort, ushort, eight bytes) overload.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToManagedGuid(_GUID* guid)
    {
        Guid managedGuid = new Guid((uint)(*(int*)guid), *(ushort*)((IntPtr)guid + 4), *(ushort*)((IntPtr)guid + 6), *(byte*)((IntPtr)guid + 8), *(byte*)((IntPtr)guid + 9), *(byte*)((IntPtr)guid + 10), *(byte*)((IntPtr)guid + 11), *(byte*)((IntPtr)guid + 12), *(byte*)((IntPtr)guid + 13), *(byte*)((IntPtr)guid + 14), *(byte*)((IntPtr)guid + 15));
        return managedGuid;
    }

    /// <summary>
    /// cookie is not read, and the method always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Because && binds tighter than ||, the startup-state check applies only to the second
        // branch. Initialization is needed either when the first condition holds and
        // initializedPerProcess is unset, or when the second holds,
        // initializedNativeFromConstructor is unset and native startup has not begun.
        return Module1.HasPerProcess() && !Module1.initializedPerProcess || Module1.HasNative() && !Module1.initializedNativeFromConstructor && Module1.__native_startup_state == __enative_startup_state.__uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitializedFlag()
    {
        return Module1.initialized;
    }

    /// <summary>
    /// This and the Reset methods after it each put one static back to its starting value: 0, false
    /// or NotStarted.
    /// </summary>
    internal static void ResetDomainInitialized()
    {
        Module1.domainInitialized = 0;
    }

    internal static void ResetDomainUninitialized()
    {
        Module1.domainUninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        Module1.isDefaultDomain = false;
    }

    internal static void ResetNativeInitState()
    {
        Module1.nativeInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetProcessInitState()
    {
        Module1.processInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetAppDomainInitState()
    {
        Module1.appDomainInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetVtablesInitState()
    {
        Module1.vtablesInitState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    /// <summary>
    /// The message is stored before InitializePerProcess runs. If that call throws, a caller that
    /// reads GcRootGet, as Initialize's catch blocks do, reports this text.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* t)
    {
        Module1.GcRootSet((gcroot*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.InitializePerProcess();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* t)
    {
        // The message is set first so that a failure during registration is reported with it, and
        // DomainUnload becomes the handler that runs at unload.
        Module1.GcRootSet((gcroot*)t, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterUninitializeHandler(new EventHandler(Module1.DomainUnload));
    }

    [SecurityCritical]
    internal static void UninitializeAppDomain()
    {
        Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears initializedPerProcess. _cexit runs and native startup
    /// goes back to uninitialized only when initializedNative is set, and initializedNative is
    /// cleared then so this cannot repeat. initializedNativeFromConstructor is always cleared last.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        Module1._exit_callback();
        Module1.initializedPerProcess = false;
        if (Module1.initializedNative)
        {
            Module1._cexit();
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Module1.initializedNative = false;
        }
        Module1.initializedNativeFromConstructor = false;
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // Interlocked.Exchange returns the previous value, so only the first caller sees 0 and
        // tears down. Later unload events, and any event while domainInitialized is 0, skip
        // everything.
        if (Module1.domainInitialized != 0 && Interlocked.Exchange(ref Module1.domainUninitialized, 1) == 0)
        {
            // The decrement happens before the app-domain callbacks run, but
            // UninitializeInDefaultDomain runs after them, and only for the last domain out.
            var last = Interlocked.Decrement(ref Module1.initializedDomainCount) == 0;
            Module1.UninitializeAppDomain();
            if (last)
            {
                Module1.UninitializeInDefaultDomain();
            }
        }
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* t, Exception innerException)
    {
        try
        {
            var last = Interlocked.Decrement(ref Module1.initializedDomainCount) == 0;
            Module1.UninitializeAppDomain();
            if (last)
            {
                Module1.UninitializeInDefaultDomain();
            }
        }
        catch (Exception exception)
        {
            // A failure during cleanup replaces the original one, but the original survives as the
            // inner exception of the nested load exception.
            Module1.ThrowNestedModuleLoadException(innerException, exception);
        }
        catch
        {
            // Handles throws that are not Exception objects, so no nested exception object is
            // available.
            Module1.ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportCreate(CrtImplementationDetails.LanguageSupport* t)
    {
        // The GCHandle created here is the slot that GcRootSet and GcRootGet later use for the
        // current error message; LanguageSupportDestroy frees it.
        Module1.GcRootCreate((gcroot*)t);
        return t;
    }

    [SecurityCritical]
    internal static unsafe void LanguageSupportDestroy(CrtImplementationDetails.LanguageSupport* t)
    {
        Module1.GcRootFree((gcroot*)t);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* t)
    {
        // Tracks whether the count below was raised, so that a failure undoes only an increment
        // that actually happened.
        var incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.GcRootSet((gcroot*)t, "The C++ module failed to load.\n");
            // The empty try exists so the work sits in a finally block of a constrained region,
            // which a thread abort cannot interrupt. The increment and incremented = true
            // therefore happen together or not at all.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref Module1.initializedDomainCount);
                incremented = true;
            }
            // Each stage can store its own message through GcRootSet before it runs, so the text
            // reported on failure is whichever message was stored last.
            Module1.InitializeStages(t);
        }
        catch (Exception exception)
        {
            if (incremented)
            {
                Module1.Cleanup(t, exception);
            }
            // ThrowModuleLoadException always throws, so the catch block never ends normally and
            // the original exception becomes the inner one.
            Module1.ThrowModuleLoadException(Module1.GcRootGet((gcroot*)t), exception);
        }
        catch
        {
            if (incremented)
            {
                Module1.Cleanup(t, null);
            }
            Module1.ThrowModuleLoadException(Module1.GcRootGet((gcroot*)t), null);
        }
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores it in the first, pointer-sized field of t.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe gcroot* GcRootCreate(gcroot* t)
    {
        var handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)t = handlePtr;
        return t;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void GcRootFree(gcroot* t)
    {
        // Frees the handle and zeroes the slot so that it no longer holds the freed handle's
        // value.
        var handlePtr = *(IntPtr*)t;
        GCHandle gCHandle = (GCHandle)handlePtr;
        gCHandle.Free();
        *(IntPtr*)t = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe gcroot* GcRootSet(gcroot* t, string errorMessage)
    {
        var handlePtr = *(IntPtr*)t;
        GCHandle gCHandle = (GCHandle)handlePtr;
        // Only the target changes while the handle stays the same, so each call overwrites the
        // previous message.
        gCHandle.Target = errorMessage;
        return t;
    }

    [SecuritySafeCritical]
    internal static unsafe string GcRootGet(gcroot* t)
    {
        var handlePtr = *(IntPtr*)t;
        GCHandle gCHandle = (GCHandle)handlePtr;
        // A handle whose target is null yields null here.
        return (string)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        // A null lockHandle gives null; otherwise the stored pointer is turned back into a boxed
        // GCHandle.
        if (Module1.lockHandle != null)
        {
            var handlePtr = new IntPtr(Module1.lockHandle);
            return (ValueType)GCHandle.FromIntPtr(handlePtr);
        }
        return null;
    }

    /// <summary>
    /// The handle pointer is cleared before SetLock runs, so a lock is never read back through an
    /// earlier handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void CreateLock(object value)
    {
        Module1.lockHandle = null;
        Module1.SetLock(value);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        // IsLockCreated is the test that AddLockReference uses to decide whether a new lock object
        // is needed.
        return Module1.GetLock() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        // The first reference creates the lock and zeroes the count, so the count reads 1
        // afterwards; a second call then raises it to 2 without creating anything.
        if (!Module1.IsLockCreated())
        {
            Module1.CreateLock(new object());
            Module1.lockCount = 0;
        }
        Module1.lockCount = Module1.lockCount + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
        // When the count drops to 0, DestroyLock runs. A decrement below zero goes unchecked.
        Module1.lockCount = Module1.lockCount - 1;
        if (Module1.lockCount == 0)
        {
            Module1.DestroyLock();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock()
    {
        // Adds a reference before checking and then reports whether a lock exists. A true result
        // should be balanced by one ExitLock, whose decrement to 0 destroys the lock.
        Module1.AddLockReference();
        return Module1.IsLockCreated();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Module1.RemoveLockReference();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        // The 128-byte block is recorded as 32 slots, 4 bytes each, and begin and end both get the
        // encoded start so the list begins empty. The method returns 1 only when EnterLock reports
        // a lock and 0 otherwise.
        if (Module1.EnterLock())
        {
            var iptr = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_m = (delegate*<void>*)EncodePointer(iptr.ToPointer());
            Module1.__onexitend_m = Module1.__onexitbegin_m;
            Module1.__exit_list_size_m = 32;
            result = 1;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        // Same allocation as _initatexit_m, into the app-domain fields, but the method returns 1
        // whether or not EnterLock reported a lock.
        if (Module1.EnterLock())
        {
            var iptr = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(iptr.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // Resolves through the module that defines ThisModule, so method tokens are looked up in
        // that module's metadata.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        // The pointer's bits are reinterpreted as a 32-bit metadata token; in ECMA-335 a method
        // token has 0x06 in its top byte, for example 0x06000012. The token is resolved in this
        // module, and GetFunctionPointer supplies the callable native entry that is returned.
        RuntimeMethodHandle runtimeMethodHandle = Module1.GetThisModuleHandle().ResolveMethodHandle((int)(void*)methodToken);
        var functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
