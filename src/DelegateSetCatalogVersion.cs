/*
 * Declares a callback that takes a ushort level, reports out_oldFctLevel through a ref ushort, and
 * returns a bool marshalled as one byte.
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
				public delegate bool DelegateSetCatalogVersion(ushort in_fctLevel, ref ushort out_oldFctLevel);
			}
		}
	}
}
