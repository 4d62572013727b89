/*
 * Runs the in-game shop. Fiyat holds the player's money, and two UI buttons are wired to buying
 * archers and wizard turrets, with both money labels refreshed after each purchase. Each archer
 * purchase spawns a copy of GameManager.instance.Firepoint at the next of ten spawn points in
 * rotation; past a count cap it raises bullet damage instead. A wizard purchase switches on one of
 * two pre-placed turret objects. Every frame the turret scripts' range and fire rate are copied
 * into local fields, and if repair workers are owned the shared GameLives health is healed on a
 * one-second timer.
 */
using UnityEngine.UI;
using UnityEngine;

public class Buying : MonoBehaviour
{
    public Button yourButton;
    public Button yourButton2;
    public Text ToplamPara;
    public Text BuyGoldText;
    public Text WizardBuyGoldText;
    public Text WaveSonuFiyat;
    public Text HasarFiyatText;
    public Text HizFiyatText;
    public Text RangeFiyatText;
    public Text OzelGucFiyatText;
    public Text OkcuSayisiText;
    public Text WizardSayisiText;
    public Text HasarSeviyeText;
    public Text MesafeSeviyeText;
    public Text HizSeviyeText;
    public Text WizardDamageFiyatText;
    public Text WizardHizFiyatText;
    public Text WizardRangeFiyatText;
    public Text WizardDamageSeviyeText;
    public Text WizardHizSeviyeText;
    public Text WizardRangeSeviyeText;
    public Text TamirSeviyeText;
    public Text OzelgucSeviyeText;
    public Text OzelgucXtext;
    public float ozelgucbelirtec = 2;
    public GameObject scb;
    /// <summary>
    /// Price deducted for each archer purchase. The affordability test in TaskOnClick compares
    /// Fiyat against the literal 1000, not against this field.
    /// </summary>
    public int AlisFiyatı = 1000;
    public int HasarFiyatW = 1500;
    public int HizFiyat = 1500;
    public int RangeFiyat = 1500;
    /// <summary>
    /// Price deducted for each wizard purchase. TaskOnClick2 tests affordability against the
    /// literal 5000.
    /// </summary>
    public int WizardAlisFiyati = 5000;
    public int GameliveArttirFiyat = 1000;
    public int StartLiveArttirFiyat = 10000;
    public int TamirFiyatW = 15000;
    public int OzelgucFiyatUpgrade = 30000;
    /// <summary>
    /// Archer count shown in OkcuSayisiText. It starts at 1 and is raised before the cap test, so
    /// the first 24 purchases spawn a turret (count 2 to 25).
    /// </summary>
    public int OkcuSayisi = 1;
    public int HasarSeviyeDegeri = 1;
    public int MesafeSeviyeDegeri = 1;
    public int HizSeviyeDegeri = 1;
    public int WizardHasarSeviyeDegeri = 1;
    public int WizardHizSeviyeDegeri = 1;
    public int WizardRangeSeviyeDegeri = 1;
    public int OzelGucSeviyeDegeri = 1;
    public int WizardHasarFiyat = 1500;
    public int WizardHizFiyatW = 1500;
    public int WizardRangeFiyat = 5000;
    /// <summary>
    /// Player's current money. It is changed here and also by Enemy on kills, leaks and wave-end
    /// bonuses, and each change is followed by refreshing ToplamPara and usually WaveSonuFiyat.
    /// </summary>
    public double Fiyat;
    public int WizardSayisi;
    public int TamirSeviyeDegeri;
    /// <summary>
    /// Repair countdown in seconds. Update heals when it reaches zero or below and then resets it
    /// to 1.
    /// </summary>
    public float GeriSayim = 1;
    /// <summary>
    /// Number of repair workers. Each heal tick adds this many lives, and zero turns repair off
    /// entirely.
    /// </summary>
    public int TamirciSayisi;
    /// <summary>
    /// The two pre-placed wizard turrets. They start hidden and purchases only activate them, so no
    /// more than these two ever appear.
    /// </summary>
    public GameObject wizardturret;
    public GameObject wizardturret2;
    public Transform TurretSpawnPoint;
    public Transform TurretSpawnPoint2;
    public Transform TurretSpawnPoint3;
    public Transform TurretSpawnPoint4;
    public Transform TurretSpawnPoint5;
    public Transform TurretSpawnPoint6;
    public Transform TurretSpawnPoint7;
    public Transform TurretSpawnPoint8;
    public Transform TurretSpawnPoint9;
    public Transform TurretSpawnPoint10;
    public Transform WizardTurretSpawnPoint1;
    public Transform WizardTurretSpawnPoint2;
    /// <summary>
    /// Total archer purchases, raised on every buy and not read in this class.
    /// </summary>
    public float TurretSayac;
    /// <summary>
    /// Spawn-point index from 0 to 9. TaskOnClick advances it before spawning, so purchases land on
    /// TurretSpawnPoint2 through TurretSpawnPoint10, then on TurretSpawnPoint, and the cycle
    /// repeats every ten buys.
    /// </summary>
    public int TurretSpawnYer;

