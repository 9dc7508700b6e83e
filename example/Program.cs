// The start: does the host's part that Unity does for the game. It builds each scene's objects in
// code, runs the frames and passes on mouse clicks and keystrokes, read as commands on standard
// input, and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // Game time of one frame.
    const float step = 0.02f;
    // The speed at which words fall, the part that gravity plays in Unity, in units a second.
    const float fallSpeed = 36;
    const string commands = "Commands: click NAME, type TEXT, erase, wait SECONDS, speed N\n";

    // The input field's value-changed event, as it is wired in "2play".
    static Action valueChanged;
    // The words whose colliders overlap the danger zone's trigger.
    static HashSet<GameObject> inZone = new HashSet<GameObject>();

    static void Main()
    {
        Console.Write(Start());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Command(line));
        }
    }

    // Loads "1menu" and returns the screen.
    public static string Start()
    {
        Engine.scenes["1menu"] = Menu;
        Engine.scenes["2play"] = Play;
        Engine.scenes["3credits"] = Credits;
        Engine.scenes["4gameover"] = Gameover;
        SceneManager.LoadScene("1menu");
        Engine.Frame(0);
        return Screen();
    }

    // Carries out one command and returns the screen, or one line where it can't.
    public static string Command(string line)
    {
        string[] words = line.Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        InputField inputField = GameObject.Find("InputField")?.GetComponent<InputField>();
        if ((words[0] == "type" || words[0] == "erase") && inputField == null)
        {
            return "There is no input field in " + Engine.sceneName + "\n";
        }
        switch (words[0])
        {
            case "click":
                GameObject target = GameObject.Find(argument);
                if (target == null)
                {
                    return "There is no " + argument + " in " + Engine.sceneName + "\n";
                }
                // Unity sends the press to the collider under the pointer.
                if (target.GetComponent<Collider2D>() != null)
                {
                    target.SendMessage("OnMouseDown");
                }
                break;

            case "type":
                foreach (char key in argument)
                {
                    inputField.text += key;
                    valueChanged();
                }
                break;

            case "erase":
                inputField.text = inputField.text.Substring(0, Math.Max(0, inputField.text.Length - 1));
                valueChanged();
                break;

            case "wait":
                if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    return commands;
                }
                for (int frame = (int)Math.Round(seconds / step); frame > 0; frame--)
                {
                    Engine.Frame(step);
                    Physics();
                }
                break;

            case "speed":
                orbitScript orbit = GameObject.Find("Planet")?.GetComponent<orbitScript>();
                if (!int.TryParse(argument, out int speed))
                {
                    return commands;
                }
                if (orbit == null)
                {
                    return "Nothing orbits in " + Engine.sceneName + "\n";
                }
                orbit.ChangeSpeed(speed);
                break;

            default:
                return commands;
        }
        // The frame that handles the input takes no game time; a scene asked for loads in it.
        Engine.Frame(0);
        return Screen();
    }

    // The frame's physics step: the words (the colliders on the canvas) fall, and the trigger is
    // told which of them stay in it and which have left it or been destroyed inside it.
    static void Physics()
    {
        GameObject[] words = Engine.objects.Where(o => o.transform.parent != null && o.GetComponent<Collider2D>() != null).ToArray();
        foreach (GameObject word in words)
        {
            word.transform.position -= new Vector3(0, fallSpeed * step, 0);
        }
        GameObject zone = Engine.objects.FirstOrDefault(o => o.GetComponent<Collider2D>()?.isTrigger == true);
        if (zone == null)
        {
            inZone.Clear();
            return;
        }
        foreach (GameObject word in inZone.Except(words).ToList())
        {
            inZone.Remove(word);
            zone.SendMessage("OnTriggerExit2D", word.GetComponent<Collider2D>());
        }
        foreach (GameObject word in words)
        {
            if (Overlaps(word, zone))
            {
                inZone.Add(word);
                zone.SendMessage("OnTriggerStay2D", word.GetComponent<Collider2D>());
            }
            else if (inZone.Remove(word))
            {
                zone.SendMessage("OnTriggerExit2D", word.GetComponent<Collider2D>());
            }
        }
    }

    static bool Overlaps(GameObject a, GameObject b)
    {
        Vector2 sizeA = a.GetComponent<BoxCollider2D>().size;
        Vector2 sizeB = b.GetComponent<BoxCollider2D>().size;
        Vector3 distance = a.transform.position - b.transform.position;
        return Math.Abs(distance.x) < (sizeA.x + sizeB.x) / 2 && Math.Abs(distance.y) < (sizeA.y + sizeB.y) / 2;
    }

    // The loaded scene's name, then each object that shows something, in the order it is drawn.
    static string Screen()
    {
        StringBuilder screen = new StringBuilder(Engine.sceneName + "\n");
        foreach (GameObject gameObject in Engine.objects)
        {
            if (gameObject.transform.parent == null)
            {
                Show(gameObject, screen);
            }
        }
        return screen.ToString();
    }

    static void Show(GameObject gameObject, StringBuilder screen)
    {
        string text = gameObject.GetComponent<Text>()?.text ?? gameObject.GetComponent<InputField>()?.text;
        if (text != null || gameObject.GetComponent<Renderer>() != null)
        {
            screen.Append("  " + gameObject.name + " " + gameObject.transform.position);
            if (text != null)
            {
                screen.Append(" \"" + text.Replace("\n", "\\n") + "\"");
            }
            if (gameObject.GetComponent<CanvasRenderer>()?.GetAlpha() == 0)
            {
                screen.Append(" transparent");
            }
            if (gameObject.GetComponent<ParticleSystem>()?.isPlaying == true)
            {
                screen.Append(" particles");
            }
            if (gameObject.GetComponent<AudioSource>()?.isPlaying == true)
            {
                screen.Append(" sound");
            }
            screen.Append("\n");
        }
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            Show(gameObject.transform.GetChild(i).gameObject, screen);
        }
    }

    static GameObject[] Menu()
    {
        GameObject planet = Placed("Planet", new Vector3(10, 0, 0));
        planet.AddComponent<Renderer>();
        planet.AddComponent<orbitScript>();
        return new[] { Button<firstButton>("Start", new Vector3(0, 2, 0)), Button<creditButton>("Credits", new Vector3(0, -2, 0)), planet };
    }

    static GameObject[] Play()
    {
        GameObject canvas = new GameObject("Canvas");
        GameObject inputField = Placed("InputField", new Vector3(0, -280, 0), canvas);
        GameObject wpm = Placed("WPM", new Vector3(-300, 270, 0), canvas);
        GameObject level = Placed("Level", new Vector3(300, 270, 0), canvas);

        // The word prefab, which is not part of the scene.
        GameObject word = new GameObject("Word") { tag = "wordToType" };
        word.AddComponent<RectTransform>();
        word.AddComponent<Text>();
        word.AddComponent<BoxCollider2D>();
        word.AddComponent<CanvasRenderer>();
        word.AddComponent<ParticleSystem>();
        word.AddComponent<AudioSource>();

        GameObject spawner = Placed("Spawner", new Vector3(0, 150, 0));
        Spawner spawning = spawner.AddComponent<Spawner>();
        spawning.wordToType = word;
        spawning.myCanvas = canvas;

        // Near the bottom: a word falls into it in a few seconds and takes over 8 s to pass through.
        GameObject zone = Placed("DangerZone", new Vector3(0, -150, 0));
        zone.AddComponent<Renderer>();
        BoxCollider2D trigger = zone.AddComponent<BoxCollider2D>();
        trigger.size = new Vector2(800, 300);
        trigger.isTrigger = true;
        zone.AddComponent<collision>();

        GameObject typing = new GameObject("Typing");
        typingScript typer = typing.AddComponent<typingScript>();
        typer.inputField = inputField.AddComponent<InputField>();
        typer.wpmText = wpm.AddComponent<Text>();
        typer.levelText = level.AddComponent<Text>();
        valueChanged = typer.OnValueChange;
        return new[] { canvas, inputField, wpm, level, spawner, zone, typing };
    }

    static GameObject[] Credits()
    {
        GameObject credits = Placed("Credits", new Vector3(0, 2, 0));
        credits.AddComponent<Text>().text = "A typing game, made with Unity";
        return new[] { credits, Button<homeButton>("Home", new Vector3(0, -2, 0)) };
    }

    static GameObject[] Gameover()
    {
        GameObject score = Placed("Score", new Vector3(0, 2, 0));
        score.AddComponent<Text>();
        GameObject gameover = new GameObject("Gameover");
        gameover.AddComponent<gameoverScript>();
        return new[] { score, gameover, Button<homeButton>("Home", new Vector3(0, -2, 0)) };
    }

    // A button: blank art, a collider for the mouse, and its script.
    static GameObject Button<T>(string name, Vector3 position) where T : MonoBehaviour, new()
    {
        GameObject button = Placed(name, position);
        button.AddComponent<Renderer>();
        button.AddComponent<BoxCollider2D>();
        button.AddComponent<T>();
        return button;
    }

    static GameObject Placed(string name, Vector3 position, GameObject parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = position;
        gameObject.transform.SetParent(parent?.transform);
        return gameObject;
    }
}
