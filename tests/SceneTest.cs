using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and builds the objects that its scene holds.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Input.ResetInputAxes();
        Application.LoadLevel("Test");
    }

    protected static T Add<T>(string name = "obj") where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static GameObject Obj(string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    // A prefab sits under an inactive holder, so that it never runs itself.
    protected static GameObject Prefab(string name)
    {
        var holder = new GameObject("Prefabs");
        holder.SetActive(false);
        var prefab = new GameObject(name);
        prefab.transform.parent = holder.transform;
        return prefab;
    }

    // A trigger or pole as physics would hand it over: a tagged collider with a renderer.
    protected static Collider Pole(string tag)
    {
        var pole = Obj(tag);
        pole.AddComponent<Renderer>();
        return pole.AddComponent<Collider>();
    }

    protected static void Run(int frames, float deltaTime = 0.02f)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(deltaTime);
        }
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}
