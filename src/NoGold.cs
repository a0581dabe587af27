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
        // The flag is cleared in the same frame, so the message shows only for that one frame.
        if (GlobalControl.Instance.Not_Enough_Gold)
        {
            t.text = "Not enough gold";
            // The coroutine only waits and returns, and nothing waits on it.
            StartCoroutine(Delay());
            GlobalControl.Instance.Not_Enough_Gold = false;
        }
        else
        {
            t.text = "";
        }
    }

    IEnumerator Delay()
    {            
        yield return new WaitForSeconds(20);
    }
}
