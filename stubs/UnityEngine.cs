// Plain stand-in for the Unity engine: the members the scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public float dieAt = float.MaxValue;
    public bool destroyed => Time.time >= dieAt;
    public static void Destroy(Object obj, float t = 0) => obj.dieAt = System.Math.Min(obj.dieAt, Time.time + t);
}

/// <summary>
/// Time.time is a settable field here, advanced by hand; in Unity it is read-only and moves with
/// frames.
/// </summary>
public static class Time { public static float time; }

public static class Random
{
    static System.Random r = new();
    public static int Range(int min, int max) => r.Next(min, max);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    List<Component> parts = new();
    public GameObject() => transform = AddComponent<Transform>();
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        parts.Add(c);
        Call(c, "Awake");
        return c;
    }
    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    public void SendMessage(string n, object arg)
    {
        foreach (var c in parts) Call(c, n, arg);
    }
    static void Call(Component c, string n, params object[] a) =>
        c.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, a);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Collider2D : Component { }

public class Transform : Component
{
    /// <summary>
    /// Setting parent links nothing in this stub: a child's position does not follow its parent,
    /// unlike Unity, where moving a parent carries its children.
    /// </summary>
    public Transform parent;
    public Vector3 position;
    public void Translate(Vector3 v) => position = new Vector3(position.x + v.x, position.y + v.y);
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
    public Color color = new(1, 1, 1, 1);
}

public class Sprite : Object { }

public class TextMesh : Component { public string text; }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => System.Console.WriteLine("sound " + clip.name);
}

public class AudioClip : Object { }

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
    public static Color clear => default;
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public struct Vector3
{
    public float x, y;
    public Vector3(float x, float y) => (this.x, this.y) = (x, y);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y);
    public static float SqrMagnitude(Vector3 v) => v.x * v.x + v.y * v.y;
}
