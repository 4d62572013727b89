/*
 * Holds only a reference to the pause UI object and has no behaviour.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject PauseUı;

   
}
