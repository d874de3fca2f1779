/*
 * Builds one round of a picture-arithmetic puzzle from 40 SetObject equation templates.
 * GenerateSentence picks three templates, draws two random numbers and computes every template's
 * answer from them. It then draws the chosen templates' pictures, multiplier badges and square
 * marks into the fourth, fifth and sixth sets of object, multiplier, square and text fields. The
 * fourth and fifth sets show worked equations with their answer and extra operand in text slots.
 * The sixth set's answer goes only into one of four real_Text_answersP2 slots, beside three
 * distractors from foolAnswers. All steps share class fields, so their order matters: multipliers
 * come before addText, addText before answers, and the pictures before any drawing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start is empty, so nothing appears until GenerateSentence is called from elsewhere; every
/// inspector array it reads must be filled, because each draw indexes straight into them.
/// </summary>
public class Game2PTime2 : MonoBehaviour
{
    /// <summary>
    /// One equation template; its position in setObj decides which answer formula GenerateSentence
    /// applies and which draw range can pick it.
    /// </summary>
    [System.Serializable]
    public class SetObject
    {
        public bool isQuestion;
        public int answer;
        /// <summary>
        /// Slot in the fourth or fifth row's Text array that receives answer; addTextIndex does the
        /// same for addText.
        /// </summary>
        public int answerIndex;
        /// <summary>
        /// Extra operand, drawn only for templates 2, 3, 4 and 10 to 14; every other template keeps
        /// whatever value it already holds.
        /// </summary>
        public int addText;
        public int addTextIndex;
        /// <summary>
        /// Redrawn as 2 or 3 on every call; a value of 2 shows the multiplyer2 sprite, anything
        /// else shows multiplyer3.
        /// </summary>
        public int multiplyer1;
        public int multiplyer2;
        /// <summary>
        /// For each of five positions, an index into gameSprites; entries 1 and 2 are overwritten
        /// each call with the chosen pictures, and entry 0 keeps its inspector value.
        /// </summary>
        public int[] spritesIndex = new int[5];
        /// <summary>
        /// A value of 1 shows the badge for multiplyer1, 2 the badge for multiplyer2, and any other
        /// value shows None.
        /// </summary>
        public int[] multiplyerIndex = new int[5];
        /// <summary>
        /// True shows the sqr sprite at that position, false shows None.
        /// </summary>
        public bool[] sqrIndex = new bool[5];
    }

    [System.Serializable]
    public class SpritesCollection
    {
        public string chapter;
        /// <summary>
        /// Any chapter that can be drawn needs at least two images, because the redraw of RandomID2
        /// only stops once it differs from RandomID1.
        /// </summary>
        public Sprite[] images;
    }

    /// <summary>
    /// Answers are computed for entries 0 to 37 and the multiplier loop touches every entry, so
    /// each element must exist.
    /// </summary>
    public SetObject[] setObj = new SetObject[40];

    [Header("Sprites")]
    public SpritesCollection[] sprites = new SpritesCollection[5];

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
    /// <summary>
    /// One slot gets the correct answer of the third template, and the other three get distinct
    /// entries of foolAnswers.
    /// </summary>
    public Text[] real_Text_answersP2 = new Text[4];

    [Header("[0]-[2] must be empty, else: +, -, x, =, ? sprites")]
    public Sprite[] gameSprites = new Sprite[10];

    [Space(2)]
    public Sprite multiplyer2;
    public Sprite multiplyer3, sqr, None;

    /// <summary>
    /// Pool of wrong-answer candidates, rebuilt from objectNumber1 and objectNumber2 on each call.
    /// </summary>
    int[] foolAnswers = new int[10];

    /// <summary>
    /// Widens every draw: more templates per row, and object numbers up to 18 instead of 9.
    /// </summary>
    bool GameHard;

    int objectNumber1, objectNumber2;

    Image ImageComponent;

    int RandomChapterSprites, 
        RandomID1, RandomID2;
    int stringIndex1, 
        stringIndex2, 
        stringIndex3;
    int i;

    int answerIndex1, answerIndex2;

    int foolansw1, foolansw2, foolansw3;
    // Use this for initialization
    void Start()
    {
    }

    public void GenerateSentence()
    {
        // Random.Range(1, 4) yields 1, 2 or 3, so the second row reuses the first row's template
        // range one time in three.
        bool sameKind = Random.Range(1, 4) == 3;

        if(sameKind)
        {
            if(GameHard)
            {
                // The integer Random.Range excludes its maximum, so hard mode picks templates 0 to
                // 13 here and easy mode picks 0 to 7.
                stringIndex1 = Random.Range(0, 14);
                stringIndex2 = Random.Range(0, 14);

                // The second template is redrawn until it differs from the first.
                while(stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 14);
                }
            }
            else
            {
                stringIndex1 = Random.Range(0, 8);
                stringIndex2 = Random.Range(0, 8);

                // The redraw ends because the range 0 to 7 always offers a second choice.
                while(stringIndex2 == stringIndex1)
                {
                    stringIndex2 = Random.Range(0, 8);
                }
            }
        } else
        {
            if (GameHard)
            {
                stringIndex1 = Random.Range(0, 14);
            } else
            {
                stringIndex1 = Random.Range(0, 8);
            }

            if (GameHard)
            {
                // Otherwise the second row comes from the second family: 15 to 23 when hard, 15 to
                // 19 when easy.
                stringIndex2 = Random.Range(15, 24);
            } else
            {
                stringIndex2 = Random.Range(15, 20);
            }
        }

        if (GameHard)
        {
            // The question row comes from 25 to 36 when hard, or 25 to 32 when easy.
            stringIndex3 = Random.Range(25, 37);
        }
        else
        {
            stringIndex3 = Random.Range(25, 33);
        }

        // Multipliers must be drawn before the addText and answer formulas below, which read them;
        // each one is 2 or 3.
        for (i = 0; i < setObj.Length; i++)
        {
            setObj[i].multiplyer1 = Random.Range(2, 4);
            setObj[i].multiplyer2 = Random.Range(2, 4);
        }

        // Two different pictures from one random chapter become gameSprites[1] and [2], the
        // entries that template positions marked 1 and 2 refer to.
        RandomChapterSprites = Random.Range(0, sprites.Length);
        RandomID1 = Random.Range(0, sprites[RandomChapterSprites].images.Length);
        RandomID2 = Random.Range(0, sprites[RandomChapterSprites].images.Length);

        while (RandomID1 == RandomID2) { RandomID2 = Random.Range(0, sprites[RandomChapterSprites].images.Length); }

        gameSprites[1] = sprites[RandomChapterSprites].images[RandomID1];
        gameSprites[2] = sprites[RandomChapterSprites].images[RandomID2];

        if (GameHard == true)
        {
            // Hard mode gives 1 to 18, easy mode 1 to 9.
            objectNumber1 = Random.Range(1, 19);
            objectNumber2 = Random.Range(1, 19);
        }
        else
        {
            objectNumber1 = Random.Range(1, 10);
            objectNumber2 = Random.Range(1, 10);
        }

        // Distractors mix the raw numbers, their sum, values above them, values below them, 0, and
        // values up to 48; for example, objectNumber1 = 5 puts foolAnswers[5] in 0..4 and
        // foolAnswers[8] in 5..48.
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

        setObj[2].addText = Random.Range(1, 49);
        setObj[3].addText = Random.Range(1, 10);
        // Kept below objectNumber1 so template 4's answer, objectNumber1 - addText, stays
        // positive: with 7 it is 7 minus 1..6, giving 1..6.
        setObj[4].addText = Random.Range(1, objectNumber1);

        setObj[10].addText = Random.Range(1, 69);
        // The bound reads setObj[11].multiplyer1 drawn above, so answer 11 stays positive; for
        // example, 4 x 3 = 12 gives addText 1..11 and an answer of 11 down to 1.
        setObj[11].addText = Random.Range(1, objectNumber1 * setObj[11].multiplyer1);
        setObj[12].addText = Random.Range(1, 10);

        setObj[13].addText = Random.Range(1, 599);
        // Same bound for template 14: with objectNumber1 = 4, addText is 1..15, so 16 - addText is
        // 1..15.
        setObj[14].addText = Random.Range(1, objectNumber1 * objectNumber1);

        // Templates 0 to 14 use only objectNumber1, plus multipliers and addText.
        setObj[0].answer = objectNumber1 + objectNumber1;
        setObj[1].answer = objectNumber1 * objectNumber1;
        setObj[2].answer = objectNumber1 + setObj[2].addText;
        setObj[3].answer = objectNumber1 * setObj[3].addText;
        setObj[4].answer = objectNumber1 - setObj[4].addText;

        setObj[5].answer = objectNumber1 * setObj[5].multiplyer1;
        setObj[6].answer = (objectNumber1 * setObj[6].multiplyer1) - objectNumber1;
        setObj[7].answer = (objectNumber1 * setObj[7].multiplyer1) + objectNumber1;

        setObj[8].answer = objectNumber1 * objectNumber1;
        // With objectNumber1 = 5, multiplyer1 = 2 and multiplyer2 = 3, this is 10 + 15 = 25.
        setObj[9].answer = (objectNumber1 * setObj[9].multiplyer1) + (objectNumber1 * setObj[9].multiplyer2);
        setObj[10].answer = (objectNumber1 * setObj[10].multiplyer1) + setObj[10].addText;

        setObj[11].answer = (objectNumber1 * setObj[11].multiplyer1) - setObj[11].addText;
        setObj[12].answer = (objectNumber1 * setObj[12].multiplyer1) * setObj[12].addText;

        setObj[13].answer = (objectNumber1 * objectNumber1) + setObj[13].addText;
        setObj[14].answer = (objectNumber1 * objectNumber1) - setObj[14].addText;

        // From template 15 onward, both numbers are combined.
        setObj[15].answer = objectNumber1 + objectNumber2;
        setObj[16].answer = objectNumber1 * objectNumber2;
        // Larger minus smaller, so the difference is never negative: 3 and 8 give 5 in either
        // order.
        if(objectNumber1 >= objectNumber2)
        {
            setObj[17].answer = objectNumber1 - objectNumber2;
        } else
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
        setObj[25].answer = (objectNumber1 + objectNumber2);
        setObj[26].answer = (objectNumber1 * objectNumber2);

        setObj[27].answer = (objectNumber1 * setObj[27].multiplyer1) + objectNumber2;
        // Template 28 uses multiplyer2, where its neighbours use multiplyer1.
        setObj[28].answer = (objectNumber2 * setObj[28].multiplyer2) + objectNumber1;

        // Absolute difference again; equal numbers give 0.
        if(objectNumber1 <= objectNumber2)
        {
            setObj[29].answer = (objectNumber2 - objectNumber1);
        } else
        {
            setObj[29].answer = (objectNumber1 - objectNumber2);
        }

        setObj[30].answer = objectNumber1;

        setObj[31].answer = objectNumber1;
        setObj[32].answer = objectNumber2;
        setObj[33].answer = objectNumber2;

        setObj[34].answer = (objectNumber1 * objectNumber1) + objectNumber2;
        setObj[35].answer = (objectNumber2 * objectNumber2) + objectNumber1;

        setObj[36].answer = (objectNumber1 * objectNumber1) + objectNumber2;
        setObj[37].answer = (objectNumber2 * objectNumber2) + objectNumber1;

        // The fourth row shows the first template: each of five positions takes the gameSprites
        // entry named by its spritesIndex.
        for(i = 0; i < 5; i++)
        {
            ImageComponent = real_objects4[i].GetComponent<Image>();
            ImageComponent.sprite = gameSprites[setObj[stringIndex1].spritesIndex[i]];
        }

        real_Text4[setObj[stringIndex1].answerIndex].text = "" + setObj[stringIndex1].answer;
        // Written after the answer, so if both indices name the same slot, the addText value is
        // what shows.
        real_Text4[setObj[stringIndex1].addTextIndex].text = "" + setObj[stringIndex1].addText;

        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers4[i].GetComponent<Image>();

            // The template's multiplyerIndex picks which multiplier value applies, and that value
            // picks the 2 or 3 sprite.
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
            else
            if (setObj[stringIndex1].multiplyerIndex[i] == 2)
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

        // When both rows share a template family, the pictures are swapped for the fifth row, so
        // its positions marked 1 and 2 show the other picture than in the fourth row.
        if (sameKind)
        {
            Sprite spriteComponent = gameSprites[1];

            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;

            for (i = 0; i < setObj[stringIndex2].spritesIndex.Length; i++)
            {
                ImageComponent = real_objects5[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
            }

            // Swaps back so the question row below sees the original picture mapping.
            spriteComponent = gameSprites[1];

            gameSprites[1] = gameSprites[2];
            gameSprites[2] = spriteComponent;
        } else
        {
            for (i = 0; i < 5; i++)
            {
                ImageComponent = real_objects5[i].GetComponent<Image>();
                ImageComponent.sprite = gameSprites[setObj[stringIndex2].spritesIndex[i]];
            }
        }


        // The fifth row's answer and addText, with the same overwrite order as the fourth row.
        real_Text5[setObj[stringIndex2].answerIndex].text = "" + setObj[stringIndex2].answer;
        real_Text5[setObj[stringIndex2].addTextIndex].text = "" + setObj[stringIndex2].addText;

        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_multiplyers5[i].GetComponent<Image>();

            if (setObj[stringIndex2].multiplyerIndex[i] == 1)
            {
                if (setObj[stringIndex2].multiplyer1 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                } else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            } else
            if (setObj[stringIndex2].multiplyerIndex[i] == 2)
            {
                if (setObj[stringIndex2].multiplyer2 == 2)
                {
                    ImageComponent.sprite = multiplyer2;
                }
                else
                {
                    ImageComponent.sprite = multiplyer3;
                }
            } else
            {
                ImageComponent.sprite = None;
            }
        }

        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_sqr5[i].GetComponent<Image>();

            if (setObj[stringIndex2].sqrIndex[i] == true)
            {
                ImageComponent.sprite = sqr;
            } else
            {
                ImageComponent.sprite = None;
            }
        }

        // The sixth row is the question: pictures, badges and squares are drawn, but its answer
        // goes only into an answer slot.
        for (i = 0; i < 5; i++)
        {
            ImageComponent = real_objects6[i].GetComponent<Image>();
            ImageComponent.sprite = gameSprites[setObj[stringIndex3].spritesIndex[i]];
        }

        // Random.Range(0, 4) gives a slot from 0 to 3.
        answerIndex2 = Random.Range(0, 4);

        // The correct answer is placed first; the three remaining slots are filled after the
        // distractors are drawn.
        real_Text_answersP2[answerIndex2].text = "" + setObj[stringIndex3].answer;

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
            else
            if (setObj[stringIndex3].multiplyerIndex[i] == 2)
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

        // Three distinct indices into foolAnswers whose values differ from the correct answer; the
        // loops only end if at least three such indices exist.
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

        // Fills the three slots other than answerIndex2 in order: with answerIndex2 = 2 the wrong
        // answers land in slots 0, 1 and 3, and with 0 in slots 1, 2 and 3.
        if (answerIndex2 > 0)
        {
            real_Text_answersP2[0].text = "" + foolAnswers[foolansw1];
        }
        else
        {
            real_Text_answersP2[1].text = "" + foolAnswers[foolansw1];
        }

        if (answerIndex2 > 1)
        {
            real_Text_answersP2[1].text = "" + foolAnswers[foolansw2];
        }
        else
        {
            real_Text_answersP2[2].text = "" + foolAnswers[foolansw2];
        }

        if (answerIndex2 > 2)
        {
            real_Text_answersP2[2].text = "" + foolAnswers[foolansw3];
        }
        else
        {
            real_Text_answersP2[3].text = "" + foolAnswers[foolansw3];
        }
    }
}
