/*
 * Declares a void callback that, for one module index, hands back a byte array and its int size by
 * ref.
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
				public delegate void DelegateGetQFallBackForSpecialModule(int in_moduleIndex, ref byte[] out_pQfallback, ref int out_sizeQfallback);
			}
		}
	}
}
