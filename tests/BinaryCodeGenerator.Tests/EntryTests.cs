/*
 * Attaches one set of handlers per test to the shared catalog or compiler event singletons. It
 * then calls the matching Module1 entries with pointers to native locals or to default MFC and std
 * containers, and compares what landed there with the handler's values. Handler values are chosen
 * so that sign, width, order and encoding mix-ups would show. Every test detaches its handlers in
 * finally, since the singletons outlive the test and EntryRuleTests expects them bare.
 */
using System;
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;
using Xunit;

// Each native entry raises its event on the host's handler and writes the answer into native memory.
public unsafe class EntryTests
{
    /// <summary>
    /// Both fields read the same static singletons the entries raise their events on, so a handler
    /// attached here is seen by every later call until it is removed.
    /// </summary>
    static readonly ISwCompilerDelegateEvents Events = SwCompilerManagerEvents.CompilerDelegate;
    static readonly ISwCompilerDelegateCatalogEvents Catalog = SwCompilerManagerEvents.CompilerCatalogDelegate;

    [Fact]
    public void TypedCatalogPropertiesLandInTheNativeOutSlots()
    {
        // Returns true only for PLC-A and Port, the pair passed at the first call, so the true
        // result there must come from this handler.
        DelegateGetUshortProperty ushortHandler = (string r, string p, ref ushort v) => { v = 502; return r == "PLC-A" && p == "Port"; };
        // Echoes its inputs, so PLC-A with Name must come back as PLC-A/Name.
        DelegateGetStringProperty stringHandler = (string r, string p, ref string v) => { v = r + "/" + p; return true; };
        // Sets the value true only for HasClock, the property asked for below.
        DelegateGetBoolProperty boolHandler = (string r, string p, ref bool v) => { v = p == "HasClock"; return true; };
        // 4000000000 is above int.MaxValue, 2147483647, so a signed copy along the way would fail
        // the later assertion.
        DelegateGetUlongProperty ulongHandler = (string r, string p, ref uint v) => { v = 4000000000u; return true; };
        // A negative value checks that the sign survives the trip into the native int.
        DelegateGetIntProperty intHandler = (string r, string p, ref int v) => { v = -12; return true; };
        Catalog.OnGetUshortProperty += ushortHandler;
        Catalog.OnGetStringProperty += stringHandler;
        Catalog.OnGetBoolProperty += boolHandler;
        Catalog.OnGetUlongProperty += ulongHandler;
        Catalog.OnGetIntProperty += intHandler;
        try
        {
            sbyte* reference = Native.Text("PLC-A");
            // Left unassigned: in C# taking a local's address counts as an assignment, so only the
            // entry gives these a value.
            ushort ushortValue;
            // Starts null, so a readable result proves that the entry set the pointer.
            sbyte* stringValue = null;
            bool boolValue;
            uint ulongValue;
            int intValue;
            Assert.True(Module1.GetUshortProperty(reference, Native.Text("Port"), &ushortValue));
            Assert.Equal(502, ushortValue);
            Assert.True(Module1.GetStringProperty(reference, Native.Text("Name"), &stringValue));
            Assert.Equal("PLC-A/Name", new string(stringValue));
            Assert.True(Module1.GetBoolProperty(reference, Native.Text("HasClock"), &boolValue));
            Assert.True(boolValue);
            Assert.True(Module1.GetUlongProperty(reference, Native.Text("Memory"), &ulongValue));
            Assert.Equal(4000000000u, ulongValue);
            Assert.True(Module1.GetIntProperty(reference, Native.Text("Offset"), &intValue));
            Assert.Equal(-12, intValue);
        }
        finally
        {
            // Detached in finally so a failed assertion still leaves the singletons without these
            // handlers.
            Catalog.OnGetUshortProperty -= ushortHandler;
            Catalog.OnGetStringProperty -= stringHandler;
            Catalog.OnGetBoolProperty -= boolHandler;
            Catalog.OnGetUlongProperty -= ulongHandler;
            Catalog.OnGetIntProperty -= intHandler;
        }
    }

