/*
 * Declares the catalog's equipment id query: given an equipment type string, it fills a string
 * array by ref and returns a one-byte-marshalled bool.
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
				public delegate bool DelegateGetEquipIds(string in_equipType, ref string[] out_references);
			}
		}
	}
}
