// The host's part, standing in for Unity's player: loads a scene, then runs frames on typed commands.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        // Without an argument the game starts at title, and Load throws for a scene name that has
        // no registered builder.
        Engine.Load(args.Length > 0 ? args[0] : "title");
        string line;
        // The loop reads one command per line and stops when input ends, when quit is typed, or
        // when the game sets Engine.quit.
        while ((line = Console.ReadLine()) != null && Run(line))
        {
        }
    }

    public static bool Run(string command)
    {
        // Only the first space splits the line, so the argument keeps its own spaces. Unknown
        // commands are ignored, and a command with no argument throws on words[1].
        string[] words = command.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "wait":
                // Invariant culture makes wait 0.5 parse the same under any locale.
                Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "click":
                Click(words[1]);
                break;
            case "key" when words[1] == "escape":
                Engine.key = KeyCode.Escape;
                // The key is set before the frame so GetKeyDown sees it during Update, and Frame
                // resets it at the end.
                Engine.Frame();
                break;
            case "show":
                Show();
                break;
            case "quit":
                return false;
        }
        return !Engine.quit;
    }

    static void Wait(float seconds)
    {
        int frames = Engine.Frames(seconds);
        // For example, wait 1 runs Frames(1) = 50 frames of 0.02 s, or fewer if a frame sets quit.
        for (int i = 0; i != frames && !Engine.quit; i++)
        {
            Engine.Frame();
        }
    }

    static void Click(string path)
    {
        GameObject found = GameObject.Find(path);
        Button button = found == null ? null : found.GetComponent<Button>();
        if (button == null)
        {
            Engine.Out.WriteLine("no button " + path);
            return;
        }
        // The click runs inside the frame, after any pending Start and before FixedUpdate and
        // Update.
        Engine.Frame(button.onClick.Invoke);
    }

    static void Show()
    {
        foreach (GameObject o in Engine.objects)
        {
            if (!Shows(o))
            {
                continue;
            }
            string line = Path(o.transform);
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                line += " text=" + text.text;
            }
            Image image = o.GetComponent<Image>();
            if (image != null && image.sprite != null)
            {
                line += " sprite=" + image.sprite.name;
            }
            if (image != null)
            {
                line += " fill=" + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
            }
            Engine.Out.WriteLine(line);
        }
    }

    public static bool Shows(GameObject o)
    {
        // Zero scale on the object or on any ancestor hides it, so show leaves it out.
        for (Transform t = o.transform; t != null; t = t.parent)
        {
            if (t.localScale.x == 0 && t.localScale.y == 0 && t.localScale.z == 0)
            {
                return false;
            }
        }
        return true;
    }

    static string Path(Transform t)
    {
        return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
    }
}
