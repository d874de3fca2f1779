using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The game's start here, in place of the Unity player: builds the scene, runs the first frame,
/// then turns typed commands into taps, name entry, waiting and app pauses, one a line, printing
/// what changed after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene scene = Scene.Build();
        Engine.Frame();
        Print(Engine.TakeChanges());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            string said = Run(scene, line);
            if (said != null) Console.WriteLine(said);
            Print(Engine.TakeChanges());
        }
    }

    /// <summary>Carries out one command, then runs one frame; returns what is said instead of a change, if anything.</summary>
    public static string Run(Scene scene, string line)
    {
        line = line.Trim();
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
        string said = null;
        double seconds;
        switch (command)
        {
            case "tap":
                said = scene.Tap(rest);
                break;
            case "type":
                scene.Type(rest);
                break;
            case "wait":
                if (double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Engine.Wait(seconds);
                else said = "wait takes seconds, e.g. wait 1.5";
                break;
            case "pause":
                Engine.SendApplicationPause(true);
                Engine.SendApplicationPause(false);
                break;
            default:
                said = "unknown command: " + command + " (tap NAME, type TEXT, wait SECONDS, pause)";
                break;
        }
        Engine.Frame();
        return said;
    }

    /// <summary>One line a change; a text that changed several times shows only its last value, where it last changed.</summary>
    static void Print(List<string> changes)
    {
        Dictionary<string, int> lastText = new Dictionary<string, int>();
        for (int i = 0; i < changes.Count; i++)
        {
            if (changes[i].Contains(": \"")) lastText[Owner(changes[i])] = i;
        }
        for (int i = 0; i < changes.Count; i++)
        {
            int last;
            if (lastText.TryGetValue(Owner(changes[i]), out last) && last > i && changes[i].Contains(": \"")) continue;
            Console.WriteLine("  " + changes[i]);
        }
    }

    static string Owner(string change) { return change.Substring(0, change.IndexOf(": ", StringComparison.Ordinal)); }
}
