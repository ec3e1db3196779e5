using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example on a fresh save and runs its commands, returning what they print.</summary>
public abstract class Game : IDisposable
{
    readonly string save = Path.GetTempFileName();

    protected Game()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", save);
        Play(Host.Start);
    }

    protected static string Play(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static string Do(params string[] commands) => Play(() => Array.ForEach(commands, Host.Execute));

    public void Dispose() => File.Delete(save);
}
