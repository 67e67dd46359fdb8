/*
 * Declares a void callback that, for one module index, hands back a byte array and three ints
 * (addr, functionalLevel, additionalModuleType) by ref.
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
				public delegate void DelegateGetConfForDigitalModule(int in_moduleIndex, ref byte[] out_pConfForDigitalModule, ref int addr, ref int functionalLevel, ref int additionalModuleType);
			}
		}
	}
}
