using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene at time 0.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
    }

    /// <summary>How many lines, past their time, read text.</summary>
    protected static int Printed(string text)
    {
        return Engine.Log.Count(line => line.Substring(line.IndexOf(' ') + 1) == text);
    }

    protected static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }

    /// <summary>The copies of a prefab in the scene.</summary>
    protected static Transform[] Copies(string name)
    {
        return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.name == name).ToArray();
    }

    /// <summary>Runs the frames, listing the waypoints the level's boss arrives at.</summary>
    protected static string Visits(float seconds)
    {
        var visits = new List<string>();
        for (float end = Time.time + seconds; Time.time < end; )
        {
            Engine.Run(Time.deltaTime);
            string at = Level.Spot?.gameObject.name;
            if (at != null && (visits.Count == 0 || visits[visits.Count - 1] != at))
            {
                visits.Add(at);
            }
        }
        return string.Join(" ", visits);
    }
}
