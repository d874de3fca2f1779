/*
 * Picks NumberChange distinct random indices into sprites when the level starts, using rejection
 * sampling into a local array.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelBuild : MonoBehaviour {

    [Header("Количество изменяемых объектов уровня")]
    public int NumberChange;
    int randomID;

    Sprite SpriteComponent;

    int check;
    bool check2;
    int ID;

    Image ImageComponent;

    [Header("Список спрайтов для изменяемых объектов")]
    public Sprite[] sprites = new Sprite[9];
    Sprite sprite1;

    [Header("Комбинации ID объектов")]
    public int[] string1 = new int[5];
    public int[] string2 = new int[5];
    public int[] string3 = new int[5];
    public int[] string4 = new int[5];
    public int[] string5 = new int[5];

    int length;
    int length2;

    [Header("Неизменяемые объекты")]
    public Sprite[] spritesNoChange = new Sprite[10];

    public Sprite[] AllSprites = new Sprite[10];

    public void Start()
    {
        // NumberChange must be at least 1 for IDs[0] to exist, and at most sprites.Length, or the
        // loop below never finds a new value.
        int[] IDs = new int[NumberChange];

        length = sprites.Length;

        
        randomID = Random.Range(0, length);
        IDs[0] = randomID;


        for (int i = 1; i < NumberChange; i++)
        {
            check = 0;
            while (check != i)
            {
                check = 0;
                randomID = Random.Range(0, length);

                // check counts the earlier IDs that differ from the candidate, so it equals i only
                // when the candidate is new. With IDs {4, 1} and i = 2, a candidate of 1 gives
                // check 1 and is redrawn, while 6 gives check 2 and is kept.
                for(int c = 0; c < i;c++)
                {
                    if(IDs[c] != randomID)
                    {
                        check = check + 1;
                    }
                }
                if(check == i)
                {
                    IDs[i] = randomID;
                }
            }
        }
    }
}
