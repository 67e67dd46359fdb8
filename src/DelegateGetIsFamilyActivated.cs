/*
 * Declares a callback that takes an int product family and returns a bool marshalled as a single
 * byte.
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
				public delegate bool DelegateGetIsFamilyActivated(int in_productFamily);
			}
		}
	}
}
