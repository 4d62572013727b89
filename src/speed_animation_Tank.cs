using UnityEngine;

public class speed_animation_Tank : MonoBehaviour
{
    public Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        // Plays the "Walk" clip at normal speed; the clip must exist.
        anim["Walk"].speed = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
