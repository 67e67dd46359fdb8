/*
 * Declares a void callback that hands back a ushort array named out_encodingAndLen, plus a byte
 * buffer and its int size, all by ref.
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
				public delegate void DelegateGetSmsCommandBuffer(ref ushort[] out_encodingAndLen, ref byte[] out_pSmsCommandBuffer, ref int out_sizeSmsCommandBuffer);
			}
		}
	}
}
