using System.Runtime.InteropServices;

// Native arguments as the native compiler makes them.
static unsafe class Native
{
    public static sbyte* Text(string text)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }
}
