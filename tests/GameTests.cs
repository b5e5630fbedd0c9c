// Tests of the game's jobs.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Clears any scene request left by an earlier test before loading a new Main script.
    /// </summary>
    static Shellmove Shell()
    {
        SceneManager.asked = null;
        return (Shellmove)Player.Load("Main");
    }

    /// <summary>
    /// Holds the key for the first frame only; the default of 60 frames matches one input line in
    /// Player.
    /// </summary>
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
        // The test expects this S to leave the position at (0, 1), as the check after D shows.
        Press(shell, KeyCode.S);
        foreach (var (key, x, y) in new[] { (KeyCode.D, 1, 1), (KeyCode.A, 0, 1), (KeyCode.S, 0, 0), (KeyCode.Escape, 0, 0) })
        {
            Press(shell, key);
            Assert.Equal(new Vector3(x, y), shell.transform.position);
        }
        // Four plays match the four presses that moved the shell: W, D, A and the last S.
        Assert.Equal(4, shell.walksound.plays);
    }

    [Fact]
    public void DeleteReloadsMain()
    {
        Press(Shell(), KeyCode.Delete, 1);
        Assert.Equal("Main", SceneManager.asked);
    }

    [Fact]
    public void FiftyFromOriginLoadsErrorAndStops()
    {
        var shell = Shell();
        shell.grid = 50;
        Press(shell, KeyCode.D);
        Assert.Equal("Error", SceneManager.asked);
        // After the Error request, the test expects further keys to move nothing.
        Press(shell, KeyCode.A);
        Assert.Equal(new Vector3(50, 0), shell.transform.position);
    }

    [Fact]
    public void FlagSpotLoadsFlag()
    {
        var shell = Shell();
        shell.transform.position = new(65535, 65535);
        Press(shell, null, 1);
        Assert.Equal("Flag", SceneManager.asked);
    }

    [Fact]
    public void EscapeQuitsFromError()
    {
        var error = Player.Load("Error");
        // W alone must not quit; only Escape sets the flag.
        Press(error, KeyCode.W, 1);
        Assert.False(Application.quit);
        Press(error, KeyCode.Escape, 1);
        Assert.True(Application.quit);
    }
}
