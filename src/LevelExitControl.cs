/*
 * Moves the player from a one-player level to the chapter screen or main menu, or from a
 * two-player game to the main menu. Each public handler fires the "Exit" trigger on the
 * PanelWhiteHolder animator and starts a coroutine by name. After half a second, that coroutine
 * switches which panels are active, then fires "Exit2". The one-player routes also set isExit and
 * wait another half second before clearing the isLevelOn flag on LevelKeyboardControl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelExitControl : MonoBehaviour
{

    public GameObject CanvasMain;

    public GameObject MainCamera;

    public GameObject PanelInt;

    public Text FollowersAccount; 

    [Space(5)]
    public GameObject PanelSelectChapter;

    public GameObject PanelLevel;

    public GameObject LikesPanel;

    public GameObject PausePanel1P;

    public GameObject LevelLoadingPause;

    /// <summary>
    /// Both one-player handlers set this to true, and nothing in this class sets it back to false.
    /// </summary>
    [HideInInspector]
    public bool isExit;

    [Space(5)]
    public GameObject PanelWhiteHolder;

    [Space(5)]
    public GameObject star1anim;

    public GameObject star2anim;

    public GameObject star3anim;

    [Header("2P")]
    public GameObject Panel2P;

    public GameObject PanelPause;

    public GameObject Panel2PPromoHolder;

    [Space(5)]
    public GameObject[] PanelChapter = new GameObject[1];

    #region 1P
    public void OnClickLevels()
    {
        isExit = true;
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit");
        // The string must match the coroutine's method name exactly, so renaming WaitLevels means
        // updating this string too.
        StartCoroutine("WaitLevels");
    }
    IEnumerator WaitLevels()
    {
        yield return new WaitForSeconds(0.5f);
        MainCamera.GetComponent<SceneControl>().FollowerBtChange();
        CanvasMain.GetComponent<Animator>().SetTrigger("Normal");
        PausePanel1P.SetActive(false);
        LevelLoadingPause.SetActive(false);
        PanelSelectChapter.SetActive(true);
        PanelLevel.SetActive(false);
        // isLevelOn is cleared a full second after the click, while "Exit" fired at the click
        // itself.
        yield return new WaitForSeconds(0.5f);
        LikesPanel.GetComponent<LevelKeyboardControl>().isLevelOn = false;
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit2");
    }

    public void OnClickMenu()
    {
        isExit = true;
        for (int i = 0; i < PanelChapter.Length; i++)
        {
            PanelChapter[i].SetActive(false);
        }
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit");
        StartCoroutine("WaitMenu");
    }
    IEnumerator WaitMenu()
    {
        yield return new WaitForSeconds(0.5f);
        PanelSelectChapter.SetActive(false);
        PanelLevel.SetActive(false);
        PausePanel1P.SetActive(false);
        LevelLoadingPause.SetActive(false);
        MainCamera.GetComponent<SceneControl>().FollowerBtChange();
        CanvasMain.GetComponent<Animator>().SetTrigger("Normal");
        yield return new WaitForSeconds(0.5f);
        LikesPanel.GetComponent<LevelKeyboardControl>().isLevelOn = false;
        PanelInt.SetActive(true);
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit2");
    }
    #endregion
    #region 2P

    public void OnClickMenu2P()
    {
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit");
        // Unlike the one-player handlers, this one leaves isExit unchanged.
        StartCoroutine("waitForMenu2P");

    }

    IEnumerator waitForMenu2P()
    {
        yield return new WaitForSeconds(0.5f);
        Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
        Panel2P.SetActive(false);
        PanelPause.SetActive(false);
        // Concatenating with "" turns the saved follower count into display text.
        FollowersAccount.text = "" + MainCamera.GetComponent<Saves>().sv.Followers;
        Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Off");
        PanelInt.SetActive(true);
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit2");
    }
    #endregion
}
