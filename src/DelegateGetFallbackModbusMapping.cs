/*
 * Declares a void callback with the same byte-array-plus-size ref shape as
 * DelegateGetFallbackEthIp, exposed as OnGetFallbackModbusMapping.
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
				public delegate void DelegateGetFallbackModbusMapping(ref byte[] out_pQfallback, ref int out_sizeQfallback);
			}
		}
	}
}
