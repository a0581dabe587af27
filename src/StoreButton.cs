using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StoreButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameObject StoreButton = GameObject.Find("StoreButton");
        StoreButton.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(StoreButton); });
    }
    public void GoNextScene(GameObject NScene)
    {
        // Pauses the timed ticks while the store is open.
        GlobalControl.Instance.Scene_Lock = true;
        SceneManager.LoadScene("Store");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
