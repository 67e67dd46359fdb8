/*
 * Declares a void callback that takes three ints: a mode, a percent value and a label id.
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
				public delegate void DelegateUpdateProgressBar(int in_mode, int in_percentValue, int in_labelId);
			}
		}
	}
}
