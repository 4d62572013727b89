/*
 * Exercises the upgrade buttons through the Play helper and checks the gold taken, the price and
 * level texts, and the stats changed on the buying script, turrets, bullets, lives and wave
 * spawner. Gold is set to exact sums of the expected prices, so a final balance of 0 or a computed
 * remainder proves every charge. Wizard upgrades need the spawner's round set to 10 and a short
 * wait before clicking.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Jobs 11 to 14: archer, wizard and lives upgrades, and the special power.
/// </summary>
public class UpgradeTests
{
    static Buying Buying
    {
        get { return Play.Game.buyingScript; }
    }

    static WaveSpawner Spawner
    {
        get { return Play.Game.WaveSpawnerScript; }
    }

    [Fact]
    public void ArcherUpgradesRaiseDamageRangeAndFireRateForGold()
    {
        var play = Play.Level();
        Play.Gold = 4500;
        var lines = play.Do("click Tus.DamageArttir", "click Tus.RangeArttir", "click Tus.HizArttir");
        Assert.Equal(0, Play.Gold);
        // Because && binds tighter than ||, a line passes if it has Fiyat but no WaveSonu or
        // ToplamPara prefix, or if it has Seviye; the lines come in click order.
        Assert.Equal(new[] { "HasarFiyatText: 1750", "HasarSeviyeText: 2", "RangeFiyatText: 6500", "MesafeSeviyeText: 2", "HizFiyatText: 6500", "HizSeviyeText: 2" }, lines.Where(l => l.Contains("Fiyat") && !l.StartsWith("WaveSonu") && !l.StartsWith("ToplamPara") || l.Contains("Seviye")));
        // Base range 10 plus one step of 0.4 gives 10.4.
        Assert.Equal(10.4f, Buying.range1, 3);
        Assert.Equal(1.5f, Buying.firerate1);

        // The towers' arrows take the new damage within their next copy, every 2 s.
        play.Until(() => Spawner.spawnedEnemyList.Any(e => e.EnemyHp < e.StartEnemyHp && e.gameObject.activeSelf));
        // One arrow at the upgraded 52 damage leaves 48 of 100.
        Assert.Equal(100f - 52f, Spawner.spawnedEnemyList.First(e => e.EnemyHp < e.StartEnemyHp).EnemyHp);
    }

    [Fact]
    public void AnUpgradeWithTooLittleGoldChangesNothing()
    {
        var play = Play.Level();
        // One short of 1500, the first price of each archer upgrade, so no click is charged.
        Play.Gold = 1499;
        play.Do("click Tus.DamageArttir", "click Tus.RangeArttir", "click Tus.HizArttir");
        Assert.Equal(1499, Play.Gold);
        Assert.Equal(50f, Play.Game.BulletScript.damage);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Buying.HasarSeviyeDegeri, Buying.MesafeSeviyeDegeri, Buying.HizSeviyeDegeri });
    }

    [Fact]
    public void RangeUpgradesStopAtLevelFive()
    {
        var play = Play.Level();
        // Round 10 unlocks the wizard range button used in the loop.
        Spawner.round = 10;
        Play.Gold = 1000000;
        play.Do("wait 0.1");
        // Five clicks buy four levels, 2 to 5; the fifth finds Max and charges nothing.
        for (int i = 0; i < 5; i++)
        {
            play.Do("click Tus.RangeArttir", "click Tus.WizardRangeArttir");
        }
        Assert.Equal("Max", Buying.MesafeSeviyeText.text);
        Assert.Equal("Max", Buying.WizardRangeSeviyeText.text);
        // Four steps of 0.4 take 10 to 11.6.
        Assert.Equal(10f + 4 * 0.4f, Play.Game.TurretScript.range, 3);
        Assert.Equal(6f + 4 * 0.4f, Play.Game.WizardTurretScript.rangeW, 3);
        // Archer range prices rise by 5000 from 1500, wizard range prices by 5000 from 5000.
        Assert.Equal(1000000 - (1500 + 6500 + 11500 + 16500) - (5000 + 10000 + 15000 + 20000), Play.Gold);
    }

    [Fact]
    public void WizardUpgradesWorkOnlyOnceUnlockedAtRoundTen()
    {
        var play = Play.Level();
        Play.Gold = 100000;
        play.Do("click Tus.WizardDamageArttir", "click Tus.WizardHizArttir", "click Tus.WizardRangeArttir");
        Assert.Equal(100000, Play.Gold);
        Assert.Equal(10, Play.Game.R_BulletScript.RocketDamage);

        Spawner.round = 10;
        var lines = play.Do("wait 0.1", "click Tus.WizardDamageArttir", "click Tus.WizardHizArttir", "click Tus.WizardRangeArttir", "wait 0.1");
        // Damage 1500, fire rate 1500 and range 5000 are the first wizard prices.
        Assert.Equal(100000 - 1500 - 1500 - 5000, Play.Gold);
        // The first damage upgrade adds 100 to the base 10.
        Assert.Equal(110, Play.Game.R_BulletScript.RocketDamage);
        Assert.Equal(1.1f, Play.Game.WizardTurretScript2.firerateW, 3);
        Assert.Equal(1.1f, Buying.firerate2, 3);
        Assert.Equal(6.4f, Buying.range2, 3);
        Assert.Contains("WizardDamageSeviyeText: 2", lines);
        Assert.Contains("WizardHizFiyatText: 6500", lines);
        Assert.Contains("WizardRangeFiyatText: 10000", lines);
    }

    [Fact]
    public void LivesUpgradesHealRaiseTheMaximumAndRepairOverTime()
    {
        var play = Play.Level();
        var lives = Play.Game.GameLivesScript;
        // From 12 of 20, the first heal adds 5, giving 17, and the second stops at the 20 cap.
        lives.GameLive = 12;
        // Two heals at 1000, one maximum raise at 10000 and one repair level at 15000.
        Play.Gold = 1000 + 1000 + 10000 + 15000;
        Assert.Contains("GameLivesText: 17/20", play.Do("click Tus.GameLiveArttir"));
        Assert.Contains("GameLivesText: 20/20", play.Do("click Tus.GameLiveArttir"));
        Assert.Equal(1f, lives.GameliveBar.fillAmount);
        // The maximum rises from 20 to 30 and lives refill to it.
        Assert.Contains("GameLivesText: 30/30", play.Do("click Tus.StartLiveArttir"));

        lives.GameLive = 26;
        Assert.Contains("TamirSeviyeText: 1", play.Do("click Tus.SaniyeBasiCanArttir"));
        Assert.Equal(0, Play.Gold);
        play.Do("wait 2.5");
        // Repair adds 2 in 2.5 s, from 26 to 28; two more seconds reach 30 and go no higher.
        Assert.Equal(28f, lives.GameLive);
        Assert.Contains("GameLivesText: 30/30", play.Do("wait 2"));
        Assert.Equal(30f, lives.GameLive);
    }

    [Fact]
    public void ASpecialPowerMultipliesArrowDamageForTenSecondsFromRoundTwentyFive()
    {
        var play = Play.Level(tutorials: false);
        Spawner.round = 24;
        play.Do("wait 1");
        Assert.False(Spawner.OzelgucGorsel.activeSelf);
        // The power's visual appears only once round 25 is reached.
        Assert.Contains("OzelgucGorsel: shown", play.Until(() => Spawner.round == 25));

        Play.Gold = 10000;
        Assert.Contains("OzelgucbarGameObject: shown", play.Do("click Tus.OzelGucKullan"));
        Assert.Equal(0, Play.Gold);
        // The default multiplier of 2 doubles the 50 arrow damage.
        Assert.Equal(50f * 2f, Play.Game.BulletScript.damage);
        play.Do("wait 5");
        // Five of the ten seconds gone leaves the bar at about 0.5, checked to one decimal place.
        Assert.Equal(0.5f, Spawner.OzelGucBar.fillAmount, 1);
        // 5.2 more seconds passes the ten-second end with some margin.
        Assert.Contains("OzelgucbarGameObject: hidden", play.Do("wait 5.2"));
        Assert.Equal(50f, Play.Game.BulletScript.damage);
    }

    [Fact]
    public void SpecialPowerUpgradesRaiseTheMultiplierToMaxAtLevelSeven()
    {
        var play = Play.Level();
        Play.Gold = 100000000;
        var lines = play.Do("click Tus.OzelGucUpgrade");
        // One upgrade raises the multiplier from 2 to 2.5; the next price is 130000.
        Assert.Contains("OzelgucXtext: \t\tX2.5", lines);
        Assert.Contains("OzelGucFiyatText: 130000", lines);
        Assert.Equal(2.5f, Spawner.xsayisi);
        // Six more clicks give seven in all, but only six are charged: the multiplier reaches 5
        // after six steps of 0.5 and the seventh click finds Max.
        for (int i = 0; i < 6; i++)
        {
            play.Do("click Tus.OzelGucUpgrade");
        }
        Assert.Equal("Max", Buying.OzelgucSeviyeText.text);
        Assert.Equal(5f, Spawner.xsayisi);
        Assert.Equal("\t\tX5", Buying.OzelgucXtext.text);
        // Prices rise by 100000 from 30000 over the six charged upgrades.
        Assert.Equal(100000000 - (30000 + 130000 + 230000 + 330000 + 430000 + 530000), Play.Gold);
    }
}
