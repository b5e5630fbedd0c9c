// The Unity player's part: builds each scene's script and types keys from standard input into frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
    /// <summary>
    /// Each call builds a new script, so a reload restarts its Start; any other name, such as the
    /// Flag the tests expect, gives null, and frames then do nothing.
    /// </summary>
    public static MonoBehaviour Load(string scene) => scene switch
    {
        "Main" => new Shellmove { walksound = new() },
        "Error" => new ErrorScripts(),
        _ => null
    };

    static void Main()
    {
        string scene = "Main", line;
        var script = Load(scene);
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            // The letter check stops digit lines like "3" from parsing as enum values; case is
            // ignored, so "delete" gives Delete.
            Input.down = line.All(char.IsLetter) && Enum.TryParse(line, true, out KeyCode key) ? key : null;
            // Sixty frames per line, with the key held only in the first.
            for (int i = 0; i < 60; i++)
            {
                if (SceneManager.asked != null)
                {
                    script = Load(scene = SceneManager.asked);
                    SceneManager.asked = null;
                }
                script?.Frame();
                Input.down = null;
            }
            var pos = script?.transform.position;
            Console.WriteLine(script is Shellmove ? $"{scene} ({pos?.x}, {pos?.y})" : scene);
        }
    }
}
