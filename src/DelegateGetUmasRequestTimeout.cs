/*
 * Declares a void callback that, given an int request code, returns a timeout as two ref ints, in
 * the same shape as DelegateGetMakeConnectionTimeout.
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
				public delegate void DelegateGetUmasRequestTimeout(int in_umasRequestCode, ref int out_timeoutSec, ref int out_timeoutUSec);
			}
		}
	}
}
