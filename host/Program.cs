using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// host IDENTIFIER [WIDTHxHEIGHT] [SAVEFILE]: starts the game at MainMenu, then reads one tap a line
/// and prints what the screen shows that changed.
/// </summary>
class Program
{
    static readonly Dictionary<GameObject, string> screen = new Dictionary<GameObject, string>();

    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: host IDENTIFIER [WIDTHxHEIGHT] [SAVEFILE]");
            return;
        }
        Application.identifier = args[0];
        if (args.Length > 1)
        {
            string[] size = args[1].Split('x');
            Screen.width = int.Parse(size[0]);
            Screen.height = int.Parse(size[1]);
        }
        PlayerPrefs.Open(args.Length > 2 ? args[2] : null);
        Player.Load("MainMenu");
        Show(true);
        Stopwatch clock = Stopwatch.StartNew();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Time.deltaTime = (float)clock.Elapsed.TotalSeconds;
            clock.Restart();
            Show(Player.Tap(line));
        }
    }

    // One line for each object shown or hidden, text changed or button turned on or off; after a
    // scene load, the whole screen.
    static void Show(bool loaded)
    {
        if (loaded)
        {
            screen.Clear();
            Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        }
        foreach (GameObject go in GameObject.all)
        {
            string now = go.activeInHierarchy ? Looks(go) : null;
            screen.TryGetValue(go, out string before);
            if (now != before)
            {
                Console.WriteLine(now == null ? "hidden " + go.name : (before == null ? "shown " : "now ") + now);
            }
            screen[go] = now;
        }
    }

    static string Looks(GameObject go)
    {
        Text text = go.GetComponent<Text>();
        Button button = go.GetComponent<Button>();
        return go.name + (text == null ? "" : " \"" + text.text + "\"") + (button == null ? "" : button.interactable ? " (on)" : " (off)");
    }
}
