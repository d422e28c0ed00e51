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

    protected static T Add<T>(string name = "GameObject") where T : Component, new()
        => new GameObject(name).AddComponent<T>();

    /// <summary>The object tagged "Manager" that gives the device language's id.</summary>
    protected static IdiomaManager Manager(SystemLanguage language)
    {
        Application.systemLanguage = language;
        var manager = new GameObject("Manager") { tag = "Manager" };
        return manager.AddComponent<IdiomaManager>();
    }

    protected static Spawner Spawner(float z, params GameObject[] prefabs)
    {
        var spawner = Add<Spawner>("Spawner");
        spawner.transform.position = new Vector3(0, 0, z);
        spawner.prefab = prefabs;
        spawner.distancia = 10;
        spawner.Objs = new System.Collections.Generic.List<GameObject>();
        return spawner;
    }

    /// <summary>An obstacle as the prefab holds it: its Animator and the child it moves across the lane.</summary>
    protected static GameObject Obstacle(string name)
    {
        var prefab = new GameObject(name, prefab: true);
        var mover = new GameObject("Mover", prefab: true);
        mover.transform.parent = prefab.transform;
        var o = prefab.AddComponent<obstacle>();
        o.change = mover;
        o.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0.5f));
        o.anim = prefab.AddComponent<Animator>();
        return prefab;
    }

    /// <summary>The player: its steering, with its spinning mesh and intro Animator.</summary>
    protected static ball Ball()
    {
        var player = new GameObject("Ball") { tag = "Player" };
        var b = player.AddComponent<ball>();
        b.mesh = new GameObject("Mesh");
        b.mesh.transform.parent = player.transform;
        b.curve = new AnimationCurve(new Keyframe(0, 0.2f), new Keyframe(0.5f, 0), new Keyframe(1, 0.2f));
        player.AddComponent<Animator>();
        player.AddComponent<Collider>();
        return b;
    }
}
