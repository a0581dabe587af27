using UnityEngine;
using UnityEngine.UI;

public class EarthSpinScript : MonoBehaviour
{
    public float speed = 10f;

    // Update is called once per frame
    void Update()
    {
        // Frame-rate independent: turns speed degrees per second about the world up axis.
        transform.Rotate(Vector3.up, speed * Time.deltaTime);
    }
}
