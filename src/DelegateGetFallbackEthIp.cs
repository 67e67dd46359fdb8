/*
 * Declares a void callback that hands back a byte array and its int size through two ref
 * parameters.
 */
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;

namespace JaldeMex
{
	namespace Automation
	{
		namespace SoMachineBasic
		{
			namespace BinaryCodeGenerator
			{
				public delegate void DelegateGetFallbackEthIp(ref byte[] out_pQfallback, ref int out_sizeQfallback);
			}
		}
	}
}
