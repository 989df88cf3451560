// Plays the game from standard input, one command a line:
//   click NAME   presses a button (see Scene.Buttons)
//   tap NAME     taps the first active object of that name (or name prefix) that takes taps,
//                skipping one it has already tapped while that stays active
//   wait N       runs N seconds of frames
//   quit
// After each command it prints the texts that changed, the symbols on the win line when they
// changed, the state, and what the stand-ins printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public const float Frame = 0.02f;

    static readonly HashSet<GameObject> tapped = new HashSet<GameObject>();
    static string winLine;

    public static void Main()
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        Scene.Build();
        Host.Step(Frame);
        var texts = Texts();
        Report(console, printed, new Dictionary<string, string>(), texts);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            if (words[0] == "quit") break;
            if (words[0] == "click" && Scene.Buttons.TryGetValue(arg, out var click)) click();
            else if (words[0] == "tap") { if (!Tap(arg)) Console.WriteLine("nothing to tap: " + arg); }
            else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Wait(seconds);
            else if (words[0].Length > 0) Console.WriteLine("unknown command: " + line + " (buttons: " + string.Join(", ", Scene.Buttons.Keys) + ")");
            tapped.RemoveWhere(g => !g.activeSelf);
            var now = Texts();
            Report(console, printed, texts, now);
            texts = now;
        }
        Console.SetOut(console);
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++) Host.Step(Frame);
    }

    public static bool Tap(string name)
    {
        var target = Host.Objects.FirstOrDefault(g => g.activeSelf && !tapped.Contains(g) && g.GetComponent<IPointerDownHandler>() != null && (g.name == name || g.name.StartsWith(name)));
        return target != null && Host.Tap(target) && tapped.Add(target);
    }

    // The symbols on the win line, read as CheckWin reads them: each reel's position cut to a stop.
    static string WinLine()
    {
        var reels = Scene.Get<ReelControllerScript>();
        int Stop(int reel) => (int)(float)typeof(ReelControllerScript).GetField("reel" + reel + "Position", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reels);
        return ReelControllerScript.reel1Array[Stop(1), 0] + " " + ReelControllerScript.reel2Array[Stop(2), 0] + " " + ReelControllerScript.reel3Array[Stop(3), 0];
    }

    static Dictionary<string, string> Texts()
    {
        var texts = new Dictionary<string, string>();
        foreach (var go in Host.Objects)
            if (go.GetComponent<Text>() != null) texts[go.name] = go.GetComponent<Text>().text;
        return texts;
    }

    // What the stand-ins printed, with a line repeated back to back shown once with its count.
    static void Report(TextWriter console, StringWriter printed, Dictionary<string, string> before, Dictionary<string, string> now)
    {
        var lines = printed.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToList();
        printed.GetStringBuilder().Clear();
        for (int i = 0; i < lines.Count; i++)
        {
            int n = 1;
            while (i + 1 < lines.Count && lines[i + 1] == lines[i]) { i++; n++; }
            console.WriteLine("  " + lines[i] + (n > 1 ? "  (x" + n + ")" : ""));
        }
        foreach (var pair in now)
            if ((before.TryGetValue(pair.Key, out var old) ? old : "") != pair.Value)
                console.WriteLine("  " + pair.Key + ": " + pair.Value.Replace("\n", " | "));
        var line = WinLine();
        if (line != winLine) console.WriteLine("  reels: " + (winLine = line));
        console.WriteLine("[" + GameControllerScript.gameState + "] bank £" + GameControllerScript.bank.ToString("F2") + ", plays " + GameControllerScript.plays
            + (GameControllerScript.gameModeInt == 0 ? ", no mode chosen" : GameControllerScript.gameModeInt == 1 ? ", challenge" : ", unlimited"));
    }
}
