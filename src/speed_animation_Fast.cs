using UnityEngine;

public class speed_animation_Fast : MonoBehaviour
{
    public Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        // Plays the "Walk" clip at three times normal speed; the clip must exist.
        anim["Walk"].speed = 3;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
