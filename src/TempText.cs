/*
 * Shows one pollution indicator, picked by mode 1 to 4, as a labelled percentage that refreshes
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TempText : MonoBehaviour
{
    public Text t;
    public int mode;

    // Start is called before the first frame update
    void Start()
    {
        // This plain label only shows until the first Update replaces it.
        if (mode == 1)
        {
            t.text = "Temperature";
            return;
        }
        if (mode == 2)
        {
            t.text = "Air";
            return;
        }
        if (mode == 3)
        {
            t.text = "Water";
            return;
        }
        if (mode == 4)
        {
            t.text = "Land";
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (mode == 1)
        {
            // The 0 to 1 value is scaled and truncated, so Temp 0.437 shows 43%, and a mode other
            // than 1 to 4 leaves the text unchanged.
            t.text = "Temperature: " + (int)(GlobalControl.Instance.Temp * 100) + "%";
            return;
        }

        if (mode == 2)
        {
            t.text = "Air: " + (int)(GlobalControl.Instance.Air * 100) + "%";
            return;
        }

        if (mode == 3)
        {
            t.text = "Water: " + (int)(GlobalControl.Instance.Water * 100) + "%";
            return;
        }

        if (mode == 4)
        {
            t.text = "Land: " + (int)(GlobalControl.Instance.Land * 100) + "%";
        }
    }
}
