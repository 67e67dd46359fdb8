/*
 * Declares 23 compiler callback events, one per delegate type, reached through the static
 * SwCompilerManagerEvents.CompilerDelegate. Nineteen of them are void and pass their results back
 * only through ref parameters, mostly strings, byte arrays with a separate int size, or timeouts
 * split over two ints. The other four return a value: OnShowMessageQuestion and
 * OnGetLastLocalModuleIndex return an int, while OnGetIsFamilyActivated and OnSetCatalogVersion
 * return a bool marshalled as one byte.
 */
namespace JaldeMex
{
	namespace Automation
	{
		namespace SoMachineBasic
		{
			namespace BinaryCodeGenerator
			{
				public interface ISwCompilerDelegateEvents
				{
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateShowMessageQuestion OnShowMessageQuestion;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateFatalError OnFatalError;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateUpdateProgressBar OnUpdateProgressBar;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetLastLocalModuleIndex OnGetLastLocalModuleIndex;
					/// <summary>
					/// These three events all take an int module index, so a handler answers for
					/// one module per call.
					/// </summary>
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetConfForSpecialModule OnGetConfForSpecialModule;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetConfForDigitalModule OnGetConfForDigitalModule;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetQFallBackForSpecialModule OnGetQFallBackForSpecialModule;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetAppDataDirectory OnGetAppDataDirectory;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetModbusDrvPath OnGetModbusDrvPath;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetShowComLog OnGetShowComLog;
					/// <summary>
					/// The event name repeats "Get" while its delegate type is
					/// DelegateGetDisplayBuffer; subscribers must use the event name exactly as
					/// written.
					/// </summary>
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetDisplayBuffer OnGetGetDisplayBuffer;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetIsFamilyActivated OnGetIsFamilyActivated;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetSmbLanguage OnGetSmbLanguage;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetCatalogPath OnGetCatalogPath;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetDefaultPlc OnGetDefaultPlc;
					/// <summary>
					/// Unlike OnGetMakeConnectionTimeout below, this event takes a request code, so
					/// a handler can return a different timeout for each code.
					/// </summary>
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetUmasRequestTimeout OnGetUmasRequestTimeout;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetMakeConnectionTimeout OnGetMakeConnectionTimeout;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetFallbackEthIp OnGetFallbackEthIp;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetFallbackModbusMapping OnGetFallbackModbusMapping;
					/// <summary>
					/// Of the three SMS events, only the command and message buffers return an
					/// encoding array; the phone buffer returns just bytes and a size.
					/// </summary>
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetSmsCommandBuffer OnGetSmsCommandBuffer;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetSmsMessageBuffer OnGetSmsMessageBuffer;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateGetSmsPhoneBuffer OnGetSmsPhoneBuffer;
					event JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator.DelegateSetCatalogVersion OnSetCatalogVersion;
				}
			}
		}
	}
}
