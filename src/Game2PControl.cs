/*
 * Builds random picture-equation puzzles on a Unity UI for one or two players. Each player has
 * three rows of five slots, and each row shows object pictures, operator sprites, multiplier and
 * square badges and number labels; four answer labels per player hold the question row's correct
 * value and three different wrong ones. Each puzzle template is a SetObject entry whose slot
 * layout is set in the inspector, and numbers rolled on every call are combined with it.
 * GenerateSentence fills both players' panels in one pass from the same templates, while
 * GenerateSentence1P and GenerateSentence2P each fill one panel from separate state.
 * CleanAnswerTexts blanks the answer labels, and GameHard widens the template and number ranges.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All generator state lives in fields rather than locals, including the loop counter i, so each
/// generate call overwrites what the previous one left behind. The loops below index five entries
/// of every row array and four of each answer array, so the arrays assigned in the inspector need
/// at least those lengths.
/// </summary>
public class Game2PControl : MonoBehaviour {
    [Header("Sprites")]
    public SpritesCollection[] sprites = new SpritesCollection[5];
    [System.Serializable]
    public class SpritesCollection {
        public string chapter;
        public Sprite[] images;
    }
    [Space(5)]
    [Header("GameObjects")]
    public GameObject[] real_objects1 = new GameObject[5];
    public GameObject[] real_objects2 = new GameObject[5];
    public GameObject[] real_objects3 = new GameObject[5];
    public GameObject[] real_objects4 = new GameObject[5];
    public GameObject[] real_objects5 = new GameObject[5];
    public GameObject[] real_objects6 = new GameObject[5];
    [Space(2)]
    public GameObject[] real_multiplyers1 = new GameObject[5];
    public GameObject[] real_multiplyers2 = new GameObject[5];
    public GameObject[] real_multiplyers3 = new GameObject[5];
    public GameObject[] real_multiplyers4 = new GameObject[5];
    public GameObject[] real_multiplyers5 = new GameObject[5];
    public GameObject[] real_multiplyers6 = new GameObject[5];
    [Space(2)]
    public GameObject[] real_sqr1 = new GameObject[5];
    public GameObject[] real_sqr2 = new GameObject[5];
    public GameObject[] real_sqr3 = new GameObject[5];
    public GameObject[] real_sqr4 = new GameObject[5];
    public GameObject[] real_sqr5 = new GameObject[5];
    public GameObject[] real_sqr6 = new GameObject[5];
    [Space(5)]
    [Header("Texts")]
    public Text[] real_Text1 = new Text[5];
    public Text[] real_Text2 = new Text[5];
    public Text[] real_Text3 = new Text[5];
    public Text[] real_Text4 = new Text[5];
    public Text[] real_Text5 = new Text[5];
    public Text[] real_Text6 = new Text[5];
    [Space(1)]
    public Text[] real_Text_answersP1 = new Text[4];
    public Text[] real_Text_answersP2 = new Text[4];

    [Space(2)]
    public Sprite multiplyer2;
    public Sprite multiplyer3;
    public Sprite sqr;
    /// <summary>
    /// Sprite given to badge slots that should show nothing.
    /// </summary>
    public Sprite None;

    //------Variables------
    [System.Serializable]
    public class SetObject
    {
        /// <summary>
        /// One puzzle template. answer, addText, multiplyer1 and multiplyer2 are rolled or computed
        /// at run time, while the index fields describe the layout and are set in the inspector.
        /// answer is the template's result: it is written into a row label, or into an answer
        /// choice for the question row.
        /// </summary>
        [HideInInspector]
        public int answer;
        /// <summary>
        /// A 1-based label slot, from 1 to 5, that shows answer. The code subtracts one before
        /// indexing, so any template that can appear in rows 1 or 2 needs a value in that range.
        /// </summary>
        public int answerIndex;
        /// <summary>
        /// Extra operand shown beside the pictures. In setObj it is rolled each call for templates
        /// 2, 3, 4 and 10 to 14, and set to the sum of both numbers for templates 30 to 33.
        /// </summary>
        [HideInInspector]
        public int addText;
        /// <summary>
        /// A 1-based label slot for addText. A value of 0 means the template shows no extra number,
        /// and every writer skips the label in that case.
        /// </summary>
        public int addTextIndex;
        /// <summary>
        /// Rolled as 2 or 3 for every template on each call. The badge drawing and the answer
        /// formula read the same field, so the badge on screen matches the factor used in the
        /// answer.
        /// </summary>
        [HideInInspector]
        public int multiplyer1;
        /// <summary>
        /// Second rolled multiplier. Among the formulas only template 9 reads it; otherwise it is
        /// read only by badge slots marked 2.
        /// </summary>
        [HideInInspector]
        public int multiplyer2;
        /// <summary>
        /// For each of the five object slots, an index into gameSprites (or gameSprites2P for
        /// player two) that chooses what the slot shows. Values 1 and 2 point at the two pictures
        /// rolled for the round.
        /// </summary>
        public int[] spritesIndex = new int[5];
        /// <summary>
        /// For each slot, 1 shows the badge for multiplyer1, 2 the badge for multiplyer2, and any
        /// other value shows None.
        /// </summary>
        public int[] multiplyerIndex = new int[5];
        /// <summary>
        /// For each slot, true shows the square badge.
        /// </summary>
        public bool[] sqrIndex = new bool[5];
    }

    /// <summary>
    /// Templates by index. Entries 0 to 14 use only the first number, 15 to 24 combine both numbers
    /// for row 2, and 25 to 37 are the question templates for row 3. The multiplier loop walks all
    /// of setObj.Length, so every one of the 40 elements must exist.
    /// </summary>
    public SetObject[] setObj = new SetObject[40];
    /// <summary>
    /// Row 2 values for the case where both equations come from the single-number range. Entries 0
    /// to 14 hold answers and extra numbers computed from objectNumber2, while the layout still
    /// comes from setObj at the same index.
    /// </summary>
    [HideInInspector]
    public SetObject[] setObjEq = new SetObject[40];
    /// <summary>
    /// Same role as setObjEq, but for player two's separate round.
    /// </summary>
    [HideInInspector]
    public SetObject[] setObjEq2P = new SetObject[40];
    /// <summary>
    /// Has two roles. Its spritesIndex arrays give alternate layouts for templates 17, 18 and 29,
    /// chosen by which number is larger. GenerateSentence2P also writes player two's multipliers,
    /// extra numbers and answers into it, while taking every other layout field from setObj.
    /// </summary>
    public SetObject[] setObj2P = new SetObject[40];
    /// <summary>
    /// When set, the wider ranges apply: templates 0 to 14 instead of 0 to 8 for the first rows, 15
    /// to 24 instead of 15 to 20 for a mixed row 2, 25 to 37 instead of 25 to 33 for the question,
    /// and numbers 1 to 19 instead of 1 to 10.
    /// </summary>
    [HideInInspector]
    public bool GameHard;
    /// <summary>
    /// The two quantities for player one's round, also used for both halves of GenerateSentence.
    /// The first one is the only operand of templates 0 to 14.
    /// </summary>
    private int objectNumber1;//Сгенерированое число 1
    private int objectNumber2;//Сгенерированое число 2
    /// <summary>
    /// Player two's quantities, used only by GenerateSentence2P.
    /// </summary>
    private int objectNumber12P;//Сгенерированое число 1
    private int objectNumber22P;//Сгенерированое число 2
    /// <summary>
    /// Scratch references reused by every slot loop. ImageComponent2 is used only in
    /// GenerateSentence2P.
    /// </summary>
    private Image ImageComponent;//Изображение объекта
    private Image ImageComponent2;//Изображение объекта
    int RandomChapterSprites;//Рандомный набор спрайтов (вывод рандомной главы)
    int RandomChapterSprites2P;//Рандомный набор спрайтов (вывод рандомной главы)
    private int RandomID1;//Рандомное изображение объекта
    private int RandomID2;//Рандомное изображение объекта
    private int RandomID12P;//Рандомное изображение объекта
    private int RandomID22P;//Рандомное изображение объекта
    /// <summary>
    /// Template indices chosen for row 1, row 2 and the question row. The 2P set is used only by
    /// GenerateSentence2P.
    /// </summary>
    private int stringIndex1;
    private int stringIndex2;
    private int stringIndex3;
    private int stringIndex12P;
    private int stringIndex22P;
    private int stringIndex32P;
    /// <summary>
    /// Loop counter shared by every method as a field, not a local.
    /// </summary>
    private int i;
    /// <summary>
    /// The 0-based slot among player one's four answer labels that holds the correct value.
    /// answerIndex2 is the same for player two.
    /// </summary>
    [HideInInspector]
    public int answerIndex1;
    [HideInInspector]
    public int answerIndex2;
    /// <summary>
    /// Indices into foolAnswers, or foolAnswers2P for the 2P fields, of the three wrong choices
    /// picked for a round.
    /// </summary>
    private int foolansw1;
    private int foolansw2;
    private int foolansw3;
    private int foolansw12P;
    private int foolansw22P;
    private int foolansw32P;

    /// <summary>
    /// Ten candidate wrong answers, rebuilt each round from the rolled numbers. The three picks are
    /// filtered so that none equals the correct answer or another pick.
    /// </summary>
    private int[] foolAnswers = new int[10];
    private int[] foolAnswers2P = new int[10];

    [Header("[0] - noneSprite; [1]-[2] must be empty, else: +, -, x, =, ? sprites")]
    public Sprite[] gameSprites = new Sprite[10];
    /// <summary>
    /// Player two's own copy. Rolling pictures for player two therefore leaves the slots that
    /// player one's rows index unchanged.
    /// </summary>
    public Sprite[] gameSprites2P = new Sprite[10];
    /// <summary>
    /// Temporaries used to swap slots 1 and 2 of the sprite tables.
    /// </summary>
    private Sprite spriteComponent;
    private Sprite spriteComponent2;
    //--------------------  

    public void CleanAnswerTexts()//Clean Answers Texts
    {
        // Blanks all four choices for both players. None of the generate methods call this
        // themselves, although each one writes all four choices of the player it fills.
        for (i = 0; i < 4; i++)
        {
            real_Text_answersP1[i].text = string.Empty;
            real_Text_answersP2[i].text = string.Empty;

        }
    }


    // Use this for initialization
    void Start()
    {

    }

    //------Main------
    public void GenerateSentence()//Generate Sentence
    {
        //Clean TextMeshes
        for (i = 0; i < 5; i++)
        {
            // Blanks the five labels of all six rows. Each template writes only one or two labels,
            // so without this the other labels would keep the previous puzzle's numbers.
            real_Text1[i].text = string.Empty;
            real_Text2[i].text = string.Empty;
            real_Text3[i].text = string.Empty;
            real_Text4[i].text = string.Empty;
            real_Text5[i].text = string.Empty;
            real_Text6[i].text = string.Empty;

        }
        // Random.Range with int arguments excludes its upper bound, so this draws 1, 2 or 3, and
        // sameKind is true about one time in three. When it is true, row 2 becomes a second
        // single-number template shown with the other picture and the other number.
        bool sameKind = (Random.Range(1, 4)) == 3;
        if (sameKind)
        {
            if (GameHard)
            {
                // Picks two different single-number templates. The retry loop ends only once the
                // second index differs from the first, which needs at least two templates in the
                // range; 15 and 9 provide that.
                stringIndex1 = Random.Range(0, 15);
                stringIndex2 = Random.Range(0, 15);
                while (stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 15);
                }
            }
            else
            {
                stringIndex1 = Random.Range(0, 9);
                stringIndex2 = Random.Range(0, 9);
                while (stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 9);
                }
            }
            
        }
        else
        {
            if (GameHard)
            {
                stringIndex1 = Random.Range(0, 15);
            }
            else
            {
                stringIndex1 = Random.Range(0, 9);
            }
            if (GameHard)
            {
                // Mixed template for row 2: 15 to 24 on hard and 15 to 20 otherwise, because the
                // upper bound is exclusive.
                stringIndex2 = Random.Range(15, 25);
            }
            else
            {
                stringIndex2 = Random.Range(15, 21);
            }
        }
        
        if (GameHard)
        {
            // Question template for row 3, drawn from 25 upward. With the exclusive upper bound,
            // hard can reach template 37 and easy template 33.
            stringIndex3 = Random.Range(25, 38);//13
        }
        else
        {
            stringIndex3 = Random.Range(25, 34);//9
        }
        // Rolls both multipliers for every template, not only the chosen ones. The player two half
        // of this method does not roll them again and reuses these values.
        for (i = 0; i < setObj.Length; i++)
        {
            setObj[i].multiplyer1 = Random.Range(2, 4);
            setObj[i].multiplyer2 = Random.Range(2, 4);
        }

        // Picks one picture set, then two different images from it. The loop repeats until
        // RandomID2 differs from RandomID1.
        RandomChapterSprites = Random.Range(0, sprites.Length);

        RandomID1 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        RandomID2 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        while (RandomID1 == RandomID2)
        {
            RandomID2 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        }
        // Slots 1 and 2 of gameSprites now hold the round's pictures, and every spritesIndex value
        // of 1 or 2 below refers to them.
        gameSprites[1] = sprites[RandomChapterSprites].images[RandomID1];
        gameSprites[2] = sprites[RandomChapterSprites].images[RandomID2];

        if (GameHard)
        {
            // Hard draws each quantity from 1 to 19 and easy from 1 to 10. The two quantities may
            // be equal.
            objectNumber1 = Random.Range(1, 20);
            objectNumber2 = Random.Range(1, 20);
        }
        else
        {
            objectNumber1 = Random.Range(1, 11);
            objectNumber2 = Random.Range(1, 11);
        }

        // Wrong-answer candidates: both numbers, their sum, each number plus 1 to 19, a value
        // below each number, zero, and a value from each number up to 48. For example, n1 = 4 and
        // n2 = 7 give 4, 7, 11, 4 plus r, 7 plus r, something in 0..3, something in 0..6, 0,
        // something in 4..48 and something in 7..48.
        foolAnswers[0] = objectNumber1;
        foolAnswers[1] = objectNumber2;
        foolAnswers[2] = objectNumber1 + objectNumber2;
        foolAnswers[3] = objectNumber1 + Random.Range(1, 20);
        foolAnswers[4] = objectNumber2 + Random.Range(1, 20);
        foolAnswers[5] = Random.Range(0, objectNumber1);
        foolAnswers[6] = Random.Range(0, objectNumber2);
        foolAnswers[7] = 0;
        foolAnswers[8] = Random.Range(objectNumber1, 49);
        foolAnswers[9] = Random.Range(objectNumber2, 49);

        // Extra operands for the templates that show one. Template 4's is below objectNumber1,
        // template 11's below objectNumber1 times its multiplier, and template 14's below
        // objectNumber1 squared, which keeps their subtraction answers at 1 or more. For example,
        // n1 = 5 with multiplier 3 gives template 11 an extra number from 1 to 14 and an answer of
        // 15 minus it, also from 1 to 14.
        setObj[2].addText = Random.Range(1, 49);
        setObj[3].addText = Random.Range(1, 10);
        setObj[4].addText = Random.Range(1, objectNumber1);
        setObj[10].addText = Random.Range(1, 69);
        setObj[11].addText = Random.Range(1, objectNumber1 * setObj[11].multiplyer1);
        setObj[12].addText = Random.Range(1, 10);
        setObj[13].addText = Random.Range(1, 200);
        setObj[14].addText = Random.Range(1, objectNumber1 * objectNumber1);

        // Question templates 30 to 33 show the sum of both numbers as their extra number, while
        // their answer is a single number; the player solves for one part of the given sum.
        setObj[30].addText = objectNumber1 + objectNumber2;
        setObj[31].addText = objectNumber1 + objectNumber2;
        setObj[32].addText = objectNumber1 + objectNumber2;
        setObj[33].addText = objectNumber1 + objectNumber2;

        if (sameKind)
        {
            // Row 2's extra operands when it reuses a single-number template. They are bounded by
            // objectNumber2 in the same way the setObj ones are bounded by objectNumber1. Template
            // 11 uses setObj's multiplier because that is the badge row 2 shows.
            setObjEq[2].addText = Random.Range(1, 49);
            setObjEq[3].addText = Random.Range(1, 10);
            setObjEq[4].addText = Random.Range(1, objectNumber2);
            setObjEq[10].addText = Random.Range(1, 69);
            setObjEq[11].addText = Random.Range(1, objectNumber2 * setObj[11].multiplyer1);
            setObjEq[12].addText = Random.Range(1, 10);
            setObjEq[13].addText = Random.Range(1, 200);
            setObjEq[14].addText = Random.Range(1, objectNumber2 * objectNumber2);
        }

        //-----Label1-----
        setObj[0].answer = objectNumber1 + objectNumber1;
        // Results of the single-number templates, computed from objectNumber1. For example, n1 = 4
        // with template 6 and multiplier 3 gives 4 * 3 - 4 = 8; template 9 with multipliers 2 and
        // 3 gives 8 + 12 = 20.
        setObj[1].answer = objectNumber1 * objectNumber1;
        setObj[2].answer = objectNumber1 + setObj[2].addText;
        setObj[3].answer = objectNumber1 * setObj[3].addText;
        setObj[4].answer = objectNumber1 - setObj[4].addText;
        setObj[5].answer = objectNumber1 * setObj[5].multiplyer1;
        setObj[6].answer = (objectNumber1 * setObj[6].multiplyer1) - objectNumber1;
        setObj[7].answer = (objectNumber1 * setObj[7].multiplyer1) + objectNumber1;
        setObj[8].answer = objectNumber1 * objectNumber1;
        setObj[9].answer = (objectNumber1 * setObj[9].multiplyer1) + (objectNumber1 * setObj[9].multiplyer2);
        setObj[10].answer = objectNumber1 * setObj[10].multiplyer1 + setObj[10].addText;
        setObj[11].answer = objectNumber1 * setObj[11].multiplyer1 - setObj[11].addText;
        setObj[12].answer = objectNumber1 * setObj[12].multiplyer1 * setObj[12].addText;
        setObj[13].answer = objectNumber1 * objectNumber1 + setObj[13].addText;
        setObj[14].answer = objectNumber1 * objectNumber1 - setObj[14].addText;
        setObj[15].answer = objectNumber1 + objectNumber2;
        setObj[16].answer = objectNumber1 * objectNumber2;

        // Templates 17 and 18 both store the non-negative difference. Which number is larger also
        // decides, in the row 2 drawing below, whether setObj or setObj2P provides the layout.
        if (objectNumber1 >= objectNumber2)
        {
            setObj[17].answer = objectNumber1 - objectNumber2;
        }
        else
        {
            setObj[17].answer = objectNumber2 - objectNumber1;
        }

        if (objectNumber1 >= objectNumber2)
        {
            setObj[18].answer = objectNumber1 - objectNumber2;
        }
        else
        {
            setObj[18].answer = objectNumber2 - objectNumber1;
        }

        // The mixed templates multiply or square one number and add the other. For example, n1 = 3
        // and n2 = 5 with multiplier 2 give 3 * 2 + 5 = 11 for template 19 and 5 * 2 + 3 = 13 for
        // template 20.
        setObj[19].answer = objectNumber1 * setObj[19].multiplyer1 + objectNumber2;
        setObj[20].answer = objectNumber2 * setObj[20].multiplyer1 + objectNumber1;
        setObj[21].answer = objectNumber1 * setObj[21].multiplyer1 + objectNumber2;
        setObj[22].answer = objectNumber2 * setObj[22].multiplyer1 + objectNumber1;
        setObj[23].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[24].answer = objectNumber2 * objectNumber2 + objectNumber1;
        setObj[25].answer = objectNumber1 + objectNumber2;
        setObj[26].answer = objectNumber1 * objectNumber2;
        setObj[27].answer = objectNumber1 * setObj[27].multiplyer1 + objectNumber2;
        setObj[28].answer = objectNumber2 * setObj[28].multiplyer1 + objectNumber1;

        // Template 29 also stores the non-negative difference. When objectNumber1 is strictly
        // larger, the question row takes its layout from setObj2P.
        if (objectNumber1 <= objectNumber2)
        {
            setObj[29].answer = objectNumber2 - objectNumber1;
        }
        else
        {
            setObj[29].answer = objectNumber1 - objectNumber2;
        }

        // Templates 30 to 33 ask for one number alone: 30 and 31 answer with objectNumber1, while
        // 32 and 33 answer with objectNumber2.
        setObj[30].answer = objectNumber1;
        setObj[31].answer = objectNumber1;
        setObj[32].answer = objectNumber2;
        setObj[33].answer = objectNumber2;
        setObj[34].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[35].answer = objectNumber2 * objectNumber2 + objectNumber1;
        setObj[36].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[37].answer = objectNumber2 * objectNumber2 + objectNumber1;

        //-----Label2-----

        if (sameKind)
        {
            // Row 2 answers for the single-number case, computed from objectNumber2 with setObj's
            // multipliers, which are the badges drawn on row 2.
            setObjEq[0].answer = objectNumber2 + objectNumber2;
            setObjEq[1].answer = objectNumber2 * objectNumber2;
            setObjEq[2].answer = objectNumber2 + setObjEq[2].addText;
            setObjEq[3].answer = objectNumber2 * setObjEq[3].addText;
            setObjEq[4].answer = objectNumber2 - setObjEq[4].addText;
            setObjEq[5].answer = objectNumber2 * setObj[5].multiplyer1;
            setObjEq[6].answer = (objectNumber2 * setObj[6].multiplyer1) - objectNumber2;
            setObjEq[7].answer = (objectNumber2 * setObj[7].multiplyer1) + objectNumber2;
            setObjEq[8].answer = objectNumber2 * objectNumber2;
            setObjEq[9].answer = (objectNumber2 * setObj[9].multiplyer1) + (objectNumber2 * setObj[9].multiplyer2);
            setObjEq[10].answer = objectNumber2 * setObj[10].multiplyer1 + setObjEq[10].addText;
            setObjEq[11].answer = objectNumber2 * setObj[11].multiplyer1 - setObjEq[11].addText;
            setObjEq[12].answer = objectNumber2 * setObj[12].multiplyer1 * setObjEq[12].addText;
            setObjEq[13].answer = objectNumber2 * objectNumber2 + setObjEq[13].addText;
            setObjEq[14].answer = objectNumber2 * objectNumber2 - setObjEq[14].addText;
        }

        //------Generate-Objects------
        //--Generate-Objects-1-
        for (i = 0; i < 5; i++)
        {
            // Row 1: each slot's sprite comes from gameSprites through the template's
            // spritesIndex.
            ImageComponent = real_objects1[i].GetComponent<Image>();
            ImageComponent.sprite = gameSprites[setObj[stringIndex1].spritesIndex[i]];
        }

        //--Generate-Text-1-
        real_Text1[setObj[stringIndex1].answerIndex - 1].text = string.Empty + setObj[stringIndex1].answer;
        // Row 1's answer has already gone into slot answerIndex - 1. An addTextIndex of 0 means
        // there is no extra number; otherwise the extra number goes into slot addTextIndex - 1.
        if (setObj[stringIndex1].addTextIndex > 0)
        {
            real_Text1[setObj[stringIndex1].addTextIndex - 1].text = string.Empty + setObj[stringIndex1].addText;
        }

        //--Generate-Multiplyer-1-
        for (i = 0; i < 5; i++)
        {
            // Badge row rules: a slot value of 1 shows the badge for multiplyer1, 2 the badge for
            // multiplyer2, and anything else None. Because multipliers are only 2 or 3, each inner
            // else branch means 3.
            ImageComponent = real_multiplyers1[i].GetComponent<Image>();
            if (setObj[stringIndex1].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex1].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex1].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex1].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-1-
        for (i = 0; i < 5; i++)
        {
            // Row 1's square badges follow sqrIndex slot by slot.
            ImageComponent = real_sqr1[i].GetComponent<Image>();
            if (setObj[stringIndex1].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Objects-2-
        if (sameKind)
        {
            // For a single-number template in row 2, swaps pictures 1 and 2 so that a layout
            // placing picture 1 shows picture 2 instead, and the other way round. The swap back
            // afterwards keeps the original order for the question row.
            spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
            for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
            {
                ImageComponent = real_objects2[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
            }
            spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
        }
        else
        {
            // Mixed templates 17 and 18 take setObj2P's alternate layout when objectNumber1 is
            // smaller. Every other case uses setObj's layout.
            if (stringIndex2 == 17 || stringIndex2 == 18)
            {
                if (objectNumber1 < objectNumber2)
                {
                    for (i = 0; i < (setObj2P[stringIndex2].spritesIndex.Length); i++)
                    {
                        ImageComponent = real_objects2[i].GetComponent<Image>();
                        ImageComponent.sprite = gameSprites[setObj2P[stringIndex2].spritesIndex[i]];
                    }
                }
                else
                {
                    for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
                    {
                        ImageComponent = real_objects2[i].GetComponent<Image>();
                        ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
                    }
                }
            }
            else
            {
                for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
                {
                    ImageComponent = real_objects2[i].GetComponent<Image>();
                    ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
                }
            }
        }

        //--Generate-Text-2-

        if (sameKind)
        {
            // In the single-number case, row 2 shows setObjEq's values, which come from
            // objectNumber2, at setObj's label positions.
            real_Text2[setObj[stringIndex2].answerIndex - 1].text = string.Empty + setObjEq[stringIndex2].answer;
            if (setObj[stringIndex2].addTextIndex > 0)
            {
                real_Text2[setObj[stringIndex2].addTextIndex - 1].text = string.Empty + setObjEq[stringIndex2].addText;
            }
        }
        else
        {
            real_Text2[setObj[stringIndex2].answerIndex - 1].text = string.Empty + setObj[stringIndex2].answer;
            if (setObj[stringIndex2].addTextIndex > 0)
            {
                real_Text2[setObj[stringIndex2].addTextIndex - 1].text = string.Empty + setObj[stringIndex2].addText;
            }
        }

        //--Generate-Multiplyer-2-
        for (i = 0; i < 5; i++)
        {
            // Row 2's badges always use setObj's indices and multipliers, which are also the
            // multipliers setObjEq's formulas used.
            ImageComponent = real_multiplyers2[i].GetComponent<Image>();
            if (setObj[stringIndex2].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex2].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex2].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex2].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr2[i].GetComponent<Image>();
            if (setObj[stringIndex2].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Objects-3(Main)-
        if (stringIndex3 == 29 && objectNumber1 > objectNumber2)
        {
            // Question row: template 29 with objectNumber1 larger takes setObj2P's layout, the
            // same case in which its answer was computed as n1 - n2.
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects3[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj2P[stringIndex3].spritesIndex[i]];
            }
        }
        else
        {
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects3[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex3].spritesIndex[i]];
            }
        }

        //--Generate-Text-3(Main)-
        if (setObj[stringIndex3].addTextIndex > 0)
        {
            // Only the extra number is written into the question row. Its answer goes into one of
            // player one's four choices instead.
            real_Text3[setObj[stringIndex3].addTextIndex - 1].text = string.Empty + setObj[stringIndex3].addText;
        }
        //--Try-Generate-Texts-Answers-- 
        
        answerIndex1 = Random.Range(0, 4);
        // The correct answer goes into a random choice slot from 0 to 3, and that slot is logged.
        Debug.Log("answerIndex1 = "+ answerIndex1);
        real_Text_answersP1[answerIndex1].text = string.Empty + setObj[stringIndex3].answer;

        //--Generate-Multiplyer-3(Main)-
        for (i = 0; i < 5; i++)
        {
            // Badges for the question row, using the same rules as rows 1 and 2.
            ImageComponent = real_multiplyers3[i].GetComponent<Image>();
            if (setObj[stringIndex3].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex3].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex3].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex3].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr3[i].GetComponent<Image>();
            if (setObj[stringIndex3].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--FoolAnswers--

        do
        {
            // Draws three different wrong answers by retrying: the first only has to differ from
            // the correct value, the second also from the first, and the third from both. For
            // example, with a correct answer of 7 and foolAnswers[1] equal to 7, index 1 is never
            // kept.
            foolansw1 = Random.Range(0, foolAnswers.Length);
        } while (foolAnswers[foolansw1] == setObj[stringIndex3].answer);
        do
        {
            foolansw2 = Random.Range(0, foolAnswers.Length);
        } while ((foolAnswers[foolansw2] == setObj[stringIndex3].answer) || foolAnswers[foolansw2] == foolAnswers[foolansw1]);
        do
        {
            foolansw3 = Random.Range(0, foolAnswers.Length);
        } while ((foolAnswers[foolansw3] == setObj[stringIndex3].answer) || (foolAnswers[foolansw3] == foolAnswers[foolansw1])
                                                                      || (foolAnswers[foolansw3] == foolAnswers[foolansw2]));

        // Fills the three slots other than answerIndex1 in ascending order with the three picks.
        // For example, answerIndex1 = 2 puts them into slots 0, 1 and 3.
        if (answerIndex1 == 0)
        {
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex1 == 1)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex1 == 2)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex1 == 3)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw3];
        }
        //____________Generation_End1____________
//______________________________________________________________________________________________
//_______________________________________Generation_2_P_________________________________________
//______________________________________________________________________________________________
        RandomChapterSprites = Random.Range(0, sprites.Length);

        // Player two's half uses the same templates, sameKind choice and multipliers as player
        // one, but new pictures, numbers, extra operands and answers. These overwrite player one's
        // setObj, setObjEq, gameSprites and foolAnswers values, so player one's panel has to be
        // fully drawn before this point.
        RandomID1 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        RandomID2 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        while (RandomID1 == RandomID2)
        {
            RandomID2 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        }
        gameSprites[1] = sprites[RandomChapterSprites].images[RandomID1];
        gameSprites[2] = sprites[RandomChapterSprites].images[RandomID2];

        if (GameHard)
        {
            objectNumber1 = Random.Range(1, 20);
            objectNumber2 = Random.Range(1, 20);
        }
        else
        {
            objectNumber1 = Random.Range(1, 11);
            objectNumber2 = Random.Range(1, 11);
        }

        // Rebuilt from the new numbers, with the same ceiling of 48 as in player one's half.
        foolAnswers[0] = objectNumber1;
        foolAnswers[1] = objectNumber2;
        foolAnswers[2] = objectNumber1 + objectNumber2;
        foolAnswers[3] = objectNumber1 + Random.Range(1, 20);
        foolAnswers[4] = objectNumber2 + Random.Range(1, 20);
        foolAnswers[5] = Random.Range(0, objectNumber1);
        foolAnswers[6] = Random.Range(0, objectNumber2);
        foolAnswers[7] = 0;
        foolAnswers[8] = Random.Range(objectNumber1, 49);
        foolAnswers[9] = Random.Range(objectNumber2, 49);

        // Player two's extra operands, bounded by the new objectNumber1 in the same way as player
        // one's.
        setObj[2].addText = Random.Range(1, 49);
        setObj[3].addText = Random.Range(1, 10);
        setObj[4].addText = Random.Range(1, objectNumber1);
        setObj[10].addText = Random.Range(1, 69);
        setObj[11].addText = Random.Range(1, objectNumber1 * setObj[11].multiplyer1);
        setObj[12].addText = Random.Range(1, 10);
        setObj[13].addText = Random.Range(1, 200);
        setObj[14].addText = Random.Range(1, objectNumber1 * objectNumber1);

        setObj[30].addText = objectNumber1 + objectNumber2;
        setObj[31].addText = objectNumber1 + objectNumber2;
        setObj[32].addText = objectNumber1 + objectNumber2;
        setObj[33].addText = objectNumber1 + objectNumber2;

        if (sameKind)
        {
            setObjEq[2].addText = Random.Range(1, 49);
            setObjEq[3].addText = Random.Range(1, 10);
            setObjEq[4].addText = Random.Range(1, objectNumber2);
            setObjEq[10].addText = Random.Range(1, 69);
            setObjEq[11].addText = Random.Range(1, objectNumber2 * setObj[11].multiplyer1);
            setObjEq[12].addText = Random.Range(1, 10);
            setObjEq[13].addText = Random.Range(1, 200);
            setObjEq[14].addText = Random.Range(1, objectNumber2 * objectNumber2);
        }

        //-----Label1-----
        setObj[0].answer = objectNumber1 + objectNumber1;
        setObj[1].answer = objectNumber1 * objectNumber1;
        setObj[2].answer = objectNumber1 + setObj[2].addText;
        setObj[3].answer = objectNumber1 * setObj[3].addText;
        setObj[4].answer = objectNumber1 - setObj[4].addText;
        setObj[5].answer = objectNumber1 * setObj[5].multiplyer1;
        setObj[6].answer = (objectNumber1 * setObj[6].multiplyer1) - objectNumber1;
        setObj[7].answer = (objectNumber1 * setObj[7].multiplyer1) + objectNumber1;
        setObj[8].answer = objectNumber1 * objectNumber1;
        setObj[9].answer = (objectNumber1 * setObj[9].multiplyer1) + (objectNumber1 * setObj[9].multiplyer2);
        setObj[10].answer = objectNumber1 * setObj[10].multiplyer1 + setObj[10].addText;
        setObj[11].answer = objectNumber1 * setObj[11].multiplyer1 - setObj[11].addText;
        setObj[12].answer = objectNumber1 * setObj[12].multiplyer1 * setObj[12].addText;
        setObj[13].answer = objectNumber1 * objectNumber1 + setObj[13].addText;
        setObj[14].answer = objectNumber1 * objectNumber1 - setObj[14].addText;
        setObj[15].answer = objectNumber1 + objectNumber2;
        setObj[16].answer = objectNumber1 * objectNumber2;

        if (objectNumber1 >= objectNumber2)
        {
            setObj[17].answer = objectNumber1 - objectNumber2;
        }
        else
        {
            setObj[17].answer = objectNumber2 - objectNumber1;
        }

        if (objectNumber1 >= objectNumber2)
        {
            setObj[18].answer = objectNumber1 - objectNumber2;
        }
        else
        {
            setObj[18].answer = objectNumber2 - objectNumber1;
        }

        setObj[19].answer = objectNumber1 * setObj[19].multiplyer1 + objectNumber2;
        setObj[20].answer = objectNumber2 * setObj[20].multiplyer1 + objectNumber1;
        setObj[21].answer = objectNumber1 * setObj[21].multiplyer1 + objectNumber2;
        setObj[22].answer = objectNumber2 * setObj[22].multiplyer1 + objectNumber1;
        setObj[23].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[24].answer = objectNumber2 * objectNumber2 + objectNumber1;
        setObj[25].answer = objectNumber1 + objectNumber2;
        setObj[26].answer = objectNumber1 * objectNumber2;
        setObj[27].answer = objectNumber1 * setObj[27].multiplyer1 + objectNumber2;
        setObj[28].answer = objectNumber2 * setObj[28].multiplyer1 + objectNumber1;

        if (objectNumber1 <= objectNumber2)
        {
            setObj[29].answer = objectNumber2 - objectNumber1;
        }
        else
        {
            setObj[29].answer = objectNumber1 - objectNumber2;
        }

        setObj[30].answer = objectNumber1;
        setObj[31].answer = objectNumber1;
        setObj[32].answer = objectNumber2;
        setObj[33].answer = objectNumber2;
        setObj[34].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[35].answer = objectNumber2 * objectNumber2 + objectNumber1;
        setObj[36].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[37].answer = objectNumber2 * objectNumber2 + objectNumber1;

        //-----Label2-----

        if (sameKind)
        {
            setObjEq[0].answer = objectNumber2 + objectNumber2;
            setObjEq[1].answer = objectNumber2 * objectNumber2;
            setObjEq[2].answer = objectNumber2 + setObjEq[2].addText;
            setObjEq[3].answer = objectNumber2 * setObjEq[3].addText;
            setObjEq[4].answer = objectNumber2 - setObjEq[4].addText;
            setObjEq[5].answer = objectNumber2 * setObj[5].multiplyer1;
            setObjEq[6].answer = (objectNumber2 * setObj[6].multiplyer1) - objectNumber2;
            setObjEq[7].answer = (objectNumber2 * setObj[7].multiplyer1) + objectNumber2;
            setObjEq[8].answer = objectNumber2 * objectNumber2;
            setObjEq[9].answer = (objectNumber2 * setObj[9].multiplyer1) + (objectNumber2 * setObj[9].multiplyer2);
            setObjEq[10].answer = objectNumber2 * setObj[10].multiplyer1 + setObjEq[10].addText;
            setObjEq[11].answer = objectNumber2 * setObj[11].multiplyer1 - setObjEq[11].addText;
            setObjEq[12].answer = objectNumber2 * setObj[12].multiplyer1 * setObjEq[12].addText;
            setObjEq[13].answer = objectNumber2 * objectNumber2 + setObjEq[13].addText;
            setObjEq[14].answer = objectNumber2 * objectNumber2 - setObjEq[14].addText;
        }

        //------Generate-Objects------
        //--Generate-Objects-1-
        for (i = 0; i < 5; i++)
        {
            // Rows 4 to 6 repeat the steps for rows 1 to 3 using the recomputed values.
            ImageComponent = real_objects4[i].GetComponent<Image>();
            ImageComponent.sprite = gameSprites[setObj[stringIndex1].spritesIndex[i]];
        }

        //--Generate-Text-1-
        real_Text4[setObj[stringIndex1].answerIndex - 1].text = string.Empty + setObj[stringIndex1].answer;
        if (setObj[stringIndex1].addTextIndex > 0)
        {
            real_Text4[setObj[stringIndex1].addTextIndex - 1].text = string.Empty + setObj[stringIndex1].addText;
        }

        //--Generate-Multiplyer-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers4[i].GetComponent<Image>();
            if (setObj[stringIndex1].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex1].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex1].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex1].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr4[i].GetComponent<Image>();
            if (setObj[stringIndex1].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Objects-2-
        if (sameKind)
        {
            // Same picture swap as for row 2, applied to row 5 and undone afterwards.
            spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
            for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
            {
                ImageComponent = real_objects5[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
            }
            spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
        }
        else
        {
            if (stringIndex2 == 17 || stringIndex2 == 18)
            {
                if (objectNumber1 < objectNumber2)
                {
                    for (i = 0; i < (setObj2P[stringIndex2].spritesIndex.Length); i++)
                    {
                        ImageComponent = real_objects5[i].GetComponent<Image>();
                        ImageComponent.sprite = gameSprites[setObj2P[stringIndex2].spritesIndex[i]];
                    }
                }
                else
                {
                    for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
                    {
                        ImageComponent = real_objects5[i].GetComponent<Image>();
                        ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
                    }
                }
            }
            else
            {
                for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
                {
                    ImageComponent = real_objects5[i].GetComponent<Image>();
                    ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
                }
            }
        }

        //--Generate-Text-2-
        if (sameKind)
        {
            // Row 5 labels: setObjEq values in the single-number case and setObj values otherwise,
            // both at setObj's label positions.
            real_Text5[setObj[stringIndex2].answerIndex - 1].text = string.Empty + setObjEq[stringIndex2].answer;
            if (setObj[stringIndex2].addTextIndex > 0)
            {
                real_Text5[setObj[stringIndex2].addTextIndex - 1].text = string.Empty + setObjEq[stringIndex2].addText;
            }
        }
        else
        {
            real_Text5[setObj[stringIndex2].answerIndex - 1].text = string.Empty + setObj[stringIndex2].answer;
            if (setObj[stringIndex2].addTextIndex > 0)
            {
                real_Text5[setObj[stringIndex2].addTextIndex - 1].text = string.Empty + setObj[stringIndex2].addText;
            }
        }
        //--Generate-Multiplyer-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers5[i].GetComponent<Image>();
            if (setObj[stringIndex2].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex2].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex2].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex2].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Sqr-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr5[i].GetComponent<Image>();
            if (setObj[stringIndex2].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Objects-3(Main)-
        if (stringIndex3 == 29 && objectNumber1 > objectNumber2)
        {
            // Row 6 layout: setObj2P's alternate for template 29 when the new objectNumber1 is
            // larger, setObj otherwise.
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects6[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj2P[stringIndex3].spritesIndex[i]];
            }
        }
        else
        {
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects6[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex3].spritesIndex[i]];
            }
        }

        //--Generate-Text-3(Main)-
        if (setObj[stringIndex3].addTextIndex > 0)
        {
            // Question row 6 gets only its extra number; its answer goes to player two's choices.
            real_Text6[setObj[stringIndex3].addTextIndex - 1].text = string.Empty + setObj[stringIndex3].addText;
        }

        //--Try-Generate-Texts-Answers-- 
        answerIndex2 = Random.Range(0, 4);
        Debug.Log("answerIndex2 = " + answerIndex2);
        // The correct answer here is the recomputed setObj value, so it matches player two's
        // numbers.
        real_Text_answersP2[answerIndex2].text = string.Empty + setObj[stringIndex3].answer;

        //--Generate-Multiplyer-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers6[i].GetComponent<Image>();
            if (setObj[stringIndex3].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex3].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex3].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex3].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Sqr-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr6[i].GetComponent<Image>();
            if (setObj[stringIndex3].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--FoolAnswers--
        do
        {
            // Three different wrong picks for player two, drawn from the rebuilt candidate list.
            foolansw1 = Random.Range(0, foolAnswers.Length);
        } while (foolAnswers[foolansw1] == setObj[stringIndex3].answer);
        do
        {
            foolansw2 = Random.Range(0, foolAnswers.Length);
        } while ((foolAnswers[foolansw2] == setObj[stringIndex3].answer) || foolAnswers[foolansw2] == foolAnswers[foolansw1]);
        do
        {
            foolansw3 = Random.Range(0, foolAnswers.Length);
        } while ((foolAnswers[foolansw3] == setObj[stringIndex3].answer) || (foolAnswers[foolansw3] == foolAnswers[foolansw1])
                                                                      || (foolAnswers[foolansw3] == foolAnswers[foolansw2]));

        // Places the picks around answerIndex2, in the same way as for player one.
        if (answerIndex2 == 0)
        {
            real_Text_answersP2[1].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP2[2].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP2[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex2 == 1)
        {
            real_Text_answersP2[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP2[2].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP2[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex2 == 2)
        {
            real_Text_answersP2[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP2[1].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP2[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex2 == 3)
        {
            real_Text_answersP2[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP2[1].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP2[2].text = string.Empty + foolAnswers[foolansw3];
        }
        //____________Generation_End2____________
    }

    /// <summary>
    /// Generates a new puzzle for player one's rows 1 to 3 and choices only, with the same steps as
    /// the first half of GenerateSentence. It writes none of player two's rows, labels or 2P state,
    /// so it can be called on its own.
    /// </summary>
    public void GenerateSentence1P()//Generate Sentence 1P
    {
        //Clean TextMeshes
        for (i = 0; i < 5; i++)
        {
            // Blanks only player one's three label rows.
            real_Text1[i].text = string.Empty;
            real_Text2[i].text = string.Empty;
            real_Text3[i].text = string.Empty;
        }
        // Same one-in-three chance of a single-number row 2; GenerateSentence2P makes its own
        // separate roll for player two.
        bool sameKind = (Random.Range(1, 4)) == 3;
        if (sameKind)
        {
            if (GameHard)
            {
                stringIndex1 = Random.Range(0, 15);
                stringIndex2 = Random.Range(0, 15);
                while (stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 15);
                }
            }
            else
            {
                stringIndex1 = Random.Range(0, 9);
                stringIndex2 = Random.Range(0, 9);
                while (stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 9);
                }
            }

        }
        else
        {
            if (GameHard)
            {
                stringIndex1 = Random.Range(0, 15);
            }
            else
            {
                stringIndex1 = Random.Range(0, 9);
            }
            if (GameHard)
            {
                stringIndex2 = Random.Range(15, 25);
            }
            else
            {
                stringIndex2 = Random.Range(15, 21);
            }
        }

        if (GameHard)
        {
            stringIndex3 = Random.Range(25, 38);//13
        }
        else
        {
            stringIndex3 = Random.Range(25, 34);//9
        }
        // Multipliers for all setObj templates. GenerateSentence2P never reads these values and
        // uses setObj2P's instead.
        for (i = 0; i < setObj.Length; i++)
        {
            setObj[i].multiplyer1 = Random.Range(2, 4);
            setObj[i].multiplyer2 = Random.Range(2, 4);
        }

        // One picture set and two different images from it, written into gameSprites slots 1 and
        // 2.
        RandomChapterSprites = Random.Range(0, sprites.Length);

        RandomID1 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        RandomID2 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        while (RandomID1 == RandomID2)
        {
            RandomID2 = Random.Range(0, (sprites[RandomChapterSprites].images.Length));
        }
        gameSprites[1] = sprites[RandomChapterSprites].images[RandomID1];
        gameSprites[2] = sprites[RandomChapterSprites].images[RandomID2];

        if (GameHard)
        {
            objectNumber1 = Random.Range(1, 20);
            objectNumber2 = Random.Range(1, 20);
        }
        else
        {
            objectNumber1 = Random.Range(1, 11);
            objectNumber2 = Random.Range(1, 11);
        }

        // Logs player one's rolled numbers.
        Debug.Log("1PObjectNumber1 = " + objectNumber1);
        Debug.Log("1PObjectNumber2 = " + objectNumber2);
        foolAnswers[0] = objectNumber1;
        foolAnswers[1] = objectNumber2;
        foolAnswers[2] = objectNumber1 + objectNumber2;
        foolAnswers[3] = objectNumber1 + Random.Range(1, 20);
        foolAnswers[4] = objectNumber2 + Random.Range(1, 20);
        foolAnswers[5] = Random.Range(0, objectNumber1);
        foolAnswers[6] = Random.Range(0, objectNumber2);
        foolAnswers[7] = 0;
        // Unlike the combined generator, the upper candidates here can reach 399. For example, n1
        // = 6 gives foolAnswers[8] anywhere from 6 to 399.
        foolAnswers[8] = Random.Range(objectNumber1, 400);
        foolAnswers[9] = Random.Range(objectNumber2, 400);

        setObj[2].addText = Random.Range(1, 49);
        setObj[3].addText = Random.Range(1, 10);
        setObj[4].addText = Random.Range(1, objectNumber1);
        setObj[10].addText = Random.Range(1, 69);
        // Reads setObj[11].multiplyer1, so the multiplier loop has to run before this block.
        setObj[11].addText = Random.Range(1, objectNumber1 * setObj[11].multiplyer1);
        setObj[12].addText = Random.Range(1, 10);
        setObj[13].addText = Random.Range(1, 200);
        setObj[14].addText = Random.Range(1, objectNumber1 * objectNumber1);

        setObj[30].addText = objectNumber1 + objectNumber2;
        setObj[31].addText = objectNumber1 + objectNumber2;
        setObj[32].addText = objectNumber1 + objectNumber2;
        setObj[33].addText = objectNumber1 + objectNumber2;

        if (sameKind)
        {
            // Row 2's extra operands for the single-number case, bounded by objectNumber2.
            setObjEq[2].addText = Random.Range(1, 49);
            setObjEq[3].addText = Random.Range(1, 10);
            setObjEq[4].addText = Random.Range(1, objectNumber2);
            setObjEq[10].addText = Random.Range(1, 69);
            setObjEq[11].addText = Random.Range(1, objectNumber2 * setObj[11].multiplyer1);
            setObjEq[12].addText = Random.Range(1, 10);
            setObjEq[13].addText = Random.Range(1, 200);
            setObjEq[14].addText = Random.Range(1, objectNumber2 * objectNumber2);
        }

        //-----Label1-----
        setObj[0].answer = objectNumber1 + objectNumber1;
        // Template answers use the same formulas as in GenerateSentence.
        setObj[1].answer = objectNumber1 * objectNumber1;
        setObj[2].answer = objectNumber1 + setObj[2].addText;
        setObj[3].answer = objectNumber1 * setObj[3].addText;
        setObj[4].answer = objectNumber1 - setObj[4].addText;
        setObj[5].answer = objectNumber1 * setObj[5].multiplyer1;
        setObj[6].answer = (objectNumber1 * setObj[6].multiplyer1) - objectNumber1;
        setObj[7].answer = (objectNumber1 * setObj[7].multiplyer1) + objectNumber1;
        setObj[8].answer = objectNumber1 * objectNumber1;
        setObj[9].answer = (objectNumber1 * setObj[9].multiplyer1) + (objectNumber1 * setObj[9].multiplyer2);
        setObj[10].answer = objectNumber1 * setObj[10].multiplyer1 + setObj[10].addText;
        setObj[11].answer = objectNumber1 * setObj[11].multiplyer1 - setObj[11].addText;
        setObj[12].answer = objectNumber1 * setObj[12].multiplyer1 * setObj[12].addText;
        setObj[13].answer = objectNumber1 * objectNumber1 + setObj[13].addText;
        setObj[14].answer = objectNumber1 * objectNumber1 - setObj[14].addText;
        setObj[15].answer = objectNumber1 + objectNumber2;
        setObj[16].answer = objectNumber1 * objectNumber2;

        // Non-negative differences for templates 17 and 18; the larger number also picks the row 2
        // layout below.
        if (objectNumber1 >= objectNumber2)
        {
            setObj[17].answer = objectNumber1 - objectNumber2;
        }
        else
        {
            setObj[17].answer = objectNumber2 - objectNumber1;
        }

        if (objectNumber1 >= objectNumber2)
        {
            setObj[18].answer = objectNumber1 - objectNumber2;
        }
        else
        {
            setObj[18].answer = objectNumber2 - objectNumber1;
        }

        setObj[19].answer = objectNumber1 * setObj[19].multiplyer1 + objectNumber2;
        setObj[20].answer = objectNumber2 * setObj[20].multiplyer1 + objectNumber1;
        setObj[21].answer = objectNumber1 * setObj[21].multiplyer1 + objectNumber2;
        setObj[22].answer = objectNumber2 * setObj[22].multiplyer1 + objectNumber1;
        setObj[23].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[24].answer = objectNumber2 * objectNumber2 + objectNumber1;
        setObj[25].answer = objectNumber1 + objectNumber2;
        setObj[26].answer = objectNumber1 * objectNumber2;
        setObj[27].answer = objectNumber1 * setObj[27].multiplyer1 + objectNumber2;
        setObj[28].answer = objectNumber2 * setObj[28].multiplyer1 + objectNumber1;

        if (objectNumber1 <= objectNumber2)
        {
            setObj[29].answer = objectNumber2 - objectNumber1;
        }
        else
        {
            setObj[29].answer = objectNumber1 - objectNumber2;
        }

        setObj[30].answer = objectNumber1;
        setObj[31].answer = objectNumber1;
        setObj[32].answer = objectNumber2;
        setObj[33].answer = objectNumber2;
        setObj[34].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[35].answer = objectNumber2 * objectNumber2 + objectNumber1;
        setObj[36].answer = objectNumber1 * objectNumber1 + objectNumber2;
        setObj[37].answer = objectNumber2 * objectNumber2 + objectNumber1;

        //-----Label2-----

        if (sameKind)
        {
            // Row 2 values for the single-number case, computed from objectNumber2.
            setObjEq[0].answer = objectNumber2 + objectNumber2;
            setObjEq[1].answer = objectNumber2 * objectNumber2;
            setObjEq[2].answer = objectNumber2 + setObjEq[2].addText;
            setObjEq[3].answer = objectNumber2 * setObjEq[3].addText;
            setObjEq[4].answer = objectNumber2 - setObjEq[4].addText;
            setObjEq[5].answer = objectNumber2 * setObj[5].multiplyer1;
            setObjEq[6].answer = (objectNumber2 * setObj[6].multiplyer1) - objectNumber2;
            setObjEq[7].answer = (objectNumber2 * setObj[7].multiplyer1) + objectNumber2;
            setObjEq[8].answer = objectNumber2 * objectNumber2;
            setObjEq[9].answer = (objectNumber2 * setObj[9].multiplyer1) + (objectNumber2 * setObj[9].multiplyer2);
            setObjEq[10].answer = objectNumber2 * setObj[10].multiplyer1 + setObjEq[10].addText;
            setObjEq[11].answer = objectNumber2 * setObj[11].multiplyer1 - setObjEq[11].addText;
            setObjEq[12].answer = objectNumber2 * setObj[12].multiplyer1 * setObjEq[12].addText;
            setObjEq[13].answer = objectNumber2 * objectNumber2 + setObjEq[13].addText;
            setObjEq[14].answer = objectNumber2 * objectNumber2 - setObjEq[14].addText;
        }

        //------Generate-Objects------
        //--Generate-Objects-1-
        for (i = 0; i < 5; i++)
        {
            // Row 1 is drawn through the template's spritesIndex, as in the combined generator.
            ImageComponent = real_objects1[i].GetComponent<Image>();
            ImageComponent.sprite = gameSprites[setObj[stringIndex1].spritesIndex[i]];
        }

        //--Generate-Text-1-
        real_Text1[setObj[stringIndex1].answerIndex - 1].text = string.Empty + setObj[stringIndex1].answer;
        if (setObj[stringIndex1].addTextIndex > 0)
        {
            real_Text1[setObj[stringIndex1].addTextIndex - 1].text = string.Empty + setObj[stringIndex1].addText;
        }

        //--Generate-Multiplyer-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers1[i].GetComponent<Image>();
            if (setObj[stringIndex1].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex1].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex1].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex1].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr1[i].GetComponent<Image>();
            if (setObj[stringIndex1].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Objects-2-
        if (sameKind)
        {
            // Picture swap for a single-number row 2, undone right after so that row 3 reads the
            // original order.
            spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
            for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
            {
                ImageComponent = real_objects2[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
            }
            spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
        }
        else
        {
            // Alternate layout from setObj2P for templates 17 and 18 when objectNumber1 is
            // smaller. Only its spritesIndex is read, so player two's values stored in setObj2P
            // have no effect on player one.
            if (stringIndex2 == 17 || stringIndex2 == 18)
            {
                if (objectNumber1 < objectNumber2)
                {
                    for (i = 0; i < (setObj2P[stringIndex2].spritesIndex.Length); i++)
                    {
                        ImageComponent = real_objects2[i].GetComponent<Image>();
                        ImageComponent.sprite = gameSprites[setObj2P[stringIndex2].spritesIndex[i]];
                    }
                }
                else
                {
                    for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
                    {
                        ImageComponent = real_objects2[i].GetComponent<Image>();
                        ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
                    }
                }
            }
            else
            {
                for (i = 0; i < (setObj[stringIndex2].spritesIndex.Length); i++)
                {
                    ImageComponent = real_objects2[i].GetComponent<Image>();
                    ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
                }
            }
        }

        //--Generate-Text-2-

        if (sameKind)
        {
            // Row 2 labels come from setObjEq in the single-number case and from setObj otherwise.
            real_Text2[setObj[stringIndex2].answerIndex - 1].text = string.Empty + setObjEq[stringIndex2].answer;
            if (setObj[stringIndex2].addTextIndex > 0)
            {
                real_Text2[setObj[stringIndex2].addTextIndex - 1].text = string.Empty + setObjEq[stringIndex2].addText;
            }
        }
        else
        {
            real_Text2[setObj[stringIndex2].answerIndex - 1].text = string.Empty + setObj[stringIndex2].answer;
            if (setObj[stringIndex2].addTextIndex > 0)
            {
                real_Text2[setObj[stringIndex2].addTextIndex - 1].text = string.Empty + setObj[stringIndex2].addText;
            }
        }

        //--Generate-Multiplyer-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers2[i].GetComponent<Image>();
            if (setObj[stringIndex2].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex2].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex2].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex2].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr2[i].GetComponent<Image>();
            if (setObj[stringIndex2].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--Generate-Objects-3(Main)-
        if (stringIndex3 == 29 && objectNumber1 > objectNumber2)
        {
            // Question row layout, using setObj2P's alternate for template 29 when objectNumber1
            // is larger.
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects3[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj2P[stringIndex3].spritesIndex[i]];
            }
        }
        else
        {
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects3[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex3].spritesIndex[i]];
            }
        }

        //--Generate-Text-3(Main)-
        if (setObj[stringIndex3].addTextIndex > 0)
        {
            // Extra number shown on the question row.
            real_Text3[setObj[stringIndex3].addTextIndex - 1].text = string.Empty + setObj[stringIndex3].addText;
        }
        //--Try-Generate-Texts-Answers-- 

        answerIndex1 = Random.Range(0, 4);
        Debug.Log("answerIndex1 = " + answerIndex1);
        // Puts the correct answer into player one's randomly chosen slot.
        real_Text_answersP1[answerIndex1].text = string.Empty + setObj[stringIndex3].answer;

        //--Generate-Multiplyer-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers3[i].GetComponent<Image>();
            if (setObj[stringIndex3].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex3].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex3].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex3].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }

        //--Generate-Sqr-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr3[i].GetComponent<Image>();
            if (setObj[stringIndex3].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }
        }
        //--FoolAnswers--

        do
        {
            // Picks three wrong answers that differ from the correct one and from each other.
            foolansw1 = Random.Range(0, foolAnswers.Length);
        } while (foolAnswers[foolansw1] == setObj[stringIndex3].answer);
        do
        {
            foolansw2 = Random.Range(0, foolAnswers.Length);
        } while ((foolAnswers[foolansw2] == setObj[stringIndex3].answer) || foolAnswers[foolansw2] == foolAnswers[foolansw1]);
        do
        {
            foolansw3 = Random.Range(0, foolAnswers.Length);
        } while ((foolAnswers[foolansw3] == setObj[stringIndex3].answer) || (foolAnswers[foolansw3] == foolAnswers[foolansw1])
                                                                      || (foolAnswers[foolansw3] == foolAnswers[foolansw2]));

        // Fills the remaining slots around answerIndex1 in ascending order.
        if (answerIndex1 == 0)
        {
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex1 == 1)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex1 == 2)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
        if (answerIndex1 == 3)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw2];
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw3];
        }
        //____________Generation_End1____________
    }


    //---------------------------------------------------------------------------------------//
    public void GenerateSentence2P()//Generate Sentence 2P
    {
        //Clean TextMeshes
        for (i = 0; i < 5; i++)
        {
            // Builds player two's puzzle into rows 4 to 6 and player two's choices from player
            // two's own state: separate template indices, numbers, pictures in gameSprites2P,
            // candidates in foolAnswers2P, and values in setObj2P and setObjEq2P. Layout fields
            // still come from setObj, so both players share the same inspector-authored templates.
            // Only player two's label rows are blanked here.
            real_Text4[i].text = string.Empty;
            real_Text5[i].text = string.Empty;
            real_Text6[i].text = string.Empty;
        }
        // Separate one-in-three roll for player two's single-number row 2.
        bool sameKind = (Random.Range(1, 4)) == 3;
        if (sameKind)
        {
            if (GameHard)
            {
                stringIndex12P = Random.Range(0, 15);
                stringIndex22P = Random.Range(0, 15);
                while (stringIndex22P == stringIndex12P)
                {
                    stringIndex22P = Random.Range(0, 15);
                }
            }
            else
            {
                stringIndex12P = Random.Range(0, 9);
                stringIndex22P = Random.Range(0, 9);
                while (stringIndex22P == stringIndex12P)
                {
                    stringIndex22P = Random.Range(0, 9);
                }
            }

        }
        else
        {
            if (GameHard)
            {
                stringIndex12P = Random.Range(0, 15);
            }
            else
            {
                stringIndex12P = Random.Range(0, 9);
            }
            if (GameHard)
            {
                stringIndex22P = Random.Range(15, 25);
            }
            else
            {
                stringIndex22P = Random.Range(15, 21);
            }
        }
        if (GameHard)
        {
            stringIndex32P = Random.Range(25, 38);//13
        }
        else
        {
            stringIndex32P = Random.Range(25, 34);//9
        }

        // Rolls multipliers into setObj2P and leaves setObj's multipliers to player one.
        for (i = 0; i < setObj2P.Length; i++)
        {
            setObj2P[i].multiplyer1 = Random.Range(2, 4);
            setObj2P[i].multiplyer2 = Random.Range(2, 4);
        }

        // Two different images from a random set, stored in gameSprites2P so that player one's
        // slots 1 and 2 stay as they are.
        RandomChapterSprites2P = Random.Range(0, sprites.Length);

        RandomID12P = Random.Range(0, (sprites[RandomChapterSprites2P].images.Length));
        RandomID22P = Random.Range(0, (sprites[RandomChapterSprites2P].images.Length));
        while (RandomID12P == RandomID22P)
        {
            RandomID22P = Random.Range(0, (sprites[RandomChapterSprites2P].images.Length));
        }
        gameSprites2P[1] = sprites[RandomChapterSprites2P].images[RandomID12P];
        gameSprites2P[2] = sprites[RandomChapterSprites2P].images[RandomID22P];

        if (GameHard)
        {
            objectNumber12P = Random.Range(1, 20);
            objectNumber22P = Random.Range(1, 20);
        }
        else
        {
            objectNumber12P = Random.Range(1, 11);
            objectNumber22P = Random.Range(1, 11);
        }

        // Logs player two's rolled numbers.
        Debug.Log("2PObjectNumber1 = " + objectNumber12P);
        Debug.Log("2PObjectNumber2 = " + objectNumber22P);
        foolAnswers2P[0] = objectNumber12P;
        foolAnswers2P[1] = objectNumber22P;
        foolAnswers2P[2] = objectNumber12P + objectNumber22P;
        foolAnswers2P[3] = objectNumber12P + Random.Range(1, 20);
        foolAnswers2P[4] = objectNumber22P + Random.Range(1, 20);
        // Unlike the other generators, the candidates below each number start at 1, so these two
        // are never 0, although foolAnswers2P[7] still is. For example, n1 = 5 gives
        // foolAnswers2P[5] from 1 to 4.
        foolAnswers2P[5] = Random.Range(1, objectNumber12P);
        foolAnswers2P[6] = Random.Range(1, objectNumber22P);
        foolAnswers2P[7] = 0;
        foolAnswers2P[8] = Random.Range(objectNumber12P, 400);
        foolAnswers2P[9] = Random.Range(objectNumber22P, 400);

        setObj2P[2].addText = Random.Range(1, 49);
        setObj2P[3].addText = Random.Range(1, 10);
        // Extra operands bounded by objectNumber12P, as for player one, so subtraction templates
        // 4, 11 and 14 stay at 1 or more.
        setObj2P[4].addText = Random.Range(1, objectNumber12P);
        setObj2P[10].addText = Random.Range(1, 69);
        setObj2P[11].addText = Random.Range(1, objectNumber12P * setObj2P[11].multiplyer1);
        setObj2P[12].addText = Random.Range(1, 10);
        setObj2P[13].addText = Random.Range(1, 200);
        setObj2P[14].addText = Random.Range(1, objectNumber12P * objectNumber12P);

        // Question templates 30 to 33 show player two's sum as their extra number.
        setObj2P[30].addText = objectNumber12P + objectNumber22P;
        setObj2P[31].addText = objectNumber12P + objectNumber22P;
        setObj2P[32].addText = objectNumber12P + objectNumber22P;
        setObj2P[33].addText = objectNumber12P + objectNumber22P;

        if (sameKind)
        {
            // Extra operands for a single-number row 5, taken from objectNumber22P. Template 11
            // uses setObj2P's multiplier, which is the badge row 5 shows.
            setObjEq2P[2].addText = Random.Range(1, 49);
            setObjEq2P[3].addText = Random.Range(1, 10);
            setObjEq2P[4].addText = Random.Range(1, objectNumber22P);
            setObjEq2P[10].addText = Random.Range(1, 69);
            setObjEq2P[11].addText = Random.Range(1, objectNumber22P * setObj2P[11].multiplyer1);
            setObjEq2P[12].addText = Random.Range(1, 10);
            setObjEq2P[13].addText = Random.Range(1, 200);
            setObjEq2P[14].addText = Random.Range(1, objectNumber22P * objectNumber22P);
        }

        //-----Label1-----
        setObj2P[0].answer = objectNumber12P + objectNumber12P;
        // Same formulas as for player one, using player two's numbers and setObj2P's multipliers
        // and extra numbers.
        setObj2P[1].answer = objectNumber12P * objectNumber12P;
        setObj2P[2].answer = objectNumber12P + setObj2P[2].addText;
        setObj2P[3].answer = objectNumber12P * setObj2P[3].addText;
        setObj2P[4].answer = objectNumber12P - setObj2P[4].addText;
        setObj2P[5].answer = objectNumber12P * setObj2P[5].multiplyer1;
        setObj2P[6].answer = (objectNumber12P * setObj2P[6].multiplyer1) - objectNumber12P;
        setObj2P[7].answer = (objectNumber12P * setObj2P[7].multiplyer1) + objectNumber12P;
        setObj2P[8].answer = objectNumber12P * objectNumber12P;
        setObj2P[9].answer = (objectNumber12P * setObj2P[9].multiplyer1) + (objectNumber12P * setObj2P[9].multiplyer2);
        setObj2P[10].answer = objectNumber12P * setObj2P[10].multiplyer1 + setObj2P[10].addText;
        setObj2P[11].answer = objectNumber12P * setObj2P[11].multiplyer1 - setObj2P[11].addText;
        setObj2P[12].answer = objectNumber12P * setObj2P[12].multiplyer1 * setObj2P[12].addText;
        setObj2P[13].answer = objectNumber12P * objectNumber12P + setObj2P[13].addText;
        setObj2P[14].answer = objectNumber12P * objectNumber12P - setObj2P[14].addText;
        setObj2P[15].answer = objectNumber12P + objectNumber22P;
        setObj2P[16].answer = objectNumber12P * objectNumber22P;

        // Non-negative differences for templates 17 and 18. Which number is larger again picks the
        // row 5 layout below.
        if (objectNumber12P >= objectNumber22P)
        {
            setObj2P[17].answer = objectNumber12P - objectNumber22P;
        }
        else
        {
            setObj2P[17].answer = objectNumber22P - objectNumber12P;
        }

        if (objectNumber12P >= objectNumber22P)
        {
            setObj2P[18].answer = objectNumber12P - objectNumber22P;
        }
        else
        {
            setObj2P[18].answer = objectNumber22P - objectNumber12P;
        }

        setObj2P[19].answer = objectNumber12P * setObj2P[19].multiplyer1 + objectNumber22P;
        setObj2P[20].answer = objectNumber22P * setObj2P[20].multiplyer1 + objectNumber12P;
        setObj2P[21].answer = objectNumber12P * setObj2P[21].multiplyer1 + objectNumber22P;
        setObj2P[22].answer = objectNumber22P * setObj2P[22].multiplyer1 + objectNumber12P;
        setObj2P[23].answer = objectNumber12P * objectNumber12P + objectNumber22P;
        setObj2P[24].answer = objectNumber22P * objectNumber22P + objectNumber12P;
        setObj2P[25].answer = objectNumber12P + objectNumber22P;
        setObj2P[26].answer = objectNumber12P * objectNumber22P;
        setObj2P[27].answer = objectNumber12P * setObj2P[27].multiplyer1 + objectNumber22P;
        setObj2P[28].answer = objectNumber22P * setObj2P[28].multiplyer1 + objectNumber12P;

        // Template 29's difference. When objectNumber12P is larger, row 6 takes setObj2P's layout.
        if (objectNumber12P <= objectNumber22P)
        {
            setObj2P[29].answer = objectNumber22P - objectNumber12P;
        }
        else
        {
            setObj2P[29].answer = objectNumber12P - objectNumber22P;
        }

        setObj2P[30].answer = objectNumber12P;
        setObj2P[31].answer = objectNumber12P;
        setObj2P[32].answer = objectNumber22P;
        setObj2P[33].answer = objectNumber22P;
        setObj2P[34].answer = objectNumber12P * objectNumber12P + objectNumber22P;
        setObj2P[35].answer = objectNumber22P * objectNumber22P + objectNumber12P;
        setObj2P[36].answer = objectNumber12P * objectNumber12P + objectNumber22P;
        setObj2P[37].answer = objectNumber22P * objectNumber22P + objectNumber12P;

        //-----Label2-----

        if (sameKind)
        {
            // Row 5 values for the single-number case, computed from objectNumber22P with
            // setObj2P's multipliers.
            setObjEq2P[0].answer = objectNumber22P + objectNumber22P;
            setObjEq2P[1].answer = objectNumber22P * objectNumber22P;
            setObjEq2P[2].answer = objectNumber22P + setObjEq2P[2].addText;
            setObjEq2P[3].answer = objectNumber22P * setObjEq2P[3].addText;
            setObjEq2P[4].answer = objectNumber22P - setObjEq2P[4].addText;
            setObjEq2P[5].answer = objectNumber22P * setObj2P[5].multiplyer1;
            setObjEq2P[6].answer = (objectNumber22P * setObj2P[6].multiplyer1) - objectNumber22P;
            setObjEq2P[7].answer = (objectNumber22P * setObj2P[7].multiplyer1) + objectNumber22P;
            setObjEq2P[8].answer = objectNumber22P * objectNumber22P;
            setObjEq2P[9].answer = (objectNumber22P * setObj2P[9].multiplyer1) + (objectNumber22P * setObj2P[9].multiplyer2);
            setObjEq2P[10].answer = objectNumber22P * setObj2P[10].multiplyer1 + setObjEq2P[10].addText;
            setObjEq2P[11].answer = objectNumber22P * setObj2P[11].multiplyer1 - setObjEq2P[11].addText;
            setObjEq2P[12].answer = objectNumber22P * setObj2P[12].multiplyer1 * setObjEq2P[12].addText;
            setObjEq2P[13].answer = objectNumber22P * objectNumber22P + setObjEq2P[13].addText;
            setObjEq2P[14].answer = objectNumber22P * objectNumber22P - setObjEq2P[14].addText;
        }

        //------Generate-Objects------
        //--Generate-Objects-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_objects4[i].GetComponent<Image>();
            // Row 4 uses setObj's layout with the pictures in gameSprites2P.
            ImageComponent2.sprite = gameSprites2P[setObj[stringIndex12P].spritesIndex[i]];
        }

        //--Generate-Text-1-
        real_Text4[setObj[stringIndex12P].answerIndex - 1].text = string.Empty + setObj2P[stringIndex12P].answer;
        // The answer was written at setObj's position but from setObj2P's value, and the extra
        // number follows the same split between layout and value.
        if (setObj[stringIndex12P].addTextIndex > 0)
        {
            real_Text4[setObj[stringIndex12P].addTextIndex - 1].text = string.Empty + setObj2P[stringIndex12P].addText;
        }

        //--Generate-Multiplyer-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_multiplyers4[i].GetComponent<Image>();
            // Badge positions come from setObj and badge values from setObj2P's multipliers, which
            // are the ones player two's formulas used.
            if (setObj[stringIndex12P].multiplyerIndex[i] == 1)
            {
                if (setObj2P[stringIndex12P].multiplyer1 == 2)
                {
                    ImageComponent2.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent2.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex12P].multiplyerIndex[i] == 2)
            {
                if (setObj2P[stringIndex12P].multiplyer2 == 2)
                {
                    ImageComponent2.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent2.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent2.sprite = None;
            }
        }

        //--Generate-Sqr-1-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_sqr4[i].GetComponent<Image>();
            if (setObj[stringIndex12P].sqrIndex[i] == true)
            {
                ImageComponent2.sprite = sqr;
            }
            else
            {
                ImageComponent2.sprite = None;
            }
        }
        //--Generate-Objects-2-
        if (sameKind)
        {
            // Swaps pictures in gameSprites2P for a single-number row 5 and swaps them back
            // afterwards, so row 6 sees the original order.
            spriteComponent2 = gameSprites2P[1];
            gameSprites2P[1] = gameSprites2P[2];
            gameSprites2P[2] = spriteComponent2;
            for (i = 0; i < (setObj[stringIndex22P].spritesIndex.Length); i++)
            {
                ImageComponent2 = real_objects5[i].GetComponent<Image>();
                ImageComponent2.sprite = gameSprites2P[setObj[stringIndex22P].spritesIndex[i]];
            }
            spriteComponent2 = gameSprites2P[1];
            gameSprites2P[1] = gameSprites2P[2];
            gameSprites2P[2] = spriteComponent2;
        }
        else
        {
            // setObj2P's alternate layout for templates 17 and 18 when objectNumber12P is smaller.
            if (stringIndex22P == 17 || stringIndex22P == 18)
            {
                if (objectNumber12P < objectNumber22P)
                {
                    for (i = 0; i < (setObj2P[stringIndex22P].spritesIndex.Length); i++)
                    {
                        ImageComponent2 = real_objects5[i].GetComponent<Image>();
                        ImageComponent2.sprite = gameSprites2P[setObj2P[stringIndex22P].spritesIndex[i]];
                    }
                }
                else
                {
                    for (i = 0; i < (setObj[stringIndex22P].spritesIndex.Length); i++)
                    {
                        ImageComponent2 = real_objects5[i].GetComponent<Image>();
                        ImageComponent2.sprite = gameSprites2P[setObj[stringIndex22P].spritesIndex[i]];
                    }
                }
            }
            else
            {
                for (i = 0; i < (setObj[stringIndex22P].spritesIndex.Length); i++)
                {
                    ImageComponent2 = real_objects5[i].GetComponent<Image>();
                    ImageComponent2.sprite = gameSprites2P[setObj[stringIndex22P].spritesIndex[i]];
                }
            }
        }

        //--Generate-Text-2-
        if (sameKind)
        {
            // Row 5 labels show setObjEq2P values in the single-number case and setObj2P values
            // otherwise, always at setObj's label positions.
            real_Text5[setObj[stringIndex22P].answerIndex - 1].text = string.Empty + setObjEq2P[stringIndex22P].answer;
            if (setObj[stringIndex22P].addTextIndex > 0)
            {
                real_Text5[setObj[stringIndex22P].addTextIndex - 1].text = string.Empty + setObjEq2P[stringIndex22P].addText;
            }
        }
        else
        {
            real_Text5[setObj[stringIndex22P].answerIndex - 1].text = string.Empty + setObj2P[stringIndex22P].answer;
            if (setObj[stringIndex22P].addTextIndex > 0)
            {
                real_Text5[setObj[stringIndex22P].addTextIndex - 1].text = string.Empty + setObj2P[stringIndex22P].addText;
            }
        }
        //--Generate-Multiplyer-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_multiplyers5[i].GetComponent<Image>();
            // Row 5 badges: positions from setObj, multiplier values from setObj2P.
            if (setObj[stringIndex22P].multiplyerIndex[i] == 1)
            {
                if (setObj2P[stringIndex22P].multiplyer1 == 2)
                {
                    ImageComponent2.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent2.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex22P].multiplyerIndex[i] == 2)
            {
                if (setObj2P[stringIndex22P].multiplyer2 == 2)
                {
                    ImageComponent2.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent2.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent2.sprite = None;
            }
        }
        //--Generate-Sqr-2-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_sqr5[i].GetComponent<Image>();
            if (setObj[stringIndex22P].sqrIndex[i] == true)
            {
                ImageComponent2.sprite = sqr;
            }
            else
            {
                ImageComponent2.sprite = None;
            }
        }
        //--Generate-Objects-3(Main)-
        if (stringIndex32P == 29 && objectNumber12P > objectNumber22P)
        {
            // Row 6 layout comes from setObj2P for template 29 when objectNumber12P is larger, and
            // from setObj otherwise.
            for (i = 0; i < 5; i++)
            {
                ImageComponent2 = real_objects6[i].GetComponent<Image>();
                ImageComponent2.sprite = gameSprites2P[setObj2P[stringIndex32P].spritesIndex[i]];
            }
        }
        else
        {
            for (i = 0; i < 5; i++)
            {
                ImageComponent2 = real_objects6[i].GetComponent<Image>();
                ImageComponent2.sprite = gameSprites2P[setObj[stringIndex32P].spritesIndex[i]];
            }
        }

        //--Generate-Text-3(Main)-
        if (setObj[stringIndex32P].addTextIndex > 0)
        {
            // Extra number for player two's question, from setObj2P.
            real_Text6[setObj[stringIndex32P].addTextIndex - 1].text = string.Empty + setObj2P[stringIndex32P].addText;
        }

        //--Try-Generate-Texts-Answers-- 
        answerIndex2 = Random.Range(0, 4);
        Debug.Log("answerIndex2 = " + answerIndex2);
        // Puts player two's correct answer into a random choice slot.
        real_Text_answersP2[answerIndex2].text = string.Empty + setObj2P[stringIndex32P].answer;

        //--Generate-Multiplyer-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_multiplyers6[i].GetComponent<Image>();
            // Badges for row 6, with positions from setObj and values from setObj2P.
            if (setObj[stringIndex32P].multiplyerIndex[i] == 1)
            {
                if (setObj2P[stringIndex32P].multiplyer1 == 2)
                {
                    ImageComponent2.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent2.sprite = multiplyer3;
                }
            }
            else if (setObj[stringIndex32P].multiplyerIndex[i] == 2)
            {
                if (setObj2P[stringIndex32P].multiplyer2 == 2)
                {
                    ImageComponent2.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent2.sprite = multiplyer3;
                }
            }
            else
            {
                ImageComponent2.sprite = None;
            }
        }
        //--Generate-Sqr-3(Main)-
        for (i = 0; i < 5; i++)
        {
            ImageComponent2 = real_sqr6[i].GetComponent<Image>();
            if (setObj[stringIndex32P].sqrIndex[i] == true)
            {
                ImageComponent2.sprite = sqr;
            }
            else
            {
                ImageComponent2.sprite = None;
            }
        }
        //--FoolAnswers--
        do
        {
            // Three different wrong answers from foolAnswers2P, each retried until it differs from
            // the correct value and from the earlier picks.
            foolansw12P = Random.Range(0, foolAnswers2P.Length);
        } while (foolAnswers2P[foolansw12P] == setObj2P[stringIndex32P].answer);
        do
        {
            foolansw22P = Random.Range(0, foolAnswers2P.Length);
        } while ((foolAnswers2P[foolansw22P] == setObj2P[stringIndex32P].answer) || foolAnswers2P[foolansw22P] == foolAnswers2P[foolansw12P]);
        do
        {
            foolansw32P = Random.Range(0, foolAnswers2P.Length);
        } while ((foolAnswers2P[foolansw32P] == setObj2P[stringIndex32P].answer) || (foolAnswers2P[foolansw32P] == foolAnswers2P[foolansw12P])
                                                                      || (foolAnswers2P[foolansw32P] == foolAnswers2P[foolansw22P]));

        // Fills the slots other than answerIndex2 in ascending order with the three picks.
        if (answerIndex2 == 0)
        {
            real_Text_answersP2[1].text = string.Empty + foolAnswers2P[foolansw12P];
            real_Text_answersP2[2].text = string.Empty + foolAnswers2P[foolansw22P];
            real_Text_answersP2[3].text = string.Empty + foolAnswers2P[foolansw32P];
        }
        if (answerIndex2 == 1)
        {
            real_Text_answersP2[0].text = string.Empty + foolAnswers2P[foolansw12P];
            real_Text_answersP2[2].text = string.Empty + foolAnswers2P[foolansw22P];
            real_Text_answersP2[3].text = string.Empty + foolAnswers2P[foolansw32P];
        }
        if (answerIndex2 == 2)
        {
            real_Text_answersP2[0].text = string.Empty + foolAnswers2P[foolansw12P];
            real_Text_answersP2[1].text = string.Empty + foolAnswers2P[foolansw22P];
            real_Text_answersP2[3].text = string.Empty + foolAnswers2P[foolansw32P];
        }
        if (answerIndex2 == 3)
        {
            real_Text_answersP2[0].text = string.Empty + foolAnswers2P[foolansw12P];
            real_Text_answersP2[1].text = string.Empty + foolAnswers2P[foolansw22P];
            real_Text_answersP2[2].text = string.Empty + foolAnswers2P[foolansw32P];
        }
        // Logs the three wrong answers shown to player two.
        Debug.Log("FoolAnswer1 = " + foolAnswers2P[foolansw12P]);
        Debug.Log("FoolAnswer2 = " + foolAnswers2P[foolansw22P]);
        Debug.Log("FoolAnswer3 = " + foolAnswers2P[foolansw32P]);
    }
    //--------------------
}
