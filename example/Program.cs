using System;
using System.Linq;
using CyneVik.GameConstructor;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does the engine's part. Builds the scene that the engine would load, runs its frames
/// and passes on input and physics contacts read from standard input, one step a line.
/// </summary>
public static class Program
{
    static ShopManager shop;
    static AudioSource music;

    static void Main()
    {
        LoadScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Step(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                Console.WriteLine("can't read: " + line);
            Host.Frame();
            PrintStatus();
        }
    }

    // The menu, its first frame, then the level: it loads after the menu, once ShopManager has read
    // the saved decor.
    public static void LoadScene()
    {
        BuildMenu();
        Host.Frame();
        BuildLevel();
    }

    static void BuildMenu()
    {
        Screen.SetResolution(1280, 720, false);
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 5;
        camera.AddComponent<CollidersOnCamera>();
        camera.AddComponent<OnTouchDown>();
        camera.AddComponent<CheatCodeScript>();

        GameConstructor constructor = new GameObject("GameConstructor").AddComponent<GameConstructor>();
        constructor.decorItems = new[] { Decor("Stars"), Decor("Hearts") };
        constructor.priceDecors = new[] { 100, 500 };
        constructor.musicMain = new[] { Clip("theme1", 3), Clip("theme2", 4) };

        SoundManager sounds = new GameObject("SoundManager").AddComponent<SoundManager>();
        sounds.buyButtonClickClip = Clip("buy");
        sounds.otherButtonClickClip = Clip("click");
        sounds.clickBlock = new[] { Clip("blockClick") };
        sounds.finishAudioClip = Clip("finish");
        sounds.loseAudioClip = Clip("lose");
        music = new GameObject("MusicManager").AddComponent<MusicManager>().GetComponentInChildren<AudioSource>();

        shop = new GameObject("ShopManager").AddComponent<ShopManager>();
        shop.decorContainer = (RectTransform)new GameObject("DecorContainer", typeof(RectTransform)).transform;
        shop.buyPanel = new GameObject("BuyPanel");
        shop.prevButton = Button("prev", shop.PrevDecor).gameObject;
        shop.nextButton = Button("next", shop.NextDecor).gameObject;
        shop.enabledObject = new GameObject("Enabled");
        shop.canNotBuyColorButton = new Color(0.5f, 0.5f, 0.5f);
        shop.canBuyColorButton = new Color(0, 1, 0);
        shop.buyDecorButton = Button("buy", null, shop.buyPanel.transform);
        shop.buyDecorButton.gameObject.AddComponent<Image>();
        shop.chooseButton = Button("choose");
        shop.chooseButton.gameObject.AddComponent<Image>();
        shop.priceDecorText = new GameObject("Price").AddComponent<Text>();
        shop.priceDecorText.transform.SetParent(shop.buyPanel.transform);
        Button("shop", shop.InitDecorsInPreview);
        Face("ShopFace", shop.transform);

        MusicColorUpdater musicButton = new GameObject("music").AddComponent<MusicColorUpdater>();
        musicButton.changeColorSprite = musicButton.gameObject.AddComponent<Image>();
        musicButton.musicOnColor = new Color(1, 1, 1);
        musicButton.musicOffColor = new Color(0.3f, 0.3f, 0.3f);
        SoundColorUpdater soundButton = new GameObject("sound").AddComponent<SoundColorUpdater>();
        soundButton.changeColorSprite = soundButton.gameObject.AddComponent<Image>();
        soundButton.soundOnColor = new Color(1, 1, 1);
        soundButton.soundOffColor = new Color(0.3f, 0.3f, 0.3f);

        GameplayManger gameplay = new GameObject("GameplayManger").AddComponent<GameplayManger>();
        gameplay.finishDialog = new GameObject("FinishDialog");
        gameplay.finishDialog.SetActive(false);
        var window = new GameObject("HowToPlay1");
        window.SetActive(false);
        gameplay.howToPlayWindows = new[] { new HowToPlayWindow { levelNumber = 0, window = window } };
    }

    static void BuildLevel()
    {
        LevelButton(0, StatusLevel.NotCompleted);
        LevelButton(1, StatusLevel.Complete);
        BuildBlock("red", BlockType.Red, GravityType.Down, new Vector3(0, 2)).SetActive(true);
        BuildBlock("green", BlockType.Green, GravityType.None, new Vector3(3, 0)).SetActive(true);
        var border = new GameObject("Border");
        border.transform.position = new Vector3(0, -9);
        border.transform.localScale = new Vector3(40, 2, 1);
        border.AddComponent<BoxCollider2D>().isTrigger = true;
        border.AddComponent<BorderCollider>();
    }

