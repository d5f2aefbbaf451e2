// Stands in for the Unity engine, with only what is called.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    // A prefab is kept inactive, so its clone starts active.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject { tag = original.tag };
        // Components are shallow copies whose fields still point into the original, where Unity
        // remaps them to the clone; the rotation is ignored, while Unity applies it.
        original.components.ForEach(component => copy.Add((Component)component.MemberwiseClone()));
        copy.transform.localPosition = position;
        return copy;
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform = new();

    public GameObject() => Engine.objects.Add(this);

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    /// <summary>
    /// An undefined tag gives null here, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Behaviour : Component { }

public class MonoBehaviour : Behaviour { }

public class Transform
{
    public Vector3 localPosition;
}

public record struct Vector3(float x, float y, float z)
{
    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float t = maxDistanceDelta / Distance(current, target);
        return t >= 1 || float.IsNaN(t) ? target : new Vector3(current.x + (target.x - current.x) * t,
            current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
    }
}

public struct Quaternion
{
    public static readonly Quaternion identity;
}

public static class Time
{
    public static float deltaTime, timeScale = 1f;
}

public class Animator : Behaviour
{
    private readonly Dictionary<string, bool> bools = new();
    /// <summary>
    /// Any name is stored and an unknown one reads false, while Unity warns and ignores parameters
    /// its controller lacks.
    /// </summary>
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class AudioClip : Object { }

// The speaker is a device: the source records what it played.
public class AudioSource : Behaviour
{
    public readonly List<AudioClip> played = new();
    public void PlayOneShot(AudioClip clip) => played.Add(clip);
}

public static class Application
{
    public static bool quitRequested;
    public static string persistentDataPath = Path.GetTempPath();
    public static void Quit() => quitRequested = true;
}

public class Collider2D : Behaviour
{
    public bool isTrigger;

    // Unit boxes touch when they overlap or meet.
    public bool IsTouching(Collider2D other) =>
        Math.Abs(transform.localPosition.x - other.transform.localPosition.x) <= 1f
        && Math.Abs(transform.localPosition.y - other.transform.localPosition.y) <= 1f;
}

public class BoxCollider2D : Collider2D { }

public static class Engine
{
    internal static readonly List<GameObject> objects = new();
    private static readonly HashSet<Component> woken = new();
    private static HashSet<(Collider2D, Collider2D)> touching = new();

    public static void Frame(float deltaTime)
    {
        Component[] live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToArray();
        Component[] waking = live.Where(woken.Add).ToArray();
        // Awake waits for the next frame, where Unity calls it as soon as an active object is
        // created.
        Send(waking, "Awake");
        Send(waking, "Start");
        Collider2D[] colliders = live.OfType<Collider2D>().ToArray();
        HashSet<(Collider2D, Collider2D)> now = colliders.SelectMany(a => colliders
            .Where(b => a != b && (a.isTrigger || b.isTrigger) && a.IsTouching(b)).Select(b => (a, b))).ToHashSet();
        foreach ((Collider2D a, Collider2D b) in now.Except(touching))
        {
            Send(a.gameObject.components, "OnTriggerEnter2D", b);
        }
        touching = now;
        Time.deltaTime = deltaTime * Time.timeScale;
        Send(live, "Update");
    }

    // Unity calls these by name, private ones too, on active objects only.
    private static void Send(IEnumerable<Component> components, string message, params object[] args)
    {
        foreach (Component component in components.Where(c => c.gameObject.activeSelf))
        {
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, args);
        }
    }
}
