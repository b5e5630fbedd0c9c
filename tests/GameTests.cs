// Tests of the game's jobs.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static Shellmove Shell()
    {
        SceneManager.asked = null;
        return (Shellmove)Player.Load("Main");
    }

    static void Press(MonoBehaviour script, KeyCode? key, int frames = 60)
    {
        for (int i = 0; i < frames; i++)
        {
            Input.down = i == 0 ? key : null;
            script.Frame();
        }
    }

    [Fact]
    public void KeysWalkOneStepEach()
    {
        var shell = Shell();
        Press(shell, KeyCode.W, 1);
        Press(shell, KeyCode.S);
        foreach (var (key, x, y) in new[] { (KeyCode.D, 1, 1), (KeyCode.A, 0, 1), (KeyCode.S, 0, 0), (KeyCode.Escape, 0, 0) })
        {
            Press(shell, key);
            Assert.Equal(new Vector3(x, y), shell.transform.position);
        }
        Assert.Equal(4, shell.walksound.plays);
    }
}