    [Fact]
    public void EquipmentIdsBecomeElementsOfTheNativeVector()
    {
        // DI8 fits the 16-byte inline buffer of std.basic_string, while the second id has 26
        // characters and takes the heap path, so both layouts are read back through c_str.
        DelegateGetEquipIds handler = (string type, ref string[] ids) => { ids = new[] { type + "8", type + "16-with-a-long-reference" }; return true; };
        Catalog.OnGetEquipIds += handler;
        try
        {
            // A default vector has null pointers and size 0, so both elements come from the entry.
            std.vector ids = default;
            Assert.True(Module1.GetEquipIds(Native.Text("DI"), &ids));
            // Two elements, kept in the handler's order.
            Assert.Equal(2, ids.size());
            Assert.Equal("DI8", new string(ids.at(0)->c_str()));
            Assert.Equal("DI16-with-a-long-reference", new string(ids.at(1)->c_str()));
        }
        finally
        {
            Catalog.OnGetEquipIds -= handler;
        }
    }

    [Fact]
    public void LookupDeviceHandsTheDeviceBack()
    {
        // Builds the device from both inputs: AI and 7 give AI#7.
        DelegateLookupDevice handler = (string type, ushort value, ref string device) => { device = type + "#" + value; return true; };
        Catalog.OnLookupDevice += handler;
        try
        {
            sbyte* device = null;
            Assert.True(Module1.LookupDevice(Native.Text("AI"), 7, &device));
            Assert.Equal("AI#7", new string(device));
        }
        finally
        {
            Catalog.OnLookupDevice -= handler;
        }
    }

    [Fact]
    public void TheQuestionReachesTheHostAndItsAnswerComesBack()
    {
        object[] seen = null;
        // Records the four arguments the host receives and answers 6, which the entry must return
        // unchanged.
        DelegateShowMessageQuestion handler = (id, arguments, buttons, level) => { seen = new object[] { id, arguments, buttons, level }; return 6; };
        Events.OnShowMessageQuestion += handler;
        try
        {
            CStringArray arguments = default;
            // The second argument is non-ASCII, so the conversion to managed strings is checked on
            // it too.
            arguments.Add("Module 3");
            arguments.Add("überlappt");
            Assert.Equal(6, Module1.ShowMessageQuestion(1201, &arguments, 4, 2));
            // xUnit compares the object arrays element by element and the nested string array by
            // its contents, so order and text both count.
            Assert.Equal(new object[] { 1201, new[] { "Module 3", "überlappt" }, 4, 2 }, seen);
        }
        finally
        {
            Events.OnShowMessageQuestion -= handler;
        }
    }

    [Fact]
    public void FatalErrorAndProgressReachTheHost()
    {
        // Captured by the lambdas, so the assertions see what the handlers did.
        int fatalErrors = 0;
        int[] progress = null;
        DelegateFatalError fatal = () => fatalErrors++;
        DelegateUpdateProgressBar bar = (mode, percent, label) => progress = new[] { mode, percent, label };
        Events.OnFatalError += fatal;
        Events.OnUpdateProgressBar += bar;
        try
        {
            Module1.FatalError();
            // Three distinct values, so any reordering of mode, percent and label would fail the
            // assertion.
            Module1.UpdateProgressBar(1, 40, 77);
            Assert.Equal(1, fatalErrors);
            Assert.Equal(new[] { 1, 40, 77 }, progress);
        }
        finally
        {
            Events.OnFatalError -= fatal;
            Events.OnUpdateProgressBar -= bar;
        }
    }

