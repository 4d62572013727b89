using UnityEngine;

public class speed_animation_Tank_5 : MonoBehaviour
{
    public Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        // Plays the "Walk" clip at 0.47 times normal speed; the clip must exist.
        anim["Walk"].speed = 0.47f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
