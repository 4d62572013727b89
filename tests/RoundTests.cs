/*
 * Plays the level through Play's commands and checks spawning, enemy movement, lives, gold,
 * tutorials, Time.timeScale and printed lines. To reach a later round quickly, a test writes
 * Spawner.round while the current round runs, and the next round then starts at that value plus
 * one. Lives, bullet damage and kill gold are set directly to force an outcome. Play.Until steps a
 * tenth of a second at a time and fails once its limit passes.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 4 to 6, 8 and 15 to 20: pausing, rounds, the path and lives, kills, tutorials, game speed,
/// enemy strength, the end of the game, ads and walk animations.
/// </summary>
public class RoundTests
{
    static WaveSpawner Spawner
    {
        get { return Play.Game.WaveSpawnerScript; }
    }

    /// <summary>
    /// spawnedEnemyList also holds enemies not yet on the field, such as the SKELETON_Tank that has
    /// not appeared by round 3, so only active ones count as alive.
    /// </summary>
    static Enemy[] Alive
    {
        get { return Spawner.spawnedEnemyList.Where(e => e.gameObject.activeSelf).ToArray(); }
    }

    [Fact]
    public void TheLevelOpensBehindTheStartTutorialAndPauseStopsTime()
    {
        var play = new Play();
        Assert.Contains("Tutorial: shown", play.Do("click Tus.YeniSahne 1"));
        // Ten seconds behind the start tutorial still leave the round at 0, so the tutorial holds
        // the game before the first wave.
        play.Do("wait 10");
        Assert.Equal(0, Spawner.round);

        Assert.Contains("Tutorial: hidden", play.Do("click Tus.DevamEt"));
        play.Until(() => Alive.Length > 0);
        Assert.Contains("PauseUı: shown", play.Do("click Tus.Pause"));
        // The check after 3 s uses exact equality, so while paused the enemy must not move by any
        // amount.
        var where = Alive[0].transform.position;
        play.Do("wait 3");
        Assert.Equal(where, Alive[0].transform.position);

        Assert.Contains("PauseUı: hidden", play.Do("click Tus.DevamEt", "wait 1"));
        Assert.NotEqual(where, Alive[0].transform.position);
    }

    [Fact]
    public void ARoundSpawnsItsWaveAtTheSpawnPointOneEnemyPerRateStep()
    {
        var play = Play.Level();
        var lines = play.Until(() => Spawner.round == 1);
        // One more tenth of a second brings out the first of the round's 3 enemies; each further
        // second adds one, giving 1, 2 and then 3 alive.
        lines.AddRange(play.Do("wait 0.1"));
        Assert.Contains("EkranRoundTextEnglish: ROUND : 1", lines);
        Assert.Contains("enemyAliveTextEnglish: ENEMY COUNT : 3", lines);
        Assert.Single(Alive);
        Assert.True(Vector3.Distance(Alive[0].transform.position, Spawner.spawnPoints[0].position) < 1f);
        play.Do("wait 1");
        Assert.Equal(2, Alive.Length);
        play.Do("wait 1");
        Assert.Equal(3, Alive.Length);
        Assert.All(Alive, e => Assert.Equal("SKELETON", e.gameObject.name));
    }

    [Fact]
    public void EnemiesWalkThePathAndCostLivesAtItsEnd()
    {
        var play = Play.Level(tutorials: false);
        Play.Game.BulletScript.damage = 0f;
        play.Until(() => Spawner.round == 1);
        var first = Alive[0];
        var reached = new System.Collections.Generic.List<int>();
        play.Until(() =>
        {
            // Records each waypoint the first enemy comes within 2 units of, in order of first
            // arrival. The list must read 0 to 4, so no waypoint is skipped or reached out of
            // order.
            int at = Array.FindIndex(Waypoints.points, p => Vector3.Distance(p.position, first.transform.position) <= 2f);
            if (at >= 0 && !reached.Contains(at))
            {
                reached.Add(at);
            }
            return !first.gameObject.activeSelf;
        });
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, reached);
        Assert.Equal("19/20", Play.Game.GameLivesScript.GameLivesText.text);

        var lines = play.Until(() => Spawner.TuruKazandin.activeSelf);
        // The three escapes leave 17 of 20 lives, so the bar fills 17/20 = 0.85. With no kills,
        // gold is the 500 start plus the 1500 round bonus, and time stops behind the round-won
        // panel.
        Assert.Contains("GameLivesText: 17/20", lines);
        Assert.Equal(0.85f, Play.Game.GameLivesScript.GameliveBar.fillAmount, 3);
        Assert.Equal(500 + 1500, Play.Gold);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void KillsPayGoldShowAnEffectForTwoSecondsAndTheLastOneWinsTheRound()
    {
        var play = Play.Level(tutorials: false);
        play.Until(() => Spawner.round == 1);
        play.Until(() => Spawner.DieEffectList.Any(e => e.activeSelf));
        Assert.Equal(500 + 50, Play.Gold);
        var effect = Spawner.DieEffectList.First(e => e.activeSelf);
        // The effect is still on at 1.8 s and off at 2.1 s, which brackets a 2 s lifetime.
        play.Do("wait 1.8");
        Assert.True(effect.activeSelf);
        play.Do("wait 0.3");
        Assert.False(effect.activeSelf);

        var lines = play.Until(() => Spawner.TuruKazandin.activeSelf);
        // Three kills plus the bonus give 500 + 150 + 1500 = 2150, the value also printed as
        // ToplamPara.
        Assert.Equal(500 + 3 * 50 + 1500, Play.Gold);
        Assert.Contains("ToplamPara: 2150", lines);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheRoundBonusAddsItsTiers()
    {
        var play = Play.Level(tutorials: false);
        // Zeroing GelenGold on every listed enemy stops kills from adding gold, so what is gained
        // after round 25 starts is the bonus alone: 1500 + 3000 + 6000 = 10500.
        Spawner.round = 24;
        Spawner.spawnedEnemyList.ForEach(e => e.GelenGold = 0);
        play.Until(() => Spawner.round == 25);
        double gold = Play.Gold;
        play.Until(() => Spawner.TuruKazandin.activeSelf);
        Assert.Equal(gold + 1500 + 3000 + 6000, Play.Gold);
    }

    [Fact]
    public void TutorialsPauseAfterRoundOneAtRoundTenAndAtRoundTwentyFive()
    {
        var play = Play.Level();
        // With tutorials on, the end of round 1 shows Tutorial2 in place of TuruKazandin and stops
        // time. Its continue button then brings TuruKazandin up.
        play.Until(() => Spawner.Tutorial2.activeSelf);
        Assert.False(Spawner.TuruKazandin.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("TuruKazandin: shown", play.Do("click Tus.DevamEtGelistirmelerTutorial"));
        Assert.False(Spawner.Tutorial2.activeSelf);

        play.Do("click Tus.DevamEt");
        Spawner.round = 9;
        play.Until(() => Spawner.round == 10);
        Assert.True(Spawner.WizardKilitTutorial.activeSelf && Spawner.WizardKilitTutorial2English.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("WizardKilitTutorial: hidden", play.Do("click Tus.DevamEtWizardTutorail"));
        Assert.Equal(1f, Time.timeScale);

        Spawner.round = 24;
        // The round under way, whose counter now reads 24, must end and be continued from its
        // TuruKazandin panel before round 25 begins.
        play.Until(() => Spawner.TuruKazandin.activeSelf);
        play.Do("click Tus.DevamEt");
        play.Until(() => Spawner.round == 25);
        Assert.True(Spawner.OzelGucTutorial.activeSelf && !Spawner.OzelgucGorsel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        var lines = play.Do("click Tus.DevamEtOzelGucTutorial");
        Assert.Contains("OzelGucTutorial: hidden", lines);
        Assert.Contains("OzelgucGorsel: shown", lines);
    }

    [Fact]
    public void ARoundThatEndsBehindTheUpgradesTutorialPaysNoBonus()
    {
        var play = Play.Level();
        play.Until(() => Alive.Length > 0);
        // Showing the upgrades tutorial while round 1 runs makes the round's end pay no 1500
        // bonus, so gold stays at 500 plus 3 kills of 50, which is 650.
        Spawner.GelistirmelerTutorialEnglish.SetActive(true);
        play.Until(() => Spawner.Tutorial2.activeSelf);
        Assert.Equal(500 + 3 * 50, Play.Gold);
    }

    [Fact]
    public void WithTutorialsOffNoTutorialShows()
    {
        var play = Play.Level(tutorials: false);
        Assert.False(Spawner.Tutorial.activeSelf);
        play.Until(() => Spawner.TuruKazandin.activeSelf);
        Assert.False(Spawner.Tutorial2.activeSelf);
        play.Do("click Tus.DevamEt");
        Spawner.round = 9;
        play.Until(() => Spawner.round == 10);
        Assert.False(Spawner.WizardKilitTutorial.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheSpeedButtonSwitchesBetweenNormalAndDoubleSpeed()
    {
        var play = Play.Level();
        var lines = play.Do("click Tus.OyunHizlandirmaAyari");
        Assert.Contains("OyunHiz2: shown", lines);
        Assert.Contains("OyunHiz1: hidden", lines);
        Assert.Equal(2f, Time.timeScale);
        play.Do("wait 2.2");
        Assert.Equal(1, Spawner.round);

        Assert.Contains("OyunHiz1: shown", play.Do("click Tus.OyunHizlandirmaAyari"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void EnemiesGrowStrongerOnceARoundFromRoundFive()
    {
        var play = Play.Level(tutorials: false);
        Spawner.round = 4;
        play.Until(() => Spawner.round == 5);
        Assert.Equal(100f, Play.Game.EnemyScript.StartEnemyHp);
        // Guncelle2 polls every 2 s; the round's step is added once.
        play.Do("wait 6");
        // Three polls in 6 s still add only one step of 100. SKELETONs in the list follow the new
        // base value of 200, while SKELETON_Fast ones are expected at 180.
        Assert.Equal(200f, Play.Game.EnemyScript.StartEnemyHp);
        Assert.All(Spawner.spawnedEnemyList.Where(e => e.name == "SKELETON"), e => Assert.Equal(200f, e.StartEnemyHp));
        Assert.All(Spawner.spawnedEnemyList.Where(e => e.name == "SKELETON_Fast"), e => Assert.Equal(180f, e.StartEnemyHp));
    }

    [Fact]
    public void LivesAtZeroEndTheGame()
    {
        var play = new Play();
        // Sound, music and tutorials are each clicked once, so music is on and no start tutorial
        // shows. With zero damage and 3 lives, round 1's 3 enemies all escape and end the game.
        play.Do("click Tus.SesAyari", "click Tus.muzikAyari", "click Tus.TutorialAcKapa", "click Tus.YeniSahne 1");
        Play.Game.BulletScript.damage = 0f;
        Play.Game.GameLivesScript.GameLive = 3;
        var lines = play.Until(() => Play.Game.GameLivesScript.gameoverUı.activeSelf);
        Assert.Contains("Oyunicimuzik1: hidden", lines);
        Assert.Contains("PauseButton: hidden", lines);
        Assert.True(Play.Game.OyunBittiMuzik.isPlaying);
        play.Do("wait 0.1");
        // activeInHierarchy makes sure that, one tick after game over, the round-won panel is not
        // visible through any parent either.
        Assert.False(Spawner.TuruKazandin.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);

        // Even with time running again, no round starts.
        play.Do("click Tus.DevamEt", "wait 10");
        Assert.Equal(1, Spawner.round);
    }

    [Fact]
    public void ClearingRoundOneHundredShowsTheEndPanel()
    {
        var play = Play.Level(tutorials: false);
        Play.Game.GameLivesScript.StartLive = Play.Game.GameLivesScript.GameLive = 1000;
        Spawner.round = 99;
        play.Do("click Tus.OyunHizlandirmaAyari");
        play.Until(() => Spawner.round == 100);
        var lines = play.Until(() => Spawner.OyunBittiPanel.activeSelf, 300f);
        Assert.Contains("OyunBittiPanel2English: shown", lines);
        Assert.False(Spawner.OyunBittiPanel2Turkce.activeSelf);
        Assert.False(Spawner.TuruKazandin.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void AdsShowEveryFifthAndAfterEveryTenthRound()
    {
        var play = Play.Level(tutorials: false);
        Assert.Contains("reklamizlepanelEnglish: shown", play.Do("wait 1.1"));
        Assert.Contains("Ad: rewarded video shown", play.Do("click Tus.Reklamizle"));

        // Round 90 is a multiple of 9 too, which re-arms the interstitial.
        Play.Game.GameLivesScript.GameLive = 1000;
        Spawner.round = 89;
        play.Do("click Tus.OyunHizlandirmaAyari");
        play.Until(() => Spawner.round == 90);
        // Across round 90 and the 3 s after its win panel, the printed lines must hold exactly one
        // interstitial line.
        var lines = play.Until(() => Spawner.TuruKazandin.activeSelf, 300f);
        lines.AddRange(play.Do("wait 3"));
        Assert.Single(lines, "Ad: interstitial shown");
    }

    [Fact]
    public void EachEnemyTypeSetsItsWalkSpeedWhenItFirstAppears()
    {
        var play = Play.Level(tutorials: false);
        Spawner.round = 2;
        play.Until(() => Alive.Any(e => e.name == "SKELETON_Fast"));
        // Alive SKELETONs walk at 1.6 and the other alive types at 3.
        Assert.All(Alive, e => Assert.Equal(e.name == "SKELETON" ? 1.6f : 3f, e.GetComponent<Animation>()["Walk"].speed));
        var unseen = Spawner.spawnedEnemyList.First(e => e.name == "SKELETON_Tank");
        // An Animation state starts at speed 1 when first looked up, so 1 here means the Tank's
        // walk speed was never set.
        Assert.Equal(1f, unseen.GetComponent<Animation>()["Walk"].speed);
    }
}