    [Fact]
    public void ModuleConfigurationLandsInNativeMemory()
    {
        // The entry's return value is whatever this handler gives back, here 5.
        DelegateGetLastLocalModuleIndex last = () => 5;
        // The first byte echoes the index, so index 2 gives 2, 0x10, 0x20.
        DelegateGetConfForSpecialModule special = (int index, ref byte[] conf, ref int size) => { conf = new byte[] { (byte)index, 0x10, 0x20 }; size = 3; };
        // Writes no size, but fills three ints besides the bytes: the address, level and type
        // slots.
        DelegateGetConfForDigitalModule digital = (int index, ref byte[] conf, ref int address, ref int level, ref int type) => { conf = new byte[] { (byte)index }; address = 100; level = 3; type = 9; };
        // Index 6 gives 0xFF, 6, and the size is 2.
        DelegateGetQFallBackForSpecialModule fallback = (int index, ref byte[] conf, ref int size) => { conf = new byte[] { 0xFF, (byte)index }; size = 2; };
        Events.OnGetLastLocalModuleIndex += last;
        Events.OnGetConfForSpecialModule += special;
        Events.OnGetConfForDigitalModule += digital;
        Events.OnGetQFallBackForSpecialModule += fallback;
        try
        {
            // A separate array for each entry, so bytes cannot leak from one call's output into
            // another's.
            CByteArray specialConf = default, digitalConf = default, fallbackConf = default;
            int specialSize, address, level, type, fallbackSize;
            Assert.Equal(5, Module1.GetLastLocalModuleIndex());
            Module1.GetConfForSpecialModule(2, &specialConf, &specialSize);
            Module1.GetConfForDigitalModule(4, &digitalConf, &address, &level, &type);
            Module1.GetQFallBackForSpecialModule(6, &fallbackConf, &fallbackSize);
            Assert.Equal(new byte[] { 2, 0x10, 0x20 }, Native.Bytes(specialConf));
            Assert.Equal(3, specialSize);
            Assert.Equal(new byte[] { 4 }, Native.Bytes(digitalConf));
            Assert.Equal(new[] { 100, 3, 9 }, new[] { address, level, type });
            Assert.Equal(new byte[] { 0xFF, 6 }, Native.Bytes(fallbackConf));
            Assert.Equal(2, fallbackSize);
        }
        finally
        {
            Events.OnGetLastLocalModuleIndex -= last;
            Events.OnGetConfForSpecialModule -= special;
            Events.OnGetConfForDigitalModule -= digital;
            Events.OnGetQFallBackForSpecialModule -= fallback;
        }
    }

    [Fact]
    public void FoldersLandInTheNativeSlotsAndTheLogFolderCanBeAskedFor()
    {
        // askLogDir picks the folder: false gives /data, true gives /data/log.
        DelegateGetAppDataDirectory appData = (ref string folder, bool askLogDir) => folder = askLogDir ? "/data/log" : "/data";
        DelegateGetModbusDrvPath modbus = (ref string path) => path = "/drivers/modbus";
        DelegateGetCatalogPath catalog = (ref string path) => path = "/catalog";
        Events.OnGetAppDataDirectory += appData;
        Events.OnGetModbusDrvPath += modbus;
        Events.OnGetCatalogPath += catalog;
        try
        {
            // The app data folder comes back as UTF-16 and the paths as 8-bit text, hence ushort*
            // here and sbyte* on the next line.
            ushort* appDataFolder = null, logFolder = null;
            sbyte* modbusPath = null, catalogPath = null;
            Module1.GetAppDataDirectory(&appDataFolder, false);
            Module1.GetAppDataDirectory(&logFolder, true);
            Module1.GetModbusDrvPath(&modbusPath);
            Module1.GetCatalogPath(&catalogPath);
            Assert.Equal("/data", new string((char*)appDataFolder));
            Assert.Equal("/data/log", new string((char*)logFolder));
            Assert.Equal("/drivers/modbus", new string(modbusPath));
            Assert.Equal("/catalog", new string(catalogPath));
        }
        finally
        {
            Events.OnGetAppDataDirectory -= appData;
            Events.OnGetModbusDrvPath -= modbus;
            Events.OnGetCatalogPath -= catalog;
        }
    }

