using UnityEngine;
using UnityEngine.UI;

public class QuitGame : MonoBehaviour
{
    public static QuitGame element;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(Click);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Click()
    {       
        // Has no effect in the editor.
        Application.Quit();
    }
}
