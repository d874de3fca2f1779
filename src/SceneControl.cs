/*
 * Switches menu screens and the pause state for the main canvas. Most buttons only set a trigger
 * on the Animator of CanvasMain or PanelLogo, so the transitions themselves live in those
 * controllers. The player name is shown in two labels and stored in the Saves component on the
 * same object, which Saves.Start fills before it calls NameChangeStart. FollowerBt also serves as
 * a pause button: isPause, set by PauseBtChange and cleared by FollowerBtChange, decides whether
 * OnClickAccount opens the account panel or pauses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneControl : MonoBehaviour {

    public GameObject PanelSelectChapterSpecial;

	public GameObject CanvasMain;

	public GameObject PanelSelectChapter;

	public GameObject PanelLogo;

	public GameObject PanelLevel;

    public GameObject LikesPanel;

    public Sprite Pause;
    public Sprite Follower;
    public GameObject FollowerBt;
    public GameObject PausePanel1P;
    public GameObject LevelLoadingPause;

    public Text LogoTextName;

    public Text LikesPanelTextName;

    bool isAccount;

    Image ImageComponent;

    [HideInInspector]
    public bool isPause;

    /// <summary>
    /// An empty name leaves both labels unchanged but stores "insta_player" in the save.
    /// </summary>
    public void NameChange(string PlayerName){
        if (PlayerName != string.Empty)
        {
            LogoTextName.text = PlayerName;
            LikesPanelTextName.text = PlayerName;

            GetComponent<Saves>().sv.PlayerName = PlayerName;
        }
        else
        {
            GetComponent<Saves>().sv.PlayerName = "insta_player";
        }
    }

    public void NameChangeStart(){

        LogoTextName.text = GetComponent<Saves>().sv.PlayerName;
        LikesPanelTextName.text = GetComponent<Saves>().sv.PlayerName;

    }


    public void PauseBtChange(){
        ImageComponent = FollowerBt.GetComponent<Image>();
        ImageComponent.sprite = Pause;
        isPause = true;
    }
    public void FollowerBtChange()
    {
        ImageComponent = FollowerBt.GetComponent<Image>();
        ImageComponent.sprite = Follower;
        isPause = false;
    }

    public void OnClickContBt1P(){
        // Resumes by starting LevelKeyboardControl's "minus2" coroutine by name; OnClickAccount
        // stops it by the same name, so both strings must match the method's name.
        LikesPanel.GetComponent<LevelKeyboardControl>().StartCoroutine("minus2");
        PausePanel1P.SetActive(false);
        LevelLoadingPause.SetActive(false);
    }

	public void OnClickStartIntBt(){
		StartCoroutine("waitForStart");
	}

	/// <summary>
	/// Waits 1.2 s before enabling PanelLogo's Animator, so its animation begins only after that
	/// delay.
	/// </summary>
	IEnumerator waitForStart(){
		yield return new WaitForSeconds(1.2f);
		PanelLogo.GetComponent<Animator>().enabled = true;
	}

	public void OnCLickStartBt(){
		CanvasMain.GetComponent<Animator>().SetTrigger("BlurOFF");
	}

	public void OnClickAccount(){

        if (!isPause)
        {
            PanelLogo.GetComponent<Animator>().SetTrigger("Account");
            isAccount = true;
        }
        else
        {

            // While paused, the account button stops the countdown and shows both pause panels
            // instead of opening the account screen.
            LikesPanel.GetComponent<LevelKeyboardControl>().StopCoroutine("minus2");
            PausePanel1P.SetActive(true);
            LevelLoadingPause.SetActive(true);
        }



	}

	public void OnCLickCrossBt(){
		PanelLogo.GetComponent<Animator>().SetTrigger("AccountOut");
	}
    public void OnClickSettings(){
        PanelLogo.GetComponent<Animator>().SetTrigger("Settings");
    }

    public void OnCliCkCrossBt2(){
        PanelLogo.GetComponent<Animator>().SetTrigger("SettingsOut");
    }

    public void OnClickSPltScrennBt(){
		CanvasMain.GetComponent<Animator>().SetTrigger("RedDoors");
	}

	public void OnClickDownOutBt(){
		CanvasMain.GetComponent<Animator>().SetTrigger("Out");
	}

	public void OnClickCompanyBt(){
		CanvasMain.GetComponent<Animator>().SetTrigger("GreenDoors");
	}

	public void OnClickGreenBackBt(){
		CanvasMain.GetComponent<Animator>().SetTrigger("GreenDoors2");
	}

	public void OnClickRedBackBt(){
		CanvasMain.GetComponent<Animator>().SetTrigger("RedDoors2");
	}

	public void OnClickPlayBt(){
		PanelSelectChapter.SetActive(true);
		CanvasMain.GetComponent<Animator>().SetTrigger("GreenDoors2");
	}

    public void OnClickSpecailBt(){
        PanelSelectChapterSpecial.SetActive(true);
        CanvasMain.GetComponent<Animator>().SetTrigger("GreenDoors2");
    }
}
