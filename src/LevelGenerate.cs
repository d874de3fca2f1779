/*
 * Builds one puzzle level from data set in the Inspector, on a grid of up to five rows of five
 * picture slots that already exists in the scene. LevelStart sets the header images and the level
 * number, turns on the stars earned in the save data, and wires the restart button. Level1Generate
 * pushes the level's settings into the LevelKeyboardControl on LikesPanel and shuffles which
 * picture stands for each changeable ID and the order of the rows. It then turns the logical
 * objects and texts into integers and writes sprites, flip faces, multiplier marks and number
 * labels onto the scene objects, ending by handing the last text value over as the answer. An
 * optional story board is filled from the same picture table and values but keeps its authored row
 * order, and ReStart runs Level1Generate again after a short animation, so each restart gives a
 * new random layout and new random values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Its public fields hold the level's authored data and the scene references that generation writes
/// into. None of these references is checked before use, so every row array read by Level1Generate
/// needs at least five entries, and every slot object needs the components read from it.
/// </summary>
public class LevelGenerate : MonoBehaviour
{

    /// <summary>
    /// Changeable pictures. Each generation reorders their indices at random and takes the first
    /// NumberChange of that order as IDs 1..NumberChange. With NumberChange 3, three of these
    /// entries are chosen at random and the rest go unused for that run. The reorder needs at least
    /// two entries.
    /// </summary>
    [Header("Список спрайтов для изменяемых объектов")]
    public Sprite[] sprites = new Sprite[9];

    /// <summary>
    /// Parallel to sprites: entry k is shown in place of sprites[k] when a slot's layout asks for
    /// the x2 picture. It is read through the same shuffled indices, so it needs at least as many
    /// entries as those indices reach.
    /// </summary>
    [Header("0 не трогать")]
    public Sprite[] spritesX2 = new Sprite[9]; 

    /// <summary>
    /// Mark sprites picked by a slot's layout code. Codes other than 3 index this array directly
    /// for the multiplier object, and code 3 reads index 3 for the square object, so every index
    /// used must exist here.
    /// </summary>
    [Header("Список множителей")]
    public Sprite[] spritesMult = new Sprite[3];

    /// <summary>
    /// Fixed pictures that follow the changeable ones in ID order and are never shuffled. With
    /// NumberChange 4, spritesStatic[0] is ID 5 and spritesStatic[2] is ID 7.
    /// </summary>
    [Header("Неизменяемые объекты")]
    public Sprite[] spritesStatic = new Sprite[10];
    /// <summary>
    /// Takes the same ID positions as spritesStatic, but on the story board. Both tables are filled
    /// in one loop bounded by spritesStatic.Length, so this array needs at least that many entries.
    /// </summary>
    public Sprite[] spritesStaticStory = new Sprite[10];

    /// <summary>
    /// Shown in LevelText as plain digits by LevelStart.
    /// </summary>
    [Header("Номер уровня в главе")]
    public int LevelNumber;
    /// <summary>
    /// Selects the save entries for this level. sv.achiv is read at this index for the stars, while
    /// sv.status is read at this value minus one, so it must be at least 1. It is also copied into
    /// LevelKeyboardControl, where ReStart compares it.
    /// </summary>
    [Header("Глобальный номер уровня")]
    public int globalLevelNumber;
    /// <summary>
    /// Put onto the Image components of Header and StoryHeader by LevelStart.
    /// </summary>
    [Header("Header sprite")]
    public Sprite HeaderSprite;
    public Sprite HeaderStorySprite;
    /// <summary>
    /// Copied into LevelKeyboardControl.isVideoKb on each generation.
    /// </summary>
    [Header("Дополнительно")]
    public bool isVideo = false;
    /// <summary>
    /// When set, Level1Generate shows the story button, resets StoryControl's tap counter and fills
    /// the story board. When clear, only the story button is hidden and the story objects keep
    /// whatever they showed before.
    /// </summary>
    public bool isStory = false;
    /// <summary>
    /// Number of changeable IDs. Besides the 1-10 range, it must not exceed sprites.Length, because
    /// the first NumberChange shuffled indices are read.
    /// </summary>
    [Header("Количество изменяемых объектов уровня")]
    [Range(1, 10)]
    public int NumberChange;
    /// <summary>
    /// Number of authored rows in play; it must be 3 to 5. Displayed rows 1-3 are always copied
    /// from rowOrder, rows 4 and 5 only when this value reaches them, and the row shuffle needs at
    /// least two entries.
    /// </summary>
    [Header("Количество строк")]
    public int NumberString;

    /// <summary>
    /// Picture IDs for each authored row, one per slot. 0 shows NonSprite, 1..NumberChange a
    /// shuffled changeable picture, and higher values a static picture. Any ID has to stay below
    /// NumberChange + spritesStatic.Length + 1.
    /// </summary>
    [Header("Комбинации ID объектов")]
    public int[] string1 = new int[5];
    public int[] string2 = new int[5];
    public int[] string3 = new int[5];
    public int[] string4 = new int[5];
    public int[] string5 = new int[5];

    /// <summary>
    /// Label IDs per slot. 0 leaves the label blank, and k shows the result of logical_text[k-1].
    /// For example, 2 shows the second logical_text entry's number.
    /// </summary>
    [Header("Комбинации ID текстов по строкам")]
    public int[] string1Text = new int[5];
    public int[] string2Text = new int[5];
    public int[] string3Text = new int[5];
    public int[] string4Text = new int[5];
    public int[] string5Text = new int[5];

    /// <summary>
    /// Flip IDs in the same ID space as the picture IDs. A nonzero ID makes the slot clickable,
    /// with arrSprites of that ID as its second face. 0 hides the slot's indicator object and
    /// disables its button.
    /// </summary>
    [Header("Комбинации ID перевертышей")]
    public int[] string1S = new int[5];
    public int[] string2S = new int[5];
    public int[] string3S = new int[5];
    public int[] string4S = new int[5];
    public int[] string5S = new int[5];

    /// <summary>
    /// Mark layout per authored row. It travels with its row, so a row keeps its marks wherever the
    /// shuffle puts it.
    /// </summary>
    [Header("Расстановка множителей (x2,x3,sqr) = (1,2,3, 0 - nonSprite)")]
    public MultiplyersnSqr[] mult = new MultiplyersnSqr[5];
    /// <summary>
    /// Working layouts per displayed row. Their arrays are overwritten element by element on each
    /// generation. Entries for rows beyond NumberString are not rewritten there, yet the multiplier
    /// pass still reads all five.
    /// </summary>
    public MultiplyersnSqr[] multL = new MultiplyersnSqr[5];

    /// <summary>
    /// Handed to NotificationControl in array order. Its Notifications array must have room for
    /// every entry.
    /// </summary>
    public GameObject[] Nots = new GameObject[1];
    /// <summary>
    /// Evaluated front to back into integers, where an entry can refer to the value of an earlier
    /// one by its index. These values feed logical_text and are never shown directly.
    /// </summary>
    [Header("Логические объекты")]
    public LogicalObjects[] logical_objects;
    /// <summary>
    /// Each entry yields one displayable number, and the last entry's number becomes the answer.
    /// </summary>
    [Header("Логический текст")]
    public LogicalText[] logical_text;

    /// <summary>
    /// Copied into StoryControl as StoryTime and storyTimes when isStory is set.
    /// </summary>
    [Space(5)]
    [Header("История")]
    public int Storytime;
    public int Storytimes;

    /// <summary>
    /// Story board picture IDs, used as authored with no row shuffle. They index arrSpritesStory,
    /// so IDs 1..NumberChange show the same randomly chosen pictures as the main board in the same
    /// run.
    /// </summary>
    [Header("Story Комбинации ID объектов")]
    public int[] string1St = new int[5];
    public int[] string2St = new int[5];
    public int[] string3St = new int[5];
    public int[] string4St = new int[5];
    public int[] string5St = new int[5];

    /// <summary>
    /// Story label IDs, read like the main ones against the same logical_textValues, so story
    /// numbers match this run's random values.
    /// </summary>
    [Header("Story Комбинации ID текстов по строкам")]
    public int[] string1TextSt = new int[5];
    public int[] string2TextSt = new int[5];
    public int[] string3TextSt = new int[5];
    public int[] string4TextSt = new int[5];
    public int[] string5TextSt = new int[5];

    /// <summary>
    /// Read directly by the story mark pass; nothing is copied into it.
    /// </summary>
    [Header("Story Расстановка множителей (x2,x3,sqr) = (1,2,3, 0 - nonSprite)")]
    public MultiplyersnSqr[] multSt = new MultiplyersnSqr[5];

    /// <summary>
    /// Starting likes, written to LevelKeyboardControl and to its score text on each generation.
    /// </summary>
    [Header("Likes")]
    public int Likes;
    public int LikesSave;

    /// <summary>
    /// Passed to LevelKeyboardControl unchanged, as are MistakePrice and Minus below.
    /// </summary>
    [Header("Speed")]
    public float speed;

    [Header("Цена ошибки")]
    public int MistakePrice;
    [Header("Minus")]
    [Range(1,100)]
    public int Minus;

    [Header("Text for your likes")]
    public Text score;
    [Header("Text for your answer")]
    public Text answerText;
    [Header("Text for mistake")]
    public Text MistakePriceText;
    /// <summary>
    /// Sprite for ID 0 in both picture tables, and the sprite that hides a multiplier or square
    /// mark.
    /// </summary>
    [Header("NonSprite")]
    public Sprite NonSprite;
    public GameObject TextForMistake;
    /// <summary>
    /// Shown when the save data marks this level done, and hidden otherwise.
    /// </summary>
    [Header("Лайк")]
    public GameObject Like;
    /// <summary>
    /// Holds the NotificationControl that receives Nots.
    /// </summary>
    [Space(5)]
    public GameObject NotificationsHolder;

    public GameObject ButtonEnter;

    [Header("Header уровня")]
    public GameObject Header;
    public GameObject StoryHeader;
    [Header("Текст # уровня")]
    public Text LevelText;

    /// <summary>
    /// Slot objects of displayed row 1 (and rows 2-5 below). Index i matches slot i of that row's
    /// IDs, and each slot needs Image, Button and Spin components.
    /// </summary>
    [Header("Сценичные объекты по строкам")]
    public GameObject[] string1G;
    public GameObject[] string2G;
    public GameObject[] string3G;
    public GameObject[] string4G;
    public GameObject[] string5G;
    /// <summary>
    /// Label per slot, filled from logical_textValues or set empty.
    /// </summary>
    [Header("Сценичный текст по строкам")]
    public Text[] string1T;
    public Text[] string2T;
    public Text[] string3T;
    public Text[] string4T;
    public Text[] string5T;
    /// <summary>
    /// Multiplier mark object per slot. It shows spritesMult for codes other than 3, and NonSprite
    /// for code 3 or for an x2 picture swap.
    /// </summary>
    [Header("Сценические множители по строкам")]
    public GameObject[] String1MG;
    public GameObject[] String2MG;
    public GameObject[] String3MG;
    public GameObject[] String4MG;
    public GameObject[] String5MG;
    /// <summary>
    /// Square mark object per slot. It shows spritesMult[3] only for code 3, and NonSprite
    /// otherwise.
    /// </summary>
    public GameObject[] String1SqrG;
    public GameObject[] String2SqrG;
    public GameObject[] String3SqrG;
    public GameObject[] String4SqrG;
    public GameObject[] String5SqrG;

    /// <summary>
    /// Per-slot objects switched on when the slot has a nonzero flip ID and switched off when it
    /// has none.
    /// </summary>
    public GameObject[] string1Gs;
    public GameObject[] string2Gs;
    public GameObject[] string3Gs;
    public GameObject[] string4Gs;
    public GameObject[] string5Gs;

    /// <summary>
    /// Story board counterparts of the slot, label and mark arrays above, filled only when isStory
    /// is set.
    /// </summary>
    [Space(5)]
    [Header("История")]
    [Header("Сценичные объекты по строкам")]
    public GameObject[] string1GSt;
    public GameObject[] string2GSt;
    public GameObject[] string3GSt;
    public GameObject[] string4GSt;
    public GameObject[] string5GSt;
    [Header("Сценичный текст по строкам")]
    public Text[] string1TSt;
    public Text[] string2TSt;
    public Text[] string3TSt;
    public Text[] string4TSt;
    public Text[] string5TSt;
    [Header("Сценические множители по строкам")]
    public GameObject[] String1MGSt;
    public GameObject[] String2MGSt;
    public GameObject[] String3MGSt;
    public GameObject[] String4MGSt;
    public GameObject[] String5MGSt;
    public GameObject[] String1SqrGSt;
    public GameObject[] String2SqrGSt;
    public GameObject[] String3SqrGSt;
    public GameObject[] String4SqrGSt;
    public GameObject[] String5SqrGSt;

    [Header("Текст для Win")]
    public Text LikesResult;
    public Text FollowersResult;
    /// <summary>
    /// Its Animator receives the BlurON, BlurON2 and ReStart2 triggers from this component.
    /// </summary>
    [Header("Canvas Main")]
    public GameObject CanvasMain;

    /// <summary>
    /// Carries the Saves component whose sv holds achiv and status.
    /// </summary>
    [Header("Main Camera")]
    public GameObject MainCamera;
    /// <summary>
    /// Swapped by waitFor one second after generation starts: the chapter panel is hidden and the
    /// level panel shown.
    /// </summary>
    [Space(5)]
    public GameObject PanelChapter;
    public GameObject PanelLevel;
    /// <summary>
    /// Its StoryControl gets the story timing and a zeroed tap counter when isStory is set.
    /// </summary>
    public GameObject StoryPanel;
    public GameObject StoryBt;
    public Sprite StoryCircle;
    /// <summary>
    /// Holds the LevelKeyboardControl that receives the level settings, the reset flags and the
    /// answer.
    /// </summary>
    [Space(5)]
    public GameObject LikesPanel;

    /// <summary>
    /// Set to the same fill value that LevelKeyboardControl starts with, 1, so the bar begins full.
    /// </summary>
    [Header("Video")]
    public Image VideoBar;
    public GameObject VideoBt;
    public Button ReStartBt;

    /// <summary>
    /// Hidden first in LevelStart, then shown per the saved flags.
    /// </summary>
    [Header("Static Stars")]
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    Text TextComponent;
    /// <summary>
    /// Operands for the non-random branch of the logical object pass; they are read only there.
    /// </summary>
    int Number1;
    int Number2;
    /// <summary>
    /// Kept for the log line; LevelKeyboardControl receives the value again from the table at the
    /// end of Level1Generate.
    /// </summary>
    int answerValue;
    private Vector3 OriginalPos;
    /// <summary>
    /// Scratch picks for the two shuffles.
    /// </summary>
    private int randomNum = 0;
    private int randomID = 0;
    private Sprite SpriteComponent;
    private Image ImageComponent;
    private Sprite sprite1;
    /// <summary>
    /// Loop counters and a scratch index shared by every loop in Level1Generate. Each loop resets
    /// them on entry, so no value carries over from one loop to the next.
    /// </summary>
    private int i = 0, m = 0, num = 0;
    /// <summary>
    /// Set by ReStart and cleared by Level1Generate, so only the first click counts until the board
    /// is rebuilt.
    /// </summary>
    private bool isRestartOnLevel = false;

    /// <summary>
    /// Resets the three stars and then turns each on only if the save data marks it earned for
    /// globalLevelNumber. That index must fall inside sv.achiv. The restart listener is removed
    /// before it is added to ReStartBt, so each call leaves one of this level's.
    /// ReStart guards against doing the work twice.
    /// </summary>
    public void LevelStart()
    {
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);
        // ImageComponent is reused as scratch, first for Header's Image and then for
        // StoryHeader's.
        ImageComponent = Header.GetComponent<Image>();
        ImageComponent.sprite = HeaderSprite;
        ImageComponent = StoryHeader.GetComponent<Image>();
        ImageComponent.sprite = HeaderStorySprite;
        LevelText.text = string.Empty + LevelNumber;
        Debug.Log("achiv Length OnLevel: " + MainCamera.GetComponent<Saves>().sv.achiv.Length);
        Debug.Log("star1 = " + MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star1);
        // All three stars read the same achiv entry, each through a fresh GetComponent call.
        if (MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star1)
        {
            Debug.Log("star1 is on");
            star1.SetActive(true);
        }
        if (MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star2)
        {
            Debug.Log("star2 is on");
            star2.SetActive(true);
        }
        if (MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star3)
        {
            Debug.Log("star3 is on");
            star3.SetActive(true);
        }
        ReStartBt.onClick.RemoveListener(ReStart);
        ReStartBt.onClick.AddListener(ReStart);
        // Fired after the stars are set. The matching BlurON2 comes later from waitFor.
        CanvasMain.GetComponent<Animator>().SetTrigger("BlurON");
    }

    /// <summary>
    /// Rebuilds the whole board with fresh random choices; it is called directly and again by
    /// waitForReStart. Steps run in a fixed order: settings, shuffles, logic values, row copies,
    /// pictures, flip faces, marks, labels, answer. The mark pass replaces some slot Images set by
    /// the picture pass, so swapping those two passes would lose the x2 pictures.
    /// </summary>
    public void Level1Generate()
    {
        // Per-attempt state of the input panel is reset here: skip, answer, start and exit flags
        // go false, and fill goes to 1. This way a restart begins like a first play, with the
        // level's own likes, prices and speed.
        LikesPanel.GetComponent<LevelKeyboardControl>().Likes = Likes;
        LikesPanel.GetComponent<LevelKeyboardControl>().globalLevelNumber = globalLevelNumber;
        LikesPanel.GetComponent<LevelKeyboardControl>().MistakePrice = MistakePrice;
        LikesPanel.GetComponent<LevelKeyboardControl>().Minus = Minus;
        LikesPanel.GetComponent<LevelKeyboardControl>().speed = speed;
        LikesPanel.GetComponent<LevelKeyboardControl>().isSkip = false;
        LikesPanel.GetComponent<LevelKeyboardControl>().AnswerExist = false;
        LikesPanel.GetComponent<LevelKeyboardControl>().isStart = false;
        LikesPanel.GetComponent<LevelKeyboardControl>().isExit = false;
        LikesPanel.GetComponent<LevelKeyboardControl>().fill = 1f;
        LikesPanel.GetComponent<LevelKeyboardControl>().score.text = string.Empty + Likes;
        LikesPanel.GetComponent<LevelKeyboardControl>().isVideoKb = isVideo;
        VideoBar.fillAmount = LikesPanel.GetComponent<LevelKeyboardControl>().fill;
        // status is indexed one lower than achiv, so globalLevelNumber 1 reads status[0].
        if (MainCamera.GetComponent<Saves>().sv.status[globalLevelNumber-1].isDone)
        {
            Like.SetActive(true);
        }
        else
        {
            Like.SetActive(false);
        }
        // The story button's sprite is reset and StoryControl's tap counter set to 0, so a restart
        // also restarts the story taps.
        if (isStory)
        {
            StoryBt.SetActive(true);
            ImageComponent = StoryBt.GetComponent<Image>();
            ImageComponent.sprite = StoryCircle;
            StoryPanel.GetComponent<StoryControl>().storyTimesTapped = 0;
            StoryPanel.GetComponent<StoryControl>().StoryTime = Storytime;
            StoryPanel.GetComponent<StoryControl>().storyTimes = Storytimes;
        }
        else
        {
            StoryBt.SetActive(false);
        }
        // Started by name, so the one-second delay runs while the rest of this method builds the
        // board in the same frame. The panel swap therefore lands on a finished board.
        StartCoroutine("waitFor");
        // Cleared so the next ReStart for this level is accepted again.
        isRestartOnLevel = false;
        LikesPanel.GetComponent<LevelKeyboardControl>().Followers = 0;

        // With an empty Nots, NotNum is left at whatever value it held before.
        if (Nots.Length > 0)
        {
            NotificationsHolder.GetComponent<NotificationControl>().NotNum = Nots.Length;
            for (i = 0; i < Nots.Length; i++)
            {
                NotificationsHolder.GetComponent<NotificationControl>().Notifications[i] = Nots[i];
            }
        }

        // Random ordering of the changeable picture sets. After the shuffle, position k holds the
        // index into sprites and spritesX2 of the picture used for changeable ID k+1. For example,
        // pictureOrder = {4,0,7,...} makes ID 1 use sprites[4] and ID 2 use sprites[0].
        int[] pictureOrder = new int[sprites.Length]; //Создаем  массив [9] перемешанных объектов
        for (i = 0; i < sprites.Length; i++)
        {
            pictureOrder[i] = i;
        }
        // Each position swaps with a randomly chosen different position. Because a different
        // partner must exist, sprites needs at least two entries for the retry loop to end. Only
        // the final arrangement is read.
        for (i = 0; i < sprites.Length; i++)
        {
            randomID = Random.Range(0, sprites.Length);
            while (randomID == i)
            {
                randomID = Random.Range(0, sprites.Length);
            }
            int temp = pictureOrder[randomID];
            pictureOrder[randomID] = pictureOrder[i];
            pictureOrder[i] = temp;
        }

        // Row numbers are 1-based here, because the copy blocks below compare rowOrder against 1..5.
        // rowOrder[k] says which authored row (string1..string5) fills displayed row k+1.
        int[] rowOrder = new int[NumberString]; //Создаем  перемешанные строки
        for (i = 0; i < NumberString; i++)
        {
            rowOrder[i] = i + 1;
        }
        // Same swap scheme over the 1-based row numbers, so NumberString must be at least 2 here.
        for (i = 0; i < NumberString; i++)
        {
            randomNum = Random.Range(0, NumberString);
            while (randomNum == i)
            {
                randomNum = Random.Range(0, NumberString);
            }
            int temp = rowOrder[randomNum];
            rowOrder[randomNum] = rowOrder[i];
            rowOrder[i] = temp;
        }

        // Lookup table by ID: index 0 is NonSprite, then the shuffled changeable pictures, then
        // the statics in order. For example, NumberChange 2, pictureOrder {5,1,...} and ten
        // statics give arrSprites[1]=sprites[5], [2]=sprites[1] and [3]..[12]=spritesStatic[0..9],
        // for a length of 13.
        Sprite[] arrSprites = new Sprite[NumberChange + spritesStatic.Length + 1]; //Создаем массив изменяемых объектов
        // Shares the changeable part with arrSprites, so story IDs 1..NumberChange match the main
        // board's pictures. Its static part comes from spritesStaticStory.
        Sprite[] arrSpritesStory = new Sprite[NumberChange + spritesStaticStory.Length + 1]; //Создаем массив изменяемых объектов
        // Only changeable IDs get an x2 picture, and index 0 is never set. An x2 layout therefore
        // only has a picture to show on a slot whose ID is 1..NumberChange.
        Sprite[] arrSpritesX2 = new Sprite[NumberChange + 1]; //Создаем массив для ответа x2
        for (i = 0; i < NumberChange; i++)
        {
            num = pictureOrder[i];
            SpriteComponent = sprites[num]; // Присваиваем массиву изменяемых объектов необходимые значения
            arrSprites[i + 1] = SpriteComponent;
            arrSpritesStory[i + 1] = SpriteComponent;
            SpriteComponent = spritesX2[num];
            arrSpritesX2[i + 1] = SpriteComponent;
        }
        for (i = 0; i < spritesStatic.Length; i++)
        {
            SpriteComponent = spritesStatic[i];
            arrSprites[NumberChange + i + 1] = SpriteComponent;
            SpriteComponent = spritesStaticStory[i];
            arrSpritesStory[NumberChange + i + 1] = SpriteComponent;
        }
        arrSprites[0] = NonSprite;
        arrSpritesStory[0] = NonSprite;


        // Values are filled strictly in order, so a reference to index j reads a finished value
        // only when j is less than i. A later index still reads the array's default 0.
        int[] logical_objectsValues = new int[logical_objects.Length];
        for (i = 0; i < logical_objects.Length; i++)
        {
            // Min and Max are literal bounds, or indexes of earlier values when isObject1 or
            // isObject2 is set. Random.Range with integers excludes Max, so Min 2 and Max 5 give
            // 2, 3 or 4, and equal bounds give Min.
            if (logical_objects[i].isRandom)
            {
                int Min;
                if (logical_objects[i].isObject1)
                {
                    Min = logical_objectsValues[logical_objects[i].Min];
                }
                else
                {
                    Min = logical_objects[i].Min;
                }
                int Max;
                if (logical_objects[i].isObject2)
                {
                    Max = logical_objectsValues[logical_objects[i].Max];
                }
                else
                {
                    Max = logical_objects[i].Max;
                }

                logical_objectsValues[i] = Random.Range(Min, Max);
            }
            else
            {
                // isObject21 and isObject22 turn Num1 and Num2 into indexes of earlier values.
                // acting "+" adds and "-" subtracts, and any other string, including an empty one,
                // multiplies. For example, Num1 pointing at a value of 3 with a literal Num2 of 4
                // and acting "*" stores 12.
                if (logical_objects[i].isObject21)
                {
                    Number1 = logical_objectsValues[logical_objects[i].Num1];
                }
                else
                {
                    Number1 = logical_objects[i].Num1;
                }
                if (logical_objects[i].isObject22)
                {
                    Number2 = logical_objectsValues[logical_objects[i].Num2];
                }
                else
                {
                    Number2 = logical_objects[i].Num2;
                }
                if (logical_objects[i].acting == "+")
                {
                    logical_objectsValues[i] = Number1 + Number2;
                }
                else if (logical_objects[i].acting == "-")
                {
                    logical_objectsValues[i] = Number1 - Number2;
                }
                else
                {
                    logical_objectsValues[i] = Number1 * Number2;
                }
            }
        }
        // Logged with 1-based numbering, so "Logical object 1" is index 0.
        for (i = 0; i < logical_objectsValues.Length; i++)
        {
            Debug.Log("Logical object " + (i + 1) + " = " + logical_objectsValues[i]);
        }

        // One longer than logical_text, so index 0 stays 0 for blank labels and entry k lands at
        // k+1, matching the label IDs.
        int[] logical_textValues = new int[logical_text.Length + 1];
        for (i = 0; i < logical_text.Length; i++)
        {
            int Num1;
            int Num2;
            // Each operand is a literal or an index into logical_objectsValues, chosen by its
            // isObject flag.
            if (logical_text[i].isObject1)
            {
                Num1 = logical_objectsValues[logical_text[i].Num1];
            }
            else
            {
                Num1 = logical_text[i].Num1;
            }
            if (logical_text[i].isObject2)
            {
                Num2 = logical_objectsValues[logical_text[i].Num2];
            }
            else
            {
                Num2 = logical_text[i].Num2;
            }

            // Only the first set flag of each group applies: doubling wins over tripling, and
            // tripling wins over squaring. For example, Num1 5 with isX3 gives 15, and with only
            // isSqr it gives 25.
            if (logical_text[i].isX2)
            {
                Num1 = Num1 * 2;
            }
            else if (logical_text[i].isX3)
            {
                Num1 = Num1 * 3;
            }
            else if (logical_text[i].isSqr)
            {
                Num1 = Num1 * Num1;
            }
            if (logical_text[i].isX22)
            {
                Num2 = Num2 * 2;
            }
            else if (logical_text[i].isX32)
            {
                Num2 = Num2 * 3;
            }
            else if (logical_text[i].isSqr2)
            {
                Num2 = Num2 * Num2;
            }

            // Any acting other than the three operators stores Num1 alone and ignores Num2. Worked
            // case: Num1 4 squared to 16 and Num2 3 doubled to 6 with acting "-" store 10.
            if (logical_text[i].acting == "+")
            {
                logical_textValues[i + 1] = Num1 + Num2;
            }
            else if (logical_text[i].acting == "-")
            {
                logical_textValues[i + 1] = Num1 - Num2;
            }
            else if (logical_text[i].acting == "*")
            {
                logical_textValues[i + 1] = Num1 * Num2;
            }
            else
            {
                logical_textValues[i + 1] = Num1;
            }
        }
        // The answer is the last logical_text entry's value. With an empty logical_text it is the
        // reserved slot 0, which holds 0.
        num = logical_textValues.Length - 1;
        answerValue = logical_textValues[num];
        Debug.Log("answer value = " + answerValue);

        // Rows in displayed order. A row beyond NumberString stays all zero, so its slots end up
        // with NonSprite, no flip face, a disabled button and a blank label.
        int[] string1New = new int[5]; //Создаем массивы
        int[] string2New = new int[5];
        int[] string3New = new int[5];
        int[] string4New = new int[5];
        int[] string5New = new int[5];

        int[] string1TextNew = new int[5];
        int[] string2TextNew = new int[5];
        int[] string3TextNew = new int[5];
        int[] string4TextNew = new int[5];
        int[] string5TextNew = new int[5];

        int[] string1SNew = new int[5];
        int[] string2SNew = new int[5];
        int[] string3SNew = new int[5];
        int[] string4SNew = new int[5];
        int[] string5SNew = new int[5];

        #region Перемешка объектов на картинках
        // Copies the authored row picked by rowOrder[0] into displayed row 1: picture IDs, flip-card
        // IDs, text IDs and its multiplier layout all move together, so a row keeps its own marks
        // and numbers wherever it lands. The following blocks do the same for displayed rows 2 to
        // 5.
        if (rowOrder[0] == 1)
        {
            // Copies go element by element into these fresh arrays and into multL's existing
            // arrays, so the authored rows and mult are left unchanged for the next restart's
            // shuffle.
            for (i = 0; i < string1.Length; i++)
            {
                string1SNew[i] = string1S[i];
                string1New[i] = string1[i];
                string1TextNew[i] = string1Text[i];
            }
            // Copies five codes and five flags, so both mult and multL entries need isImageX2
            // arrays of at least five.
            for (m = 0; m < 5; m++)
            {
                multL[0].stringM[m] = mult[0].stringM[m];
                multL[0].isImageX2[m] = mult[0].isImageX2[m];
            }
        }
        else if (rowOrder[0] == 2)
        {
            for (i = 0; i < string2.Length; i++)
            {
                string1SNew[i] = string2S[i];
                string1New[i] = string2[i];
                string1TextNew[i] = string2Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[0].stringM[m] = mult[1].stringM[m];
                multL[0].isImageX2[m] = mult[1].isImageX2[m];
            }
        }
        else if (rowOrder[0] == 3)
        {
            for (i = 0; i < string3.Length; i++)
            {
                string1SNew[i] = string3S[i];
                string1New[i] = string3[i];
                string1TextNew[i] = string3Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[0].stringM[m] = mult[2].stringM[m];
                multL[0].isImageX2[m] = mult[2].isImageX2[m];
            }
        }
        else if (rowOrder[0] == 4)
        {
            for (i = 0; i < string4.Length; i++)
            {
                string1SNew[i] = string4S[i];
                string1New[i] = string4[i];
                string1TextNew[i] = string4Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[0].stringM[m] = mult[3].stringM[m];
                multL[0].isImageX2[m] = mult[3].isImageX2[m];
            }
        }
        else if (rowOrder[0] == 5)
        {
            for (i = 0; i < string5.Length; i++)
            {
                string1SNew[i] = string5S[i];
                string1New[i] = string5[i];
                string1TextNew[i] = string5Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[0].stringM[m] = mult[4].stringM[m];
                multL[0].isImageX2[m] = mult[4].isImageX2[m];
            }
        }
        if (rowOrder[1] == 1)
        {
            for (i = 0; i < string1.Length; i++)
            {
                string2SNew[i] = string1S[i];
                string2New[i] = string1[i];
                string2TextNew[i] = string1Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[1].stringM[m] = mult[0].stringM[m];
                multL[1].isImageX2[m] = mult[0].isImageX2[m];
            }
        }
        else if (rowOrder[1] == 2)
        {
            for (i = 0; i < string2.Length; i++)
            {
                string2SNew[i] = string2S[i];
                string2New[i] = string2[i];
                string2TextNew[i] = string2Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[1].stringM[m] = mult[1].stringM[m];
                multL[1].isImageX2[m] = mult[1].isImageX2[m];
            }
        }
        else if (rowOrder[1] == 3)
        {
            for (i = 0; i < string3.Length; i++)
            {
                string2SNew[i] = string3S[i];
                string2New[i] = string3[i];
                string2TextNew[i] = string3Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[1].stringM[m] = mult[2].stringM[m];
                multL[1].isImageX2[m] = mult[2].isImageX2[m];
            }
        }
        else if (rowOrder[1] == 4)
        {
            for (i = 0; i < string4.Length; i++)
            {
                string2SNew[i] = string4S[i];
                string2New[i] = string4[i];
                string2TextNew[i] = string4Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[1].stringM[m] = mult[3].stringM[m];
                multL[1].isImageX2[m] = mult[3].isImageX2[m];
            }
        }
        else if (rowOrder[1] == 5)
        {
            for (i = 0; i < string5.Length; i++)
            {
                string2SNew[i] = string5S[i];
                string2New[i] = string5[i];
                string2TextNew[i] = string5Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[1].stringM[m] = mult[4].stringM[m];
                multL[1].isImageX2[m] = mult[4].isImageX2[m];
            }
        }
        if (rowOrder[2] == 1)
        {
            for (i = 0; i < string1.Length; i++)
            {
                string3SNew[i] = string1S[i];
                string3New[i] = string1[i];
                string3TextNew[i] = string1Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[2].stringM[m] = mult[0].stringM[m];
                multL[2].isImageX2[m] = mult[0].isImageX2[m];
            }
        }
        else if (rowOrder[2] == 2)
        {
            for (i = 0; i < string2.Length; i++)
            {
                string3SNew[i] = string2S[i];
                string3New[i] = string2[i];
                string3TextNew[i] = string2Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[2].stringM[m] = mult[1].stringM[m];
                multL[2].isImageX2[m] = mult[1].isImageX2[m];
            }
        }
        else if (rowOrder[2] == 3)
        {
            for (i = 0; i < string3.Length; i++)
            {
                string3SNew[i] = string3S[i];
                string3New[i] = string3[i];
                string3TextNew[i] = string3Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[2].stringM[m] = mult[2].stringM[m];
                multL[2].isImageX2[m] = mult[2].isImageX2[m];
            }
        }
        else if (rowOrder[2] == 4)
        {
            for (i = 0; i < string4.Length; i++)
            {
                string3SNew[i] = string4S[i];
                string3New[i] = string4[i];
                string3TextNew[i] = string4Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[2].stringM[m] = mult[3].stringM[m];
                multL[2].isImageX2[m] = mult[3].isImageX2[m];
            }
        }
        else if (rowOrder[2] == 5)
        {
            for (i = 0; i < string5.Length; i++)
            {
                string3SNew[i] = string5S[i];
                string3New[i] = string5[i];
                string3TextNew[i] = string5Text[i];
            }
            for (m = 0; m < 5; m++)
            {
                multL[2].stringM[m] = mult[4].stringM[m];
                multL[2].isImageX2[m] = mult[4].isImageX2[m];
            }
        }
        // Row 4, and row 5 below, are copied only when NumberString reaches them, because rowOrder
        // has only NumberString entries.
        if (4 <= NumberString)
        {
            if (rowOrder[3] == 1)
            {
                for (i = 0; i < string1.Length; i++)
                {
                    string4SNew[i] = string1S[i];
                    string4New[i] = string1[i];
                    string4TextNew[i] = string1Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[3].stringM[m] = mult[0].stringM[m];
                    multL[3].isImageX2[m] = mult[0].isImageX2[m];
                }
            }
            else if (rowOrder[3] == 2)
            {
                for (i = 0; i < string2.Length; i++)
                {
                    string4SNew[i] = string2S[i];
                    string4New[i] = string2[i];
                    string4TextNew[i] = string2Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[3].stringM[m] = mult[1].stringM[m];
                    multL[3].isImageX2[m] = mult[1].isImageX2[m];
                }
            }
            else if (rowOrder[3] == 3)
            {
                for (i = 0; i < string3.Length; i++)
                {
                    string4SNew[i] = string3S[i];
                    string4New[i] = string3[i];
                    string4TextNew[i] = string3Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[3].stringM[m] = mult[2].stringM[m];
                    multL[3].isImageX2[m] = mult[2].isImageX2[m];
                }
            }
            else if (rowOrder[3] == 4)
            {
                for (i = 0; i < string4.Length; i++)
                {
                    string4SNew[i] = string4S[i];
                    string4New[i] = string4[i];
                    string4TextNew[i] = string4Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[3].stringM[m] = mult[3].stringM[m];
                    multL[3].isImageX2[m] = mult[3].isImageX2[m];
                }
            }
            else if (rowOrder[3] == 5)
            {
                for (i = 0; i < string5.Length; i++)
                {
                    string4SNew[i] = string5S[i];
                    string4New[i] = string5[i];
                    string4TextNew[i] = string5Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[3].stringM[m] = mult[4].stringM[m];
                    multL[3].isImageX2[m] = mult[4].isImageX2[m];
                }
            }
        }
        if (NumberString == 5)
        {
            if (rowOrder[4] == 1)
            {
                for (i = 0; i < string1.Length; i++)
                {
                    string5SNew[i] = string1S[i];
                    string5New[i] = string1[i];
                    string5TextNew[i] = string1Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[4].stringM[m] = mult[0].stringM[m];
                    multL[4].isImageX2[m] = mult[0].isImageX2[m];
                }
            }
            else if (rowOrder[4] == 2)
            {
                for (i = 0; i < string2.Length; i++)
                {
                    string5SNew[i] = string2S[i];
                    string5New[i] = string2[i];
                    string5TextNew[i] = string2Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[4].stringM[m] = mult[1].stringM[m];
                    multL[4].isImageX2[m] = mult[1].isImageX2[m];
                }
            }
            else if (rowOrder[4] == 3)
            {
                for (i = 0; i < string3.Length; i++)
                {
                    string5SNew[i] = string3S[i];
                    string5New[i] = string3[i];
                    string5TextNew[i] = string3Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[4].stringM[m] = mult[2].stringM[m];
                    multL[4].isImageX2[m] = mult[2].isImageX2[m];
                }
            }
            else if (rowOrder[4] == 4)
            {
                for (i = 0; i < string4.Length; i++)
                {
                    string5SNew[i] = string4S[i];
                    string5New[i] = string4[i];
                    string5TextNew[i] = string4Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[4].stringM[m] = mult[3].stringM[m];
                    multL[4].isImageX2[m] = mult[3].isImageX2[m];
                }
            }
            else if (rowOrder[4] == 5)
            {
                for (i = 0; i < string5.Length; i++)
                {
                    string5SNew[i] = string5S[i];
                    string5New[i] = string5[i];
                    string5TextNew[i] = string5Text[i];
                }
                for (m = 0; m < 5; m++)
                {
                    multL[4].stringM[m] = mult[4].stringM[m];
                    multL[4].isImageX2[m] = mult[4].isImageX2[m];
                }
            }
        }
        #endregion

        #region Присваиваем объектам спрайты
        // ID 0 reads arrSprites[0], which is NonSprite, so both branches do the same lookup. Any
        // ID past the end of arrSprites throws here.
        for (i = 0; i < string1New.Length; i++) //Для инициализации картинок
        {
            num = string1New[i];
            if (num != 0)
            {
                SpriteComponent = arrSprites[num];
                ImageComponent = string1G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
            else
            {
                SpriteComponent = arrSprites[0];
                ImageComponent = string1G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
        }
        // The loop bound is row 1's length; every row array is created with five entries, so the
        // bound matches.
        for (i = 0; i < string1New.Length; i++) //Для инициализации картинок
        {
            num = string2New[i];
            if (num != 0)
            {
                SpriteComponent = arrSprites[num];
                ImageComponent = string2G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
            else
            {
                SpriteComponent = arrSprites[0];
                ImageComponent = string2G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
        }
        for (i = 0; i < string3New.Length; i++) //Для инициализации картинок
        {
            num = string3New[i];
            if (num != 0)
            {
                SpriteComponent = arrSprites[num];
                ImageComponent = string3G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
            else
            {
                SpriteComponent = arrSprites[0];
                ImageComponent = string3G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
        }
        for (i = 0; i < string4New.Length; i++) //Для инициализации картинок
        {
            num = string4New[i];
            if (num != 0)
            {
                SpriteComponent = arrSprites[num];
                ImageComponent = string4G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
            else
            {
                SpriteComponent = arrSprites[0];
                ImageComponent = string4G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
        }
        for (i = 0; i < string5New.Length; i++) //Для инициализации картинок
        {
            num = string5New[i];
            if (num != 0)
            {
                SpriteComponent = arrSprites[num];
                ImageComponent = string5G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
            else
            {
                SpriteComponent = arrSprites[0];
                ImageComponent = string5G[i].GetComponent<Image>();
                ImageComponent.sprite = SpriteComponent;
            }
        }

        #region Присваиваем историческим объектам спрайты
        // Story rows are read straight from their authored arrays and the story table, with no
        // shuffle.
        if (isStory)
        {
            for (i = 0; i < string1St.Length; i++) //Для инициализации картинок
            {
                num = string1St[i];
                if (num != 0)
                {
                    SpriteComponent = arrSpritesStory[num];
                    ImageComponent = string1GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
                else
                {
                    SpriteComponent = arrSpritesStory[0];
                    ImageComponent = string1GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
            }
            for (i = 0; i < string2St.Length; i++) //Для инициализации картинок
            {
                num = string2St[i];
                if (num != 0)
                {
                    SpriteComponent = arrSpritesStory[num];
                    ImageComponent = string2GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
                else
                {
                    SpriteComponent = arrSpritesStory[0];
                    ImageComponent = string2GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
            }
            for (i = 0; i < string3St.Length; i++) //Для инициализации картинок
            {
                num = string3St[i];
                if (num != 0)
                {
                    SpriteComponent = arrSpritesStory[num];
                    ImageComponent = string3GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
                else
                {
                    SpriteComponent = arrSpritesStory[0];
                    ImageComponent = string3GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
            }
            for (i = 0; i < string4St.Length; i++) //Для инициализации картинок
            {
                num = string4St[i];
                if (num != 0)
                {
                    SpriteComponent = arrSpritesStory[num];
                    ImageComponent = string4GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
                else
                {
                    SpriteComponent = arrSpritesStory[0];
                    ImageComponent = string4GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
            }
            for (i = 0; i < string5St.Length; i++) //Для инициализации картинок
            {
                num = string5St[i];
                if (num != 0)
                {
                    SpriteComponent = arrSpritesStory[num];
                    ImageComponent = string5GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
                else
                {
                    SpriteComponent = arrSpritesStory[0];
                    ImageComponent = string5GSt[i].GetComponent<Image>();
                    ImageComponent.sprite = SpriteComponent;
                }
            }
        }
        #endregion

        #region Отключаем лишнние объекты
        // Runs after the picture pass, so Spin1 gets the plain picture and Spin2 the flip picture,
        // both from arrSprites. isSpin is cleared on every slot so a restart shows faces
        // unflipped, and the x2 swap below changes only the Image, not Spin1.
        for (i = 0; i < 5; i++) //Для блокировки лишних объектов
        {
            num = string1SNew[i];
            string1G[i].GetComponent<Spin>().isSpin = false;
            if (num != 0)
            {
                string1Gs[i].SetActive(true);
                string1G[i].GetComponent<Spin>().Spin1 = arrSprites[string1New[i]];
                string1G[i].GetComponent<Spin>().Spin2 = arrSprites[string1SNew[i]];
                string1G[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                string1Gs[i].SetActive(false);
                string1G[i].GetComponent<Button>().interactable = false;
            }
        }
        for (i = 0; i < 5; i++) //Для блокировки лишних объектов
        {
            num = string2SNew[i];
            string2G[i].GetComponent<Spin>().isSpin = false;
            if (num != 0)
            {
                string2Gs[i].SetActive(true);
                string2G[i].GetComponent<Spin>().Spin1 = arrSprites[string2New[i]];
                string2G[i].GetComponent<Spin>().Spin2 = arrSprites[string2SNew[i]];
                string2G[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                string2Gs[i].SetActive(false);
                string2G[i].GetComponent<Button>().interactable = false;
            }
        }
        for (i = 0; i < 5; i++) //Для блокировки лишних объектов
        {
            num = string3SNew[i];
            string3G[i].GetComponent<Spin>().isSpin = false;
            if (num != 0)
            {
                string3Gs[i].SetActive(true);
                string3G[i].GetComponent<Spin>().Spin1 = arrSprites[string3New[i]];
                string3G[i].GetComponent<Spin>().Spin2 = arrSprites[string3SNew[i]];
                string3G[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                string3Gs[i].SetActive(false);
                string3G[i].GetComponent<Button>().interactable = false;
            }
        }
        for (i = 0; i < 5; i++) //Для блокировки лишних объектов
        {
            num = string4SNew[i];
            string4G[i].GetComponent<Spin>().isSpin = false;
            if (num != 0)
            {
                string4Gs[i].SetActive(true);
                string4G[i].GetComponent<Spin>().Spin1 = arrSprites[string4New[i]];
                string4G[i].GetComponent<Spin>().Spin2 = arrSprites[string4SNew[i]];
                string4G[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                string4Gs[i].SetActive(false);
                string4G[i].GetComponent<Button>().interactable = false;
            }
        }
        for (i = 0; i < 5; i++) //Для блокировки лишних объектов
        {
            num = string5SNew[i];
            string5G[i].GetComponent<Spin>().isSpin = false;
            if (num != 0)
            {
                string5Gs[i].SetActive(true);
                string5G[i].GetComponent<Spin>().Spin1 = arrSprites[string5New[i]];
                string5G[i].GetComponent<Spin>().Spin2 = arrSprites[string5SNew[i]];
                string5G[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                string5Gs[i].SetActive(false);
                string5G[i].GetComponent<Button>().interactable = false;
            }
        }
        #endregion

        #region Присваиваем множителям спрайты
        // Code 3 shows spritesMult[3] on the square object and clears the multiplier mark.
        // Otherwise the square object is cleared, and code 1 with isImageX2 swaps the slot picture
        // for its x2 version and clears the mark. Any other case puts spritesMult[code] on the
        // mark, so code 1 without isImageX2 shows spritesMult[1] beside the plain picture.
        for (i = 0; i < 5; i++)
        {
            if (multL[0].stringM[i] == 3)
            {
                ImageComponent = String1SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = spritesMult[3];
                ImageComponent = String1MG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
            }
            else
            {
                ImageComponent = String1SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
                // The x2 picture is looked up by the slot's picture ID, so it follows the same
                // shuffled picture choice.
                if (multL[0].stringM[i] == 1 && multL[0].isImageX2[i])
                {
                    ImageComponent = string1G[i].GetComponent<Image>();
                    ImageComponent.sprite = arrSpritesX2[string1New[i]];
                    ImageComponent = String1MG[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String1MG[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[multL[0].stringM[i]];
                }
            }
        }
        for (i = 0; i < 5; i++)
        {
            if (multL[1].stringM[i] == 3)
            {
                ImageComponent = String2SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = spritesMult[3];
                ImageComponent = String2MG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
            }
            else
            {
                ImageComponent = String2SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
                if (multL[1].stringM[i] == 1 && multL[1].isImageX2[i])
                {
                    ImageComponent = string2G[i].GetComponent<Image>();
                    ImageComponent.sprite = arrSpritesX2[string2New[i]];
                    ImageComponent = String2MG[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String2MG[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[multL[1].stringM[i]];
                }
            }
        }
        for (i = 0; i < 5; i++)
        {
            if (multL[2].stringM[i] == 3)
            {
                ImageComponent = String3SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = spritesMult[3];
                ImageComponent = String3MG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
            }
            else
            {
                ImageComponent = String3SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
                if (multL[2].stringM[i] == 1 && multL[2].isImageX2[i])
                {
                    ImageComponent = string3G[i].GetComponent<Image>();
                    ImageComponent.sprite = arrSpritesX2[string3New[i]];
                    ImageComponent = String3MG[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String3MG[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[multL[2].stringM[i]];
                }
            }
        }
        for (i = 0; i < 5; i++)
        {
            if (multL[3].stringM[i] == 3)
            {
                ImageComponent = String4SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = spritesMult[3];
                ImageComponent = String4MG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
            }
            else
            {
                ImageComponent = String4SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
                if (multL[3].stringM[i] == 1 && multL[3].isImageX2[i])
                {
                    ImageComponent = string4G[i].GetComponent<Image>();
                    ImageComponent.sprite = arrSpritesX2[string4New[i]];
                    ImageComponent = String4MG[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String4MG[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[multL[3].stringM[i]];
                }
            }
        }
        for (i = 0; i < 5; i++)
        {
            if (multL[4].stringM[i] == 3)
            {
                ImageComponent = String5SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = spritesMult[3];
                ImageComponent = String5MG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
            }
            else
            {
                ImageComponent = String5SqrG[i].GetComponent<Image>();
                ImageComponent.sprite = NonSprite;
                if (multL[4].stringM[i] == 1 && multL[4].isImageX2[i])
                {
                    ImageComponent = string5G[i].GetComponent<Image>();
                    ImageComponent.sprite = arrSpritesX2[string5New[i]];
                    ImageComponent = String5MG[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String5MG[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[multL[4].stringM[i]];
                }
            }
        }

        #region Историческая расстановка множителей
        // Marks come from multSt directly, and x2 pictures come from the same arrSpritesX2 as the
        // main board.
        if (isStory)
        {
            for (i = 0; i < 5; i++)
            {
                if (multSt[0].stringM[i] == 3)
                {
                    ImageComponent = String1SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[3];
                    ImageComponent = String1MGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String1SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                    if (multSt[0].stringM[i] == 1 && multSt[0].isImageX2[i])
                    {
                        ImageComponent = string1GSt[i].GetComponent<Image>();
                        ImageComponent.sprite = arrSpritesX2[string1St[i]];
                        ImageComponent = String1MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = NonSprite;
                    }
                    else
                    {
                        ImageComponent = String1MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = spritesMult[multSt[0].stringM[i]];
                    }
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (multSt[1].stringM[i] == 3)
                {
                    ImageComponent = String2SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[3];
                    ImageComponent = String2MGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String2SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                    if (multSt[1].stringM[i] == 1 && multSt[1].isImageX2[i])
                    {
                        ImageComponent = string2GSt[i].GetComponent<Image>();
                        ImageComponent.sprite = arrSpritesX2[string2St[i]];
                        ImageComponent = String2MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = NonSprite;
                    }
                    else
                    {
                        ImageComponent = String2MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = spritesMult[multSt[1].stringM[i]];
                    }
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (multSt[2].stringM[i] == 3)
                {
                    ImageComponent = String3SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[3];
                    ImageComponent = String3MGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String3SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                    if (multSt[2].stringM[i] == 1 && multSt[2].isImageX2[i])
                    {
                        ImageComponent = string3GSt[i].GetComponent<Image>();
                        ImageComponent.sprite = arrSpritesX2[string3St[i]];
                        ImageComponent = String3MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = NonSprite;
                    }
                    else
                    {
                        ImageComponent = String3MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = spritesMult[multSt[2].stringM[i]];
                    }
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (multSt[3].stringM[i] == 3)
                {
                    ImageComponent = String4SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[3];
                    ImageComponent = String4MGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String4SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                    if (multSt[3].stringM[i] == 1 && multSt[3].isImageX2[i])
                    {
                        ImageComponent = string4GSt[i].GetComponent<Image>();
                        ImageComponent.sprite = arrSpritesX2[string4St[i]];
                        ImageComponent = String4MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = NonSprite;
                    }
                    else
                    {
                        ImageComponent = String4MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = spritesMult[multSt[3].stringM[i]];
                    }
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (multSt[4].stringM[i] == 3)
                {
                    ImageComponent = String5SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = spritesMult[3];
                    ImageComponent = String5MGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                }
                else
                {
                    ImageComponent = String5SqrGSt[i].GetComponent<Image>();
                    ImageComponent.sprite = NonSprite;
                    if (multSt[4].stringM[i] == 1 && multSt[4].isImageX2[i])
                    {
                        ImageComponent = string5GSt[i].GetComponent<Image>();
                        ImageComponent.sprite = arrSpritesX2[string5St[i]];
                        ImageComponent = String5MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = NonSprite;
                    }
                    else
                    {
                        ImageComponent = String5MGSt[i].GetComponent<Image>();
                        ImageComponent.sprite = spritesMult[multSt[4].stringM[i]];
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Расставлем значения на картинки
        // Text ID 0 leaves the label blank. Any other ID indexes logical_textValues, so it must be
        // at most logical_text.Length.
        for (i = 0; i < string1TextNew.Length; i++) //Для инициализации текста
        {
            num = string1TextNew[i];
            if (num != 0)
            {
                string1T[i].text = string.Empty + logical_textValues[num];
            }
            else
            {
                string1T[i].text = string.Empty;
            }
        }
        for (i = 0; i < string1TextNew.Length; i++) //Для инициализации текста
        {
            num = string2TextNew[i];
            if (num != 0)
            {
                string2T[i].text = string.Empty + logical_textValues[num];
            }
            else
            {
                string2T[i].text = string.Empty;
            }
        }
        for (i = 0; i < string1TextNew.Length; i++) //Для инициализации текста
        {
            num = string3TextNew[i];
            if (num != 0)
            {
                string3T[i].text = string.Empty + logical_textValues[num];
            }
            else
            {
                string3T[i].text = string.Empty;
            }
        }
        for (i = 0; i < string1TextNew.Length; i++) //Для инициализации текста
        {
            num = string4TextNew[i];
            if (num != 0)
            {
                string4T[i].text = string.Empty + logical_textValues[num];
            }
            else
            {
                string4T[i].text = string.Empty;
            }
        }
        for (i = 0; i < string5TextNew.Length; i++) //Для инициализации текста
        {
            num = string5TextNew[i];
            if (num != 0)
            {
                string5T[i].text = string.Empty + logical_textValues[num];
            }
            else
            {
                string5T[i].text = string.Empty;
            }
        }
        #region Историческая расстановка значений
        // Uses the same logical_textValues, so story labels show this run's numbers.
        if (isStory)
        {
            for (i = 0; i < string1TextSt.Length; i++) //Для инициализации текста
            {
                num = string1TextSt[i];
                if (num != 0)
                {
                    string1TSt[i].text = string.Empty + logical_textValues[num];
                }
                else
                {
                    string1TSt[i].text = string.Empty;
                }
            }
            for (i = 0; i < string2TextSt.Length; i++) //Для инициализации текста
            {
                num = string2TextSt[i];
                if (num != 0)
                {
                    string2TSt[i].text = string.Empty + logical_textValues[num];
                }
                else
                {
                    string2TSt[i].text = string.Empty;
                }
            }
            for (i = 0; i < string3TextSt.Length; i++) //Для инициализации текста
            {
                num = string3TextSt[i];
                if (num != 0)
                {
                    string3TSt[i].text = string.Empty + logical_textValues[num];
                }
                else
                {
                    string3TSt[i].text = string.Empty;
                }
            }
            for (i = 0; i < string4TextSt.Length; i++) //Для инициализации текста
            {
                num = string4TextSt[i];
                if (num != 0)
                {
                    string4TSt[i].text = string.Empty + logical_textValues[num];
                }
                else
                {
                    string4TSt[i].text = string.Empty;
                }
            }
            for (i = 0; i < string5TextSt.Length; i++) //Для инициализации текста
            {
                num = string5TextSt[i];
                if (num != 0)
                {
                    string5TSt[i].text = string.Empty + logical_textValues[num];
                }
                else
                {
                    string5TSt[i].text = string.Empty;
                }
            }
        }
        #endregion
        #endregion

        #endregion
        // Read again from the table's last entry, which is the same value as answerValue.
        LikesPanel.GetComponent<LevelKeyboardControl>().answerValue = logical_textValues[logical_textValues.Length - 1];
    }

    /// <summary>
    /// Waits one second, then hides the chapter panel, shows the level panel and fires BlurON2.
    /// </summary>
    IEnumerator waitFor()
    {
        yield return new WaitForSeconds(1f);
        PanelChapter.SetActive(false);
        PanelLevel.SetActive(true);
        CanvasMain.GetComponent<Animator>().SetTrigger("BlurON2");
    }

    /// <summary>
    /// It acts only when LevelKeyboardControl holds this level's number, which Level1Generate
    /// writes, and only while isRestartOnLevel is clear. If listeners from other LevelGenerate
    /// components sit on the same button, only the one whose number was written last responds, and
    /// a second click during the half-second wait does nothing.
    /// </summary>
    public void ReStart()
    {
        if (LikesPanel.GetComponent<LevelKeyboardControl>().globalLevelNumber == globalLevelNumber && !isRestartOnLevel)
        {
            Debug.Log("Restart");
            isRestartOnLevel = true;
            LikesPanel.GetComponent<LevelKeyboardControl>().isRestart = true;
            StartCoroutine("waitForReStart");
        }
    }
    /// <summary>
    /// Fires ReStart2, then after half a second rebuilds the board with new shuffles and new random
    /// values. isRestart on LevelKeyboardControl stays as ReStart set it.
    /// </summary>
    IEnumerator waitForReStart()
    {
        CanvasMain.GetComponent<Animator>().SetTrigger("ReStart2");
        yield return new WaitForSeconds(0.5f);
        Level1Generate();
    }

    /// <summary>
    /// One integer in the level's logic chain. With isRandom it is drawn between Min and Max, and
    /// otherwise it is Num1 combined with Num2 by acting.
    /// </summary>
    [System.Serializable]
    public class LogicalObjects
    {
        [Header("Random")]
        public bool isRandom;
        /// <summary>
        /// When set, Min is the index of an earlier logical object rather than a bound. isObject2
        /// does the same for Max.
        /// </summary>
        public bool isObject1;
        public int Min;
        public bool isObject2;
        public int Max;

        [Header("Count")]
        public string acting;
        public bool isObject21;
        public int Num1;
        public bool isObject22;
        public int Num2;
    }
    /// <summary>
    /// One displayed number. Its operands are literals or logical object indexes, each one
    /// optionally doubled, tripled or squared, then joined by acting. Entry k appears on slots
    /// whose label ID is k+1.
    /// </summary>
    [System.Serializable]
    public class LogicalText
    {
        public string SceneObject;
        public string acting;

        [Space(4)]
        public bool isObject1;
        public bool isX2;
        public bool isX3;
        public bool isSqr;
        /// <summary>
        /// A literal, or an index into the logical object values when isObject1 is set. Num2 below
        /// follows isObject2 the same way.
        /// </summary>
        public int Num1;

        [Space(3)]
        public bool isObject2;
        public bool isX22;
        public bool isX32;
        public bool isSqr2;
        public int Num2;

        [Space(1)]
        [Header("Описание")]
        public string Place;
    }
    /// <summary>
    /// Mark layout for one row. stringM holds a code per slot that the mark pass reads, and
    /// isImageX2 matters only for code 1. isImageX2 has no default size, so it needs at least five
    /// entries.
    /// </summary>
    [System.Serializable]
    public class MultiplyersnSqr
    {
        public int[] stringM = new int[5];
        public bool[] isImageX2;
    }
}
