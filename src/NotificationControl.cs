/*
 * Steps through a queue of popups. Notifications holds them, NotNum is how many to show and
 * NotTimes how many have been shown, so the one on screen is NotTimes-1. StopPanel stays active
 * while a queue runs. Level popups close through NotificationOK, and the last one hides the load
 * panel and starts LevelKeyboardControl's minus2. First-start and language popups close through
 * NotificationOKFirst and start nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NotificationControl : MonoBehaviour
{
    public int NotTimes;
    public int NotNum;
    public GameObject[] Notifications = new GameObject[6];
    [Header("First Start")]
    public GameObject[] NotFirstStart = new GameObject[3];
    public bool isFirstTime;
    public GameObject LikesPanel;
    public GameObject LoadPanel;
    public GameObject StopPanel;
    private int i;
    
    public void NotificationShow()
    {
        StopPanel.SetActive(true);
        Notifications[0].SetActive(true);
        Notifications[0].GetComponent<Animator>().SetTrigger("Show");
        NotTimes++;
    }
    /// <summary>
    /// Copies the three first-start popups into the first slots of Notifications and shows them one
    /// second later.
    /// </summary>
    public void NotificationShowFirstStart()
    {
        
        if (isFirstTime == true)
        {
            StopPanel.SetActive(true);
            for (i=0; i<NotFirstStart.Length; i++) 
            {
                Notifications[i] = NotFirstStart[i];
            }
            NotNum = 3;
            NotTimes = 0;
            StartCoroutine("NotificationFirst");
        }    
    }
    /// <summary>
    /// Needs NotificationShow to have run first, so that NotTimes is at least 1 and points at the
    /// popup on screen.
    /// </summary>
    public void NotificationOK()
    {
        Notifications[NotTimes-1].GetComponent<Animator>().SetTrigger("Out");
        StartCoroutine("Notification");
    }
    public void NotificationOKFirst()
    {
        Notifications[NotTimes-1].GetComponent<Animator>().SetTrigger("Out");
        StartCoroutine("FirstOK");
    }

    /// <summary>
    /// Queues only the first first-start popup, placing it in slot 0.
    /// </summary>
    public void NotificationLang()
    {
        NotNum = 1;
        NotTimes = 0;
        Notifications[0] = NotFirstStart[0];
        StopPanel.SetActive(true);
        NotificationShow();
    }
    IEnumerator NotificationFirst()
    {
        yield return new WaitForSeconds(1f);
        NotificationShow();
    }
    /// <summary>
    /// Waits 0.5 seconds for the out animation, hides the current popup, then shows the next; with
    /// NotNum 3 it shows slots 0, 1 and 2 and then ends the queue.
    /// </summary>
    IEnumerator Notification()
    {
        yield return new WaitForSeconds(0.5f);
        Notifications[NotTimes-1].SetActive(false);
        if (NotTimes < NotNum)
        {
            Notifications[NotTimes].SetActive(true);
            Notifications[NotTimes].GetComponent<Animator>().SetTrigger("Show");
            NotTimes++;
        }
        else
        {
            LoadPanel.SetActive(false);
            // Starts the likes drain that minus1 held back while popups were queued.
            LikesPanel.GetComponent<LevelKeyboardControl> ().StartCoroutine("minus2");
            NotTimes = 0;
            NotNum = 0;
            StopPanel.SetActive(false);

        }
    }
    IEnumerator FirstOK()
    {
        yield return new WaitForSeconds(0.5f);
        Notifications[NotTimes-1].SetActive(false);
        if (NotTimes < NotNum)
        {
            Notifications[NotTimes].SetActive(true);
            Notifications[NotTimes].GetComponent<Animator>().SetTrigger("Show");
            NotTimes++;
        }
        else
        {
            StopPanel.SetActive(false);
            NotTimes = 0;
            NotNum = 0;
        }
    }
}
