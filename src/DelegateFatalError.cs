/*
 * Declares a parameterless void callback type that ISwCompilerDelegateEvents exposes as
 * OnFatalError.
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
				public delegate void DelegateFatalError();
			}
		}
	}
}
