/*
 * Checks game-wide behaviour: which objects a Single scene load keeps, and that clicking the exit
 * button stops the frame loop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void KeptObjectsAndTheHPBarOutliveASingleLoad()
    {
        new GameObject("Music").AddComponent<DontDestroyOnLoad>();
        new GameObject("HP Bar").AddComponent<HPBARScript>();
        new GameObject("Enemy Spawner");
        // One frame lets the scripts run before the load; Music is kept by its DontDestroyOnLoad
        // script.
        Engine.Step();

        SceneManager.LoadScene("Floor 2", LoadSceneMode.Single);
        Assert.NotNull(GameObject.Find("Music"));
        Assert.NotNull(GameObject.Find("HP Bar"));
        // The plain spawner object is not kept, so the Single load destroys it.
        Assert.Null(GameObject.Find("Enemy Spawner"));
    }

    [Fact]
    public void ClickingExitQuitsTheFrameLoop()
    {
        Button exit = MainScene.ExitButton();
        Assert.True(Engine.Run(1));

        exit.onClick.Invoke();
        Assert.False(Engine.Run(1));
        // Time.time stays at 1 because the Run after the click runs no frames.
        Assert.Equal(1, Time.time, 3);
    }
}
