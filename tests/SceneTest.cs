using UnityEngine;
using Xunit;

// The stand-in's world is static: one test at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
    }
}