    [Fact]
    public void SettingsLandInNativeMemory()
    {
        DelegateGetSmbLanguage language = (ref string value) => value = "fr";
        DelegateGetShowComLog comLog = (ref bool value) => value = true;
        // Only family 3 is active, so 3 gives true and 2 gives false.
        DelegateGetIsFamilyActivated family = productFamily => productFamily == 3;
        // 0x8123 is above 32767, so the hardware id must stay unsigned to compare equal.
        DelegateGetDefaultPlc plc = (ref string partNumber, ref ushort hardwareId) => { partNumber = "CPU-24"; hardwareId = 0x8123; };
        // Writes the old level 4 whatever it is given, but returns true only for level 5, the
        // level the call passes.
        DelegateSetCatalogVersion version = (ushort level, ref ushort oldLevel) => { oldLevel = 4; return level == 5; };
        Events.OnGetSmbLanguage += language;
        Events.OnGetShowComLog += comLog;
        Events.OnGetIsFamilyActivated += family;
        Events.OnGetDefaultPlc += plc;
        Events.OnSetCatalogVersion += version;
        try
        {
            sbyte* languageText = null, partNumber = null;
            bool showComLog;
            // Unassigned until the entries write them through their addresses.
            ushort hardwareId, oldLevel;
            Module1.GetSmbLanguage(&languageText);
            Module1.GetShowComLog(&showComLog);
            Module1.GetDefaultPlc(&partNumber, &hardwareId);
            Assert.Equal("fr", new string(languageText));
            Assert.True(showComLog);
            Assert.True(Module1.IsFamilyActivated(3));
            Assert.False(Module1.IsFamilyActivated(2));
            Assert.Equal("CPU-24", new string(partNumber));
            Assert.Equal(0x8123, hardwareId);
            Assert.True(Module1.SetCatalogVersion(5, &oldLevel));
            Assert.Equal(4, oldLevel);
        }
        finally
        {
            Events.OnGetSmbLanguage -= language;
            Events.OnGetShowComLog -= comLog;
            Events.OnGetIsFamilyActivated -= family;
            Events.OnGetDefaultPlc -= plc;
            Events.OnSetCatalogVersion -= version;
        }
    }

    [Fact]
    public void TheThreeDisplayBuffersLandInOrder()
    {
        // Each buffer repeats its own id 1, 2 and 3 times, so swapped buffers or sizes would show
        // in the assertions.
        DelegateGetDisplayBuffer handler = (uint application, uint configuration, uint memory, ref byte[] applicationBuffer, ref int applicationSize, ref byte[] configurationBuffer, ref int configurationSize, ref byte[] memoryBuffer, ref int memorySize) =>
        {
            applicationBuffer = new[] { (byte)application };
            applicationSize = 1;
            configurationBuffer = new[] { (byte)configuration, (byte)configuration };
            configurationSize = 2;
            memoryBuffer = new[] { (byte)memory, (byte)memory, (byte)memory };
            memorySize = 3;
        };
        Events.OnGetGetDisplayBuffer += handler;
        try
        {
            CByteArray application = default, configuration = default, memory = default;
            int applicationSize, configurationSize, memorySize;
            // Three distinct ids, so each one can be traced to its buffer: 0xA1, 0xC2, 0xE3.
            Module1.GetDisplayBuffer(0xA1, 0xC2, 0xE3, &application, &applicationSize, &configuration, &configurationSize, &memory, &memorySize);
            Assert.Equal(new byte[] { 0xA1 }, Native.Bytes(application));
            Assert.Equal(new byte[] { 0xC2, 0xC2 }, Native.Bytes(configuration));
            Assert.Equal(new byte[] { 0xE3, 0xE3, 0xE3 }, Native.Bytes(memory));
            Assert.Equal(new[] { 1, 2, 3 }, new[] { applicationSize, configurationSize, memorySize });
        }
        finally
        {
            Events.OnGetGetDisplayBuffer -= handler;
        }
    }

    [Fact]
    public void TimeoutsLandInNativeMemory()
    {
        // Seconds echo the request code, so code 3 gives 3 s and 250000 µs.
        DelegateGetUmasRequestTimeout umas = (int code, ref int seconds, ref int microseconds) => { seconds = code; microseconds = 250000; };
        DelegateGetMakeConnectionTimeout connection = (ref int seconds, ref int microseconds) => { seconds = 10; microseconds = 5; };
        Events.OnGetUmasRequestTimeout += umas;
        Events.OnGetMakeConnectionTimeout += connection;
        try
        {
            int umasSeconds, umasMicroseconds, connectionSeconds, connectionMicroseconds;
            Module1.GetUmasRequestTimeout(3, &umasSeconds, &umasMicroseconds);
            Module1.GetMakeConnectionTimeout(&connectionSeconds, &connectionMicroseconds);
            // Packed in call order: the UMAS pair first, then the connection pair.
            Assert.Equal(new[] { 3, 250000, 10, 5 }, new[] { umasSeconds, umasMicroseconds, connectionSeconds, connectionMicroseconds });
        }
        finally
        {
            Events.OnGetUmasRequestTimeout -= umas;
            Events.OnGetMakeConnectionTimeout -= connection;
        }
    }

