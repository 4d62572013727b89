using UnityEngine;

public class speed_animation_Tank_1 : MonoBehaviour
{
    public Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        // Plays the "Walk" clip at 0.85 times normal speed; the clip must exist.
        anim["Walk"].speed = 0.85f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
