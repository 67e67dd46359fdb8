/*
 * Declares a void callback that hands back a path string through its only ref parameter.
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
				public delegate void DelegateGetModbusDrvPath(ref string out_modbusDrvPath);
			}
		}
	}
}
