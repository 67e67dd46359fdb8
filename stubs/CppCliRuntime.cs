// Stand-in for the C++/CLI runtime's types that Module1's start-up code uses: the progress states,
// LanguageSupport and its gcroot, the module load exceptions, the uninitializer that runs
// handlers at process exit, and a type of this module.
using System;

public struct gcroot
{
    public IntPtr m_handle;
}

namespace CrtImplementationDetails
{
    public struct Progress
    {
        public enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }

    public struct LanguageSupport
    {
        public gcroot m_errorMessage;
    }

    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    public class ModuleUninitializer
    {
        public static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        public void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }

    public class ThisModule
    {
    }
}
