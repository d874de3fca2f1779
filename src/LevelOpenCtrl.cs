/*
 * Shows how many more followers the player needs to unlock a chapter or a level, from the
 * thresholds held on Saves minus the current follower count. A level the player can already afford
 * is started instead. Shortfalls of five or more characters are shortened to thousands with one
 * digit after the comma.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelOpenCtrl : MonoBehaviour
{
   public GameObject LvInfoHolder;
   public Text TextLvInfo;
   public GameObject MainCamera;
   public GameObject LevelHolder;
   private int Plus;
   private int LevelNumber;

   /// <summary>
   /// Only chapter 0, or a chapter whose previous chapter object is inactive, shows the shortfall
   /// popup.
   /// </summary>
   public void ShowChInfo()
   {
      LevelNumber = GetComponent<ChapterNumber>().Number;
      
      Plus = MainCamera.GetComponent<Saves>().ChapterUnlock[LevelNumber] - MainCamera.GetComponent<Saves>().sv.Followers;
      
      Debug.Log("Chapter Number : " + LevelNumber);
      
      if ((LevelNumber == 0 || MainCamera.GetComponent<Saves>().Chapters[LevelNumber-1].activeInHierarchy == false))
      {
         // Length counts characters, so 12345 shows "12,3K", while 12050 shows "12K" because its
         // last three digits are 99 or less.
         if (Plus.ToString().Length > 4)
         {
            if (Plus % 1000 > 99)
            {
               TextLvInfo.text = string.Empty + Plus / 1000 + "," + Plus % 1000 / 100 + "K";
            }
            else
            {
               TextLvInfo.text = string.Empty + Plus / 1000 + "K";
            }
            
         }
         else
         {
            TextLvInfo.text = string.Empty + Plus;
         }
         LvInfoHolder.GetComponent<Animator>().SetTrigger("Show");
      }
   }

   public void ShowLvInfo()
   {
      // Converts the one-based level number into an index for LevelButtonsUnLock.
      LevelNumber = LevelHolder.GetComponent<LevelGenerate>().globalLevelNumber-1;
      
      Plus = MainCamera.GetComponent<Saves>().LevelButtonsUnLock[LevelNumber] - MainCamera.GetComponent<Saves>().sv.Followers;
      
      Debug.Log("LevelNumber : " + LevelNumber);

      if (MainCamera.GetComponent<Saves>().sv.Followers >= MainCamera.GetComponent<Saves>().LevelButtonsUnLock[LevelNumber])
      {
         LevelHolder.GetComponent<LevelGenerate> ().LevelStart();
         LevelHolder.GetComponent<LevelGenerate> ().Level1Generate();
      }
      else
      {
         if (Plus.ToString().Length > 4)
         {
            if (Plus % 1000 > 99)
            {
               TextLvInfo.text = string.Empty + Plus / 1000 + "," + Plus % 1000 / 100 + "K";
            }
            else
            {
               TextLvInfo.text = string.Empty + Plus / 1000 + "K";
            }
            
         }
         else
         {
            TextLvInfo.text = string.Empty + Plus;
         }
         LvInfoHolder.GetComponent<Animator>().SetTrigger("Show");
      }
   }
}
