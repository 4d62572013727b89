/*
 * Drives a game session through the Play helper with scripted clicks, waits and polling, then
 * checks enemy health, tower counts, gold and which objects got shown. Spawner and Hit read the
 * wave spawner's shared enemy list, and HitOnFirstStretch plays on until a damaged enemy turns up
 * in one region of the map. The tests use these probes to tell whether a bought archer tower
 * stands and fires, how wizard bullets split their damage, and what a shortage of gold or round
 * number blocks.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Jobs 7, 9, 10 and 21: archer towers, buying archer and wizard towers, and the crossbow spot.
/// </summary>
public class TowerTests
{
    static WaveSpawner Spawner
    {
        get { return Play.Game.WaveSpawnerScript; }
    }

    static Enemy[] Hit
    {
        // The array is rebuilt on every read, so each poll sees current health, and deactivated
        // enemies are left out.
        get { return Spawner.spawnedEnemyList.Where(e => e.gameObject.activeSelf && e.EnemyHp < e.StartEnemyHp).ToArray(); }
    }

    /// <summary>
    /// Plays the round to its end and tells whether an enemy was hit on the path's first stretch,
    /// which only a tower at the second spawn point reaches.
    /// </summary>
    static bool HitOnFirstStretch(Play play)
    {
        bool hit = false;
        play.Until(() =>
        {
            // The |= keeps the flag set once seen, because the enemy may leave the region or die
            // before a later poll.
            hit |= Hit.Any(e => e.transform.position.x < 15f && e.transform.position.y < 1f);
            // Polling stops at the first such hit, or when Tutorial2 becomes active, which serves
            // here as the end-of-round signal.
            return hit || Spawner.Tutorial2.activeSelf;
        });
        return hit;
    }

    [Fact]
    public void TheStandingTowerShootsArrowsThatDamageEnemiesWithSound()
    {
        var play = new Play();
        // Sound is switched on first, since Play.Level's default leaves arrows silent, as the next
        // test shows.
        play.Do("click Tus.SesAyari", "click Tus.YeniSahne 1", "click Tus.DevamEt");
        play.Until(() => Hit.Any());
        var enemy = Hit[0];
        // One arrow of 50 damage leaves 50, which puts the bar at half of the starting health.
        Assert.Equal(50f, enemy.EnemyHp);
        Assert.True(enemy.hpbar.activeSelf);
        Assert.Equal(0.5f, enemy.HealthBar.fillAmount);
        Assert.True(Play.Game.Oksesi.isPlaying);
    }

    [Fact]
    public void ArrowsMakeNoSoundWithSoundOff()
    {
        var play = Play.Level();
        play.Until(() => Hit.Any());
        Assert.False(Play.Game.Oksesi.isPlaying);
    }

    [Fact]
    public void ABoughtArcherTowerStandsAtTheNextSpawnPoint()
    {
        var play = Play.Level();
        // 1000 is exactly the archer price, so the purchase leaves ToplamPara at 0.
        Play.Gold = 1000;
        var lines = play.Do("click Buying.yourButton");
        Assert.Contains("OkcuSayisiText: 2", lines);
        Assert.Contains("ToplamPara: 0", lines);
        Assert.True(HitOnFirstStretch(play));
    }

    [Fact]
    public void TooLittleGoldBuysNoArcherTower()
    {
        var play = Play.Level();
        Play.Gold = 999;
        play.Do("click Buying.yourButton");
        Assert.Equal(1, Play.Game.buyingScript.OkcuSayisi);
        Assert.Equal(999, Play.Gold);
    }

    [Fact]
    public void TheTwentySixthArcherRaisesArrowDamageInsteadOfStanding()
    {
        var play = Play.Level();
        // Setting the count to 25 makes the next purchase the 26th.
        Play.Game.buyingScript.OkcuSayisi = 25;
        Play.Gold = 1000;
        Assert.Contains("OkcuSayisiText: 26", play.Do("click Buying.yourButton"));
        // Base damage 50 plus 50 / 25 gives 52.
        Assert.Equal(50f + 50f / 25, Play.Game.BulletScript.damage);
        Assert.Equal(0, Play.Gold);
        // No new tower stands, so nothing reaches the first stretch.
        Assert.False(HitOnFirstStretch(play));
    }

    [Fact]
    public void WizardTowersOpenAtRoundTenAndFireExplodingBullets()
    {
        var play = Play.Level(tutorials: false);
        // Zeroing arrow damage leaves wizard bullets as the only source of hits.
        Play.Game.BulletScript.damage = 0f;
        Play.Gold = 10000;
        play.Do("click Buying.yourButton2");
        // Before round 10 the click neither shows the turret nor takes gold.
        Assert.False(Play.Game.buyingScript.wizardturret.activeSelf);
        Assert.Equal(10000, Play.Gold);

        Spawner.round = 10;
        play.Do("wait 0.1");
        Assert.Contains("wizardturret: shown", play.Do("click Buying.yourButton2"));
        var lines = play.Do("click Buying.yourButton2");
        Assert.Contains("wizardturret2: shown", lines);
        Assert.Contains("WizardBuyGoldText: Full!", lines);
        Assert.Contains("WizardSayisiText: 2", lines);
        Assert.Equal(0, Play.Gold);

        play.Until(() => Hit.Any());
        // Every damaged enemy lost a multiple of 10, matching exploding wizard bullets rather than
        // arrows.
        Assert.All(Hit, e => Assert.Equal(0f, (e.StartEnemyHp - e.EnemyHp) % 10f));
    }

    [Fact]
    public void AThirdWizardPurchaseTakesNoGold()
    {
        var play = Play.Level();
        Spawner.round = 10;
        Play.Gold = 15000;
        // Three clicks cost 10000 in all, so the third purchase is refused once two wizards stand.
        play.Do("wait 0.1", "click Buying.yourButton2", "click Buying.yourButton2", "click Buying.yourButton2");
        Assert.Equal(5000, Play.Gold);
        Assert.Equal(2, Play.Game.buyingScript.WizardSayisi);
    }

    [Fact]
    public void WithoutExplosionRadiusAWizardBulletHitsOneEnemy()
    {
        var play = Play.Level(tutorials: false);
        Play.Game.BulletScript.damage = 0f;
        Play.Game.R_BulletScript.ExplosionRadius = 0f;
        Spawner.round = 10;
        Play.Gold = 5000;
        play.Do("wait 0.1", "click Buying.yourButton2");
        play.Until(() => Hit.Any());
        // Single fails if the bullet damaged a second enemy.
        Assert.Equal(50f, Hit.Single().StartEnemyHp - Hit.Single().EnemyHp);
    }

    [Fact]
    public void AClickOnTheCrossbowSpotShowsItsPanel()
    {
        var play = Play.Level();
        Assert.Contains("scb: shown", play.Do("click PlusCrossbowButton.OnMouseDown"));
    }
}
