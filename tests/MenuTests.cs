/*
 * Drives the menu and the level through Play's click and wait commands. It checks what the game
 * stores in PlayerPrefs, which objects it shows, which scene is loaded and which lines the screen
 * printed.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Jobs 1 to 3: the menu's settings, the best score, and changing scenes or quitting.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// This is a property, so each read looks the menu up again, and checks made after leaving and
    /// reopening the menu go to the one loaded then.
    /// </summary>
    static Tus MenuTus
    {
        get { return (Tus)Scenes.Find("Tus"); }
    }

    [Fact]
    public void SettingsAreStoredAndShownAgainWhenTheMenuOpens()
    {
        var play = new Play();
        // A fresh install shows English, sound and music off and tutorials on.
        Assert.True(MenuTus.English.activeSelf && !MenuTus.Turkce.activeSelf);
        Assert.True(MenuTus.seskapali.activeSelf && MenuTus.MuzikKapali.activeSelf && MenuTus.TutorialAcik.activeSelf);

        // One click on each setting button turns its stored value from the default 0 to 1.
        play.Do("click Tus.DilAyarlari", "click Tus.SesAyari", "click Tus.muzikAyari", "click Tus.TutorialAcKapa");
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { PlayerPrefs.GetInt("DilAyari"), PlayerPrefs.GetInt("Sesackapa"), PlayerPrefs.GetInt("Sessayac2"), PlayerPrefs.GetInt("TutorialAcKapaPrefs") });

        // Going to the level and back reloads the menu, which must rebuild its shown objects from
        // the stored values: Turkce, sound and music on, tutorials off.
        play.Do("click Tus.YeniSahne 1", "click Tus.YeniSahne 0", "wait 2");
        Assert.True(MenuTus.Turkce.activeSelf && !MenuTus.English.activeSelf && MenuTus.MainMenuTurkceButtons.activeSelf);
        Assert.True(MenuTus.sesacik.activeSelf && !MenuTus.seskapali.activeSelf);
        Assert.True(MenuTus.MuzikAcik.activeSelf && MenuTus.MainMenumuzik.activeSelf && !MenuTus.MuzikKapali.activeSelf);
        Assert.True(MenuTus.TutorialKapali.activeSelf && !MenuTus.TutorialAcik.activeSelf);
    }

    [Fact]
    public void SwitchingSettingsBackStoresTheFirstChoiceAgain()
    {
        var play = new Play();
        // Two clicks per button flip each setting and flip it back, so every stored value returns
        // to 0 and the fresh-install choices show again.
        play.Do("click Tus.DilAyarlari", "click Tus.DilAyarlari", "click Tus.SesAyari", "click Tus.SesAyari", "click Tus.muzikAyari", "click Tus.muzikAyari", "click Tus.TutorialAcKapa", "click Tus.TutorialAcKapa", "wait 2");
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { PlayerPrefs.GetInt("DilAyari"), PlayerPrefs.GetInt("Sesackapa"), PlayerPrefs.GetInt("Sessayac2"), PlayerPrefs.GetInt("TutorialAcKapaPrefs") });
        Assert.True(MenuTus.English.activeSelf && MenuTus.seskapali.activeSelf && MenuTus.MuzikKapali.activeSelf && MenuTus.TutorialAcik.activeSelf);
    }

    [Fact]
    public void TheBestRoundIsStoredAndShownOnTheMenu()
    {
        var play = Play.Level();
        // With tutorials on, round 1 may end behind Tutorial2 instead of leading into round 2, so
        // the condition accepts either; round 1 is then the best round.
        play.Until(() => Play.Game.WaveSpawnerScript.round == 2 || Play.Game.WaveSpawnerScript.Tutorial2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
        Assert.Contains("HighScoreText: 1", play.Do("click Tus.YeniSahne 0"));
    }

    [Fact]
    public void TheLevelOpensWithAnAdAndTheMenuComesBack()
    {
        var play = new Play();
        var lines = play.Do("click Tus.YeniSahne 1");
        Assert.Contains("Ad: interstitial shown", lines);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Scenes.Find("WaveSpawner"));

        // With music off, going back to the menu shows an interstitial too.
        lines = play.Do("click Tus.YeniSahne 0");
        Assert.Contains("Ad: interstitial shown", lines);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Null(Scenes.Find("WaveSpawner"));

        // Clicking the music setting turns music on, and with music on the return to the menu
        // shows no interstitial.
        play.Do("click Tus.muzikAyari", "click Tus.YeniSahne 1");
        Assert.DoesNotContain("Ad: interstitial shown", play.Do("click Tus.YeniSahne 0"));
    }

    [Fact]
    public void ReopeningTheLevelBringsItBackWhole()
    {
        var play = Play.Level(tutorials: false);
        var spawner = WaveSpawner.instance;
        var manager = GameManager.instance;
        play.Until(() => spawner.round == 1);
        // Loading scene 1 from inside it must build new singletons, with the manager pointing at
        // the new spawner and the round back at 0.
        play.Do("click Tus.YeniSahne 1");
        Assert.NotSame(spawner, WaveSpawner.instance);
        Assert.NotSame(manager, GameManager.instance);
        Assert.Same(GameManager.instance.WaveSpawnerScript, WaveSpawner.instance);
        Assert.Equal(0, WaveSpawner.instance.round);
        play.Until(() => WaveSpawner.instance.TuruKazandin.activeSelf);
        Assert.Equal(1, WaveSpawner.instance.round);
        Assert.Equal(0, WaveSpawner.instance.EnemiesAlive);
    }

    [Fact]
    public void QuittingEndsTheRun()
    {
        var screen = new StringWriter();
        // Host.Run reads one command per line. After the Cikis click, the move to scene 1, which
        // otherwise prints an interstitial, must print none.
        new Host().Run(new StringReader("click Tus.Cikis\nclick Tus.YeniSahne 1\n"), screen);
        Assert.True(Engine.quit);
        Assert.DoesNotContain("Ad: interstitial shown", screen.ToString());
    }
}
