using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does what the Unity player does with the scenes the editor would save: builds each scene's
/// objects with their scripts wired up, runs its frames, and turns taps into button clicks.
/// </summary>
public static class Player
{
    // MainMenu, ModeSelect, LevelMenu, then the levels "1" to "300", three packs of 100.
    static readonly string[] buildList = new[] { "MainMenu", "ModeSelect", "LevelMenu" }
        .Concat(Enumerable.Range(1, 300).Select(level => level.ToString())).ToArray();

    public static void Load(string scene)
    {
        SceneManager.buildList = buildList;
        SceneManager.LoadScene(scene);
        Frame();
    }

    // Runs a frame; when it loaded a scene, builds it and runs its first frame. True if it did.
    public static bool Frame()
    {
        if (!PlayerLoop.Frame())
        {
            return false;
        }
        Build(SceneManager.GetActiveScene().name);
        PlayerLoop.Frame();
        return true;
    }

    // "OBJECT METHOD [ARG]" clicks, as a Button's onClick does; ARG is a number or the name of an
    // object whose Collider2D is passed. "Delete" presses that key. A frame follows.
    public static bool Tap(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject target = words.Length < 2 ? null : GameObject.Find(words[0]);
        if (line.Trim() == "Delete")
        {
            Input.Press(KeyCode.Delete);
        }
        else if (target == null)
        {
            Debug.Log("no object to tap: " + line);
        }
        else if (target.GetComponent<Button>()?.interactable != false)
        {
            object arg = null;
            if (words.Length > 2)
            {
                arg = int.TryParse(words[2], out int number) ? number : GameObject.Find(words[2])?.GetComponent<Collider2D>();
            }
            target.SendMessage(words[1], arg);
        }
        return Frame();
    }

    static void Build(string scene)
    {
        if (scene == "MainMenu")
        {
            Make("bg");
            Make("logo");
            Make("PlayBtn").AddComponent<Button>().gameObject.AddComponent<ButtonManager>();
            MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
            menu.storeButton = Make("storeButton", null, false);
            menu.storeButton.AddComponent<Button>();
            menu.moreGameButton = Make("moreGameButton", null, false);
            menu.moreGameButton.AddComponent<Button>();
            menu.moreGameButton.AddComponent<MoreGame>().icon = menu.moreGameButton.AddComponent<Image>();
            menu.storePanel = Store(false);
        }
        else if (scene == "ModeSelect")
        {
            Make("title");
            Make("back");
            ModeSelect select = Make("ModeSelect").AddComponent<ModeSelect>();
            select.mode1 = Make("mode1").AddComponent<Text>();
            select.mode2 = Make("mode2").AddComponent<Text>();
            select.mode3 = Make("mode3").AddComponent<Text>();
        }
        else if (scene == "LevelMenu")
        {
            Make("bg");
            GameObject grid = new GameObject("grid", typeof(RectTransform));
            grid.AddComponent<GridLayoutGroup>();
            grid.AddComponent<LevelCounter>();
            for (int level = 1; level <= 300; level++)
            {
                GameObject button = Make(level.ToString(), grid);
                button.AddComponent<Button>();
                button.AddComponent<LockedLevels>();
                Make("text", button).AddComponent<Text>();
                GameObject stars = Make("stars", button);
                for (int star = 0; star < 3; star++)
                {
                    Make("star", stars);
                }
            }
            Make("ButtonManager").AddComponent<ButtonManager>();
        }
        else
        {
            Make("title").AddComponent<Text>().gameObject.AddComponent<LevelTextSet>();
            GameManager gm = Make("GameManager").AddComponent<GameManager>();
            gm.CoinText = Make("coin").AddComponent<Text>();
            gm.CoinText.text = MainMenu.myCoin.ToString();
            gm.StorePanel = Store(true);
            gm.Hint = new[] { Make("hint1", null, false), Make("hint2", null, false) };
            Make("ButtonManager").AddComponent<ButtonManager>();
            GameObject glass = Make("glass");
            glass.AddComponent<Rigidbody2D>();
            glass.AddComponent<Collider2D>();
            glass.AddComponent<GlassControl>();
            GameObject wind = Make("windzone");
            wind.tag = "windzone";
            wind.AddComponent<WindZone>();
            wind.AddComponent<Collider2D>();
            GameObject obstacle = Make("obstacle");
            obstacle.tag = "Obstacle";
            obstacle.AddComponent<Rigidbody2D>();
            obstacle.AddComponent<Collider2D>();
        }
    }

    // The store panel, hidden at first; in a level its backButton also serves GoBack and Close.
    static GameObject Store(bool inLevel)
    {
        GameObject panel = Make("StorePanel", null, false);
        panel.AddComponent<StorePanel>().myCoin = Make("myCoin", panel).AddComponent<Text>();
        GameObject back = Make("backButton", panel);
        back.AddComponent<Button>();
        if (inLevel)
        {
            back.AddComponent<ButtonManager>();
        }
        Make("coinIcon", panel);
        return panel;
    }

    static GameObject Make(string name, GameObject parent = null, bool shown = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.SetActive(shown);
        return go;
    }
}
