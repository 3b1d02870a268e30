using System.Threading.Tasks;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

internal static class MonoShutdown
{
    /// <summary>
    /// Mono 6.8 aborts (SIGABRT) when the runner's exit watchdog makes the process's first timer
    /// while the runtime shuts down; a timer made here, before the tests, leaves nothing to set up then.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Prepare()
    {
        Task.Delay(1).Wait();
    }
}
