/*
 * Declares a void callback that reports a bool flag through its only ref parameter.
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
				public delegate void DelegateGetShowComLog(ref bool out_isShowComLog);
			}
		}
	}
}
