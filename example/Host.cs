using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game: starts it in the main menu, runs frames, delivers the player's
/// clicks and prints what the screen shows that changed. Commands, one a line:
/// wait S | click Script.Method [int] | click Script.buttonField
/// </summary>
public class Host
{
    const float FrameLength = 1f / 30f;
    readonly Dictionary<string, string> shown = new Dictionary<string, string>();
    readonly List<string> output = new List<string>();

    public Host()
    {
        AdService.Log = output.Add;
        Scenes.Register();
        Engine.Boot(0);
        Engine.Frame(FrameLength);
    }

    public static void Main()
    {
        new Host().Run(Console.In, Console.Out);
    }

    /// <summary>
    /// Runs the commands until the input ends or the game quits.
    /// </summary>
    public void Run(TextReader input, TextWriter screen)
    {
        Changes().ForEach(screen.WriteLine);
        for (string line = input.ReadLine(); line != null && !Engine.quit; line = input.ReadLine())
        {
            Do(line).ForEach(screen.WriteLine);
        }
    }

    /// <summary>
    /// Runs one command and returns what it printed.
    /// </summary>
    public List<string> Do(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var lines = new List<string>();
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // A wait prints as it goes, once a second.
            for (int i = 1; i <= Math.Round(seconds / FrameLength) && !Engine.quit; i++)
            {
                Engine.Frame(FrameLength);
                if (i % 30 == 0)
                {
                    lines.AddRange(Changes());
                }
            }
        }
        else if ((words.Length == 2 || words.Length == 3) && words[0] == "click")
        {
            Click(words[1], words.Length == 3 ? words[2] : null);
        }
        else
        {
            output.Add("unknown command: " + command);
        }
        lines.AddRange(Changes());
        return lines;
    }

    /// <summary>
    /// A click happens in a frame; when it loads a scene, the new scene's first frame runs too.
    /// </summary>
    void Click(string target, string argument)
    {
        string[] names = target.Split('.');
        MonoBehaviour script = names.Length == 2 ? Scenes.Find(names[0]) : null;
        if (script == null)
        {
            output.Add("no such script in this scene: " + target);
            return;
        }
        var button = script.GetType().GetField(names[1])?.GetValue(script) as Button;
        var method = script.GetType().GetMethod(names[1], argument == null ? Type.EmptyTypes : new[] { typeof(int) });
        if (button != null && argument == null)
        {
            button.onClick.Invoke();
        }
        else if (method != null && (argument == null || int.TryParse(argument, out _)))
        {
            method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, argument == null ? null : new object[] { int.Parse(argument) }, null);
        }
        else
        {
            output.Add("no such handler: " + target + (argument == null ? "" : " " + argument));
            return;
        }
        int loads = Scenes.loads;
        Engine.Frame(FrameLength);
        if (Scenes.loads != loads)
        {
            Engine.Frame(FrameLength);
        }
    }

    /// <summary>
    /// Each shown or hidden object and each changed text since the last call, with the lines the
    /// ad service wrote meanwhile before them.
    /// </summary>
    List<string> Changes()
    {
        var now = new Dictionary<string, string>();
        foreach (var gameObject in Scenes.screen)
        {
            var text = gameObject.GetComponent<Text>();
            now[gameObject.name] = !gameObject.activeInHierarchy ? "hidden" : text != null ? text.text : "shown";
        }
        foreach (var name in shown.Keys)
        {
            now.TryAdd(name, "hidden");
        }
        var lines = new List<string>(output);
        output.Clear();
        foreach (var pair in now)
        {
            string before = shown.TryGetValue(pair.Key, out var state) ? state : "hidden";
            if (pair.Value != before && !(before == "hidden" && pair.Value == ""))
            {
                lines.Add(pair.Key + ": " + pair.Value);
            }
        }
        shown.Clear();
        foreach (var pair in now)
        {
            shown[pair.Key] = pair.Value;
        }
        return lines;
    }
}
