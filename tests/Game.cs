using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the example's scene in a fresh save folder, with every static as a new process has it,
/// and drives it with the example's clicks, taps and frames.
/// </summary>
public static class Game
{
    static readonly List<(FieldInfo field, object value)> statics = new();
    static readonly StringWriter printed = new();

    static Game()
    {
        foreach (var assembly in new[] { typeof(GameControllerScript).Assembly, typeof(Host).Assembly })
            foreach (var type in assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!field.IsInitOnly && !field.IsLiteral)
                        statics.Add((field, Copy(field.GetValue(null))));
        Console.SetOut(printed);
    }

    static object Copy(object value) => value is Array array ? array.Clone() : value;

    /// <summary>A new start of the game, with a new save folder unless one is given.</summary>
    public static string Start(string dataDir = null, int seed = 1)
    {
        dataDir ??= Directory.CreateTempSubdirectory("game").FullName;
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        foreach (var (field, value) in statics) field.SetValue(null, Copy(value));
        UnityEngine.Random.InitState(seed);
        Scene.Build();
        Host.Step(Program.Frame);
        Printed();
        return dataDir;
    }

    public static void Click(string button) => Scene.Buttons[button]();

    public static void Wait(float seconds) => Program.Wait(seconds);

    /// <summary>Frames until the state is the one given, at most the seconds given.</summary>
    public static bool WaitFor(string state, float seconds = 30)
    {
        for (int i = 0; i < seconds / Program.Frame && State != state; i++) Host.Step(Program.Frame);
        return State == state;
    }

    public static string State => GameControllerScript.gameState;

    public static T Get<T>() where T : MonoBehaviour => Scene.Get<T>();

    public static string Text(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;

    public static bool Shown(string canvas) => GameObject.Find(canvas).GetComponent<Canvas>().enabled;

    /// <summary>What the stand-ins printed since the last call.</summary>
    public static string Printed()
    {
        var text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>A private field of a script, read as a test reads the scene.</summary>
    public static T Field<T>(object script, string name) =>
        (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(script);
}
