/*
 * Calls Module1's entries with and without temporary handlers, and calls CCLITypeConverter
 * directly, then checks the outputs written to native locals and MFC arrays.
 */
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;
using Xunit;

// The rules the entries rest on: defaults with no handler, "not found" answers, sizes apart from
// their arrays, and the conversions between native and managed data.
public unsafe class EntryRuleTests
{
    [Fact]
    public void WithNoHandlerEachKindOfEntryGivesBackItsDefault()
    {
        sbyte* text = Native.Text("PLC-A");
        sbyte* slot = null;
        ushort* wide = null;
        // The non-zero and negative starting values let the assertions show that the entries
        // overwrite them with 0 rather than leave them as they were.
        ushort value = 1;
        std.vector ids = default;
        CByteArray conf = default;
        int size = -1;
        CStringArray arguments = default;
        // slot and wide start null, so reading an empty string afterwards shows that an empty text
        // was written even with no handler.
        Assert.False(Module1.GetStringProperty(text, text, &slot));
        Assert.Equal("", new string(slot));
        Assert.False(Module1.GetUshortProperty(text, text, &value));
        Assert.Equal(0, value);
        Assert.False(Module1.GetEquipIds(text, &ids));
        Assert.Equal(0, ids.size());
        Module1.GetAppDataDirectory(&wide, true);
        Assert.Equal("", new string((char*)wide));
        Module1.GetConfForSpecialModule(1, &conf, &size);
        Assert.Equal(0, conf.GetSize());
        Assert.Equal(0, size);
        Assert.Equal(0, Module1.ShowMessageQuestion(1, &arguments, 0, 0));
        Assert.False(Module1.IsFamilyActivated(1));
        // No handler is attached for FatalError; the test only needs the call to return without
        // throwing.
        Module1.FatalError();
    }

    [Fact]
    public void AnAnswerReportedAsNotFoundIsStillWritten()
    {
        // Both handlers write a value yet return false; the assertions expect that value copied
        // out anyway, 9 and partial.
        DelegateGetUshortProperty property = (string r, string p, ref ushort v) => { v = 9; return false; };
        DelegateLookupDevice device = (string type, ushort typeValue, ref string name) => { name = "partial"; return false; };
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetUshortProperty += property;
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnLookupDevice += device;
        try
        {
            ushort value;
            sbyte* name = null;
            Assert.False(Module1.GetUshortProperty(Native.Text("PLC-A"), Native.Text("Port"), &value));
            Assert.Equal(9, value);
            Assert.False(Module1.LookupDevice(Native.Text("AI"), 1, &name));
            Assert.Equal("partial", new string(name));
        }
        finally
        {
            // Removed in finally so that handlers left on the shared singletons cannot reach the
            // no-handler test.
            SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetUshortProperty -= property;
            SwCompilerManagerEvents.CompilerCatalogDelegate.OnLookupDevice -= device;
        }
    }

    [Fact]
    public void TheSizeTheHostReportsIsWrittenApartFromItsArray()
    {
        // Three bytes but a size of 8: the array gets 3 elements and the size slot gets 8, since
        // nothing ties one to the other.
        DelegateGetConfForSpecialModule handler = (int index, ref byte[] conf, ref int size) => { conf = new byte[] { 1, 2, 3 }; size = 8; };
        SwCompilerManagerEvents.CompilerDelegate.OnGetConfForSpecialModule += handler;
        try
        {
            CByteArray conf = default;
            int size;
            Module1.GetConfForSpecialModule(0, &conf, &size);
            Assert.Equal(3, conf.GetSize());
            Assert.Equal(8, size);
        }
        finally
        {
            SwCompilerManagerEvents.CompilerDelegate.OnGetConfForSpecialModule -= handler;
        }
    }

    [Fact]
    public void NativeTextIsReadIntoManagedStringsAndManagedArraysAppendToMfcArrays()
    {
        // Non-ASCII text checks that the UTF-16 CStringW and its conversion keep ß and ö.
        ATL.CStringW wide = new ATL.CStringW("Größe");
        CStringArray strings = default;
        Assert.Equal("PLC-A", CCLITypeConverter.Convert(Native.Text("PLC-A")));
        Assert.Equal("Größe", CCLITypeConverter.Convert(&wide));
        // An empty CStringArray converts to an empty managed array.
        Assert.Empty(CCLITypeConverter.Convert(&strings));
        strings.Add("first");
        strings.Add("second");
        Assert.Equal(new[] { "first", "second" }, CCLITypeConverter.Convert(&strings));

        CByteArray bytes = default;
        CWordArray words = default;
        bytes.Add(9);
        words.Add(700);
        // Convert appends after the existing elements: 9 followed by 1 and 2 gives 9, 1, 2, and an
        // empty ushort array adds nothing, leaving 700, 800.
        CCLITypeConverter.Convert(&bytes, new byte[] { 1, 2 });
        CCLITypeConverter.Convert(&words, new ushort[] { 800 });
        CCLITypeConverter.Convert(&words, new ushort[0]);
        Assert.Equal(new byte[] { 9, 1, 2 }, Native.Bytes(bytes));
        Assert.Equal(new ushort[] { 700, 800 }, Native.Words(words));
    }
}
