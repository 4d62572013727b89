/*
 * Runs the round loop. Start builds inactive pools of enemies and death effects, and Update waits
 * for EnemiesAlive to reach zero, counts down timeBetweenWaves and calls CreateRound. CreateRound
 * raises round and starts the SpawnEnemy coroutine, which activates pooled enemies whose names
 * match each wave entry's enemy type. Guncelle2 repeats every 2 seconds and raises enemy start HP
 * once per round from round 5, and Reklamizleinvoke repeats every second and opens a panel on
 * multiples of 5. Update also handles per-language UI, tutorials that freeze time, game speed, a
 * timed damage power from round 25, the high score and the round-100 end screen, with most
 * settings read from PlayerPrefs and shared objects reached through GameManager.instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WaveSpawner : MonoBehaviour
{
    /// <summary>
    /// Set by the constructor to the first WaveSpawner built; later instances do not replace it.
    /// </summary>
    public static WaveSpawner instance;
    public Transform enemiesParent;
    /// <summary>
    /// Copies made of each enemy prefab in EnemySpawn; with N prefabs the pool holds N × 100
    /// enemies.
    /// </summary>
    private int dusmanCount = 100;
    /// <summary>
    /// SpawnEnemy adds the whole wave total before any enemy appears, and Update starts no new
    /// round while this is above zero; nothing in this class lowers it.
    /// </summary>
    public int EnemiesAlive;
    public Enemy[] enemyPrefabs;
    /// <summary>
    /// Number of impact-effect copies DieEffectSpawn creates inactive.
    /// </summary>
    private int DieEffectCount = 30;
    /// <summary>
    /// Indexed by round - 1, so waves[0] serves round 1; an entry is needed for every round
    /// reached, up to 100.
    /// </summary>
    public Wave[] waves;
    public Transform[] spawnPoints;
    public Text EkranRoundTextTurkce;
    public Text EkranRoundTextEnglish;
    public Text WizardDamageAlmaText;
    public int round;
    public Text roundsText;
    public GameObject TuruKazandin;
    public float timeBetweenWaves = 4f;
    /// <summary>
    /// Seconds left before the next CreateRound; it counts down only while no enemy is alive and
    /// starts at 4, so round 1 begins 4 scaled seconds into play.
    /// </summary>
    private float countdown = 4f;
    public bool TurSonuEkrani;
    /// <summary>
    /// Member names are compared as text with pooled enemy object names, so prefab names must match
    /// these exactly.
    /// </summary>
    public enum EnemyType
    {
        SKELETON,
        SKELETON_Fast,
        SKELETON_Tank,
        SKELETON_Tank_1,
        SKELETON_Tank_2,
        SKELETON_Tank_3,
        SKELETON_Tank_4,
        SKELETON_Tank_5,
        SKELETON_Tank_6,
        SKELETON_Tank_7,
        SKELETON_Tank_8
    }
    /// <summary>
    /// Every instantiated enemy; an inactive object counts as free and SpawnEnemy reuses it.
    /// </summary>
    public List<Enemy> spawnedEnemyList = new List<Enemy>();
    public List<GameObject> DieEffectList = new List<GameObject>();
    public bool kilitac;
    public bool cikgir;
    public bool cikgir2;
    public bool kilitacwizardtutorial;
    public bool ozelgucbool;
    public bool ozelgucTutorialbool;
    public bool OzelgucGorselbool;
    public GameObject kilit1;
    public GameObject kilit2;
    public GameObject kilit3;
    public GameObject kilitshop;
    public GameObject shop;
    public GameObject Tutorial;
    public GameObject BaslangicTutorialTurkce;
    public GameObject BaslangicTutorialEnglish;
    public GameObject Tutorial2;
    public GameObject GelistirmelerTutorialTurkce;
    public GameObject GelistirmelerTutorialEnglish;
    public GameObject WizardKilitTutorial;
    public GameObject WizardKilitTutorial2Turkce;
    public GameObject WizardKilitTutorial2English;
    public GameObject OzelGucTutorial;
    public GameObject OzelGucTutorial2Turkce;
    public GameObject OzelGucTutorial2English;
    public GameObject OyunHiz1;
    public GameObject OyunHiz2;
    /// <summary>
    /// Next round at which Guncelle2 raises enemy HP; starts at 5 and steps by 1 after each raise.
    /// </summary>
    public int hparttir = 5;
    /// <summary>
    /// HP added per raise; bonuses at multiples of 5 from round 10 make it grow, so raises
    /// accumulate.
    /// </summary>
    public int hpartismiktari = 100;
    public bool reklamgöstermebool;
    /// <summary>
    /// True lets Reklamizleinvoke open its panel on the next multiple-of-5 round.
    /// </summary>
    public bool reklamizlebool = true;
    public Text DamageEnglishText;
    public Text MesafeEnglishText;
    public Text HızEnglishText;
    public Text WizardDamageUpgradeEnglishText;
    public Text WizardMesafeUpgradeEnglishText;
    public Text WizardHizArttirUpgradeEnglishText;
    public Text GameliveArttırEnglishText;
    public Text StartLiveArttırEnglishText;
    public Text CanArttirSaniyeBasiEnglishText;
    public Text GelistirmelerTutorialEnglishText;
    public Text GameOverTextEnglish;
    public GameObject GameOverTurkce;
    public GameObject GameOverEnglish;
    public GameObject GameoverButtonTurkce;
    public GameObject GameoverButtonEnglish;
    public GameObject OyunBittiPanel;
    public GameObject OyunBittiPanel2Turkce;
    public GameObject OyunBittiPanel2English;
    public GameObject reklamizlepanel;
    public GameObject reklamizlepanelTurkce;
    public GameObject reklamizlepanelEnglish;
    public GameObject OzelgucbarGameObject;
    public GameObject OzelgucGorsel;
    public Image OzelGucBar;
    public bool AcKapaOzelguc;
    public Text enemyAliveTextTurkce;
    public Text enemyAliveTextEnglish;
    /// <summary>
    /// Factor that bullet damage is divided by when the timed power ends.
    /// </summary>
    public float xsayisi = 1.5f;
    /// <summary>
    /// Remaining power time in scaled seconds; set back to 10 when the power ends.
    /// </summary>
    public float ozelgucsure = 10f;
    public float ozelguctotalsure = 10f;
    /// <summary>
    /// Denominator for OzelGucBar.fillAmount: 5 seconds left out of 10 fills half the bar.
    /// </summary>
    public float ozelgucbartotal = 10f;
    public float ozelgucbareksi = 10f;

    public int sessayac = 1;
    /// <summary>
    /// Runs when Unity creates the component; only the first instance is stored, so a second
    /// WaveSpawner leaves instance pointing at the first.
    /// </summary>
    public WaveSpawner()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    /// <summary>
    /// Sets up the language UI and music from PlayerPrefs, resets the shared enemy HP, schedules
    /// the repeating checks and builds both pools.
    /// </summary>
    void Start()
    {
        reklamizlepanelEnglish.SetActive(false);
        reklamizlepanelTurkce.SetActive(false);
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no stored language the English
        // objects are used; values other than 0 and 1 change nothing here.
        if (PlayerPrefs.GetInt("DilAyari") == 0)
        {
            EkranRoundTextTurkce.enabled = false;
            EkranRoundTextEnglish.enabled = true;

            enemyAliveTextTurkce.enabled = false;
            enemyAliveTextEnglish.enabled = true;

            DamageEnglishText.text = "    Damage +5";
            MesafeEnglishText.text = "      Range +1";
            HızEnglishText.text = "    Speed +1";
            WizardDamageUpgradeEnglishText.text = " Damage +100";
            WizardMesafeUpgradeEnglishText.text = "     Range +1";
            WizardHizArttirUpgradeEnglishText.text = "     Speed +1";
            GameliveArttırEnglishText.text = "    HP +5";
            StartLiveArttırEnglishText.text = "Max HP +10";
            CanArttirSaniyeBasiEnglishText.text = "HP +1/second";
            GelistirmelerTutorialEnglishText.text = "UPGRADES";
            GameOverTextEnglish.text = "ROUND SURVıVED";
            GameoverButtonTurkce.SetActive(false);
            GameoverButtonEnglish.SetActive(true);
            GameOverEnglish.SetActive(true);
            GameOverTurkce.SetActive(false);
        }
        if(PlayerPrefs.GetInt("DilAyari") == 1)
        {
            EkranRoundTextTurkce.enabled = true;
            EkranRoundTextEnglish.enabled = false;
            enemyAliveTextEnglish.enabled = false;
            enemyAliveTextTurkce.enabled = true;
        }
        // Sets the shared template HP back to 100 at every start, so Guncelle2's raises begin
        // again from 100.
        GameManager.instance.EnemyScript.StartEnemyHp = 100;
        // Guncelle2 first runs 3 seconds in, after EnemySpawn below has filled spawnedEnemyList,
        // which it indexes.
        InvokeRepeating("Guncelle2", 3f, 2f);
        InvokeRepeating("Reklamizleinvoke", 1f, 1f);
        if(PlayerPrefs.GetInt("Sessayac2") == 0)
        {
            GameManager.instance.Oyunicimuzik1.SetActive(false);
            GameManager.instance.Oyunicimuzik2.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Sessayac2") == 1)
        {
            GameManager.instance.Oyunicimuzik1.SetActive(true);
            GameManager.instance.Oyunicimuzik2.SetActive(true);
        }
        // Both pools are built once here; enemies and effects are later switched on and off rather
        // than created.
        EnemySpawn();
        DieEffectSpawn();
        TurSonuEkrani = false;
    }
    /// <summary>
    /// Creates DieEffectCount copies of the template's impactEffect at this object's position, then
    /// deactivates every entry in DieEffectList, including entries from any earlier call.
    /// </summary>
    public void DieEffectSpawn()
    {
        for (int i = 0; i < DieEffectCount; i++)
        {
            var DieEffect = Instantiate(GameManager.instance.EnemyScript.impactEffect, transform.position, transform.rotation);
            DieEffectList.Add(DieEffect);
        }
        for (int i = 0; i < DieEffectList.Count; i++)
        {
            DieEffectList[i].SetActive(false);
        }
    }
    /// <summary>
    /// Runs every second: on a multiple-of-5 round it opens the panel for the stored language once,
    /// then re-arms on a later round. Example: at round 5 the panel opens and the flag clears; at
    /// round 6, 6 % 4 is 2, so it re-arms before round 10. Rounds that are multiples of 4 leave the
    /// flag unchanged, and since 0 % 5 is 0, round 0 also opens the panel.
    /// </summary>
    public void Reklamizleinvoke()
    {
        if (round % 5 == 0 && reklamizlebool)
        {
            if (PlayerPrefs.GetInt("DilAyari") == 0)
            {
                reklamizlepanelEnglish.SetActive(true);
                reklamizlepanelTurkce.SetActive(false);
            }
            if (PlayerPrefs.GetInt("DilAyari") == 1)
            {
                reklamizlepanelTurkce.SetActive(true);
                reklamizlepanelEnglish.SetActive(false);
            }
            reklamizlebool = false;
        }
        else if (round % 4 != 0)
        {
            reklamizlebool = true;
        }
    }
    /// <summary>
    /// Runs every 2 seconds. When round equals hparttir, a round-specific bonus may first grow
    /// hpartismiktari; that amount is then added to the template and to pooled enemies, and
    /// hparttir moves on by one. Example: rounds 5 to 9 each add 100; round 10 raises the amount to
    /// 200, so rounds 10 to 14 add 200 each; round 15 makes it 350. The match needs round ==
    /// hparttir exactly, which holds as long as timeBetweenWaves keeps every round longer than the
    /// 2-second interval.
    /// </summary>
    public void Guncelle2()
    {
        if (round == hparttir)
        {
            if (hparttir == 10 && round == 10)
            {
                hpartismiktari += 100;
            }
            if (hparttir == 15 && round == 15)
            {
                hpartismiktari += 150;
            }
            if (hparttir == 20 && round == 20)
            {
                hpartismiktari += 1000;
            }
            if (hparttir == 25 && round == 25)
            {
                hpartismiktari += 1500;
            }
            if (hparttir == 30 && round == 30)
            {
                hpartismiktari += 2000;
            }
            if (hparttir == 35 && round == 35)
            {
                hpartismiktari += 3000;
            }
            if (hparttir == 40 && round == 40)
            {
                hpartismiktari += 400;
            }
            if (hparttir == 45 && round == 45)
            {
                hpartismiktari += 4000;
            }
            if (hparttir == 50 && round == 50)
            {
                hpartismiktari += 5000;
            }
            if (hparttir == 55 && round == 55)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 60 && round == 60)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 65 && round == 65)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 70 && round == 70)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 75 && round == 75)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 80 && round == 80)
            {
                hpartismiktari += 8000;
            }
            if (hparttir == 85 && round == 85)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 90 && round == 90)
            {
                hpartismiktari += 7000;
            }
            if (hparttir == 95 && round == 95)
            {
                hpartismiktari += 6000;
            }
            if (hparttir == 100 && round == 100)
            {
                hpartismiktari += 10000;
            }
            // The template value and, below, each of the first 700 pooled enemies rise by the same
            // amount.
            GameManager.instance.EnemyScript.StartEnemyHp += hpartismiktari;
            // Moving to the next round makes this block run once per round.
            hparttir += 1;
            for (int i = 0; i < 700; i++)
            {
                spawnedEnemyList[i].StartEnemyHp += hpartismiktari;
            }
        }
    }
    /// <summary>
    /// Builds the enemy pool: dusmanCount inactive copies of each prefab under enemiesParent, in
    /// prefab order.
    /// </summary>
    public void EnemySpawn()
    {
        for (int i = 0; i < enemyPrefabs.Length; i++)
        {
            for (int k = 0; k < dusmanCount; k++)
            {
                Enemy enemy = Instantiate(enemyPrefabs[i], Vector3.zero, Quaternion.identity, enemiesParent);
                // Instantiate adds a "(Clone)" suffix to the copy's name; setting the plain prefab
                // name lets SpawnEnemy match the copy to EnemyType names.
                enemy.gameObject.name = enemyPrefabs[i].name;
                enemy.gameObject.SetActive(false);
                spawnedEnemyList.Add(enemy);
            }
        }
    }
    /// <summary>
    /// Stores round as the high score without comparing; Update calls it only when round is above
    /// the stored value.
    /// </summary>
    public void HighScoreAyari()
    {
        PlayerPrefs.SetInt("HighScore", round);
    }
    /// <summary>
    /// Each frame either holds the end screen after round 100 is cleared or runs the UI, tutorial,
    /// power and wave logic; the wave countdown at the end is reached only while no enemy is alive.
    /// </summary>
    void Update()
    {
        // With round 100 cleared, time stops and the end panels are set again every frame, and no
        // further round is created.
        if (round == 100 && EnemiesAlive == 0)
        {
            Time.timeScale = 0f;
            TuruKazandin.SetActive(false);
            OyunBittiPanel.SetActive(true);
            OzelgucGorsel.SetActive(false);
            if (PlayerPrefs.GetInt("DilAyari") == 0)
            {
                OyunBittiPanel2English.SetActive(true);
                OyunBittiPanel2Turkce.SetActive(false);
            }
            if (PlayerPrefs.GetInt("DilAyari") == 1)
            {
                OyunBittiPanel2English.SetActive(false);
                OyunBittiPanel2Turkce.SetActive(true);
            }
        }
        else
        {
            // Shows one interstitial after clearing each multiple of 10. The flag is cleared again
            // on multiples of 9 other than 90, which is also a multiple of 10.
            if (round % 10 == 0 && EnemiesAlive == 0 && reklamgöstermebool == false && round > 0)
            {
                ReklamScript.InsterstitialGoster();
                reklamgöstermebool = true;
            }
            if (round % 9 == 0 && round % 10 != 0)
            {
                reklamgöstermebool = false;
            }
            // The pause menu and enemy count label follow the stored language every frame, so a
            // change takes effect without a restart.
            if (PlayerPrefs.GetInt("DilAyari") == 0)
            {
                GameManager.instance.Tusscript.PauseMenuTurkce.SetActive(false);
                GameManager.instance.Tusscript.PauseMenuEnglish.SetActive(true);
            }

            if (PlayerPrefs.GetInt("DilAyari") == 1)
            {
                GameManager.instance.Tusscript.PauseMenuTurkce.SetActive(true);
                GameManager.instance.Tusscript.PauseMenuEnglish.SetActive(false);
            }

            if (PlayerPrefs.GetInt("DilAyari") == 0)
            {
                enemyAliveTextEnglish.text = "ENEMY COUNT : " + EnemiesAlive.ToString();
            }

            if (PlayerPrefs.GetInt("DilAyari") == 1)
            {
                enemyAliveTextTurkce.text = "KALAN DUSMAN : " + EnemiesAlive.ToString();
            }

            // The power becomes usable from round 25, either once its tutorial is inactive and
            // OzelgucGorselbool is set, or at once when TutorialAcKapaPrefs is 1.
            if (((round >= 25 && (OzelGucTutorial.activeInHierarchy == false && OzelgucGorselbool == true)) || (PlayerPrefs.GetInt("TutorialAcKapaPrefs") == 1 && round >= 25)))
            {
                OzelgucGorsel.SetActive(true);
                // While ozelgucbool stays true, the bar shows and ozelgucsure counts down in
                // scaled time, so 10 seconds at speed 2 last 5 real seconds.
                if (ozelgucbool == true)
                {
                    AcKapaOzelguc = true;
                    OzelgucbarGameObject.SetActive(true);
                    // On timeout, or when TuruKazandin is active, bullet damage is divided by
                    // xsayisi; this restores the earlier damage only if the same factor multiplied
                    // it when the power began.
                    if (ozelgucsure <= 0 || TuruKazandin.activeInHierarchy)
                    {
                        GameManager.instance.BulletScript.damage = GameManager.instance.BulletScript.damage / xsayisi;
                        ozelgucbool = false;
                        ozelgucsure = 10f;
                        OzelGucBar.fillAmount = ozelgucsure / ozelgucbartotal;
                        OzelgucbarGameObject.SetActive(false);
                        AcKapaOzelguc = false;
                    }
                    // This also runs on the frame that ended the power, so ozelgucsure restarts
                    // just under 10.
                    ozelgucsure -= Time.deltaTime;
                    OzelGucBar.fillAmount = ozelgucsure / ozelgucbartotal;
                }
            }
            // The default of 0 lets the first round above 0 store a score when none exists.
            if(round > PlayerPrefs.GetInt("HighScore", 0))
            {
                HighScoreAyari();
            }

            if (GameManager.instance.buyingScript.WizardHasarSeviyeDegeri >= 20)
            {
                if(PlayerPrefs.GetInt("DilAyari") == 0)
                {
                    WizardDamageAlmaText.text = " Damage + 150";
                }

                if (PlayerPrefs.GetInt("DilAyari") == 1)
                {
                    WizardDamageAlmaText.text = " Hasar + 150";
                }
            }
            // The speed objects set timeScale only while no round-won, game-over or pause UI is
            // open, so those screens keep their own time scale; if both speed objects are active,
            // the 2x branch runs last and wins.
            if (OyunHiz1.activeInHierarchy && !TuruKazandin.activeInHierarchy && !GameManager.instance.GameLivesScript.gameoverUı.activeInHierarchy && !GameManager.instance.PauseScript.PauseUı.activeInHierarchy)
            {
                Time.timeScale = 1f;
            }
            if (OyunHiz2.activeInHierarchy && !TuruKazandin.activeInHierarchy && !GameManager.instance.GameLivesScript.gameoverUı.activeInHierarchy && !GameManager.instance.PauseScript.PauseUı.activeInHierarchy)
            {
                Time.timeScale = 2f;
            }


            // The tutorial checks come after the speed code, so their timeScale of 0 wins in the
            // same frame; each keeps freezing time until its flag (cikgir here) is set elsewhere.
            if (PlayerPrefs.GetInt("TutorialAcKapaPrefs") == 0 && round == 0 && cikgir == false)
            {
                Tutorial.SetActive(true);
                if (PlayerPrefs.GetInt("DilAyari") == 1)
                {
                    BaslangicTutorialTurkce.SetActive(true);
                    BaslangicTutorialEnglish.SetActive(false);

                }
                if (PlayerPrefs.GetInt("DilAyari") == 0)
                {
                    BaslangicTutorialEnglish.SetActive(true);
                    BaslangicTutorialTurkce.SetActive(false);
                }
                Time.timeScale = 0;
            }
            // Runs on every frame with no enemies left from round 1 on until cikgir2 is set,
            // writing Sesbug3 each time; the tutorial opens only when TutorialAcKapaPrefs is 0.
            if (EnemiesAlive <= 0 && cikgir2 == false && round >= 1)
            {

                PlayerPrefs.SetInt("Sesbug3", 1);
                if (PlayerPrefs.GetInt("TutorialAcKapaPrefs") == 0)
                {
                    Tutorial2.SetActive(true);
                    if (PlayerPrefs.GetInt("DilAyari") == 0)
                    {
                        GelistirmelerTutorialTurkce.SetActive(false);
                        GelistirmelerTutorialEnglish.SetActive(true);
                    }

                    if (PlayerPrefs.GetInt("DilAyari") == 1)
                    {
                        GelistirmelerTutorialTurkce.SetActive(true);
                        GelistirmelerTutorialEnglish.SetActive(false);
                    }
                    TuruKazandin.SetActive(false);
                    Time.timeScale = 0;
                }

            }

            // From round 10 the lock objects stay hidden; kilitac is set only to true here.
            if (round >= 10)
            {
                kilitac = true;
                kilitshop.SetActive(false);
                kilit1.SetActive(false);
                kilit2.SetActive(false);
                kilit3.SetActive(false);
            }

            if (PlayerPrefs.GetInt("TutorialAcKapaPrefs") == 0 && round == 10 && kilitacwizardtutorial == false)
            {
                Time.timeScale = 0;
                WizardKilitTutorial.SetActive(true);
                if(PlayerPrefs.GetInt("DilAyari") == 0)
                {
                    WizardKilitTutorial2Turkce.SetActive(false);
                    WizardKilitTutorial2English.SetActive(true);
                }
                if (PlayerPrefs.GetInt("DilAyari") == 1)
                {
                    WizardKilitTutorial2English.SetActive(false);
                    WizardKilitTutorial2Turkce.SetActive(true);
                }
            }

            // While this tutorial is open the power check above cannot pass, because
            // TutorialAcKapaPrefs is 0 and OzelGucTutorial is active.
            if (PlayerPrefs.GetInt("TutorialAcKapaPrefs") == 0 && round == 25 && ozelgucTutorialbool == false)
            {
                Time.timeScale = 0;
                OzelGucTutorial.SetActive(true);
                if (PlayerPrefs.GetInt("DilAyari") == 0)
                {
                    OzelGucTutorial2Turkce.SetActive(false);
                    OzelGucTutorial2English.SetActive(true);
                }
                if (PlayerPrefs.GetInt("DilAyari") == 1)
                {
                    OzelGucTutorial2Turkce.SetActive(true);
                    OzelGucTutorial2English.SetActive(false);
                }
            }
            // Keeps the round-won panel hidden while the game-over UI is up, through GameManager's
            // WaveSpawnerScript reference.
            if (GameManager.instance.GameLivesScript.gameoverUı.activeInHierarchy)
            {
                GameManager.instance.WaveSpawnerScript.TuruKazandin.SetActive(false);
            }

            // EnemiesAlive already holds the whole wave from the start of SpawnEnemy, so no
            // countdown runs while a wave is still spawning.
            if (EnemiesAlive > 0)
                return;
            // Example: with timeBetweenWaves at 4, the next round starts 4 scaled seconds after
            // EnemiesAlive reaches 0, which is 2 real seconds at speed 2.
            if (countdown <= 0f)
            {
                CreateRound();
                countdown = timeBetweenWaves;
            }
            else
            {
                countdown -= Time.deltaTime;
            }
        }
    }
    /// <summary>
    /// Starts a round only while GameLive is above 0: it raises round, updates the label for the
    /// stored language and the plain counter, and zeroes EnemiesAlive before SpawnEnemy adds the
    /// new wave total.
    /// </summary>
    public void CreateRound()
    {
        if(GameManager.instance.GameLivesScript.GameLive > 0)
        {
            round++;

            if (PlayerPrefs.GetInt("DilAyari") == 1)
            {
            EkranRoundTextTurkce.text = "AKIN : " + round.ToString();
            }

            if (PlayerPrefs.GetInt("DilAyari") == 0)
            {
            EkranRoundTextEnglish.text = "ROUND : " + round.ToString();
            }

        roundsText.text = round.ToString();
        EnemiesAlive = 0;
        StartCoroutine(SpawnEnemy());
        }
    }
    /// <summary>
    /// Spawns the current round's wave. It first counts every enemy into EnemiesAlive, then for
    /// each wave entry activates free pooled enemies of that type one at a time, waiting 1/rate
    /// scaled seconds after each.
    /// </summary>
    IEnumerator SpawnEnemy()
    {
        // Round 1 reads waves[0].
        int mRound = round - 1;
        int mWaveDataCount = waves[mRound].waveData.Length;
        for (int i = 0; i < mWaveDataCount; i++)
        {
            EnemiesAlive += waves[mRound].waveData[i].count;
        }

        for (int i = 0; i < mWaveDataCount; i++)
        {
            List<Enemy> mEnemyList = new List<Enemy>();
            for (int o = 0; o < spawnedEnemyList.Count; o++)
            {
                // Matching is by object name against the EnemyType member name, which EnemySpawn
                // copied from the prefab name.
                if (spawnedEnemyList[o].gameObject.name == waves[mRound].waveData[i].enemyType.ToString())
                {
                    mEnemyList.Add(spawnedEnemyList[o]);
                }
            }

            for (int k = 0; k < waves[mRound].waveData[i].count; k++)
            {
                Enemy mEnemy = null;
                // The first inactive match is taken; an active one is still in play.
                for (int l = 0; l < mEnemyList.Count; l++)
                {
                    if (!mEnemyList[l].gameObject.activeInHierarchy)
                    {
                        mEnemy = mEnemyList[l];
                        break;
                    }
                }
                // With no inactive match, this step spawns nothing and skips the wait, yet
                // EnemiesAlive still counts that enemy; a free copy exists for every step while a
                // type's total stays within dusmanCount.
                if (mEnemy != null)
                {
                    // Random.Range with int arguments excludes the upper bound, so the index runs
                    // from 0 to Length - 1.
                    int mRandomPoints = Random.Range(0, spawnPoints.Length);
                    mEnemy.transform.position = spawnPoints[mRandomPoints].position;
                    mEnemy.transform.rotation = spawnPoints[mRandomPoints].rotation;
                    mEnemy.gameObject.SetActive(true);
                    mEnemy.Initialize();
                    // Taking it out of the local list keeps the next search from checking it
                    // again.
                    mEnemyList.Remove(mEnemy);
                    // Example: rate 2 waits 0.5 scaled seconds; the wait comes only after an
                    // actual spawn.
                    yield return new WaitForSeconds(1f / waves[mRound].waveData[i].rate);
                }
            }
        }
    }
}
