/*
 * Switches the interface among five languages. Each public Change method swaps the sprite of every
 * ObjectsChange entry for the matching entry of that language's array. It also rewrites the same
 * ten notice texts and sets the language icon. It then leaves one of five language GameObjects
 * active and the rest inactive. Finally, it writes a language code and three game-mode
 * descriptions into the Saves and Game2P components on MainCamera. Apart from a reused loop
 * counter and image field the methods share no state, so any order of calls works and the last
 * call decides what is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageChange : MonoBehaviour {
    int i;

    public GameObject MainCamera;

    public Sprite RuI;
    public Sprite EngI;
    public Sprite JapI;
    public Sprite ChI;
    public Sprite FrI;

    public GameObject LangIcon;

    /// <summary>
    /// Each Change method leaves exactly one of these five active.
    /// </summary>
    public GameObject RuM;
    public GameObject EngM;
    public GameObject JapM;
    public GameObject ChM;
    public GameObject FrM;

    /// <summary>
    /// Each entry needs an Image component, and each language array must be at least as long as
    /// this one, since both are indexed by the same i up to ObjectsChange.Length.
    /// </summary>
    public GameObject[] ObjectsChange = new GameObject[20];

    /// <summary>
    /// The sprite at index i replaces the sprite of ObjectsChange[i] when this language is chosen.
    /// </summary>
    public Sprite[] Ru = new Sprite[20];
    public Sprite[] Eng = new Sprite[20];
    public Sprite[] Jap = new Sprite[20];
    public Sprite[] Ch = new Sprite[20];
    public Sprite[] Fr = new Sprite[20];

    Image ImageComponent;

    public Text NotEnter;
    public Text NotX2;
    public Text NotStory;
    public Text NotVideo;
    public Text NotAcc;
    public Text NotGen;
    public Text NotName;
    public Text NotSpin;
    public Text WatchVideo1;
    public Text WatchVideo2;

    public GameObject GamePanel2P;

    public void ChangeRu()
    {
        // The same index pairs object and sprite: ObjectsChange[3] takes Ru[3].
        for (i = 0; i < ObjectsChange.Length; i++)
        {
            ImageComponent = ObjectsChange[i].GetComponent<Image>();
            ImageComponent.sprite = Ru[i];
        }

        // Every Change method sets all ten of these Text fields, so a switch fully replaces the
        // previous language's notices.
        NotEnter.text = "Введи ответ с помощью клавиатуры. Двойное нажатие для подтверждения";
        NotStory.text = "Нажми, чтобы увидеть больше";
        NotName.text = "Введи свое имя (1-14)";
        NotX2.text = "Запомни и используй свое воображение!";
        NotVideo.text = "Теперь некоторые уровни будут представлены видео публикацией";
        NotAcc.text = "Здесь ты сможешь посмотреть информацию о своих достижениях";
        NotGen.text = "Каждый раз тот же уровень генерируется заново. Меняются картинки, их значения и положение";
        NotSpin.text = "Нажми, чтобы увидеть больше";
        WatchVideo1.text = "Посмотри видео";
        WatchVideo2.text = "И получи подписчиков";

        ImageComponent = LangIcon.GetComponent<Image>();
        ImageComponent.sprite = RuI;

        // All five are set explicitly, so the result does not depend on which language was active
        // before.
        RuM.SetActive(true);
        FrM.SetActive(false);
        EngM.SetActive(false);
        ChM.SetActive(false);
        JapM.SetActive(false);

        // Codes stored per method: ChangeCh 0, ChangeJp 1, ChangeFr 2, ChangeRu 3, ChangeEng 4.
        MainCamera.GetComponent<Saves>().sv.Language = 3;

        // MainCamera must carry a Game2P component; these three strings describe the race, timed
        // and first-mistake modes in the chosen language.
        MainCamera.GetComponent<Game2P>().ReferenceRace = "Реши задачи быстрее оппонента";
        MainCamera.GetComponent<Game2P>().ReferenceTime = "Реши больше задач за отведенное время";
        MainCamera.GetComponent<Game2P>().ReferenceKill = "Игра до первой ошибки";
    }

    public void ChangeFr()
    {
        for (i = 0; i < ObjectsChange.Length; i++)
        {
            ImageComponent = ObjectsChange[i].GetComponent<Image>();
            ImageComponent.sprite = Fr[i];
        }

        NotEnter.text = "Entrez la réponse à l'aide du clavier. Double tap pour le vérifier";
        NotStory.text = "Appuyez sur l'histoire de l'icône pour voir plus de puzzle";
        NotName.text = "Entrez votre nom (1-14)";
        NotX2.text = "Rappelez-vous et utilisez votre imagination!";
        NotVideo.text = "Depuis maintenant quelques niveaux sera une vidéo de publication";
        NotAcc.text = "Ici, vous pouvez vérifier vos réalisations";
        NotGen.text = "À chaque fois le même niveau génère de façon aléatoire. Il change les icônes, les valeurs et la position.";
        NotSpin.text = "Appuyez sur pour voir de plus";
        WatchVideo1.text = "Regardez une vidéo pour";
        WatchVideo2.text = "En obtenir le plus d'adeptes";

        ImageComponent = LangIcon.GetComponent<Image>();
        ImageComponent.sprite = FrI;

        RuM.SetActive(false);
        FrM.SetActive(true);
        EngM.SetActive(false);
        ChM.SetActive(false);
        JapM.SetActive(false);

        // Code 2 goes with ChangeFr in the saved data.
        MainCamera.GetComponent<Saves>().sv.Language = 2;

        MainCamera.GetComponent<Game2P>().ReferenceRace = "Résoudre plus rapidement les tâches de l'adversaire";
        MainCamera.GetComponent<Game2P>().ReferenceTime = "Résolvez plus de tâches dans le temps imparti";
        MainCamera.GetComponent<Game2P>().ReferenceKill = "Le jeu à la première erreur";
    }

    public void ChangeEng()
    {
        for (i = 0; i < ObjectsChange.Length; i++)
        {
            ImageComponent = ObjectsChange[i].GetComponent<Image>();
            ImageComponent.sprite = Eng[i];
        }

        NotEnter.text = "Enter the answer using the keyboard. Double tap to check it";
        NotStory.text = "Tap story icon to see more puzzle";
        NotName.text = "Enter your name (1-14)";
        NotX2.text = "Remember and use your imagination!";
        NotVideo.text = "Since now some levels will be a video publication";
        NotAcc.text = "Here you can check your achievements";
        NotGen.text = "Each time the same level generates randomly. It changes icons, values and position. Be attentive!";
        // The assignments come in a different order here than in the other methods, but each text
        // is set once, so the outcome is the same.
        WatchVideo1.text = "Watch a video to get";
        NotSpin.text = "Tap to see more";
        WatchVideo2.text = "More followers";

        ImageComponent = LangIcon.GetComponent<Image>();
        ImageComponent.sprite = EngI;

        RuM.SetActive(false);
        FrM.SetActive(false);
        EngM.SetActive(true);
        ChM.SetActive(false);
        JapM.SetActive(false);
        // Code 4 goes with ChangeEng.
        MainCamera.GetComponent<Saves>().sv.Language = 4;

        MainCamera.GetComponent<Game2P>().ReferenceRace = "Solve puzzles faster than your opponent";
        MainCamera.GetComponent<Game2P>().ReferenceTime = "Solve more puzzles in the allotted time";
        MainCamera.GetComponent<Game2P>().ReferenceKill = "Play up to the first mistake";
    }

    public void ChangeJp()
    {
        for (i = 0; i < ObjectsChange.Length; i++)
        {
            ImageComponent = ObjectsChange[i].GetComponent<Image>();
            ImageComponent.sprite = Jap[i];
        }

        NotEnter.text = "入力の回答のキーボードです。 ダブルタップするとチェックで";
        NotStory.text = "タップリのアイコンを詳しくパズル";
        NotName.text = "名称 (1-14)";
        NotX2.text = "記憶や想像力を働かせ!";
        NotVideo.text = "今までは一部のレベルのビデオ公開";
        NotAcc.text = "確認することができお客様が達成した成果";
        NotGen.text = "毎回同じレベルで生成されます。 変化のシンボルの価値観と位置。 ご注意！";
        NotSpin.text = "タップすると詳しく";
        WatchVideo1.text = "動画によりフォロワー";
        WatchVideo2.text = "動画によりフォロワー";

        ImageComponent = LangIcon.GetComponent<Image>();
        ImageComponent.sprite = JapI;

        RuM.SetActive(false);
        FrM.SetActive(false);
        EngM.SetActive(false);
        ChM.SetActive(false);
        JapM.SetActive(true);
        // Code 1 goes with ChangeJp.
        MainCamera.GetComponent<Saves>().sv.Language = 1;

        MainCamera.GetComponent<Game2P>().ReferenceRace = "パズルを解決よりも早く相手";
        MainCamera.GetComponent<Game2P>().ReferenceTime = "解決しますパズルの時間";
        MainCamera.GetComponent<Game2P>().ReferenceKill = "遊びの最初のエラー";
    }

    public void ChangeCh()
    {
        for (i = 0; i < ObjectsChange.Length; i++)
        {
            ImageComponent = ObjectsChange[i].GetComponent<Image>();
            ImageComponent.sprite = Ch[i];
        }

        NotEnter.text = "该答复的键盘。 双击到确认";
        NotStory.text = "点击查看更多";
        NotName.text = "输入你的名字 (1-14)";
        NotX2.text = "记得和使用你的想象力！";
        NotVideo.text = "现在，一些级别将特征的视频的发布";
        NotAcc.text = "在这里你可以看信息对他们的成就";
        NotGen.text = "每一个时间相同的水平所产生的。 变化符号，他们的价值观和位置";
        WatchVideo1.text = "观看一段视频来";
        NotSpin.text = "水龙头中看到更多";
        WatchVideo2.text = "获得更多的追随者";

        ImageComponent = LangIcon.GetComponent<Image>();
        ImageComponent.sprite = ChI;

        RuM.SetActive(false);
        FrM.SetActive(false);
        EngM.SetActive(false);
        ChM.SetActive(true);
        JapM.SetActive(false);
        // Code 0 goes with ChangeCh.
        MainCamera.GetComponent<Saves>().sv.Language = 0;

        MainCamera.GetComponent<Game2P>().ReferenceRace = "解决难题的速度比你的对手";
        MainCamera.GetComponent<Game2P>().ReferenceTime = "解决更多的难题，在规定的时间";
        MainCamera.GetComponent<Game2P>().ReferenceKill = "玩到的第一个错误";
    }
}
