using UnityEngine;
using UnityEngine.UI;

public class GoldText : MonoBehaviour
{
    public Text gold;

    // Start is called before the first frame update
    void Start()
    {
        gold.text = "Gold: 0";
    }

    // Update is called once per frame
    void Update()
    {
        // The cast drops the fraction from the shown Gold.
        gold.text = "Gold: " + (int)(GlobalControl.Instance.Gold);
    }
}
