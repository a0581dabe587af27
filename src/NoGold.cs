/*
 * Shows a warning when a purchase fails and clears it later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NoGold : MonoBehaviour
{
    public Text t;

    private void Start()
    {
        t.text = "";
    }

    // Update is called once per frame
    void Update()
    {
        // Clearing the flag after reading it shows the message once per failed purchase, and each
        // failure starts its own 20-second clearing timer.
        if (GlobalControl.Instance.Not_Enough_Gold)
        {
            t.text = "Not enough gold";
            StartCoroutine(Delay());
            GlobalControl.Instance.Not_Enough_Gold = false;
        }
    }

    IEnumerator Delay()
    {            
        yield return new WaitForSeconds(20);
        t.text = "";
    }
}
