using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts the game by loading scene "1", runs its frames, and takes a player's input
/// as typed commands, one a line. Progress is saved in playerprefs.txt in the current folder.
/// </summary>
public static class Program {

    public static void Main () {
        PlayerPrefs.Open("playerprefs.txt");
        Start();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    // A new start of the program: scene "1" loaded afresh, and its first frame run.
    public static void Start () {
        Engine.Reset();
        SceneManager.loader = Scene1.Load;
        Scene1.Load("1");
        Frames(1);
        Console.WriteLine(State());
    }

    // frames N; touch, hold or release NAME (an on-screen control); key KEY; hit NAME (the player
    // touches the object). Each but frames runs one frame after the input.
    public static void Command (string line) {
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "frames":
                if (!int.TryParse(name, out int count))
                {
                    Console.WriteLine("frames takes a number: " + line);
                    return;
                }
                Frames(count);
                break;
            case "touch":
            case "hold":
            case "release":
                GameObject control = GameObject.Find(name);
                if (control == null || control.GetComponent<IPointerDownHandler>() == null)
                {
                    Console.WriteLine("no on-screen control " + name);
                    return;
                }
                if (words[0] != "release")
                {
                    control.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
                    Frames(1);
                }
                if (words[0] != "hold")
                {
                    control.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
                    Frames(1);
                }
                break;
            case "key":
                if (!Enum.TryParse(name, out KeyCode key) || !Enum.IsDefined(key))
                {
                    Console.WriteLine("no key " + name + " (Escape, Backspace, A, D or W)");
                    return;
                }
                Input.keys.Add(key);
                Frames(1);
                Input.keys.Clear();
                break;
            case "hit":
                GameObject player = GameObject.Find("player");
                GameObject target = GameObject.Find(name);
                if (player == null || target == null)
                {
                    Console.WriteLine("no object " + (player == null ? "player" : name));
                    return;
                }
                player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = target });
                Frames(1);
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        Console.WriteLine(Application.quitting ? "the game quit" : State());
    }

    // Stops when the game quits; after a load in the last frame it runs one more, so that the loaded
    // stage has started when its state is printed.
    static void Frames (int count) {
        for (int i = 0; i < count && !Application.quitting; i++)
        {
            if (Engine.Frame() && i == count - 1)
            {
                count++;
            }
        }
    }

    static string State () {
        Levels levels = Camera.main.GetComponent<Levels>();
        return string.Format(CultureInfo.InvariantCulture, "stage {0} menuOpened {1} \"{2}\" door {3} button {4} player {5} velocity {6} alpha {7} muted {8}",
            levels.level, Camera.main.GetComponent<Menu>().menuOpened, levels.text.text,
            Position(levels.door.transform.position), Position(levels.button.transform.position), Position(levels.player.transform.position),
            Position(levels.player.GetComponent<Rigidbody2D>().velocity), GameObject.Find("Image").GetComponent<Image>().color.a,
            GameObject.FindGameObjectsWithTag("Sounds")[0].GetComponent<AudioSource>().mute);
    }

    static string Position (Vector3 position) {
        return Position(new Vector2(position.x, position.y));
    }

    static string Position (Vector2 position) {
        return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", position.x, position.y);
    }
}
