using UnityEngine;
using UnityEngine.UI;

public class HPText : MonoBehaviour
{
    public Text HP;

    // Start is called before the first frame update
    void Start()
    {
        HP.text = "100%";
    }

    // Update is called once per frame
    void Update()
    {
        // The cast cuts toward zero, so HP between -1 and 0 shows as 0%.
        HP.text =  (int)GlobalControl.Instance.HP + "%";
    }
}
