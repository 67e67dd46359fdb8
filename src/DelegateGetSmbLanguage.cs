/*
 * Declares a void callback that hands back a language string through its only ref parameter.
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
				public delegate void DelegateGetSmbLanguage(ref string out_smbLanguage);
			}
		}
	}
}
