using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class StartButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameObject btobj = GameObject.Find("StartButton");
        btobj.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(btobj); });
    }
    public void GoNextScene(GameObject NScene)
    {
        // Clears Scene_Lock so the timed ticks in GlobalControl run in the Main scene.
        GlobalControl.Instance.Scene_Lock = false;
        SceneManager.LoadScene("Main");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
