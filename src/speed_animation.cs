using UnityEngine;

public class speed_animation : MonoBehaviour
{
    public Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        // Plays the "Walk" clip at 1.6 times normal speed; the clip must exist.
        anim["Walk"].speed = 1.6f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
