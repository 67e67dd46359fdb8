using System;
using System.Runtime.InteropServices;

// Native arguments as the native compiler makes them, and reading back what landed in them.
static unsafe class Native
{
    public static sbyte* Text(string text)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }

    public static byte[] Bytes(CByteArray array)
    {
        return new ReadOnlySpan<byte>(array.GetData(), array.GetSize()).ToArray();
    }

    public static ushort[] Words(CWordArray array)
    {
        return new ReadOnlySpan<ushort>(array.GetData(), array.GetSize()).ToArray();
    }
}
