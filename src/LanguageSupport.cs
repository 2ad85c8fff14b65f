// The runtime support of the module's start and unload, as a C++/CLI module has it.
namespace g
{
    internal struct kt
    {
        // A GCHandle, kept as a pointer: the text of the failure being guarded.
        internal unsafe void* Handle;
    }

    internal struct LanguageSupport
    {
        internal kt Text;
    }

    internal static class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }

    internal sealed class ThisModule
    {
    }

    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message)
        {
        }

        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    internal sealed class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        internal System.Exception NestedException { get; }
    }

    // Runs the handlers added to it, newest first and once, when the domain unloads or the process exits.
    internal sealed class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private readonly System.Collections.Generic.Stack<System.EventHandler> handlers = new System.Collections.Generic.Stack<System.EventHandler>();

        private ModuleUninitializer()
        {
            System.AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
            System.AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
        }

        internal void AddHandler(System.EventHandler handler)
        {
            lock (handlers)
            {
                handlers.Push(handler);
            }
        }

        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            lock (handlers)
            {
                while (handlers.Count != 0)
                {
                    handlers.Pop()(source, arguments);
                }
            }
        }
    }
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}
