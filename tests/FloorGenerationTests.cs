/*
 * Checks which scenes a GameManager loads for each generation style. Floor adds a manager, runs
 * one frame and lists the loaded scene names in order. Loads matches that list pattern by pattern.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FloorGenerationTests : SceneTest
{
    /// <summary>
    /// One Engine.Step is enough for the GameManager to generate a floor.
    /// </summary>
    static string[] Floor(string genStyle)
    {
        new GameObject("GameManager").AddComponent<GameManager>().genStyle = genStyle;
        Engine.Step();
        return Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray();
    }

    static void Loads(string[] scenes, params string[] patterns)
    {
        // Each pattern is anchored at both ends. Assert.Collection also needs the counts to match,
        // so every scene is checked in load order.
        Assert.Collection(scenes, patterns.Select(p => (Action<string>)(scene => Assert.Matches("^(" + p + ")$", scene))).ToArray());
    }

    [Fact]
    public void StyleALoadsEachSideThenItsSecondSlot()
    {
        Loads(Floor("Style A"), "PartN[ABC]", "PartS[ABC]", "PartE[ABC]", "PartW[ABC]",
            "PartN(C[123]|T|Shop)", "PartS(C[123]|T|Shop)", "PartE(C[123]|T|Shop)", "PartW(C[123]|T|Shop)");
    }

    [Fact]
    public void StyleBLoadsThreeStepsThreeRowsAndTheExitLast()
    {
        Loads(Floor("Style B"), "N[123][ABC]", "Z[123][ABC]", "X[123][ABC]",
            "LCA[1-8]|LSA1|LTA1", "LCB[1-8]|LSB1|LTB1", "LCC[1-8]|LCCS1|LCCT1", "Style B Exit");
    }

    [Fact]
    public void StyleBRollsReachTheirLastCases()
    {
        // Rolling 299 floors first gives the random picks room to reach their last cases. The
        // final list must contain every name below, checked with Assert.Subset using the list as
        // the superset.
        for (int floor = 1; floor < 300; floor++)
        {
            Floor("Style B");
        }
        Assert.Subset(Floor("Style B").ToHashSet(), new[] { "N3C", "Z3C", "X3C", "LSA1", "LTA1", "LTB1", "LCCT1" }.ToHashSet());
    }

    [Fact]
    public void FourRowLoadsRoomsHallwaysVerticalHallsAndOneExit()
    {
        string[] scenes = Floor("Four Row");
        // Twelve rooms, three rows of four slots, each slot Large or Small.
        string[] rooms = Enumerable.Range(0, 12).Select(i => $"Row{i / 4 + 1}(Large|Small){i % 4 + 1}").ToArray();
        Func<int, int, string> hallway = (row, n) => $"Row{row}Hallway{n}(Shop1|Challenge1)?";
        Loads(scenes, rooms.Concat(new[]
        {
            hallway(1, 1), hallway(1, 2), hallway(1, 3), "R1VH[1-4]A", "R1VH[1-4][AB]", "R1VH[1-4][AB]", "R1VH[1-4][AB]",
            hallway(2, 1), "Row2Hallway2", hallway(2, 3), "R2VH[1-4]A", "R2VH[1-4][AB]", "R2VH[1-4][AB]", "R2VH[1-4][AB]",
            hallway(3, 1), hallway(3, 2), "Row3Hallway3", "Row4Exit[1-4]", "Row4Block[1-4]", "Row4Block[1-4]", "Row4Block[1-4]"
        }).ToArray());
        // Character 4 is the number in "R1VHnX". Scenes 15–18 are row 1's vertical halls and 22–25
        // are row 2's, and each row uses all four numbers once.
        Assert.Equal(4, scenes.Skip(15).Take(4).Select(s => s[4]).Distinct().Count());
        Assert.Equal(4, scenes.Skip(22).Take(4).Select(s => s[4]).Distinct().Count());
        // Scenes from 29 on are Row4Exit and the three Row4Blocks, whose last characters are their
        // slots. The exit and the blocks therefore take four different slots.
        Assert.Equal(4, scenes.Skip(29).Select(s => s[s.Length - 1]).Distinct().Count());
    }

    [Fact]
    public void AnUnknownStyleLoadsNothing()
    {
        Assert.Empty(Floor("Style Z"));
    }

    [Fact]
    public void HoldsSixtyFramesASecondWithVSync()
    {
        Floor("Style Z");
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1, QualitySettings.vSyncCount);

        Application.targetFrameRate = 30;
        Engine.Step();
        // The GameManager sets the frame rate back to 60 every frame, not just at start.
        Assert.Equal(60, Application.targetFrameRate);
    }
}
