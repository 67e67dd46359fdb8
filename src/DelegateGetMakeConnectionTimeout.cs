/*
 * Declares a void callback that returns a timeout as two ref ints, out_timeoutSec and
 * out_timeoutUSec.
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
				public delegate void DelegateGetMakeConnectionTimeout(ref int out_timeoutSec, ref int out_timeoutUSec);
			}
		}
	}
}
