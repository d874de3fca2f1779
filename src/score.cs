/*
 * Shows likes in timer every frame and, 1 s after each enable, counts it down by one until it
 * reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class score : MonoBehaviour {

	public Text timer;

    public int likes = 0;

    private void OnEnable()
    {
        StartCoroutine("minus");

    }

    IEnumerator minus()
    {
        yield return new WaitForSeconds(1.0f);
        while (likes != 0){
            likes = likes - 1;
            // A yielded wait resumes at most once per frame, so 0.006 s gives about one step per
            // frame; 300 likes at 60 fps take about 5 s.
            yield return new WaitForSeconds(0.006f);

        }
    }

    void Update () {
        timer.text = string.Empty + likes;
    }
}
