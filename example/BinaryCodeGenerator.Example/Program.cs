/*
 * Attaches host handlers to the catalog and compiler event singletons first, then calls Module1's
 * entries with pointers to native locals and prints what each wrote, so the handler lambdas decide
 * every printed value.
 */
using System;
using System.Collections.Generic;
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;

// Plays both sides of the bridge: the host, which answers from a small catalog, and the native
// compiler, which calls Module1's entries with native arguments and reads what comes back.
static unsafe class Program
{
    /// <summary>
    /// Keyed by reference and property joined with a slash, the way the OnGetStringProperty handler
    /// builds its key: PLC-A and Name give PLC-A/Name.
    /// </summary>
    static readonly Dictionary<string, string> Names = new Dictionary<string, string> { ["PLC-A/Name"] = "Logic controller A" };
    static readonly Dictionary<string, string[]> EquipIds = new Dictionary<string, string[]> { ["DI"] = new[] { "DI8", "DI16-with-a-long-reference" } };

    static void Main()
    {
        // The host's part.
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetStringProperty += (string reference, string property, ref string value) => Names.TryGetValue(reference + "/" + property, out value);
        // TryGetValue serves as the found result: a type that is missing returns false and leaves
        // ids null.
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetEquipIds += (string type, ref string[] ids) => EquipIds.TryGetValue(type, out ids);
        // The first byte echoes the module index, so index 2 prints 021020 with size 3.
        SwCompilerManagerEvents.CompilerDelegate.OnGetConfForSpecialModule += (int index, ref byte[] conf, ref int size) => { conf = new byte[] { (byte)index, 0x10, 0x20 }; size = conf.Length; };
        SwCompilerManagerEvents.CompilerDelegate.OnGetAppDataDirectory += (ref string folder, bool askLogDir) => folder = askLogDir ? "/var/lib/plc/log" : "/var/lib/plc";
        SwCompilerManagerEvents.CompilerDelegate.OnGetSmsPhoneBuffer += (ref byte[] buffer, ref int size) => { buffer = new byte[] { 0x30, 0x36, 0x31, 0x32 }; size = buffer.Length; };

        // The native compiler's part.
        sbyte* name = null;
        // Text gives unmanaged ANSI copies to match the sbyte* the entry takes; name starts null
        // and is read only after the call.
        bool found = Module1.GetStringProperty(Text("PLC-A"), Text("Name"), &name);
        Console.WriteLine($"GetStringProperty(PLC-A, Name): {found}, \"{new string(name)}\"");

        std.vector ids = default;
        found = Module1.GetEquipIds(Text("DI"), &ids);
        Console.Write($"GetEquipIds(DI): {found},");
        for (int i = 0; i < ids.size(); i++)
        {
            Console.Write($" \"{new string(ids.at(i)->c_str())}\"");
        }
        Console.WriteLine();

        CByteArray conf = default;
        int size;
        Module1.GetConfForSpecialModule(2, &conf, &size);
        Console.WriteLine($"GetConfForSpecialModule(2): {Hex(conf)}, size {size}");

        // The app data folders come back as UTF-16, so they are read through char* rather than as
        // sbyte* text.
        ushort* appData = null, log = null;
        Module1.GetAppDataDirectory(&appData, false);
        Module1.GetAppDataDirectory(&log, true);
        Console.WriteLine($"GetAppDataDirectory: \"{new string((char*)appData)}\", log folder \"{new string((char*)log)}\"");

        CByteArray phone = default;
        Module1.GetSmsPhoneBuffer(&phone, &size);
        Console.WriteLine($"GetSmsPhoneBuffer: {Hex(phone)}, size {size}");
    }

    static sbyte* Text(string text)
    {
        return (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
    }

    static string Hex(CByteArray array)
    {
        // Views GetSize bytes starting at GetData; an array the entry left empty prints as an
        // empty string.
        return Convert.ToHexString(new ReadOnlySpan<byte>(array.GetData(), array.GetSize()));
    }
}
