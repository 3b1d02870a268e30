using System;

/// <summary>
/// The program's start-up, shared by every part: the static constructors of the parts call
/// Startup, and only the first call does anything.
/// </summary>
public static class LanvaRia
{
    /// <summary>True when the program runs under Mono rather than the .NET Framework.</summary>
    public static bool g_isMono;

    private static bool started;

    public static void Startup()
    {
        if (started)
        {
            return;
        }
        started = true;
        g_isMono = Type.GetType("Mono.Runtime") != null;
    }
}
