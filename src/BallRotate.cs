using UnityEngine;

public class BallRotate : MonoBehaviour
{
    public float rotate_speed = 1f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Applied per frame, not scaled by deltaTime, so the spin speed follows the frame rate.
        transform.Rotate(0, rotate_speed, 0);
    }
}