    /// <summary>
    /// Copies of the archer and wizard turret stats. Update overwrites them every frame from
    /// GameManager's turret scripts, so values set here or in Start hold only until the first
    /// Update.
    /// </summary>
    public float range1 = 10f;
    public float firerate1 = 1f;

    public float range2 = 10f;
    public float firerate2 = 1f;
    private Transform YeniYer;
    

    /// <summary>
    /// Registers the two buy handlers and shows the starting money and archer price. The wizard
    /// turrets are hidden here so that buying one is what makes it visible.
    /// </summary>
    void Start ()
    {
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
        Button btn2 = yourButton2.GetComponent<Button>();
        btn2.onClick.AddListener(TaskOnClick2);
        ToplamPara.text = Fiyat.ToString();
        BuyGoldText.text = AlisFiyatı.ToString();
        WaveSonuFiyat.text = Fiyat.ToString();
        range1 = 10f;
        firerate1 = 1f;
        wizardturret.SetActive(false);
        wizardturret2.SetActive(false);
    }

          
    /// <summary>
    /// Copies turret stats every frame, then handles passive repair.
    /// </summary>
    void Update()
    {      
       range1 = GameManager.instance.TurretScript.range;
       firerate1 = GameManager.instance.TurretScript.firerate;

       firerate2 = GameManager.instance.WizardTurretScript.firerateW;
       range2 = GameManager.instance.WizardTurretScript.rangeW;

        if(TamirciSayisi>0)
        {
            if (GameManager.instance.GameLivesScript.GameLive < GameManager.instance.GameLivesScript.StartLive)
            {
                // Heals only while damaged and once the countdown has run out. Example: StartLive
                // 20, GameLive 15 and two workers give 17 and a bar fill of 0.85, followed by one
                // more second before the next tick.
                if(GeriSayim <= 0)
                {
                    GameManager.instance.GameLivesScript.GameLive += TamirciSayisi;
                    GameManager.instance.GameLivesScript.GameliveBar.fillAmount = GameManager.instance.GameLivesScript.GameLive / GameManager.instance.GameLivesScript.StartLive;
                    GameManager.instance.GameLivesScript.GameLivesText.text = GameManager.instance.GameLivesScript.GameLive.ToString() + "/" + GameManager.instance.GameLivesScript.StartLive.ToString();
                    GeriSayim = 1;
                }
            }
            // The countdown keeps falling even at full health, so it can sit below zero; the first
            // heal after taking damage then happens on the very next frame.
            GeriSayim -= Time.deltaTime;

            // Clamps after healing. With StartLive 20, GameLive 19 and three workers, the heal
            // reaches 22 and is cut back to 20 in the same frame; only the label is refreshed
            // here, not the bar.
            if (GameManager.instance.GameLivesScript.GameLive > GameManager.instance.GameLivesScript.StartLive)
            {
                GameManager.instance.GameLivesScript.GameLive = GameManager.instance.GameLivesScript.StartLive;
                GameManager.instance.GameLivesScript.GameLivesText.text = GameManager.instance.GameLivesScript.GameLive.ToString() + "/" + GameManager.instance.GameLivesScript.StartLive.ToString();
            }
        }
    }



        /// <summary>
        /// Places one copy of the given prefab at the point chosen by TurretSpawnYer (1 maps to
        /// TurretSpawnPoint2, 0 to TurretSpawnPoint). Any value outside 0 to 9 spawns nothing. The
        /// method only reads the index, so callers must set it first.
        /// </summary>
        void SpawnTurret(GameObject firepoint)
    {
        if(TurretSpawnYer==0)
        { 
          Instantiate(firepoint, TurretSpawnPoint.position, TurretSpawnPoint.rotation);
        }
        
        if (TurretSpawnYer == 1)
        {
          Instantiate(firepoint, TurretSpawnPoint2.position, TurretSpawnPoint2.rotation);
        }
        
        if (TurretSpawnYer == 2)
        {
            Instantiate(firepoint, TurretSpawnPoint3.position, TurretSpawnPoint3.rotation);
        }
        
        if (TurretSpawnYer == 3)
        {
            Instantiate(firepoint, TurretSpawnPoint4.position, TurretSpawnPoint4.rotation);
        }
        
        if (TurretSpawnYer == 4)
        {
            Instantiate(firepoint, TurretSpawnPoint5.position, TurretSpawnPoint5.rotation);
        }
        
        if (TurretSpawnYer == 5)
        {
            Instantiate(firepoint, TurretSpawnPoint6.position, TurretSpawnPoint6.rotation);
        }
        
        if (TurretSpawnYer == 6)
        {
            Instantiate(firepoint, TurretSpawnPoint7.position, TurretSpawnPoint7.rotation);
        }
        
        if (TurretSpawnYer ==7)
        {
            Instantiate(firepoint, TurretSpawnPoint8.position, TurretSpawnPoint8.rotation);
        }
        
        if (TurretSpawnYer ==8)
        {
            Instantiate(firepoint, TurretSpawnPoint9.position, TurretSpawnPoint9.rotation);
        }
        
        if (TurretSpawnYer == 9)
        {
            Instantiate(firepoint, TurretSpawnPoint10.position, TurretSpawnPoint10.rotation);
        }
         
    }

