/*
 * Declares a void callback that hands back a byte buffer and its int size by ref; unlike the other
 * SMS buffers, it has no encoding array.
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
				public delegate void DelegateGetSmsPhoneBuffer(ref byte[] out_pSmsPhoneBuffer, ref int out_sizeSmsPhoneBuffer);
			}
		}
	}
}
