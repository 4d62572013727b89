/*
 * Shows the scb object when this object's collider is clicked.
 */
using UnityEngine.UI;
using UnityEngine;

public class PlusCrossbowButton : MonoBehaviour
{
    public GameObject scb;
    public void OnMouseDown()
    {
        scb.SetActive(true);
    }
}
