/*
 * Lets the tests drive the game through text commands. Open resets the static Engine state and
 * loads a scene with its output discarded. Each Run then captures what one Player command prints,
 * and the lookup helpers read objects found by path. Because that Engine state is static, test
 * parallelization is turned off.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static void Open(string scene)
    {
        Scenes.Register();
        Engine.quit = false;
        Engine.Out = TextWriter.Null;
        Engine.Load(scene);
    }

    public static string Run(string command)
    {
        StringWriter said = new StringWriter();
        Engine.Out = said;
        Player.Run(command);
        return said.ToString();
    }

    /// <summary>
    /// Waits in 0.02 s steps until the output holds the whole line with its newline, or gives up
    /// after 500 steps (10 s). Returns everything printed meanwhile.
    /// </summary>
    public static string WaitFor(string line)
    {
        string said = "";
        for (int i = 0; i != 500 && !said.Contains(line + "\n"); i++)
        {
            said += Run("wait 0.02");
        }
        return said;
    }

    public static T Get<T>(string path)
    {
        return GameObject.Find(path).GetComponent<T>();
    }

    public static bool Shows(string path)
    {
        return Player.Shows(GameObject.Find(path));
    }

    public static string Text(string path)
    {
        return Get<UnityEngine.UI.Text>(path).text;
    }

    public static string Sprite(string path)
    {
        return Get<UnityEngine.UI.Image>(path).sprite.name;
    }
}
