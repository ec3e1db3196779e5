/*
 * The engine's part of playing the game: loads scene 0 and reads a player's actions as typed commands,
 * one a line, printing what happens. See README.md for the commands.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main feeds each input line to Execute, which splits off a verb for Run; Resolve, Find, Parse and
/// Show turn names into objects, members and values and back into text.
/// </summary>
public static class Host
{
    /// <summary>One frame's time; each action is followed by one frame.</summary>
    public const float Frame = 0.02f;

    /// <summary>
    /// Resolve searches these in order, so a public type name in the PlayManager assembly wins over
    /// the same name in the Engine assembly.
    /// </summary>
    static readonly Assembly[] assemblies = { typeof(PlayManager).Assembly, typeof(Engine).Assembly };

    public static void Start()
    {
        // Prefs are reloaded and the quit flag cleared first, so a second Start in one process
        // begins from stored prefs with no pending quit.
        PlayerPrefs.Reload();
        Engine.QuitRequested = false;
        // The builder is installed before Load; the single Tick then gives scene 0 one frame
        // before any command is read.
        SceneManager.builder = Scenes.Build;
        Engine.Load(0);
        Engine.Tick(Frame);
    }

    public static void Main()
    {
        Start();
        string line;
        // Stops at end of input, where ReadLine gives null, or once quit has set QuitRequested,
        // which is checked before each read.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Piped input is echoed with a > prefix so the output reads as a transcript.
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            Execute(line);
        }
    }

    /// <summary>Runs one command line and prints its result.</summary>
    public static void Execute(string line)
    {
        // Text after # is a comment and runs of spaces collapse: "click DriveButton   # go" gives
        // click and DriveButton, and a blank line does nothing.
        string[] words = line.Split('#')[0].Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        try
        {
            Run(words[0], words.Skip(1).ToArray());
        }
        catch (Exception ex)
        {
            // Reflection wraps a script's exception, so its InnerException message is shown; any
            // failure, even a missing argument, is printed and the loop goes on.
            Console.WriteLine("error: " + (ex.InnerException ?? ex).Message);
        }
    }

    static void Run(string verb, string[] args)
    {
        // Acting verbs advance one Frame afterwards; get, set, show, prefs and quit advance no
        // time, and wait runs for its seconds.
        switch (verb)
        {
            case "call":
                {
                    (object target, Type type, string name) = Resolve(args[0]);
                    // Overloads are told apart only by parameter count; among overloads with the
                    // same count the first listed is taken.
                    MethodInfo method = type.GetMethods().First(x => x.Name == name && x.GetParameters().Length == args.Length - 1);
                    object[] values = method.GetParameters().Select((p, i) => Parse(args[i + 1], p.ParameterType)).ToArray();
                    object result = method.Invoke(target, values);
                    // Void methods and those returning an IEnumerator, such as coroutines, print
                    // no result.
                    if (method.ReturnType != typeof(void) && !(result is System.Collections.IEnumerator))
                        Console.WriteLine("-> " + result);
                    Engine.Tick(Frame);
                    break;
                }
            case "click":
                Console.WriteLine(Find(args[0], true).GetComponent<Button>().Click() ? "clicked " + args[0] : args[0] + " is not clickable");
                Engine.Tick(Frame);
                break;
            case "trigger":
                {
                    GameObject other = Find(args[1], true);
                    // If the second object has no Collider, one is added to it, and it stays.
                    Find(args[0], true).SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
                    Engine.Tick(Frame);
                    break;
                }
            case "collide":
                {
                    // The optional third word sets the contact count, default one: "collide Truck0
                    // Wall 3" sends Truck0 a Collision from Wall with three contacts.
                    int contacts = args.Length > 2 ? int.Parse(args[2]) : 1;
                    Find(args[0], true).SendMessage("OnCollisionEnter", new Collision { gameObject = Find(args[1], true), contacts = new ContactPoint[contacts] });
                    Engine.Tick(Frame);
                    break;
                }
            case "set":
            case "get":
                {
                    (object target, Type type, string name) = Resolve(args[0]);
                    // Only the first public member of that name is used; no member fails at First
                    // and a method fails at the PropertyInfo cast, both printed as errors.
                    MemberInfo member = type.GetMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).First();
                    if (verb == "set")
                    {
                        if (member is FieldInfo f)
                            f.SetValue(target, Parse(args[1], f.FieldType));
                        else
                            ((PropertyInfo)member).SetValue(target, Parse(args[1], ((PropertyInfo)member).PropertyType));
                    }
                    // Read back after a set too, so set prints what the member holds afterwards.
                    object value = member is FieldInfo field ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target);
                    Console.WriteLine(args[0] + " = " + Show(value));
                    break;
                }
            case "wait":
                // Invariant culture: 1.5 means one and a half on any locale.
                Engine.Run(float.Parse(args[0], CultureInfo.InvariantCulture), Frame);
                break;
            case "key":
                Engine.PressKey(Enum.Parse<KeyCode>(args[0]));
                Engine.Tick(Frame);
                break;
            case "show":
                Console.WriteLine("[" + SceneManager.GetActiveScene().name + "]");
                foreach (GameObject go in Engine.Objects.Where(g => g.activeInHierarchy))
                {
                    // Canvas children with no Text, Image or Button print as a bracketed panel
                    // heading; one object can print several lines, such as an image line and a
                    // button line.
                    if (go.transform.parent && go.transform.parent.name == "Canvas" && !go.GetComponent<Text>() && !go.GetComponent<Image>() && !go.GetComponent<Button>())
                        Console.WriteLine("  [" + go.name + "]");
                    if (go.GetComponent<Text>() is Text text && text.enabled)
                        Console.WriteLine("  " + go.name + ": " + text.text);
                    if (go.GetComponent<Image>() is Image image && image.enabled)
                        Console.WriteLine("  " + go.name + " (image " + (image.sprite ? image.sprite.name : "shown") + ")");
                    if (go.GetComponent<Slider>() is Slider slider)
                        Console.WriteLine("  " + go.name + " slider " + slider.value + " / " + slider.maxValue);
                    if (go.GetComponent<Button>() is Button button)
                        Console.WriteLine("  " + go.name + " button" + (button.interactable ? "" : " (not interactable)"));
                }
                break;
            case "prefs":
                Console.Write(File.Exists(PlayerPrefs.FilePath) ? File.ReadAllText(PlayerPrefs.FilePath) : "");
                break;
            case "quit":
                Engine.QuitRequested = true;
                break;
            default:
                Console.WriteLine("unknown command: " + verb);
                break;
        }
    }

    /// <summary>First active object of that name; any one when none is active and inactive ones may do.</summary>
    static GameObject Find(string name, bool activeOnly)
    {
        // Active objects win; only with activeOnly false does an inactive one count, the first of
        // that name in Engine.Objects.
        GameObject go = Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy)
            ?? (activeOnly ? null : Engine.Objects.FirstOrDefault(g => g.name == name));
        return go ?? throw new ArgumentException("no active object named " + name);
    }

    /// <summary>"Type.member" (the first active component, or the static member) or "object.member".</summary>
    static (object, Type, string) Resolve(string path)
    {
        // Splits at the last dot; a path with no dot fails in Substring and prints as an error.
        int dot = path.LastIndexOf('.');
        string owner = path.Substring(0, dot), name = path.Substring(dot + 1);
        // Type names are tried before object names, so an object named like a public type is
        // reachable only through that type.
        Type type = assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == owner && t.IsPublic);
        if (type != null)
        {
            // A static member gets no target; otherwise the first active component of the type or
            // a subclass is used, returned with its runtime type so derived members are found.
            if (type.GetMember(name, BindingFlags.Public | BindingFlags.Static).Any())
                return (null, type, name);
            Component c = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Component>())
                .FirstOrDefault(x => type.IsInstanceOfType(x)) ?? throw new ArgumentException("no active " + owner);
            return (c, c.GetType(), name);
        }
        GameObject go = Find(owner, false);
        // The GameObject's own public members come before any component's.
        if (go.GetType().GetMember(name).Any())
            return (go, typeof(GameObject), name);
        Component holder = go.GetComponents<Component>()
            .FirstOrDefault(x => x.GetType().GetMember(name, BindingFlags.Public | BindingFlags.Instance).Any()) ?? throw new ArgumentException(owner + " has no " + name);
        return (holder, holder.GetType(), name);
    }

    /// <summary>
    /// Strings pass as is, enums parse by member name, and the rest convert in the invariant
    /// culture, so 0.5 becomes a float; a type Convert cannot handle throws.
    /// </summary>
    static object Parse(string text, Type type)
    {
        if (type == typeof(string))
            return text;
        if (type.IsEnum)
            return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Arrays print element by element, recursively; Unity objects print their name, or null when
    /// they test false; an int array of 1500 and 3000 prints [1500, 3000].
    /// </summary>
    static string Show(object value)
    {
        if (value is Array a)
            return "[" + string.Join(", ", a.Cast<object>().Select(Show)) + "]";
        if (value is IFormattable f)
            return f.ToString(null, CultureInfo.InvariantCulture);
        return value is UnityEngine.Object o ? (o ? o.name : "null") : value?.ToString() ?? "null";
    }
}
