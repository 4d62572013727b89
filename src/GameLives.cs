/*
 * Tracks the player's lives, shows them as a current/start label and a fill bar, and ends the game
 * once lives reach zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameLives : MonoBehaviour
{
    public Text GameLivesText;
    public Image GameliveBar;
    public float StartLive = 20;
    public float GameLive = 20;
    /// <summary>
    /// Set by EndGame so that the game-over steps run only once.
    /// </summary>
    bool GameEnded = false;

    public GameObject gameoverUı;

    // Use this for initialization
    void Start ()
    {
        GameLivesText.text = GameLive.ToString() +"/"+ StartLive.ToString();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (GameEnded)
        {
            return;
        }
        if (GameLive <= 0)
        {
            EndGame();
        }      
    }

    /// <summary>
    /// Freezes time, shows the game-over UI, silences the in-game music and hides the pause button.
    /// The game-over sound plays only when the Sesackapa preference is above zero.
    /// </summary>
    void EndGame()
    {
        Time.timeScale = 0;
        if(PlayerPrefs.GetInt("Sesackapa")>0)
        {
            GameManager.instance.OyunBittiMuzik.Play();
        }
        gameoverUı.SetActive(true);
        GameManager.instance.Oyunicimuzik1.SetActive(false);
        GameManager.instance.Oyunicimuzik2.SetActive(false);
        GameEnded = true;
        GameManager.instance.WaveSpawnerScript.timeBetweenWaves = 0f;
        GameManager.instance.PauseButton.SetActive(false);
    }

    /// <summary>
    /// Both values are floats, so 15 lives out of 20 fill 0.75.
    /// </summary>
    public void GameLiveBarAyari()
    {
        GameliveBar.fillAmount = GameLive / StartLive;
    }
    
}
