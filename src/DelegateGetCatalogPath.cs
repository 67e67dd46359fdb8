/*
 * Declares a void callback that hands back a catalog path string through its only ref parameter.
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
				public delegate void DelegateGetCatalogPath(ref string out_catalogPath);
			}
		}
	}
}
