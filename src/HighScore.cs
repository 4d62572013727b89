/*
 * On start, shows the saved HighScore preference in two labels, or 0 if none was ever saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
    public int highscore;
    public Text HighScoreText;
    public Text HighScoreText2;

    public void Start()
    {
        HighScoreText.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        HighScoreText2.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
    }
}
