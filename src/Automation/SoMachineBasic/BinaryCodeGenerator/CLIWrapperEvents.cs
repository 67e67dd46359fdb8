namespace JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator
{
    /// Represents the method that handles the LookupOptionByMask event of a CLIWrapper.
    /// <param name="in_optionMask">[input] Mask of the option to be looked for.</param>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public delegate System.Boolean DelegateLookupOptionByMask(System.UInt16 in_optionMask, ref System.String out_device);
}
