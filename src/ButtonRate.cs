using UnityEngine;
using UnityEngine.UI;

public class ButtonRate : MonoBehaviour
{
    public static ButtonRate element;    
    
    // switches to selct which button to run
    public int mode;
    
    // track upgrade of button
    public int level = 0;
  
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(Click);
    }
    /// <summary>
    /// Every mode from 1 to 6 takes one from Total_Gold; any other mode only raises level.
    /// </summary>
    private void Click()
    {
        // Level rises even when no mode matches.
        level++;

        if (mode == 1)
        {
            GlobalControl.Instance.Total_Gold -= 1;      
        }

        if (mode == 2)
        {
            GlobalControl.Instance.Total_Gold -= 1;
        }
        
        if (mode == 3)
        {
            GlobalControl.Instance.Total_Gold -= 1;
        }
    
        if (mode == 4)
        {           
            GlobalControl.Instance.Total_Gold -= 1;
        }
        
        if (mode == 5)
        {
            GlobalControl.Instance.Total_Gold -= 1;
        }
        
        if (mode == 6)
        {
            GlobalControl.Instance.Total_Gold -= 1;
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
