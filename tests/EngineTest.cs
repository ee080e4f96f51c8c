using System;
using UnityEngine;
using Xunit;

// The stand-in's scene, PlayerPrefs and the game's singletons are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest()
    {
        PlayerPrefs.DeleteAll();
    }

    // Loads a scene built by the given code and runs its first frame.
    protected static void Scene(Action build)
    {
        Host.StartScenes(("Test", build));
        Host.RunFrames(1);
    }
}
