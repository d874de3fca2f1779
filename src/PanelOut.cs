/*
 * Plays the panel's "Out" animation when a mouse or touch release ends on this object's collider.
 */
using UnityEngine;

public class PanelOut : MonoBehaviour
{
    public GameObject Panel;
    
    
    void OnMouseUp()
    {
        Panel.GetComponent<Animator>().SetTrigger("Out");
    }
}
