/*
 * Wires the object named BackButton to load the Start scene, and unlike the other return buttons
 * it leaves Scene_Lock untouched.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class RMToStart : MonoBehaviour
{
    private void Start()
    {
        GameObject back = GameObject.Find("BackButton");
        back.GetComponent<Button>().onClick.AddListener(delegate { GoNextScene(back); });
    }
    public void GoNextScene(GameObject NScene)
    {
        SceneManager.LoadScene("Start");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
