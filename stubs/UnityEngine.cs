// Stand-in for the Unity engine: what Boing's scripts and start call.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    /// <summary>
    /// Unlike Unity, which keeps references to objects outside the cloned hierarchy, this copies
    /// every GameObject or Component that a public field points to, and it copies no child
    /// transforms.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject { activeSelf = original.activeSelf };
        foreach (var c in original.components)
        {
            var clone = (Component)c.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
            foreach (var f in clone.GetType().GetFields())
            {
                var v = f.GetValue(clone);
                if (v is GameObject o) f.SetValue(clone, Instantiate(o));
                if (v is Component p) f.SetValue(clone, Instantiate(p.gameObject).components[p.gameObject.components.IndexOf(p)]);
            }
        }
        return copy;
    }

    public static void Destroy(GameObject o) => o.components.Clear();
}

public class MonoBehaviour : Component { }
public class Renderer : Component { public Material material; }
public class Sprite { }
public class Material { }

public class GameObject
{
    internal List<Component> components = new();
    public Transform transform;
    public bool activeSelf { get; internal set; } = true;
    public GameObject() => transform = new Transform { gameObject = this };
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only non-public instance methods are found here, and a missing method is skipped silently;
    /// Unity also calls public ones.
    /// </summary>
    public void SendMessage(string method) { foreach (var c in components) c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null); }

    public void SetActive(bool value)
    {
        if (value == activeSelf) return;
        activeSelf = value;
        SendMessage(value ? "OnEnable" : "OnDisable");
    }
}

public class Transform
{
    public GameObject gameObject;
    public Vector3 localScale = Vector3.one;
    readonly List<Transform> children = new();
    public void SetParent(Transform parent) => parent.children.Add(this);
    public Transform GetChild(int index) => children[index];
    public int childCount => children.Count;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 one => new(1, 1, 1);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static string identifier;
    public static bool quitting;
    public static void Quit() => quitting = true;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, object> saved = new();
    public static int GetInt(string key, int defaultValue = 0) => saved.TryGetValue(key, out var v) ? (int)v : defaultValue;
    public static void SetInt(string key, int value) => saved[key] = value;
    public static string GetString(string key, string defaultValue) => saved.TryGetValue(key, out var v) ? (string)v : defaultValue;
    public static void SetString(string key, string value) => saved[key] = value;
    public static void DeleteAll() => saved.Clear();
}
