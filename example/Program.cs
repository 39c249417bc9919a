// The host: does the Unity editor's and player's part. Lays out the course, plays typed lines, prints the screen.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    static Gamemanagerscript game;
    static bool quit;

    /// <summary>
    /// Runs once before Host is first used, so Lay is hooked to every scene load before Start's
    /// LoadScene, including loads made by the game's own scripts. A quit sets the flag that ends
    /// the loop in Main.
    /// </summary>
    static Host()
    {
        SceneManager.sceneLoaded += scene => Lay();
        Application.quitting += () => quit = true;
    }

    public static void Main()
    {
        Console.WriteLine(Start());
        // Stops at the end of input or once the game has quit, so a line typed after exit is never
        // played.
        for (string line; !quit && (line = Console.ReadLine()) != null;) Console.WriteLine(Play(line));
    }

    public static string Start()
    {
        quit = false;
        // Time.time is reset here because loading the scene leaves it as it was. The zero-length
        // frame then runs every script's Start before the first screen is printed.
        Time.time = 0;
        SceneManager.LoadScene(0);
        Engine.Frame(0);
        return Screen();
    }

    public static string Play(string line)
    {
        // Strips trailing digits and spaces. "up 5" gives key "up" and 5 frames; "3" gives an
        // empty key that only lets 3 frames pass; "play" gives 1 frame because nothing parses.
        string key = line.TrimEnd(" 0123456789".ToCharArray());
        int frames = int.TryParse(line[key.Length..], out int n) ? n : 1;
        Input.horizontal = key == "right" ? 1 : key == "left" ? -1 : 0;
        Input.vertical = key == "up" ? 1 : key == "down" ? -1 : 0;
        Input.down = key == "esc" ? KeyCode.Escape : null;
        if (key == "play") game.closegamepanel();
        if (key == "exit") game.exitfromgame();
        if (key == "retry") game.restart();
        // A key press is cleared after the first frame, so esc is seen once however many frames
        // follow. Each frame is 0.1 seconds before the time scale is applied.
        for (int i = 0; i < frames; i++) { Engine.Frame(0.1f); Input.down = null; }
        return Screen();
    }

    static GameObject Thing(string name, float x, float y, float z)
    {
        var thing = new GameObject(name);
        thing.transform.Translate(x, y, z);
        thing.AddComponent<Collider>();
        thing.AddComponent<MeshRenderer>();
        return thing;
    }

    static void Lay()
    {
        var player = Thing("player", 0, 0, 0);
        player.tag = "Player";
        player.AddComponent<Mover>();
        var scorer = player.AddComponent<Scorer>();
        Thing("wall", 0, 0, 3).AddComponent<ObjectHit>();
        var spinner = Thing("spinner", 0, 0, 6);
        spinner.AddComponent<ObjectHit>();
        // yAngle is not public, so reflection sets it to 1 on the new Spinner.
        typeof(Spinner).GetField("yAngle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(spinner.AddComponent<Spinner>(), 1f);
        var dropper = Thing("dropper", 2, 10, 9);
        dropper.AddComponent<Rigidbody>();
        dropper.AddComponent<ObjectHit>();
        dropper.AddComponent<Dropper>();
        var invisible = Thing("invisible wall", 0, 0, 12);
        invisible.GetComponent<Collider>().isTrigger = true;
        invisible.GetComponent<MeshRenderer>().enabled = false;
        var wall = invisible.AddComponent<invisiblewall>();
        int i = 0;
        // Puts one hidden ball without gravity on each non-public field of invisiblewall. The
        // balls sit in rows of three at x -1, 0 and 1 and y 8: fields 0-2 at z 14, fields 3-5 at z
        // 15, and so on.
        foreach (var field in typeof(invisiblewall).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            var ball = Thing(field.Name, i % 3 - 1, 8, 14 + i++ / 3);
            ball.AddComponent<Rigidbody>().useGravity = false;
            ball.GetComponent<MeshRenderer>().enabled = false;
            field.SetValue(wall, ball);
        }
        // The panel has no MeshRenderer, so Screen shows it by its name while it is active. Its
        // first child holds the points text that Screen prints.
        var finishPanel = new GameObject("finish panel");
        Thing("finish", 0, 0, 22).AddComponent<Finish>().finishpanel = finishPanel;
        scorer.point = finishPanel;
        var points = new GameObject("points");
        points.AddComponent<TextMeshProUGUI>();
        points.transform.SetParent(finishPanel.transform);
        game = new GameObject("game manager").AddComponent<Gamemanagerscript>();
        game.MenuPanel = new GameObject("menu panel");
        game.finishgamepanel = finishPanel;
    }

    // The objects shown: active, with a MeshRenderer that is not hidden, or a panel.
    static string Screen()
    {
        var screen = $"time {Time.time:0.0}";
        foreach (var o in Engine.objects.Where(o => o.activeSelf && (o.GetComponent<MeshRenderer>()?.enabled ?? o.name.EndsWith("panel"))))
        {
            var t = o.transform;
            // Angles are printed only when they are not zero, and only the finish panel adds its
            // text.
            screen += $"\n{o.name} {t.position:0.#}" + (t.eulerAngles != default ? $" turned {t.eulerAngles:0.#}" : "")
                + (o.GetComponent<MeshRenderer>()?.material.color == Color.red ? " red" : "")
                + (o == game.finishgamepanel ? ": " + t.GetChild(0).GetComponent<TextMeshProUGUI>().text : "");
        }
        return screen;
    }
}
