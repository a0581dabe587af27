using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class StartButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Leaves Scene_Lock as it is, unlike MainButton, so this path does not start the timed
        // ticks.
        GameObject btobj = GameObject.Find("StartButton");
        btobj.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(btobj); });
    }
    public void GoNextScene(GameObject NScene)
    {
        SceneManager.LoadScene("Main");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
