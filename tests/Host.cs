using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The engine stand-in is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and builds its objects as a scene would hold them.</summary>
public abstract class Host
{
    protected Host() => Engine.Reset();

    /// <summary>Loads a scene whose objects <paramref name="build"/> makes, and runs its first frame.</summary>
    protected static void Load(string scene, Action build)
    {
        Engine.Register(scene, build);
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>Loads one of the game's scenes as the example builds it, and runs frames.</summary>
    protected static void Play(string scene, int frames)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        Engine.Frames(frames);
    }
}
