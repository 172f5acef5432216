using System;
using System.IO;
using System.Linq;
using Paffbird;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh scene and empty PlayerPrefs for each test, what the game prints caught, and the
// player's moves: taps beside the bird that send it one way, and flights into a target.
public abstract class Play : IDisposable
{
    /// <summary>
    /// Kept so Dispose can put the real console back after the test has redirected it.
    /// </summary>
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected Scene scene;

    protected Play()
    {
        // Console.Out is shared by the whole process, which is why test parallelization is turned
        // off for this assembly.
        Console.SetOut(output);
        scene = new Scene();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected Controller Bird
    {
        get { return scene.Get<Controller>("Charakter"); }
    }

    protected Spawner Spawner
    {
        get { return scene.Get<Spawner>("ItemSpawner"); }
    }

    protected string Printed
    {
        get { return output.ToString(); }
    }

    protected string Text(string name)
    {
        return scene.Get<Text>(name).text;
    }

    protected bool Shown(string name)
    {
        return scene[name].activeInHierarchy;
    }

    protected Vector3 At(string name)
    {
        // Find may come back null, and then the scene's own lookup by name is used.
        return (GameObject.Find(name) ?? scene[name]).transform.position;
    }

    protected void StartRun()
    {
        scene.Wait(2f);
        Assert.True(scene.Click("StartButton"));
        scene.Wait(Scene.FrameSeconds);
    }

    // A tap one unit behind the bird sends it toward (x, y).
    protected void Fly(float x, float y)
    {
        // With (3, 4) the way is (0.6, 0.8), so the tap lands at the bird minus (0.6, 0.8).
        Vector3 way = new Vector3(x, y, 0f).normalized;
        scene.Tap(At("Charakter").x - way.x, At("Charakter").y - way.y);
    }

    // Until the target is gone, or the run ends.
    protected void FlyInto(string target)
    {
        GameObject goal = GameObject.Find(target);
        Vector3 way = goal.transform.position - At("Charakter");
        Fly(way.x, way.y);
        // At most 300 frames, so a target that is never reached cannot hang the test.
        for (int frame = 0; frame < 300 && PlayerLoop.Objects.Contains(goal) && !Bird.Wand; frame++)
        {
            scene.Wait(Scene.FrameSeconds);
        }
    }

    // Into the left wall, and the game-over screen to its end.
    protected void Crash()
    {
        Fly(-1f, 0f);
        scene.Wait(2f);
        Assert.True(Bird.Tod);
    }
}
