namespace JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator
{
    /// <summary>
    /// Native counterparts of SwCompilerDelegateEvents and SwCompilerDelegateCatalogEvents. The
    /// handlers live on the managed singletons, so these hold nothing.
    /// </summary>
    struct CSwCompilerDelegateEvents
    {
    }

    struct CSwCompilerDelegateCatalogEvents
    {
    }
}
