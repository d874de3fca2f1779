/*
 * Builds one round of a picture-arithmetic puzzle on UI Images and Texts. GenerateSentence picks
 * three row templates from setObj (two worked examples and one question), draws two distinct
 * pictures and two random numbers, and computes the answer of every template. It then paints each
 * row's picture, multiplier and square cells and writes its numbers. The question's answer goes to
 * a random one of four player-one answer texts, and distractors drawn from a pool fill the other
 * three. The templates, sprite sets and UI slots all come from the inspector, and the method
 * assumes every slot array holds five entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game2PTime1 : MonoBehaviour
{
    [Header("Sprites")]
    public SpritesCollection[] sprites = new SpritesCollection[5];

    /// <summary>
    /// Row templates in index bands: the answers of 0–14 use only the first number, 15–24 use both,
    /// and 25–37 serve as question rows. Each round writes answer, addText and the multipliers into
    /// them. Cell layouts and text slot indices come from the inspector.
    /// </summary>
    public SetObject[] setObj = new SetObject[40];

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
    [Space(2)]
    public Sprite multiplyer2;
    public Sprite multiplyer3;
    public Sprite sqr;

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
    /// <summary>
    /// Pool of ten candidate wrong answers, rebuilt every round from the two hidden numbers.
    /// </summary>
    private int[] foolAnswers = new int[10];

    [Header("[0]-[2] must be empty, else: +, -, x, =, ? sprites")]
    public Sprite[] gameSprites = new Sprite[10];
    public Sprite None;

    /// <summary>
    /// Switches every random range to its wider band: more templates, larger numbers.
    /// </summary>
    bool GameHard;

    /// <summary>
    /// Hidden values of the two pictures; every template answer is derived from them.
    /// </summary>
    private int objectNumber1;
    private int objectNumber2;
    private Image ImageComponent;

    /// <summary>
    /// Chosen picture set and the two picture indices inside it.
    /// </summary>
    private int RandomChapterSprites;
    private int RandomID1;
    private int RandomID2;
    /// <summary>
    /// Templates chosen for the first example row, the second example row and the question row.
    /// </summary>
    private int stringIndex1;
    private int stringIndex2;
    //выбор ответа
    private int stringIndex3;

    /// <summary>
    /// Shared loop counter reused by every loop in GenerateSentence.
    /// </summary>
    private int i;
    private int answerIndex1;
    private int answerIndex2;
    private int foolansw1;
    private int foolansw2;
    private int foolansw3;

    void Start()
    {
    }

    public void GenerateSentence()
    {
        bool sameKind;
        // The integer Random.Range excludes its maximum, so this draws 1 to 3. That gives a
        // one-in-three chance that the second example uses the same template band as the first.
        if(Random.Range(1, 4) == 3){
            sameKind =  true;
        }else{
            sameKind =  false;
        }

        if (sameKind)
        {
            if (GameHard)
            {
                // Hard mode draws single-picture templates 0–13, easy mode 0–7.
                stringIndex1 = Random.Range(0, 14);
                stringIndex2 = Random.Range(0, 14);

                // Rerolls until the two example rows differ.
                while (stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 14);
                }
            }
            else
            {
                stringIndex1 = Random.Range(0, 8);
                stringIndex2 = Random.Range(0, 8);

                while (stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 8);
                }
            }
        }
        else
        {
            // Otherwise the first row stays single-picture, and the second row takes a two-picture
            // template: 15–23 when hard, 15–19 when easy.
            if (GameHard)
            {
                stringIndex1 = Random.Range(0, 14);
            }
            else
            {
                stringIndex1 = Random.Range(0, 8);
            }

            if (GameHard)
            {
                stringIndex2 = Random.Range(15, 24);
            }
            else
            {
                stringIndex2 = Random.Range(15, 20);
            }
        }

        // The question template comes from 25–36 when hard or 25–32 when easy.
        if (GameHard)
        {
            stringIndex3 = Random.Range(25, 37);
        }
        else
        {
            stringIndex3 = Random.Range(25, 33);
        }

        // Every template gets factors of 2 or 3, because the maximum is exclusive. These must be
        // set before the answers below, which read them.
        for (i = 0; i < setObj.Length; i++)
        {
            setObj[i].multiplyer1 = Random.Range(2, 4);
            setObj[i].multiplyer2 = Random.Range(2, 4);
        }

        // The two picture indices are rerolled until they differ, so the two pictures in a round
        // never match.
        RandomChapterSprites = Random.Range(0, sprites.Length);
        RandomID1 = Random.Range(0, sprites[RandomChapterSprites].images.Length);
        RandomID2 = Random.Range(0, sprites[RandomChapterSprites].images.Length);

        while (RandomID1 == RandomID2)
        {
            RandomID2 = Random.Range(0, sprites[RandomChapterSprites].images.Length);
        }

        gameSprites[1] = sprites[RandomChapterSprites].images[RandomID1];
        gameSprites[2] = sprites[RandomChapterSprites].images[RandomID2];

        // Hidden numbers are 1–18 in hard mode and 1–9 in easy mode.
        if (GameHard)
        {
            objectNumber1 = Random.Range(1, 19);
            objectNumber2 = Random.Range(1, 19);
        }
        else
        {
            objectNumber1 = Random.Range(1, 10);
            objectNumber2 = Random.Range(1, 10);
        }

        // The pool holds the two values, their sum, values above each, values below each, zero,
        // and values from each number up to 48. For example, with objectNumber1 = 5, entry 5 is
        // 0–4 and entry 8 is 5–48.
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

        // Only templates that show an extra number get addText. Because the maxima are exclusive,
        // setObj[4] subtracts 1 to objectNumber1−1, and 11 and 14 also stay below what they
        // subtract from. This keeps those answers at least 1 whenever objectNumber1 exceeds 1.
        setObj[2].addText = Random.Range(1, 49);
        setObj[3].addText = Random.Range(1, 10);
        setObj[4].addText = Random.Range(1, objectNumber1);
        setObj[10].addText = Random.Range(1, 69);
        setObj[11].addText = Random.Range(1, objectNumber1 * setObj[11].multiplyer1);
        setObj[12].addText = Random.Range(1, 10);
        setObj[13].addText = Random.Range(1, 599);
        setObj[14].addText = Random.Range(1, objectNumber1 * objectNumber1);

        // Answers are computed for every template, shown or not. For example, with objectNumber1 =
        // 4, objectNumber2 = 7 and a factor of 3, setObj[19] is 4·3+7 = 19.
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
        setObj[10].answer = (objectNumber1 * setObj[10].multiplyer1) + setObj[10].addText;
        setObj[11].answer = (objectNumber1 * setObj[11].multiplyer1) - setObj[11].addText;
        setObj[12].answer = (objectNumber1 * setObj[12].multiplyer1) * setObj[12].addText;
        setObj[13].answer = (objectNumber1 * objectNumber1) + setObj[13].addText;
        setObj[14].answer = (objectNumber1 * objectNumber1) - setObj[14].addText;
        setObj[15].answer = objectNumber1 + objectNumber2;
        setObj[16].answer = objectNumber1 * objectNumber2;
        // Templates 17, 18 and 29 use the absolute difference, so 4 and 7 give 3 whichever number
        // is larger.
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
        setObj[19].answer = (objectNumber1 * setObj[19].multiplyer1) + objectNumber2;
        setObj[20].answer = (objectNumber2 * setObj[20].multiplyer1) + objectNumber1;
        setObj[21].answer = (objectNumber1 * setObj[21].multiplyer1) + objectNumber2;
        setObj[22].answer = (objectNumber2 * setObj[22].multiplyer1) + objectNumber1;
        setObj[23].answer = (objectNumber1 * objectNumber1) + objectNumber2;
        setObj[24].answer = (objectNumber2 * objectNumber2) + objectNumber1;
        setObj[25].answer = objectNumber1 + objectNumber2;
        setObj[26].answer = objectNumber1 * objectNumber2;
        setObj[27].answer = (objectNumber1 * setObj[27].multiplyer1) + objectNumber2;
        setObj[28].answer = (objectNumber2 * setObj[28].multiplyer2) + objectNumber1;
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
        setObj[34].answer = (objectNumber1 * objectNumber1) + objectNumber2;
        setObj[35].answer = (objectNumber2 * objectNumber2) + objectNumber1;
        setObj[36].answer = (objectNumber1 * objectNumber1) + (objectNumber2);
        setObj[37].answer = (objectNumber2 * objectNumber2) + (objectNumber1);


        // First example row: each of the five cells shows the gameSprites entry named by the
        // template's spritesIndex.
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_objects1[i].GetComponent<Image>();
            ImageComponent.sprite = gameSprites[setObj[stringIndex1].spritesIndex[i]];
        }
        // The answer and addText are written into the Text slots the template names.
        real_Text1[setObj[stringIndex1].answerIndex].text = string.Empty + setObj[stringIndex1].answer;
        real_Text1[setObj[stringIndex1].addTextIndex].text = string.Empty + setObj[stringIndex1].addText;


        // A multiplyerIndex of 1 or 2 selects which factor the cell shows, and that factor's value
        // (2 or 3) picks the overlay sprite. Any other value blanks the cell.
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

        // Square overlay: a cell shows sqr where the template's sqrIndex entry is set, otherwise
        // None.
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr1[i].GetComponent<Image>();

            if (setObj[stringIndex1].sqrIndex[i])
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }

        }

        // With the same template band, the two pictures are swapped so that a cell holding index 1
        // shows the second picture in this row. They are swapped back afterwards so that the
        // question row uses the original assignment.
        if (sameKind == true)
        {
            Sprite spriteComponent = gameSprites[1];
            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;

            for (i = 0; i < setObj[stringIndex2].spritesIndex.Length; i++)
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
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects2[i].GetComponent<Image>();

                ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
            }
        }

        // Second row numbers, written the same way as the first row's.
        real_Text2[setObj[stringIndex2].answerIndex].text = string.Empty + setObj[stringIndex2].answer;
        real_Text2[setObj[stringIndex2].addTextIndex].text = string.Empty + setObj[stringIndex2].addText;


        // Same multiplier overlay rule as the first row, applied to the second row's template.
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




        // Square overlay for the second row.
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr2[i].GetComponent<Image>();

            if (setObj[stringIndex2].sqrIndex[i])
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }

        }

        // The question row shows only pictures and overlays. Its answer is written to an answer
        // text, not into this row.
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_objects3[i].GetComponent<Image>();

            ImageComponent.sprite = gameSprites[setObj[stringIndex3].spritesIndex[i]];


        }

        // Slot 0–3 among the four answer texts that receives the correct answer.
        answerIndex1 = Random.Range(0, 4);

        real_Text_answersP1[answerIndex1].text = string.Empty + setObj[stringIndex3].answer;


        // Multiplier overlay for the question row, using the same rule as the example rows.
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



        // Square overlay for the question row.
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr3[i].GetComponent<Image>();

            if (setObj[stringIndex3].sqrIndex[i])
            {
                ImageComponent.sprite = sqr;
            }
            else
            {
                ImageComponent.sprite = None;
            }

        }


        // Draws three different pool indices whose values differ from the correct answer. The
        // loops end only if the pool holds at least three such entries.
        foolansw1 = Random.Range(0, foolAnswers.Length);
        foolansw2 = Random.Range(0, foolAnswers.Length);
        foolansw3 = Random.Range(0, foolAnswers.Length);

        while (foolAnswers[foolansw1] == setObj[stringIndex3].answer)
        {
            foolansw1 = Random.Range(0, foolAnswers.Length);
        }
        while (foolAnswers[foolansw2] == setObj[stringIndex3].answer || foolansw2 == foolansw1)
        {
            foolansw2 = Random.Range(0, foolAnswers.Length);
        }
        while (foolAnswers[foolansw3] == setObj[stringIndex3].answer || foolansw3 == foolansw1 || foolansw3 == foolansw2)
        {
            foolansw3 = Random.Range(0, foolAnswers.Length);
        }

        // The distractors fill the three slots other than answerIndex1 in order. For example, with
        // answerIndex1 = 2, slot 0 gets the first distractor, slot 1 the second, and the third
        // goes to slot 3.
        if (answerIndex1 > 0)
        {
            real_Text_answersP1[0].text = string.Empty + foolAnswers[foolansw1];
        }
        else
        {
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw1];
        }

        if (answerIndex1 > 1)
        {
            real_Text_answersP1[1].text = string.Empty + foolAnswers[foolansw2];
        }
        else
        {
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw2];
        }

        if (answerIndex1 > 2)
        {
            real_Text_answersP1[2].text = string.Empty + foolAnswers[foolansw3];
        }
        else
        {
            real_Text_answersP1[3].text = string.Empty + foolAnswers[foolansw3];
        }
    }

    [System.Serializable]
    public class SetObject
    {
        /// <summary>
        /// One row template. spritesIndex, multiplyerIndex and sqrIndex describe its five cells;
        /// answerIndex and addTextIndex name the Text slots for its numbers.
        /// </summary>
        public bool isQuestion;
        public int[] spritesIndex = new int[5];
        /// <summary>
        /// Per cell: 1 shows multiplyer1, 2 shows multiplyer2, and any other value shows no
        /// multiplier.
        /// </summary>
        public int[] multiplyerIndex = new int[5];
        public bool[] sqrIndex = new bool[5];
        public int answer;
        public int answerIndex;
        public int addText;
        public int addTextIndex;
        public int multiplyer1;
        public int multiplyer2;
    }

    [System.Serializable]
    public class SpritesCollection
    {
        /// <summary>
        /// Label of the picture set; only images is read by GenerateSentence.
        /// </summary>
        public string chapter;
        public Sprite[] images;
    }
}
