using UnityEngine;
using UnityEngine.UI;
public class HPSlider : MonoBehaviour
{
    Slider slider;
    public int mode;

    // Start is called before the first frame update
    void Start()
    {
        // Needs a Slider on this same object.
        slider = GetComponent<Slider>();
    }

    // Update is called once per frame
    void Update()
    {
        // The slider range must cover 0 to 100 to match HP.
        slider.value = GlobalControl.Instance.HP;
    }
}
