using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartToRM : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Found by name "RMEButton"; throws if the object or its Button is missing.
        GameObject RM = GameObject.Find("RMEButton");
        RM.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(RM); });
    }
    public void GoNextScene(GameObject NScene)
    {
            SceneManager.LoadScene("README");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
