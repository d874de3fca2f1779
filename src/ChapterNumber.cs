using UnityEngine;

/// <summary>
/// The chapter index of the object it sits on; LevelOpenCtrl.ShowChInfo reads it.
/// </summary>
public class ChapterNumber : MonoBehaviour
{
    public int Number;
}
