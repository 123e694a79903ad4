/*
 * Drives the game from text. Main registers the scenes, loads the menu scene and passes each input
 * line to Run until the input ends or Application.quitting fires. Run parses one command and turns
 * it into one of three things: frames of Host.Frame, a message sent to an object found by its
 * path, or a sequence of drag events. It then prints one line about the result. Game time moves
 * only through Host.Frame, in Step-second frames for wait, hold and press and in zero-length
 * frames for Settle.
 */
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: loads the menu scene, then reads the player's input, one command a line, and
/// runs the frames. Application.Quit or the end of the input ends it.
/// </summary>
public static class Program
{
    /// <summary>
    /// Length in seconds of each frame that wait, hold and press run; for example, wait 1 runs
    /// Math.Round(1 / 0.02) = 50 frames.
    /// </summary>
    const float Step = 0.02f;

    public static void Main()
    {
        bool quit = false;
        // This flag is what stops the loop below, so a script that calls Application.Quit ends the
        // run after the current command.
        Application.quitting += () => quit = true;
        Scenes.Register();
        Load("level9");
        Console.WriteLine("scene level9");
        // quit is tested before ReadLine, so no further line is read once quitting has fired; a
        // null line means the input has ended.
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Run(line);
        }
    }

    public static void Run(string line)
    {
        // Runs of spaces are harmless because empty entries are dropped; a blank line leaves
        // command null and prints nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.FirstOrDefault();
        // wait needs exactly 2 words (wait S) and hold exactly 3 (hold KEY S); any other count
        // falls through to the usage message.
        if ((command == "wait" || command == "hold") && words.Length == (command == "wait" ? 2 : 3))
        {
            // The hold key is parsed case-sensitively, so LeftArrow works but leftarrow throws; it
            // is passed as held on every frame, while wait holds no key.
            KeyCode[] held = command == "hold" ? new[] { Enum.Parse<KeyCode>(words[1]) } : null;
            // words[^1] is the seconds in both forms; InvariantCulture makes "0.5" parse the same
            // under any locale.
            float seconds = float.Parse(words[^1], CultureInfo.InvariantCulture);
            // The frame count is rounded rather than truncated, so wait 0.1 runs 5 frames.
            for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
            {
                Host.Frame(Step, held);
            }
            Console.WriteLine(command == "wait" ? $"waited {seconds} s" : $"held {words[1]} for {seconds} s");
        }
        else if (command == "press" && words.Length == 2)
        {
            // press runs a single frame with the key as just pressed, parsed ignoring case so that
            // "p" gives KeyCode.P; Time.timeScale is printed as it stands after that frame.
            Host.Frame(Step, null, new[] { Enum.Parse<KeyCode>(words[1], true) });
            Console.WriteLine("pressed " + words[1] + ", time scale " + Time.timeScale);
        }
        else if (command == "click" && words.Length == 3 && GameObject.Find(words[1]) is GameObject target)
        {
            // GameObject.Find reaches only active objects, so a hidden button lands in the usage
            // message instead of here.
            target.SendMessage(words[2]);
            // Settle is needed before printing, because a scene load requested by the method has
            // not yet been built.
            Settle();
            Console.WriteLine($"clicked {words[1]} {words[2]}: scene {SceneManager.GetActiveScene().name}");
        }
        else if (command == "hit" && words.Length == 3 && GameObject.Find(words[1]) is GameObject hit && GameObject.Find(words[2]) is GameObject other)
        {
            // Both the collision and the trigger message are sent, with the second object as the
            // other party, so a script reacts whichever callback it implements.
            hit.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
            hit.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = other });
            Settle();
            Console.WriteLine($"{words[2]} hit {words[1]}: fuel {CountPoints.points}, lives {LifeCount.lives}");
        }
        else if (command == "drag" && words.Length == 3 && GameObject.Find(words[1]) is GameObject piece && GameObject.Find(words[2]) is GameObject onto)
        {
            // The pointer sits at the target's world x,y, which OnDrag moves the piece to.
            PointerEventData pointer = new PointerEventData { position = new Vector2(onto.transform.position.x, onto.transform.position.y) };
            // The order matches a real drag: begin and drag on the piece, drop on the target, end
            // on the piece. This lets a drop handler reparent the piece before
            // objectdrag.OnEndDrag sends it back if its parent is unchanged.
            piece.GetComponent<IBeginDragHandler>()?.OnBeginDrag(pointer);
            piece.GetComponent<IDragHandler>()?.OnDrag(pointer);
            onto.GetComponent<IDropHandler>()?.OnDrop(pointer);
            piece.GetComponent<IEndDragHandler>()?.OnEndDrag(pointer);
            Settle();
            // words[1] is a path, so the piece's own name is printed; a piece with no parent
            // prints an empty name.
            Console.WriteLine($"dragged {piece.name} onto {words[2]}: its parent is {piece.transform.parent?.name}");
        }
        else if (command == "show" && words.Length == 1)
        {
            Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
            foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
            {
                Show(root.transform, "");
            }
        }
        else if (command == "type" && words.Length == 3 && (words[1] == "digit" || words[1] == "phone"))
        {
            // Each character is fed to a fresh validator, starting from empty text with the caret
            // at 0.
            TMP_InputValidator validator = words[1] == "digit" ? new TMP_DigitValidator() : new TMP_PhoneNumberValidator();
            string text = "";
            int caret = 0;
            foreach (char ch in words[2])
            {
                validator.Validate(ref text, ref caret, ch);
            }
            Console.WriteLine($"{text} (caret {caret})");
        }
        else if (command != null)
        {
            // Reached by a known command with the wrong word count, or by a path that
            // GameObject.Find cannot resolve.
            Console.WriteLine("unknown command, or no active object at that path; commands: wait S, hold KEY S, press KEY, click PATH METHOD, hit PATH OTHER, drag PIECE SLOT, show, type digit|phone CHARS");
        }
    }

    /// <summary>Loads the scene as an event would, and starts it.</summary>
    public static void Load(string scene)
    {
        // LoadScene only records the name; the old objects go and the new scene is built in the
        // frames Settle runs.
        SceneManager.LoadScene(scene);
        Settle();
    }

    /// <summary>The frame that the event happened in, and the next, which starts a scene loaded in it.</summary>
    static void Settle()
    {
        Host.Frame(0);
        Host.Frame(0);
    }

    static void Show(Transform transform, string indent)
    {
        // An inactive object is skipped together with its whole subtree.
        if (!transform.gameObject.activeSelf)
        {
            return;
        }
        Image image = transform.GetComponent<Image>();
        Text text = transform.GetComponent<Text>();
        Slider slider = transform.GetComponent<Slider>();
        Vector3 at = transform.position;
        // Only root lines carry a position, formatted to at most two decimals (2.0 prints 2, 1.456
        // prints 1.46). Each component's part is added only when the component exists, through
        // Unity's bool conversion.
        Console.WriteLine(indent + transform.name + (indent == "" ? $" at {at.x:0.##},{at.y:0.##}" : "")
            + (image ? $" [{image.sprite?.name}]" : "") + (text ? $" \"{text.text}\"" : "") + (slider ? $" ={slider.value}" : ""));
        for (int i = 0; i < transform.childCount; i++)
        {
            Show(transform.GetChild(i), indent + "  ");
        }
    }
}
