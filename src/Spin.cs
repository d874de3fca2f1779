/*
 * Flips a button between two sprites with a two-step animation. Each SpinSprite call disables the
 * button and plays 90Spin. After 0.2 s it swaps the Image sprite according to isSpin and plays
 * 180Spin, then re-enables the button 0.3 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spin : MonoBehaviour {

    public Sprite Spin1;
    public Sprite Spin2;

    public GameObject Holder;

    Image ImageComponent;

    [HideInInspector]
    public bool isSpin;

    public void SpinSprite(){


        StartCoroutine("SpinWait");

    }

    IEnumerator SpinWait(){
        // Disabling first stops a second click from starting an overlapping run before isSpin
        // flips.
        Holder.GetComponent<Button>().interactable = false;
        Holder.GetComponent<Animator>().SetTrigger("90Spin");

        yield return new WaitForSeconds(0.2f);

        ImageComponent = Holder.GetComponent<Image>();

        if (!isSpin){
            ImageComponent.sprite = Spin2;
            isSpin = true;
        }
        else{
            ImageComponent.sprite = Spin1;
            isSpin = false;
        }

        Holder.GetComponent<Animator>().SetTrigger("180Spin");

        yield return new WaitForSeconds(0.3f);

        Holder.GetComponent<Button>().interactable = true;

    }


}
