/*
 * Drives the scene designer state through its on-screen buttons and reads the text screen to see
 * what it shows. It also checks that the TestLoad component logs the numbers 0 to 9 in some order,
 * and that Debugger wraps its prefix and each message in colour tags. Each designer test makes its
 * own GameRun, which resets the program and starts a server, and then builds the scene in editor
 * mode.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The scene designer tool (StateGameEditor) as stubs/Player starts it with --editor, driven through its OnGUI
/// buttons; and the dev test component TestLoad with its Debugger.
/// </summary>
public class DesignerTests
{
    [Fact]
    public void SceneButtonLoadsThatScene()
    {
        using (GameRun run = new GameRun())
        {
            Program.CreateScene(true);
            run.Wait(0.5f);
            Assert.Same(StateGameEditor.Instance, MainGame.Singleton.CurrentState);
            Assert.Contains("[designer_b]", run.Screen());

            // Clicking a scene's name starts loading it; RunUntil runs frames for up to 5 seconds
            // until the active scene changes, and puts the screen in the failure message.
            Assert.True(Program.Click("designer_b"));
            Assert.True(PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "designer_b", 5), run.Screen());
            run.Wait(0.5f);
            // Loaded: the list is back instead of "Loading...".
            Assert.Contains("[designer_a]", run.Screen());
        }
    }

    [Fact]
    public void LastToolbarItemHidesTheWindowAndEditorButtonBringsItBack()
    {
        using (GameRun run = new GameRun())
        {
            Program.CreateScene(true);
            run.Wait(0.2f);
            // The last toolbar item hides the window, so the scene list is gone from the screen
            // until the editor button is clicked.
            Assert.True(Program.Click("关闭--------------"));
            run.Wait(0.1f);
            Assert.DoesNotContain("[designer_a]", run.Screen());
            Assert.True(Program.Click("编辑器"));
            run.Wait(0.1f);
            Assert.Contains("[designer_a]", run.Screen());
            Assert.Contains("[场景预览]", run.Screen());
        }
    }

    [Fact]
    public void TestLoadLogsAShuffleOfTenAndDebuggerColoursItsLines()
    {
        // Reset clears the loop, so the log holds only what TestLoad writes on the next frame.
        PlayerLoop.Reset();
        List<string> logged = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => logged.Add(text);
        Application.logMessageReceived += onLog;
        try
        {
            new GameObject("TestLoad").AddComponent<TestLoad>();
            PlayerLoop.Frame();
            // Sorting numerically makes the check independent of order: any shuffle of 0 to 9
            // passes, but a missing or repeated number fails.
            Assert.Equal(Enumerable.Range(0, 10).Select(i => i.ToString()), logged.OrderBy(s => int.Parse(s)));

            logged.Clear();
            Debugger debugger = new Debugger("test", new Color(1f, 0.5f, 0f), Color.white);
            debugger.Log("a");
            debugger.LogError("b");
            // Each channel is written as uppercase hex of its value times 255, cut down to a whole
            // number: 0.5 gives 127, or 7F, so (1, 0.5, 0) becomes FF7F00. LogError uses the named
            // colour red in place of the message colour.
            Assert.Equal(new[] { "<color=#FF7F00>[test]</color><color=#FFFFFF>a</color>",
                "<color=#FF7F00>[test]</color><color=red>b</color>" }, logged);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            PlayerLoop.Reset();
        }
    }
}
