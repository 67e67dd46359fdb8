/*
 * Declares the catalog's unsigned property lookup: from reference and property strings it writes a
 * 32-bit uint by ref and returns a one-byte-marshalled bool.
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
				public delegate bool DelegateGetUlongProperty(string in_reference, string in_property, ref uint out_value);
			}
		}
	}
}