     /// <summary>
     /// Activates the next wizard turret. If the first is already active, the second is switched on
     /// and the wizard price label shows a full message chosen by the DilAyari preference (0 or 1;
     /// other values leave the label as it is). The first turret is set active in every case, which
     /// changes nothing when it already is.
     /// </summary>
     void SpawnWizardTurret()
    {
        if(wizardturret.activeInHierarchy)
        {
            wizardturret2.SetActive(true);
            if(PlayerPrefs.GetInt("DilAyari")==0)
            {
             WizardBuyGoldText.text = "Full!";
            }
            if(PlayerPrefs.GetInt("DilAyari")==1)
            {
             WizardBuyGoldText.text = "Doldu!";
            }
            
        }
        wizardturret.SetActive(true);               
    }

    /// <summary>
    /// Archer purchase handler. The ten branches differ only in the TurretSpawnYer value they match
    /// and how they advance it. Each needs Fiyat of at least 1000, and when money is short nothing
    /// changes.
    /// </summary>
    void TaskOnClick()
    {
        if(Fiyat>=1000 && TurretSpawnYer==0)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            // From the 25th purchase on (count 26 and above) no turret is placed, but the spawn
            // index still advances. Bullet damage grows by yenidamage / 25 instead, for example by
            // 2 per purchase when yenidamage is 50.
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            // Deducts after the spawn, then refreshes both money labels so they match Fiyat.
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
            
        }
        
        else  if(Fiyat>=1000 && TurretSpawnYer == 1)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else  if (Fiyat >= 1000 && TurretSpawnYer == 2)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else  if (Fiyat >= 1000 && TurretSpawnYer == 3)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else  if (Fiyat >= 1000 && TurretSpawnYer == 4)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else  if (Fiyat >= 1000 && TurretSpawnYer == 5)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else  if (Fiyat >= 1000 && TurretSpawnYer == 6)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else if (Fiyat >= 1000 && TurretSpawnYer == 7)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else if (Fiyat >= 1000 && TurretSpawnYer == 8)
        {
            TurretSayac++;
            TurretSpawnYer++;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
        
        else if (Fiyat >= 1000 && TurretSpawnYer == 9)
        {
            TurretSayac++;
            // Last spawn point: the index wraps to 0, so this purchase uses TurretSpawnPoint and
            // the next one TurretSpawnPoint2.
            TurretSpawnYer=0;
            OkcuSayisi++;
            OkcuSayisiText.text = OkcuSayisi.ToString();
            if (OkcuSayisi <= 25)
            {
                SpawnTurret(GameManager.instance.Firepoint);
            }
            if (OkcuSayisi > 25)
            {
                GameManager.instance.BulletScript.damage += GameManager.instance.BulletScript.yenidamage / 25;
            }
            Fiyat = Fiyat - AlisFiyatı;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
        }
    }

    /// <summary>
    /// Wizard purchase handler. It needs Fiyat of at least 5000 and the kilitshop object hidden.
    /// Both branches call SpawnWizardTurret, which decides which turret to switch on; the
    /// conditions only ensure that a slot is free, so with both turrets active nothing happens.
    /// </summary>
    void TaskOnClick2()
    {
        if (Fiyat>=5000 && !wizardturret.activeInHierarchy && !GameManager.instance.WaveSpawnerScript.kilitshop.activeInHierarchy)
        {
            SpawnWizardTurret();
            Fiyat = Fiyat - WizardAlisFiyati;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
            // Rises by one on every successful wizard purchase and is shown in WizardSayisiText.
            WizardSayisi++;
            WizardSayisiText.text = WizardSayisi.ToString();
        }

        else  if (Fiyat >= 5000 && !wizardturret2.activeInHierarchy && !GameManager.instance.WaveSpawnerScript.kilitshop.activeInHierarchy)
        {
            SpawnWizardTurret();
            Fiyat = Fiyat - WizardAlisFiyati;
            ToplamPara.text = Fiyat.ToString();
            WaveSonuFiyat.text = Fiyat.ToString();
            WizardSayisi++;
            WizardSayisiText.text = WizardSayisi.ToString();
        }
    }        
}
