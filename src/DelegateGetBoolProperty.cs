/*
 * Declares the catalog's bool property lookup: from reference and property strings it writes the
 * value by ref and returns a one-byte-marshalled bool.
 */
using System.Runtime.InteropServices;
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;

namespace JaldeMex
{
	namespace Automation
	{
		namespace SoMachineBasic
		{
			namespace BinaryCodeGenerator
			{
				[return: MarshalAs(UnmanagedType.U1)]
				public delegate bool DelegateGetBoolProperty(string in_reference, string in_property, ref bool out_value);
			}
		}
	}
}
