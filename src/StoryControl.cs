/*
 * Runs a timed story overlay limited to storyTimes views. OnClickStory starts it, and Update fills
 * Bar over StoryTime seconds. Whether the bar fills or SkipStory is called, the same close runs:
 * the Off trigger, CircleOff on the button once all views are used, and OffWait re-enabling the
 * button two seconds later. RewindStory makes the views available again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoryControl : MonoBehaviour {
    public Image Bar;


    Image ImageComponent;
    public Sprite CircleOff;
    public Sprite StoryCircle;


    public GameObject StoryBt;


    [HideInInspector]
    public float StoryTime;

    [HideInInspector]
    public int storyTimes;

    [HideInInspector]
    public int storyTimesTapped;

    [HideInInspector]
    public bool start;

    float plus;

    [HideInInspector]
    public bool isStoryOn;


    int storyTimesConst;

    /// <summary>
    /// A story shows only while taps remain below storyTimes; the button is disabled while it shows.
    /// </summary>
    public void OnClickStory(){
        Debug.Log("StoryTimes: " + storyTimes);
        if (storyTimesTapped < storyTimes){
            StoryBt.GetComponent<Button>().interactable = false;
            isStoryOn = true;
            storyTimesTapped++;

            Bar.fillAmount = 0;

            GetComponent<Animator>().SetTrigger("Show");

            start = true;

        }
    }

    public void SkipStory(){

        start = false;

        if (storyTimesTapped >= storyTimes)
        {
            ImageComponent = StoryBt.GetComponent<Image>();
            ImageComponent.sprite = CircleOff;
        }

        isStoryOn = false;

        GetComponent<Animator>().SetTrigger("Off");

        StartCoroutine("OffWait");

    }

    /// <summary>
    /// Resets the tap count and sprite but not the button's interactable state, which OffWait
    /// manages.
    /// </summary>
    public void RewindStory(){
        ImageComponent = StoryBt.GetComponent<Image>();
        ImageComponent.sprite = StoryCircle;
        storyTimesTapped = 0;
    }


    void Update () {

        if (start){
            // Each frame adds deltaTime / StoryTime, so the bar fills in StoryTime seconds; with
            // StoryTime 4 and 0.02 s frames it adds 0.005 per frame and fills after 200 frames.
            plus = (1.0f / StoryTime) * Time.deltaTime;
            Bar.fillAmount += plus;
        }

        // This check runs every frame, not only while start is set; resetting the bar to 0 makes
        // the close run once per fill.
        if (Bar.fillAmount >= 1)
        {

            start = false;

            Bar.fillAmount = 0;



            if (storyTimesTapped >= storyTimes)
            {
                ImageComponent = StoryBt.GetComponent<Image>();
                ImageComponent.sprite = CircleOff;
            }

            isStoryOn = false;

            GetComponent<Animator>().SetTrigger("Off");

            StartCoroutine("OffWait");

        }


    }

    IEnumerator OffWait(){
        yield return new WaitForSeconds(2);

        StoryBt.GetComponent<Button>().interactable = true;
    }




}
