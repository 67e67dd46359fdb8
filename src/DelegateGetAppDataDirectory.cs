/*
 * Declares a void callback that fills a directory string through its ref parameter, given an
 * in_askLogDir flag that is marshalled as a one-byte bool.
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
				public delegate void DelegateGetAppDataDirectory(ref string out_w_appDataDirectory, [MarshalAs(UnmanagedType.U1)] bool in_askLogDir);
			}
		}
	}
}
