/*
 * Base class for the test classes. The constructor gives each test a new empty save file, named
 * through PLAYERPREFS_FILE, and restarts the host, and Dispose deletes the file. Do sends commands
 * to Host.Execute while Play captures the console output. The lookup helpers read the live object
 * list that the commands change.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example on a fresh save and plays it by its commands.</summary>
public abstract class Game : IDisposable
{
    /// <summary>The map point that stands for each city.</summary>
    protected static readonly int[] PointOf = { 2, 0, 3, 1 };
    /// <summary>
    /// GetTempFileName creates the file, so the constructor deletes it to start without a save.
    /// </summary>
    readonly string save = Path.GetTempFileName();

    protected Game()
    {
        File.Delete(save);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", save);
        Restart();
    }

    public void Dispose() => File.Delete(save);

    protected static string Restart() => Play(Host.Start);

    /// <summary>
    /// Console.Out is process-wide, so it is swapped for a StringWriter and restored in finally
    /// even when the action throws. This shared state is one reason test parallelization is
    /// disabled.
    /// </summary>
    protected static string Play(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>Runs the commands; returns what they printed.</summary>
    protected static string Do(params string[] commands) => Play(() => Array.ForEach(commands, Host.Execute));

    protected static PlayManager Pm => PlayManager.instance;

    /// <summary>
    /// When several objects share a name, the active one wins. First throws if no object has the
    /// name.
    /// </summary>
    protected static GameObject Obj(string name) =>
        Engine.Objects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).First();

    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();

    protected static bool Shown(string name) => Obj(name).activeInHierarchy;

    protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    /// <summary>
    /// Cities are chosen by their map point: city n uses point PointOf[n], so city 0 uses point 2.
    /// </summary>
    protected static void ToCity(int city) => Do("call MapSelection.SelectPoint " + PointOf[city], "call PlayManager.SceneTwo", "wait 0.1");

    protected static void OpenBoard(int city) => Do("trigger JobTrigger" + city + " TruckBody", "wait 1");

    protected static void Accept(int city, int job)
    {
        ToCity(city);
        OpenBoard(city);
        Do("click Job" + (job + 1), "click AcceptButton");
    }

    protected static void Fetch(int city) => Do("trigger TrailerHitch" + city + " TruckBody", "wait 1");

    /// <summary>Accepts, fetches the trailer, drives for the given time and arrives.</summary>
    protected static string Deliver(int city, int job, float seconds)
    {
        Accept(city, job);
        Fetch(city);
        return Do("wait " + seconds, "trigger DropTrigger TruckBody", "wait 5");
    }
}
