/*
 * Writes the fail-screen summary once on Start from the persistent GlobalControl, so the year,
 * total gold and score shown are those held when HP ran out.
 */
using UnityEngine;
using UnityEngine.UI;

public class FailText : MonoBehaviour
{
    public Text HP;

    private void Start()
    {
        HP.text = "After a long-lasting battle with pollution,\nyour Earth dies with dignity at year "+GlobalControl.Instance.year + ",\nmaking a total GDP of "+ GlobalControl.Instance.Total_Gold + " trillion dollars \nover her entire lifespan.\n\nYour final score for this Earth is:" + GlobalControl.Instance.Score;
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
