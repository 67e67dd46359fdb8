/*
 * Defines the seven catalog lookup events that SwCompilerDelegateCatalogEvents implements by
 * storing handlers on its shared m_singleton and invoking them from matching raise_ methods. Five
 * of them are per-reference property getters that differ only in the value type; the other two
 * query equipment ids and look up a device.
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
				public interface ISwCompilerDelegateCatalogEvents
				{
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetUshortProperty OnGetUshortProperty;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetStringProperty OnGetStringProperty;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetBoolProperty OnGetBoolProperty;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetUlongProperty OnGetUlongProperty;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetIntProperty OnGetIntProperty;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetEquipIds OnGetEquipIds;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateLookupDevice OnLookupDevice;

				}
			}
		}
	}
}
