/*
 * Buys one unit of the building type chosen by mode. It pays the matching cost from
 * GlobalControl's spendable Gold, or it raises the Not_Enough_Gold flag that the warning text
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateChange : MonoBehaviour
{
    public static RateChange element;
    private string[] Products = new string[6];
    public int[] Costs = new int[6];

    // switches to selct which button to run
    public int mode;
    private float current_cost;

    // Start is called before the first frame update
    void Start()
    {
        // These values replace any set in the inspector, and Costs[mode - 1] is the price for each
        // mode.
        Costs[0] = 5;
        Costs[1] = 15;
        Costs[2] = 30;
        Costs[3] = 50;
        Costs[4] = 100;
        Costs[5] = 500;
        GetComponent<Button>().onClick.AddListener(Click);

    }
    private void Click()
    {
        // mode must be 1 to 6, because other values index outside Costs.
        current_cost = Costs[mode - 1];
        // Gold equal to the cost is enough: Gold 15 buying mode 2 leaves 0 and adds one water.
        if (GlobalControl.Instance.Gold - current_cost < 0)
        {
            GlobalControl.Instance.Not_Enough_Gold = true;
        }
        else {
            GlobalControl.Instance.Gold -= current_cost;
            if (mode == 1)
            {
                GlobalControl.Instance.forest += 1;
            }

            if (mode == 2)
            {
                GlobalControl.Instance.water += 1;
            }

            if (mode == 3)
            {
                GlobalControl.Instance.degrade += 1;
            }

            if (mode == 4)
            {
                GlobalControl.Instance.research += 1;
            }

            if (mode == 5)
            {
                GlobalControl.Instance.factory += 1;
            }

            if (mode == 6)
            {
                GlobalControl.Instance.city += 1;
            }
        }
       
    }

    // Update is called once per frame
    void Update()
    {
    }
}
