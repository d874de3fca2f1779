using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started as the Host starts it, with its save in a folder of its own, driven with the
/// Host's commands. What the game prints is kept in Log.
/// </summary>
sealed class Game
{
    public readonly string Folder;
    public readonly Scene Scene;
    public readonly StringWriter Log = new StringWriter();

    public Game() : this(Directory.CreateTempSubdirectory("game-").FullName) { }

    Game(string folder)
    {
        Folder = folder;
        Console.SetOut(Log);
        Application.dataPath = folder;
        Scene = Scene.Build();
        Engine.Frame();
    }

    /// <summary>The next start of the game on the same save.</summary>
    public Game Restart() { return new Game(Folder); }

    public Saves.Save Save { get { return Scene.Saves.sv; } }

    public LevelKeyboardControl Keyboard { get { return Scene.Keyboard; } }

    public void Tap(string name) { Assert.Null(Program.Run(Scene, "tap " + name)); }

    /// <summary>A tap that is refused; returns why.</summary>
    public string Refused(string name) { return Program.Run(Scene, "tap " + name); }

    public void Type(string text) { Program.Run(Scene, "type " + text); }

    public void Wait(double seconds) { Assert.Null(Program.Run(Scene, "wait " + seconds.ToString(CultureInfo.InvariantCulture))); }

    public void Pause() { Program.Run(Scene, "pause"); }

    public GameObject Object(string name) { return Scene.Objects[name]; }

    public string Text(string name) { return Object(name).GetComponent<Text>().text; }

    public string Sprite(string name) { return Object(name).GetComponent<Image>().sprite.name; }

    public bool On(string name) { return Object(name).activeInHierarchy; }

    public bool Interactable(string name) { return Object(name).GetComponent<Button>().interactable; }

    /// <summary>The changes since the last call, as the Host prints them ("object: change").</summary>
    public List<string> Changes() { return Engine.TakeChanges(); }

    public int Count(string logged)
    {
        string log = Log.ToString();
        int count = 0;
        for (int at = log.IndexOf(logged, StringComparison.Ordinal); at >= 0; at = log.IndexOf(logged, at + 1, StringComparison.Ordinal)) count++;
        return count;
    }

    /// <summary>Followers from rewarded follower videos, watched to the end.</summary>
    public void WatchFollowerVideos(int count)
    {
        for (int i = 0; i < count; i++) Tap("FollowerVideoBt");
    }

    /// <summary>Play, chapter 0, the level's button, and the panel switch a second later.</summary>
    public void OpenLevel(int number)
    {
        Tap("PlayBt");
        Tap("Chapter0");
        Tap("Level" + number);
        Wait(1);
    }

    /// <summary>The start button and the 3 s before the likes drain.</summary>
    public void StartRound()
    {
        Tap("StartBt");
        Wait(3);
    }

    /// <summary>Clears what is typed, types the number on the keypad and confirms it with two presses of Enter.</summary>
    public void Answer(int value)
    {
        while (Text("AnswerText").Length > 0) Tap("BackSpaceBt");
        foreach (char digit in value.ToString(CultureInfo.InvariantCulture)) Tap("Key" + digit);
        Tap("EnterBt");
        Tap("EnterBt");
    }
}
