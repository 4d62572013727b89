/*
 * Holds only the menu scene name, which defaults to "Main Menu".
 */
using UnityEngine.UI;
using UnityEngine;

public class Level_Won : MonoBehaviour
{
    public string MenuSceneName = "Main Menu";
}
