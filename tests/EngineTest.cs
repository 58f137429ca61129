using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts it empty, then plays the example's scenes or makes its own objects.
public abstract class EngineTest
{
    protected EngineTest()
    {
        Engine.Reset();
        GameScenes.Register();
    }

    // Runs frames of a quarter second each.
    protected static void Frames(int count = 1)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(0.25f);
        }
    }

    // Loads the scene and runs its first frame.
    protected static void Play(string scene)
    {
        SceneManager.LoadScene(scene);
        Frames(2);
    }

    // Plays Lvl1: its player starts at the Spawnpoint (-1, 0); tip at x 2, checkpoint 4, extra life 6, lever 8,
    // teleporter 10 (landing 13), spikes 11, exit 15.
    protected static Transform PlayLvl1()
    {
        Play("Lvl1");
        return GameObject.Find("Player").transform;
    }

    // Moves the object there and runs a frame, so that its triggers fire.
    protected static void Put(Transform thing, float x, float y = 0)
    {
        thing.position = new Vector3(x, y);
        Frames();
    }

    protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static string Active() => SceneManager.GetActiveScene().name;

    protected static GameObject Make(string name, float x = 0, float y = 0)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y);
        made.AddComponent<BoxCollider2D>();
        return made;
    }
}
