/*
 * Declares a void callback that takes three uint start addresses and hands back three byte arrays
 * by ref, each paired with an int size; the interface exposes it as OnGetGetDisplayBuffer.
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
				public delegate void DelegateGetDisplayBuffer(uint in_applicationStartAddress, uint in_confStartAddress, uint in_memoryStartAddress, ref byte[] out_pApplicationBuffer, ref int out_applicationBufferSize, ref byte[] out_pConfigurationBuffer, ref int out_configurationBufferSize, ref byte[] out_pMemoryBuffer, ref int out_memoryBufferSize);
			}
		}
	}
}
