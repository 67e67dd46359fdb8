/*
 * Declares a void callback with the same ushort-array, byte-buffer and size ref shape as
 * DelegateGetSmsCommandBuffer.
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
				public delegate void DelegateGetSmsMessageBuffer(ref ushort[] out_encodingAndLen, ref byte[] out_pSmsMessageBuffer, ref int out_sizeSmsMessageBuffer);
			}
		}
	}
}
