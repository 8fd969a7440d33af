using System;
using UnityEngine;
using Xunit;

// The stand-in's world is static: one test at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        // xUnit builds a new instance for each test, so each test starts from a reset world.
        Engine.Reset();
    }

    protected static T[] Live<T>()
    {
        return UnityEngine.Object.FindObjectsOfType<T>();
    }

    protected static void RunUntil(Func<bool> done)
    {
        while (!done())
        {
            // A 20 s game-time cap makes a condition that is never met fail instead of looping
            // forever.
            Assert.True(Time.time < 20, "timed out");
            Engine.Step();
        }
    }
}
