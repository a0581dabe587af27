/*
 * Hides this object once HP falls below Destroy_Value, and nothing here shows it again.
 */
using UnityEngine;

public class TreeDestoy : MonoBehaviour
{
    public float Destroy_Value;

    private void Start()
    {
     
    }

    void Update()
    {
        if (GlobalControl.Instance.HP < Destroy_Value)
        {
            this.gameObject.SetActive(false);
        }
        
    }
}