    [Fact]
    public void FallbacksLandInNativeMemory()
    {
        // Each size here matches its buffer's length: 2 for EthIp and 1 for Modbus.
        DelegateGetFallbackEthIp ethIp = (ref byte[] buffer, ref int size) => { buffer = new byte[] { 1, 2 }; size = 2; };
        DelegateGetFallbackModbusMapping modbus = (ref byte[] buffer, ref int size) => { buffer = new byte[] { 3 }; size = 1; };
        Events.OnGetFallbackEthIp += ethIp;
        Events.OnGetFallbackModbusMapping += modbus;
        try
        {
            CByteArray ethIpBuffer = default, modbusBuffer = default;
            int ethIpSize, modbusSize;
            Module1.GetFallbackEthIp(&ethIpBuffer, &ethIpSize);
            Module1.GetFallbackModbusMapping(&modbusBuffer, &modbusSize);
            Assert.Equal(new byte[] { 1, 2 }, Native.Bytes(ethIpBuffer));
            Assert.Equal(new byte[] { 3 }, Native.Bytes(modbusBuffer));
            Assert.Equal(new[] { 2, 1 }, new[] { ethIpSize, modbusSize });
        }
        finally
        {
            Events.OnGetFallbackEthIp -= ethIp;
            Events.OnGetFallbackModbusMapping -= modbus;
        }
    }

    [Fact]
    public void SmsBuffersLandInNativeMemory()
    {
        // The encodings go into CWordArray; 0x1FF in the message handler needs 16 bits, so a
        // narrowing to bytes would show.
        DelegateGetSmsCommandBuffer command = (ref ushort[] encoding, ref byte[] buffer, ref int size) => { encoding = new ushort[] { 1, 3 }; buffer = new byte[] { 0x41, 0x42, 0x43 }; size = 3; };
        DelegateGetSmsMessageBuffer message = (ref ushort[] encoding, ref byte[] buffer, ref int size) => { encoding = new ushort[] { 2, 0x1FF }; buffer = new byte[] { 0x48, 0x49 }; size = 2; };
        DelegateGetSmsPhoneBuffer phone = (ref byte[] buffer, ref int size) => { buffer = new byte[] { 0x30, 0x36 }; size = 2; };
        Events.OnGetSmsCommandBuffer += command;
        Events.OnGetSmsMessageBuffer += message;
        Events.OnGetSmsPhoneBuffer += phone;
        try
        {
            CWordArray commandEncoding = default, messageEncoding = default;
            CByteArray commandBuffer = default, messageBuffer = default, phoneBuffer = default;
            int commandSize, messageSize, phoneSize;
            Module1.GetSmsCommandBuffer(&commandEncoding, &commandBuffer, &commandSize);
            Module1.GetSmsMessageBuffer(&messageEncoding, &messageBuffer, &messageSize);
            // The phone entry has no encoding array, only bytes and a size.
            Module1.GetSmsPhoneBuffer(&phoneBuffer, &phoneSize);
            Assert.Equal(new ushort[] { 1, 3 }, Native.Words(commandEncoding));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43 }, Native.Bytes(commandBuffer));
            Assert.Equal(new ushort[] { 2, 0x1FF }, Native.Words(messageEncoding));
            Assert.Equal(new byte[] { 0x48, 0x49 }, Native.Bytes(messageBuffer));
            Assert.Equal(new byte[] { 0x30, 0x36 }, Native.Bytes(phoneBuffer));
            // Sizes in call order: command 3, message 2, phone 2.
            Assert.Equal(new[] { 3, 2, 2 }, new[] { commandSize, messageSize, phoneSize });
        }
        finally
        {
            Events.OnGetSmsCommandBuffer -= command;
            Events.OnGetSmsMessageBuffer -= message;
            Events.OnGetSmsPhoneBuffer -= phone;
        }
    }
}
