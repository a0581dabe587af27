using UnityEngine;
using UnityEngine.UI;

public class SliderControl : MonoBehaviour
{
    Slider slider;
    public int mode;

    // Start is called before the first frame update
    void Start()
    {
        slider = GetComponent<Slider>();
    }

    // Update is called once per frame
    void Update()
    {
        // Mode 1 Temp, 2 Air, 3 Water; any other value shows Land.
        if (mode == 1)
        {
            slider.value = GlobalControl.Instance.Temp;
            return;
        }

        if (mode == 2)
        {
            slider.value = GlobalControl.Instance.Air;
            return;
        }

        if (mode == 3)
        {
            slider.value = GlobalControl.Instance.Water;
            return;
        }

        slider.value = GlobalControl.Instance.Land;
    }
}
