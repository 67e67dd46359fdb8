/*
 * Declares a callback that takes an int id, a string argument array, a button code and an error
 * level, and returns an int.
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
				public delegate int DelegateShowMessageQuestion(int in_idError, string[] in_argArray, int in_btnCode, int in_errorLevel);
			}
		}
	}
}
