/*
 * Drives one enemy along the shared Waypoints path and resolves how it leaves play: either killed
 * by damage or by reaching the last waypoint. Initialize must run before the enemy moves, because
 * it sets the first target and resets health and flags, which lets the same object be reused after
 * being deactivated. Both exits decrement WaveSpawner's alive count and, when that count reaches
 * zero, pay a round bonus into the Buying money, show the wave-won panel and pause time. The
 * bugcozucu pair records which exit happened first so that the other does not count the enemy
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{

    private Transform target;
    private int wavepointIndex ;

    /// <summary>
    /// Maximum health. Initialize resets EnemyHp to it, and the bar shows EnemyHp / StartEnemyHp.
    /// </summary>
    public float StartEnemyHp;
    public float EnemyHp;   

    [Header("Unity Stuff")]

    public Image HealthBar;
    /// <summary>
    /// Both are set together after the first lethal hit, so Die runs at most once per life.
    /// </summary>
    public bool isDeadEnemy;
    public bool isDeadEnemy2;

    public float speed = 10f;
    /// <summary>
    /// Lives removed from GameLives when this enemy reaches the end of the path.
    /// </summary>
    public int EksilenCan;
    /// <summary>
    /// Per-enemy markers that this enemy's exit emptied the wave. Each is raised and then reset to
    /// 0 within the same call.
    /// </summary>
    public int sayac;
    public int sayac2;
    /// <summary>
    /// Gold added to the shared money on every call to Die.
    /// </summary>
    public int GelenGold;
    public GameObject impactEffect;
    public GameObject hpbar;

    public bool bugcozucu; //dusman oldurduğumde dusmanın can barı silinmiyordu o sebepten bunu
    public bool bugcozucu2;//ekledim can durumuna göre geçildi mi normal olarak geçildi mi onu anlamayı sağlıyor

    // Use this for initialization
    public void Initialize()
    {
        hpbar.SetActive(false);
        EnemyHp = StartEnemyHp;
        isDeadEnemy = false;
        isDeadEnemy2 = false;
        bugcozucu = false;
        bugcozucu2 = false;
        sayac = 0;
        sayac2 = 0;
       
        wavepointIndex = 0;
        // Waypoints.points must be non-empty, since the first target is read by index 0.
        target = Waypoints.points[0];
        
    }

    /// <summary>
    /// Lowers health, shows the bar and sets its fill. For example, with 100 max health, two
    /// 30-damage hits give fills of 0.7 and then 0.4. Health can go below zero.
    /// </summary>
    public void TakeDamage(float amount) //kac kere vurup vuramayacagımızı hesaplıyor
    {
        EnemyHp -= amount;
        hpbar.SetActive(true);
        HealthBar.fillAmount = EnemyHp / StartEnemyHp;

        if (EnemyHp <= 0 && !isDeadEnemy && !isDeadEnemy2)
        {
            Die();
            isDeadEnemy = true;
            isDeadEnemy2 = true;
        }
    }



    /// <summary>
    /// Switches off the first active effect in DieEffectList order and stops after one. That effect
    /// is not necessarily the one this enemy started.
    /// </summary>
    public void EffectPasifEt()
    {
        for (int i = 0; i < GameManager.instance.WaveSpawnerScript.DieEffectList.Count; i++)
        {
            if (GameManager.instance.WaveSpawnerScript.DieEffectList[i].activeInHierarchy == true)
            {
                GameManager.instance.WaveSpawnerScript.DieEffectList[i].SetActive(false);
                break;
            }
        }
    }

    /// <summary>
    /// Kill path. bugcozucu2 tells EndPath that the enemy is already dead. If EndPath ran first
    /// (bugcozucu), the object and alive count are left untouched, but the gold and death effect
    /// below still apply.
    /// </summary>
    void Die()
    {
        bugcozucu2 = true;
        if (!bugcozucu)
        {
            gameObject.SetActive(false);
            WaveSpawner.instance.EnemiesAlive--;


            // The wave end is flagged only when neither upgrade tutorial panel is showing. sayac
            // then becomes 1 for this enemy alone.
            if (WaveSpawner.instance.EnemiesAlive <= 0)
            {
                if(!GameManager.instance.WaveSpawnerScript.GelistirmelerTutorialTurkce.activeInHierarchy && !GameManager.instance.WaveSpawnerScript.GelistirmelerTutorialEnglish.activeInHierarchy)
                {
                    GameManager.instance.WaveSpawnerScript.TurSonuEkrani = true;
                    sayac++;
                }
               
                

            }
        }


        // Bonus tiers add up. Round 25 gives 1500 + 3000 + 6000 = 10500, and round 55 gives 1500 +
        // 3000 + 6000 + 8000 + 10000 + 6000 = 34500. Time is paused once the panel is shown.
        if(GameManager.instance.WaveSpawnerScript.TurSonuEkrani==true && sayac==1)
        {
            GameManager.instance.WaveSpawnerScript.TuruKazandin.SetActive(true);
            if (GameManager.instance.WaveSpawnerScript.round > 0) 
            {
                GameManager.instance.buyingScript.Fiyat += 1500;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 10)
            {
                GameManager.instance.buyingScript.Fiyat += 3000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 20)
            {
                GameManager.instance.buyingScript.Fiyat += 6000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 30)
            {
                GameManager.instance.buyingScript.Fiyat += 8000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 40)
            {
                GameManager.instance.buyingScript.Fiyat += 10000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 50)
            {
                GameManager.instance.buyingScript.Fiyat += 6000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 60)
            {
                GameManager.instance.buyingScript.Fiyat += 6000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 70)
            {
                GameManager.instance.buyingScript.Fiyat += 6000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 80)
            {
                GameManager.instance.buyingScript.Fiyat += 6000;
            }
            if (GameManager.instance.WaveSpawnerScript.round >= 90)
            {
                GameManager.instance.buyingScript.Fiyat += 6000;
            }
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            Time.timeScale = 0;
            sayac = 0;
        }
        // Kill gold is added after any round bonus. This is the only place in Die that refreshes
        // WaveSonuFiyat.
        GameManager.instance.buyingScript.Fiyat+= GelenGold;
        GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
        GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
        // Takes the first idle effect from the pool, moves it to this enemy and schedules
        // EffectPasifEt two seconds later. If no effect is idle, none plays.
        for (int i = 0; i < GameManager.instance.WaveSpawnerScript.DieEffectList.Count; i++)
        {
            if (GameManager.instance.WaveSpawnerScript.DieEffectList[i].activeInHierarchy == false)
            {
                GameManager.instance.WaveSpawnerScript.DieEffectList[i].transform.position = this.gameObject.transform.position;
                GameManager.instance.WaveSpawnerScript.DieEffectList[i].gameObject.SetActive(true);
                Invoke("EffectPasifEt", 2f);
                break;
            }
        }
       
    }

  
    /// <summary>
    /// Moves straight toward the current waypoint at speed units per second and switches target
    /// once within 2 units, so the enemy never has to land exactly on a waypoint.
    /// </summary>
    void Update()
    {
        Vector3 dir = target.position - transform.position;
        transform.Translate(dir.normalized * speed * Time.deltaTime, Space.World);


        if (Vector3.Distance(transform.position, target.position) <= 2f)
        {
            GetNextWaypoint();
        }
    }

    void GetNextWaypoint()
    {
        if (wavepointIndex >= Waypoints.points.Length - 1)
        {
            EndPath();
            return;
        }
        wavepointIndex++;
        target = Waypoints.points[wavepointIndex];
    }

    /// <summary>
    /// Leak path. It is skipped if Die already ran; otherwise it costs EksilenCan lives and may end
    /// the wave. From round 50 its bonus differs from Die's: round 55 gives 1500 + 3000 + 6000 +
    /// 8000 + 10000 + 12000 = 40500. No tutorial check applies here.
    /// </summary>
    void EndPath()
    {
        bugcozucu = true;
        if (!bugcozucu2)
        {
            gameObject.SetActive(false);
            WaveSpawner.instance.EnemiesAlive--;
            GameManager.instance.GameLivesScript.GameLive -= EksilenCan;
            GameManager.instance.GameLivesScript.GameLivesText.text = GameManager.instance.GameLivesScript.GameLive.ToString() + "/" + GameManager.instance.GameLivesScript.StartLive.ToString();
            GameManager.instance.GameLivesScript.GameLiveBarAyari();

            if (WaveSpawner.instance.EnemiesAlive <= 0)
            {
                if (GameManager.instance.WaveSpawnerScript.round > 0)
                {
                    GameManager.instance.buyingScript.Fiyat += 1500;
                }
                if (GameManager.instance.WaveSpawnerScript.round >= 10)
                {
                    GameManager.instance.buyingScript.Fiyat += 3000;
                }
                if (GameManager.instance.WaveSpawnerScript.round >= 20)
                {
                    GameManager.instance.buyingScript.Fiyat += 6000;
                }
                if (GameManager.instance.WaveSpawnerScript.round >= 30)
                {
                    GameManager.instance.buyingScript.Fiyat += 8000;
                }
                if (GameManager.instance.WaveSpawnerScript.round >= 40)
                {
                    GameManager.instance.buyingScript.Fiyat += 10000;
                }
                if (GameManager.instance.WaveSpawnerScript.round >= 50)
                {
                    GameManager.instance.buyingScript.Fiyat += 12000;
                }
                GameManager.instance.WaveSpawnerScript.TurSonuEkrani = true;
                sayac2++;
                GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
                GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            }
          
            // sayac2 is raised only just above, so the panel and pause happen only when this leak
            // emptied the wave.
            if (GameManager.instance.WaveSpawnerScript.TurSonuEkrani == true && sayac2 > 0)
            {
                GameManager.instance.WaveSpawnerScript.TuruKazandin.SetActive(true);
                Time.timeScale = 0;
                sayac2 = 0;
            }
        }
    }
}
