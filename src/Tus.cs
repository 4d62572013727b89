/*
 * Button handlers for menus and the shop: scene changes, language, tutorial, sound, music, pause,
 * resume and paid upgrades. Settings persist in PlayerPrefs, and Start rebuilds the visible toggle
 * objects from them, then polls SesAyari2 and SesAyari3 every second. Each toggle checks which
 * object of a pair is active and swaps them, so the pair's active state is itself the setting.
 * Shop methods check Fiyat on GameManager's buying script against a price, subtract it, refresh
 * ToplamPara and WaveSonuFiyat text, then raise the stat, the price and the level text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Tus : MonoBehaviour
{
    
    /// <summary>
    /// Sound on/off pair; SesAyari reads which one is active to decide the new state.
    /// </summary>
    public GameObject sesacik;
    public GameObject seskapali;
    /// <summary>
    /// Music on/off pair; MainMenumuzik is shown or hidden along with MuzikAcik.
    /// </summary>
    public GameObject MuzikAcik;
    public GameObject MuzikKapali;
    public GameObject MainMenumuzik;
    public GameObject Oyunicimuzik1;
    public GameObject Oyunicimuzik2;
    public GameObject TutorialAcik;
    public GameObject TutorialKapali;
    /// <summary>
    /// Language pair; whichever object is active decides what DilAyarlari switches to.
    /// </summary>
    public GameObject Turkce;
    public GameObject English;
    public GameObject MainMenuTurkceButtons;
    public GameObject MainMenuEnglishButtons;
    public GameObject PauseMenuTurkce;
    public GameObject PauseMenuEnglish;
    
    public int sessayac2; // Acıksa 0 Kapalıysa 1
    public int sesbug = 0;
    public int startmusic = 0; // Acılışta oyun baslamadıysa o zaman burda yazılanlar calısıyor herseyden onemlisi playerprefsleri kontrol ediyor olması
    private static ReklamScript.RewardedVideoOdul aw;
    

    
   /// <summary>
   /// Resets timeScale to 1 so a paused game does not stay frozen after the scene change.
   /// </summary>
   public void YeniSahne(int hangisi)
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Application.LoadLevel(hangisi);
        Time.timeScale = 1f;
        // Index 1 sets Sesbug3 to 1, which stops SesAyari3 from writing prefs, and shows an
        // interstitial ad.
        if(hangisi == 1)
        {
            startmusic =1;
            PlayerPrefs.SetInt("Sesbug3",1);
            ReklamScript.InsterstitialGoster();
        }   

        // Going to index 0 while Sessayac2 is 0 (which includes an unset key) hides the end-game
        // panels and shows an interstitial ad.
        if (hangisi == 0 && PlayerPrefs.GetInt("Sessayac2") == 0)
        {
            GameManager.instance.WaveSpawnerScript.OyunBittiPanel.SetActive(false);
            GameManager.instance.WaveSpawnerScript.OyunBittiPanel2English.SetActive(false);
            GameManager.instance.WaveSpawnerScript.OyunBittiPanel2Turkce.SetActive(false);
            ReklamScript.InsterstitialGoster();
        }
    }
    /// <summary>
    /// Stores DilAyari as 0 when English is now shown and as 1 when Turkce is shown; if neither
    /// object is active, nothing changes.
    /// </summary>
    public void DilAyarlari()
    {
        if (Turkce.activeInHierarchy == true)
        {
            Turkce.SetActive(false);
            English.SetActive(true);
            PlayerPrefs.SetInt("DilAyari",0);
            MainMenuEnglishButtons.SetActive(true);
            MainMenuTurkceButtons.SetActive(false);
        }
        else if (English.activeInHierarchy == true)
        {
            English.SetActive(false);
            Turkce.SetActive(true);
            PlayerPrefs.SetInt("DilAyari",1);
            MainMenuTurkceButtons.SetActive(true);
            MainMenuEnglishButtons.SetActive(false);
        }
    }
    public void Cikis()
    {
        Application.Quit();
    }
    /// <summary>
    /// TutorialAcKapaPrefs becomes 1 when TutorialKapali is shown and 0 when TutorialAcik is shown;
    /// Start reads it back.
    /// </summary>
    public void TutorialAcKapa()
    {
        if (TutorialAcik.activeInHierarchy == true)
        {
            TutorialAcik.SetActive(false);
            TutorialKapali.SetActive(true);
            PlayerPrefs.SetInt("TutorialAcKapaPrefs",1);
        }
        else if (TutorialKapali.activeInHierarchy == true)
        {
            TutorialAcik.SetActive(true);
            TutorialKapali.SetActive(false);
            PlayerPrefs.SetInt("TutorialAcKapaPrefs",0);
        }
    }
    /// <summary>
    /// Only swaps the OyunHiz1 and OyunHiz2 objects on the wave spawner; no timeScale is set here.
    /// </summary>
    public void OyunHizlandirmaAyari()
    {
        if (GameManager.instance.WaveSpawnerScript.OyunHiz1.activeInHierarchy == true)
        {
            GameManager.instance.WaveSpawnerScript.OyunHiz1.SetActive(false);
            GameManager.instance.WaveSpawnerScript.OyunHiz2.SetActive(true);
        }
        else if (GameManager.instance.WaveSpawnerScript.OyunHiz2.activeInHierarchy == true)
        {
            GameManager.instance.WaveSpawnerScript.OyunHiz2.SetActive(false);
            GameManager.instance.WaveSpawnerScript.OyunHiz1.SetActive(true);
        }
    }
    public void Start()
    {
       
        // GetInt returns 0 for a missing key, so a first launch shows the English objects.
        if(PlayerPrefs.GetInt("DilAyari") == 0)
            {
                Turkce.SetActive(false);
                English.SetActive(true);
                MainMenuEnglishButtons.SetActive(true);
                MainMenuTurkceButtons.SetActive(false);

            }
        if(PlayerPrefs.GetInt("DilAyari") == 1)
            {
                Turkce.SetActive(true);
                English.SetActive(false);
                MainMenuEnglishButtons.SetActive(false);
                MainMenuTurkceButtons.SetActive(true);
            }
        // Only value 1 changes the scene's default, so an unset key leaves the tutorial objects as
        // placed.
        if(PlayerPrefs.GetInt("TutorialAcKapaPrefs") == 1)
            {
                TutorialAcik.SetActive(false);
                TutorialKapali.SetActive(true);
            }
        // An unset Sessayac2 also reads 0, so the music-off objects show on first launch.
        if(PlayerPrefs.GetInt("Sessayac2") == 0)
            {
                MuzikAcik.SetActive(false);
                MuzikKapali.SetActive(true);
                MainMenumuzik.SetActive(false);
            
            }
        // Sesbug3 0 together with Sesbug2 1 lets SesAyari3 write the music setting once during
        // this scene.
        PlayerPrefs.SetInt("Sesbug3",0);
        PlayerPrefs.SetInt("Sesbug2",1);
        InvokeRepeating("SesAyari2",0f,1f);
        InvokeRepeating("SesAyari3",0f,1f);
     
    }
    /// <summary>
    /// Polled every second. While Sesbug is 0 (first launch) it forces the music-off objects once,
    /// then sets Sesbug to 1 so this never repeats. Sesackapa 0 forces the sound-off objects on
    /// every call.
    /// </summary>
    public void SesAyari2()
    {
        if (PlayerPrefs.GetInt("Sesbug") == 0)
            {
                 MuzikAcik.SetActive(false);
                 MuzikKapali.SetActive(true);
                 MainMenumuzik.SetActive(false);
                 PlayerPrefs.SetInt("Sesbug",1);
            
            }
        if(PlayerPrefs.GetInt("Sesackapa") == 0)
            {
                 sesacik.SetActive(false);
                 seskapali.SetActive(true);
            }
        
        
    }
    /// <summary>
    /// Polled every second while Sesbug2 is 1 and Sesbug3 is 0. If all three music-on objects show,
    /// it stores Sessayac2 as 1 and clears Sesbug2, so that write happens once. The sound-on check
    /// does not clear any flag, so it rewrites Sesackapa as 1 each second it holds. YeniSahne and
    /// DevamEtGelistirmelerTutorial stop it by setting Sesbug3.
    /// </summary>
    public void SesAyari3()
    {
        if (PlayerPrefs.GetInt("Sesbug2") == 1 && PlayerPrefs.GetInt("Sesbug3") == 0)
        {
            if(MuzikAcik.activeInHierarchy == true && MuzikKapali.activeInHierarchy == false && MainMenumuzik.activeInHierarchy == true)
            {
                    PlayerPrefs.SetInt("Sessayac2",1);
                    PlayerPrefs.SetInt("Sesbug2",0);
            }
            if(sesacik.activeInHierarchy == true && seskapali.activeInHierarchy == false)
            {
                PlayerPrefs.SetInt("Sesackapa",1);
            }
        }
    }
    public void Reklamizle()
    {
        
        
       ReklamScript.RewardedReklamGoster(odul => {
                                    
        
    });
          
        
    }
    public void Test()
    {
        
    }
    /// <summary>
    /// Sesackapa becomes 1 when sound is on and 0 when off; Turret.Shoot plays arrow sounds only
    /// while it is above 0.
    /// </summary>
    public void SesAyari()
    {
        if (sesacik.activeInHierarchy == true)
        {
            sesacik.SetActive(false);
            seskapali.SetActive(true);
            PlayerPrefs.SetInt("Sesackapa",0);
        }
        else if (seskapali.activeInHierarchy == true)
        {
            sesacik.SetActive(true);
            seskapali.SetActive(false);
            PlayerPrefs.SetInt("Sesackapa",1);
        }

    }
    /// <summary>
    /// Sessayac2 becomes 1 when music is on and 0 when off; YeniSahne and Start read the same key.
    /// </summary>
    public void muzikAyari()
    {
        if (MuzikAcik.activeInHierarchy == true)
        {
            MuzikAcik.SetActive(false);
            MuzikKapali.SetActive(true);
            MainMenumuzik.SetActive(false);
            PlayerPrefs.SetInt("Sessayac2",0);
        }
        else if (MuzikKapali.activeInHierarchy == true)
        {
            MuzikAcik.SetActive(true);
            MuzikKapali.SetActive(false);
            MainMenumuzik.SetActive(true);
            PlayerPrefs.SetInt("Sessayac2",1);
        }
    }
    /// <summary>
    /// Besides closing the tutorial panels and showing TuruKazandin, setting Sesbug3 to 1 stops
    /// SesAyari3 from writing prefs.
    /// </summary>
    public void DevamEtGelistirmelerTutorial()
    {
        GameManager.instance.WaveSpawnerScript.cikgir2 = true;
        GameManager.instance.WaveSpawnerScript.Tutorial2.SetActive(false);
        GameManager.instance.WaveSpawnerScript.GelistirmelerTutorialTurkce.SetActive(false);
        GameManager.instance.WaveSpawnerScript.GelistirmelerTutorialEnglish.SetActive(false);
        GameManager.instance.WaveSpawnerScript.TuruKazandin.SetActive(true);
        PlayerPrefs.SetInt("Sesbug3",1);
    }

    /// <summary>
    /// Restores timeScale to 1 and sets kilitacwizardtutorial before hiding the wizard tutorial
    /// panels.
    /// </summary>
    public void DevamEtWizardTutorail()
    {
        Time.timeScale = 1f;
        GameManager.instance.WaveSpawnerScript.kilitacwizardtutorial = true;
        GameManager.instance.WaveSpawnerScript.WizardKilitTutorial.SetActive(false);
        GameManager.instance.WaveSpawnerScript.WizardKilitTutorial2Turkce.SetActive(false);
        GameManager.instance.WaveSpawnerScript.WizardKilitTutorial2English.SetActive(false);
    }
    /// <summary>
    /// Restores timeScale to 1 and sets both power flags on the wave spawner before hiding its
    /// tutorial panels.
    /// </summary>
    public void DevamEtOzelGucTutorial()
    {
        Time.timeScale = 1f;
        GameManager.instance.WaveSpawnerScript.ozelgucTutorialbool = true;
        GameManager.instance.WaveSpawnerScript.OzelgucGorselbool = true;
        GameManager.instance.WaveSpawnerScript.OzelGucTutorial.SetActive(false);
        GameManager.instance.WaveSpawnerScript.OzelGucTutorial2Turkce.SetActive(false);
        GameManager.instance.WaveSpawnerScript.OzelGucTutorial2English.SetActive(false);
    }

    public void Pause()
    {
        // timeScale 0 makes Time.deltaTime 0, so deltaTime-driven work such as turret turning and
        // fire countdowns stops until DevamEt or a scene change sets it back.
        Time.timeScale = 0f;
        GameManager.instance.PauseScript.PauseUı.SetActive(true);
    }
    /// <summary>
    /// Resumes play and closes both the opening tutorial and the pause menu, then shows the shop
    /// and clears TurSonuEkrani.
    /// </summary>
    public void DevamEt()
    {
        Time.timeScale = 1f;
        GameManager.instance.WaveSpawnerScript.Tutorial.SetActive(false);
        GameManager.instance.WaveSpawnerScript.BaslangicTutorialTurkce.SetActive(false);
        GameManager.instance.WaveSpawnerScript.BaslangicTutorialEnglish.SetActive(false);
        GameManager.instance.WaveSpawnerScript.cikgir = true;
        GameManager.instance.PauseScript.PauseUı.SetActive(false);
        GameManager.instance.WaveSpawnerScript.shop.SetActive(true);
        GameManager.instance.WaveSpawnerScript.TuruKazandin.SetActive(false);
        GameManager.instance.WaveSpawnerScript.TurSonuEkrani = false;
    }
    /// <summary>
    /// Damage gain depends on OkcuSayisi: below 25 it adds 2; at 25 or more it adds 5 * OkcuSayisi
    /// / 25, where the 25f keeps the division in floating point. For example, OkcuSayisi 50 adds
    /// 10. The two checks cannot both hold. yenidamage always gains 5, and the price grows by 250
    /// per level.
    /// </summary>
    public void DamageArttir()
    {  
        if (GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.HasarFiyatW )  
        {
           
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.HasarFiyatW;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
                if(GameManager.instance.buyingScript.OkcuSayisi < 25)
                {
                     GameManager.instance.BulletScript.damage += 2; 
                } 
                if(GameManager.instance.buyingScript.OkcuSayisi >= 25)
                {
                    GameManager.instance.BulletScript.damage += 5 * GameManager.instance.buyingScript.OkcuSayisi/25f;
                }
            GameManager.instance.BulletScript.yenidamage += 5f; 
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.HasarSeviyeDegeri ++;
            GameManager.instance.buyingScript.HasarSeviyeText.text = GameManager.instance.buyingScript.HasarSeviyeDegeri.ToString();
            GameManager.instance.buyingScript.HasarFiyatW += 250;
            GameManager.instance.buyingScript.HasarFiyatText.text = GameManager.instance.buyingScript.HasarFiyatW.ToString(); 
        }
    }
    public void RangeArttir()
    {
        // A purchase is allowed while the level is 4 or lower, so levels stop at 5, where the text
        // shows Max. Each level adds 0.4 range and raises the price by 5000.
        if (GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.RangeFiyat  && GameManager.instance.buyingScript.MesafeSeviyeDegeri <= 4)
        {
            
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.RangeFiyat;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.TurretScript.range += 0.4f;
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.RangeFiyat += 5000;
            GameManager.instance.buyingScript.RangeFiyatText.text = GameManager.instance.buyingScript.RangeFiyat.ToString();
            GameManager.instance.buyingScript.MesafeSeviyeDegeri ++;
            GameManager.instance.buyingScript.MesafeSeviyeText.text = GameManager.instance.buyingScript.MesafeSeviyeDegeri.ToString();
            if(GameManager.instance.buyingScript.MesafeSeviyeDegeri == 5)
           {
               GameManager.instance.buyingScript.MesafeSeviyeText.text = "Max";
           }
        }

    }

    public void HizArttir()
    {
        // No level cap: each purchase adds 0.5 firerate and 5000 to the price.
        if (GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.HizFiyat)
            {
                        
                GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.HizFiyat;
                GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
                GameManager.instance.TurretScript.firerate += 0.5f;
                GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
                GameManager.instance.buyingScript.HizFiyat += 5000;
                GameManager.instance.buyingScript.HizFiyatText.text = GameManager.instance.buyingScript.HizFiyat.ToString();
                GameManager.instance.buyingScript.HizSeviyeDegeri ++ ;
                GameManager.instance.buyingScript.HizSeviyeText.text = GameManager.instance.buyingScript.HizSeviyeDegeri.ToString();
            }
    }

    public void WizardDamageArttir()
    {
        // Needs kilitac set on the wave spawner. Each purchase adds 100 RocketDamage, plus 50 more
        // when the level is already 20 or higher before this purchase.
        if (GameManager.instance.WaveSpawnerScript.kilitac && GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.WizardHasarFiyat )  
        {
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.WizardHasarFiyat;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.R_BulletScript.RocketDamage += 100;
            if (GameManager.instance.buyingScript.WizardHasarSeviyeDegeri >= 20)
            {
                GameManager.instance.R_BulletScript.RocketDamage += 50;
            }
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WizardHasarFiyat += 500;
            GameManager.instance.buyingScript.WizardDamageFiyatText.text = GameManager.instance.buyingScript.WizardHasarFiyat.ToString();
            GameManager.instance.buyingScript.WizardHasarSeviyeDegeri ++;
            GameManager.instance.buyingScript.WizardDamageSeviyeText.text = GameManager.instance.buyingScript.WizardHasarSeviyeDegeri.ToString();
        }
    }

    public void WizardHizArttir()
    {
        // Needs kilitac; both wizard turrets gain 0.1 firerateW so they stay equal, and the price
        // grows by 5000.
        if( GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.WizardHizFiyatW && GameManager.instance.WaveSpawnerScript.kilitac)
        {
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.WizardHizFiyatW;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.WizardTurretScript.firerateW += 0.1f;
            GameManager.instance.WizardTurretScript2.firerateW += 0.1f;
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WizardHizFiyatW += 5000;
            GameManager.instance.buyingScript.WizardHizFiyatText.text = GameManager.instance.buyingScript.WizardHizFiyatW.ToString();
            GameManager.instance.buyingScript.WizardHizSeviyeDegeri ++;
            GameManager.instance.buyingScript.WizardHizSeviyeText.text = GameManager.instance.buyingScript.WizardHizSeviyeDegeri.ToString();
        }
    }
    public void WizardRangeArttir()
    {
        // Same cap as RangeArttir: allowed through level 4, showing Max at level 5. Both wizard
        // turrets gain 0.4 rangeW.
        if( GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.WizardRangeFiyat && GameManager.instance.buyingScript.WizardRangeSeviyeDegeri <= 4 && GameManager.instance.WaveSpawnerScript.kilitac)
        {
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.WizardRangeFiyat;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.WizardTurretScript.rangeW += 0.4f;
            GameManager.instance.WizardTurretScript2.rangeW += 0.4f;
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WizardRangeFiyat += 5000;
            GameManager.instance.buyingScript.WizardRangeFiyatText.text = GameManager.instance.buyingScript.WizardRangeFiyat.ToString();
            GameManager.instance.buyingScript.WizardRangeSeviyeDegeri ++;
            GameManager.instance.buyingScript.WizardRangeSeviyeText.text = GameManager.instance.buyingScript.WizardRangeSeviyeDegeri.ToString();
            if (GameManager.instance.buyingScript.WizardRangeSeviyeDegeri == 5)
            {
                GameManager.instance.buyingScript.WizardRangeSeviyeText.text = "Max";
            }
            
        }
    }
    public void GameLiveArttir()
    {
        // Only allowed while current lives are below StartLive. It adds 5, then clamps: StartLive
        // 100 with GameLive 98 goes to 103, then back to 100. Money is taken after the clamp.
        if( GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.GameliveArttirFiyat && GameManager.instance.GameLivesScript.StartLive > GameManager.instance.GameLivesScript.GameLive)
        {
            GameManager.instance.GameLivesScript.GameLive += 5;
            GameManager.instance.GameLivesScript.GameLivesText.text =  GameManager.instance.GameLivesScript.GameLive.ToString() + "/" + GameManager.instance.GameLivesScript.StartLive.ToString();
            GameManager.instance.GameLivesScript.GameliveBar.fillAmount = GameManager.instance.GameLivesScript.GameLive/GameManager.instance.GameLivesScript.StartLive;
            if(GameManager.instance.GameLivesScript.StartLive < GameManager.instance.GameLivesScript.GameLive)
            {
                GameManager.instance.GameLivesScript.GameLive = GameManager.instance.GameLivesScript.StartLive;
                GameManager.instance.GameLivesScript.GameLivesText.text =  GameManager.instance.GameLivesScript.GameLive.ToString() + "/" + GameManager.instance.GameLivesScript.StartLive.ToString();
                GameManager.instance.GameLivesScript.GameliveBar.fillAmount = GameManager.instance.GameLivesScript.GameLive/GameManager.instance.GameLivesScript.StartLive;
            }
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.GameliveArttirFiyat;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString(); 
        }
    }

    public void StartLiveArttir()
    {
        if( GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.StartLiveArttirFiyat )
        {
            // Raising both values by 10 keeps the number of missing lives the same; there is no
            // cap.
            GameManager.instance.GameLivesScript.StartLive += 10;
            GameManager.instance.GameLivesScript.GameLive += 10; 
            GameManager.instance.GameLivesScript.GameliveBar.fillAmount = GameManager.instance.GameLivesScript.GameLive/GameManager.instance.GameLivesScript.StartLive;
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.StartLiveArttirFiyat;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.GameLivesScript.GameLivesText.text =  GameManager.instance.GameLivesScript.GameLive.ToString() + "/" + GameManager.instance.GameLivesScript.StartLive.ToString();
            
        }
    }

    /// <summary>
    /// Adds to TamirciSayisi and its level text; this method does not change TamirFiyatW.
    /// </summary>
    public void SaniyeBasiCanArttir()
    {
        if (GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.TamirFiyatW )
        {
            GameManager.instance.buyingScript.TamirciSayisi ++ ;
            GameManager.instance.buyingScript.TamirSeviyeDegeri ++;
            GameManager.instance.buyingScript.TamirSeviyeText.text = GameManager.instance.buyingScript.TamirSeviyeDegeri.ToString();
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.TamirFiyatW;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
        }
    }

    public void OzelGucKullan()
    {
        // Costs a fixed 10000 and only runs while AcKapaOzelguc is false. It starts ozelgucsure at
        // 10 and multiplies the shared damage by xsayisi; for example, damage 20 with xsayisi 2
        // becomes 40.
        if (GameManager.instance.WaveSpawnerScript.AcKapaOzelguc == false && GameManager.instance.buyingScript.Fiyat >= 10000)
        {
            GameManager.instance.buyingScript.Fiyat -= 10000;
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.WaveSpawnerScript.ozelgucbool = true;
            GameManager.instance.WaveSpawnerScript.ozelgucsure = 10f;
            GameManager.instance.BulletScript.damage = GameManager.instance.BulletScript.damage * GameManager.instance.WaveSpawnerScript.xsayisi;
        }
    }
    public void OzelGucUpgrade()
    {
        // Allowed while xsayisi is below 5. Each purchase adds 0.5 to xsayisi and to the displayed
        // ozelgucbelirtec, and 100000 to the price.
        if ( GameManager.instance.buyingScript.Fiyat >= GameManager.instance.buyingScript.OzelgucFiyatUpgrade && GameManager.instance.WaveSpawnerScript.xsayisi < 5)
        {
            GameManager.instance.buyingScript.Fiyat -= GameManager.instance.buyingScript.OzelgucFiyatUpgrade;
            if(GameManager.instance.WaveSpawnerScript.xsayisi < 5f )
            {
                GameManager.instance.buyingScript.ozelgucbelirtec += 0.5f;
                GameManager.instance.buyingScript.OzelgucXtext.text = "\t\tX" + GameManager.instance.buyingScript.ozelgucbelirtec.ToString();
            }
            GameManager.instance.buyingScript.OzelGucSeviyeDegeri ++;
            GameManager.instance.buyingScript.OzelgucSeviyeText.text = GameManager.instance.buyingScript.OzelGucSeviyeDegeri.ToString();
            GameManager.instance.buyingScript.ToplamPara.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.WaveSonuFiyat.text = GameManager.instance.buyingScript.Fiyat.ToString();
            GameManager.instance.buyingScript.OzelgucFiyatUpgrade += 100000;
            GameManager.instance.buyingScript.OzelGucFiyatText.text = GameManager.instance.buyingScript.OzelgucFiyatUpgrade.ToString();
            GameManager.instance.WaveSpawnerScript.xsayisi += 0.5f;
            // Level 7 shows Max in the level text.
            if (GameManager.instance.buyingScript.OzelGucSeviyeDegeri == 7)
            {
                GameManager.instance.buyingScript.OzelgucSeviyeText.text = "Max";
            }
            
        }
        
    }
}
