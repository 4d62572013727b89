using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

// The engine's state (time, PlayerPrefs, the scene) is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh install of the game, played through the example's host: clicks and waits, and what
/// the screen printed.
/// </summary>
public class Play
{
    readonly Host host = new Host();

    /// <summary>
    /// Opens the level from the menu, with tutorials on or (clicked off in the menu first) off,
    /// and leaves the start tutorial.
    /// </summary>
    public static Play Level(bool tutorials = true)
    {
        var play = new Play();
        if (!tutorials)
        {
            play.Do("click Tus.TutorialAcKapa");
        }
        play.Do("click Tus.YeniSahne 1");
        if (tutorials)
        {
            play.Do("click Tus.DevamEt");
        }
        return play;
    }

    public static GameManager Game
    {
        get { return GameManager.instance; }
    }

    public List<string> Do(params string[] commands)
    {
        var lines = new List<string>();
        foreach (var command in commands)
        {
            lines.AddRange(host.Do(command));
        }
        return lines;
    }

    /// <summary>
    /// Waits a tenth of a second at a time until the condition holds, at most the given seconds.
    /// </summary>
    public List<string> Until(Func<bool> condition, float seconds = 120f)
    {
        var lines = new List<string>();
        for (float waited = 0f; !condition(); waited += 0.1f)
        {
            Assert.True(waited < seconds, "waited " + seconds + " s in vain");
            lines.AddRange(Do("wait 0.1"));
        }
        return lines;
    }

    public static double Gold
    {
        get { return Game.buyingScript.Fiyat; }
        set { Game.buyingScript.Fiyat = value; }
    }
}
