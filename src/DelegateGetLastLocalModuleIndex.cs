/*
 * Declares a parameterless callback returning an int, exposed as OnGetLastLocalModuleIndex.
 */
namespace JaldeMex
{
	namespace Automation
	{
		namespace SoMachineBasic
		{
			namespace BinaryCodeGenerator
			{
				public delegate int DelegateGetLastLocalModuleIndex();
			}
		}
	}
}
