/*
 * Declares the catalog's device lookup: from an equipment type string and a ushort type value, it
 * fills a device string by ref and returns a one-byte-marshalled bool.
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
				public delegate bool DelegateLookupDevice(string in_equipType, ushort in_typeValue, ref string out_device);
			}
		}
	}
}
