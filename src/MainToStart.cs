using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MainToStart : MonoBehaviour
{
    private void Start()
    {
        // Found by name "ToStart"; throws if the object or its Button is missing.
        GameObject btobj = GameObject.Find("ToStart");
        btobj.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(btobj); });
    }
    public void GoNextScene(GameObject NScene)
    {
        // Pauses the timed ticks outside the Main scene.
        GlobalControl.Instance.Scene_Lock = true;
        SceneManager.LoadScene("Start");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
