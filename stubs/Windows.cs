// Stand-in for the Windows and CRT declarations that Module1 names: the native GUID layout, the
// exception structs (only named) and the CRT's native start-up states.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _GUID
{
    public uint Data1;
    public ushort Data2;
    public ushort Data3;
    public unsafe fixed byte Data4[8];
}

public struct _EXCEPTION_POINTERS
{
}

public struct _s__ThrowInfo
{
}

public enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}
