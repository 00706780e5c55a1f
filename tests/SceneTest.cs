using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine, builds its scene the way the scene file would hold it
/// (inactive while fields are filled, then activated), and can read what was logged.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly List<string> Logs = new List<string>();

    protected SceneTest()
    {
        Host.Reset();
        Application.logMessageReceived += (text, stack, type) => Logs.Add(type + ": " + text);
    }

    public void Dispose() => Host.Reset();

    /// <summary>A root that stays inactive until the scene is filled in.</summary>
    protected static GameObject Root(string name = "Scene")
    {
        var root = new GameObject(name);
        root.SetActive(false);
        return root;
    }

    protected static GameObject Go(string name, GameObject parent)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        return g;
    }

    protected static T Add<T>(string name, GameObject parent) where T : Component, new() =>
        Go(name, parent).AddComponent<T>();

    protected static AudioClip Clip(string name, float seconds) =>
        AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);

    protected static void Near(float expected, float actual, float tolerance = 1e-3f) =>
        Assert.InRange(actual, expected - tolerance, expected + tolerance);

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f) =>
        Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"expected {expected}, got {actual}");
}
