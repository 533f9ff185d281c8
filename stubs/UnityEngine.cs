// Stand-in for the Unity engine, not Unity: the members that src/Scripts call, and Player, a frame loop
// in place of Unity's player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public record struct Vector3(float x, float y, float z);

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    /// <summary>
    /// A zero vector gives NaN components here, unlike Unity, which returns a zero vector.
    /// </summary>
    public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static Vector2 operator *(float f, Vector2 v) => v * f;
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public class Object
{
    public string name;

    public static T Instantiate<T>(T original) where T : Component
    {
        var copy = (GameObject)original.gameObject.MemberwiseClone();
        copy.Own(copy.components.Select(c => (Component)c.MemberwiseClone()));
        Player.objects.Add(copy);
        return copy.GetComponent<T>();
    }

    public static T[] FindObjectsOfType<T>() => Player.objects.SelectMany(g => g.components).OfType<T>().ToArray();
}

public class GameObject : Object
{
    public string tag;
    internal List<Component> components;

    public GameObject(params Type[] types) => Own(types.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t)));

    internal void Own(IEnumerable<Component> parts)
    {
        components = parts.ToList();
        components.ForEach(c => c.gameObject = this);
    }

    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position, localScale;
    public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
}

public class MonoBehaviour : Component
{
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Collider2D : Component { }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public class Camera : Component
{
    /// <summary>
    /// The first camera found is returned, and with none this throws; Unity returns the camera
    /// tagged MainCamera, or null.
    /// </summary>
    public static Camera main => FindObjectsOfType<Camera>()[0];
    public float orthographicSize = 5;
    public Vector3 ScreenToWorldPoint(Vector3 p) =>
        new((2 * p.x - Screen.width) * orthographicSize / Screen.height, (2 * p.y - Screen.height) * orthographicSize / Screen.height, 0);
}

public static class Screen { public static int width, height; }
public static class Time { public static float deltaTime; }
public static class Application { public static bool quit; public static void Quit() => quit = true; }
public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    /// <summary>
    /// An unknown axis throws KeyNotFoundException here, unlike Unity, which throws
    /// ArgumentException.
    /// </summary>
    public static float GetAxisRaw(string axisName) => axes[axisName];
}

public class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Player
{
    public static List<GameObject> objects = new();
    static List<(Collider2D, Collider2D)> touching = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Frame()
    {
        foreach (var b in Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (started.Add(b))
            {
                b.Call("Start");
            }
            b.Call("Update");
        }
        var colliders = Object.FindObjectsOfType<Collider2D>();
        var was = touching;
        touching = colliders.SelectMany(a => colliders.Where(b => b != a && Overlap(a.transform, b.transform)).Select(b => (a, b))).ToList();
        foreach (var (a, b) in touching.Except(was))
        {
            // Any overlapping pair gets OnTriggerEnter2D here, unlike Unity, which needs a trigger
            // collider and a Rigidbody2D.
            a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Call("OnTriggerEnter2D", b));
        }
    }

    static bool Overlap(Transform a, Transform b) =>
        Math.Abs(a.position.x - b.position.x) * 2 < a.localScale.x + b.localScale.x &&
        Math.Abs(a.position.y - b.position.y) * 2 < a.localScale.y + b.localScale.y;
}
