/*
 * Declares a void callback that, for one module index, hands back a byte array plus a separate int
 * size by ref.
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
				public delegate void DelegateGetConfForSpecialModule(int in_moduleIndex, ref byte[] out_pConfForSpecialModule, ref int out_sizeConfForSpecialModule);
			}
		}
	}
}
