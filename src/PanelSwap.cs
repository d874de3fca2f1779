/*
 * The back button starts Panel's "Swap" animation and is disabled for 0.7 seconds. Then Panel is
 * hidden and moved back to the position recorded at Start, so the next opening starts from the
 * same place. PanelInt is shown at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelSwap : MonoBehaviour
{
   
    public GameObject Panel;
    public GameObject PanelInt;
    private Vector3 OriginalPosition;
    void Start()
    {
        OriginalPosition = Panel.transform.position;
    }

    public void BackBt()
    {
        PanelInt.SetActive(true);
        // Disabling the button stops a second press from starting another swap before AnimTime
        // finishes.
        GetComponent<Button>().interactable = false;
        Panel.GetComponent<Animator>().SetTrigger("Swap");
        StartCoroutine("AnimTime");
    }
    
    IEnumerator AnimTime()
    {
        yield return new WaitForSeconds(0.7f);
        Panel.SetActive(false);
        GetComponent<Button>().interactable = true;
        Panel.transform.position = OriginalPosition;
    }
    
}