    static void LevelButton(int index, StatusLevel status)
    {
        var item = new GameObject("level" + (index + 1));
        item.AddComponent<Button>();
        item.AddComponent<Animator>();
        LevelItemPrefab level = item.AddComponent<LevelItemPrefab>();
        level.levelTexts = new GameObject("Number").AddComponent<Text>();
        level.levelTexts.transform.SetParent(item.transform);
        Face("Frame", item.transform);
        level.UpdateLevelInfo(index, status);
    }

    // The block comes inactive, so that its fields are set before its Awake runs on SetActive(true).
    public static GameObject BuildBlock(string name, BlockType type, GravityType gravity, Vector3 position)
    {
        var block = new GameObject(name);
        block.SetActive(false);
        block.transform.position = position;
        block.AddComponent<Rigidbody2D>();
        block.AddComponent<ConstantForce2D>();
        block.AddComponent<BoxCollider2D>();
        new GameObject("Face").AddComponent<DecorableFace>().transform.SetParent(block.transform, false);
        // The body carries the Animator, whose animation events reach the sound controller beside it.
        var body = new GameObject(name + "Body");
        body.transform.SetParent(block.transform, false);
        body.AddComponent<Animator>();
        body.AddComponent<AudioSource>();
        BlockSoundController sound = body.AddComponent<BlockSoundController>();
        sound.hitClip = Clip("hit");
        sound.fallingStartClip = new[] { Clip("fallStart1"), Clip("fallStart2") };
        sound.fallingEndClip = new[] { Clip("fallEnd") };
        sound.scream = new[] { Clip("scream") };
        Block script = block.AddComponent<Block>();
        script.BlockType = type;
        script.GravityType = gravity;
        block.AddComponent<BlockAnimationController>();
        return block;
    }

    // A DecorableFace on a RectTransform, inside a sized frame.
    static void Face(string frameName, Transform parent)
    {
        var frame = new GameObject(frameName, typeof(RectTransform));
        ((RectTransform)frame.transform).sizeDelta = new Vector2(256, 256);
        frame.transform.SetParent(parent);
        new GameObject("Face", typeof(RectTransform), typeof(DecorableFace)).transform.SetParent(frame.transform, false);
    }

    static Button Button(string name, Action onClick = null, Transform parent = null)
    {
        Button button = new GameObject(name).AddComponent<Button>();
        if (onClick != null)
            button.onClick.AddListener(onClick);
        button.transform.SetParent(parent);
        return button;
    }

    static DecorItem Decor(string name) =>
        new DecorItem { collection = new[] { new GameObject(name + "OnBlock"), new GameObject(name + "OnGui") } };

    static AudioClip Clip(string name, float seconds = 0.5f) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

    public static GameObject Named(string name) => Object.FindObjectsOfType<Transform>().First(t => t.name == name).gameObject;

    static bool Step(string[] words)
    {
        try
        {
            switch (words[0])
            {
                case "key":
                    Input.ReleaseKey(Enum.Parse<KeyCode>(words[1]));
                    return true;
                case "touch":
                    var point = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
                    Input.AddTouch(TouchPhase.Began, point);
                    Host.Frame();
                    Input.AddTouch(TouchPhase.Ended, point);
                    return true;
                case "click":
                    Named(words[1]).GetComponent<Button>().onClick.Invoke();
                    return true;
                case "push":
                    Named(words[1]).GetComponent<Rigidbody2D>().velocity = new Vector2(float.Parse(words[2]), float.Parse(words[3]));
                    return true;
                case "hit":
                    Named(words[1]).SendMessage("OnCollisionEnter2D", new Collision2D());
                    return true;
                case "enter":
                    Named(words[2]).SendMessage("OnTriggerEnter2D", Named(words[1]).GetComponent<Collider2D>());
                    return true;
                case "event":
                    Named(words[1]).GetComponentInChildren<Animator>().gameObject.SendMessage(words[2]);
                    return true;
                case "wait":
                    Host.Run(float.Parse(words[1]));
                    return true;
            }
        }
        catch (Exception)
        {
        }
        return false;
    }

    static void PrintStatus()
    {
        Console.WriteLine($"state {GameplayManger.Instance.gameState} | score {PlayerPrefs.GetInt(Vars.PLAYER_SCORE)}"
            + $" | music {(PlayerPrefsX.GetBool(Vars.MUSIC_ON, true) ? "on" : "off")} volume {music.volume:0.##}, playing {(music.isPlaying ? music.clip.name : "nothing")}"
            + $" | sound {(PlayerPrefsX.GetBool(Vars.SOUND_ON, true) ? "on" : "off")} listener {AudioListener.volume}"
            + $" | decor selected {PlayerPrefs.GetInt(Vars.SELECTED_DECOR)} price {shop.priceDecorText.text} active {PlayerPrefs.GetInt(Vars.ACTIVE_DECOR)}"
            + " | blocks " + string.Join(" ", Object.FindObjectsOfType<Block>().Select(b => $"{b.name}(volume {b.GetComponentInChildren<AudioSource>().volume:0.##})")));
    }
}
