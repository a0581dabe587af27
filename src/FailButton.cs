using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FailButton : MonoBehaviour
{
    private void Start()
    {
        // Takes the button from the scene by name, so it throws on a missing object or a missing
        // Button component.
        GameObject bt = GameObject.Find("FailButton");
        bt.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(bt); });
    }
    public void GoNextScene(GameObject NScene)
    {
        // Ends the lost game, so the Start scene's copy of GlobalControl begins a new one.
        Destroy(GlobalControl.Instance.gameObject);
        GlobalControl.Instance = null;
        SceneManager.LoadScene("Start");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
