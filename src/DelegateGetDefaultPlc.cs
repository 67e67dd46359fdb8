/*
 * Declares a void callback that returns a part-number string and a ushort hardware id through two
 * ref parameters.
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
				public delegate void DelegateGetDefaultPlc(ref string out_defaultPlcPartNumber, ref ushort out_defaultPlcHardwareId);
			}
		}
	}
}
