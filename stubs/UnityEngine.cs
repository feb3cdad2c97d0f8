// Stand-in for the Unity engine, which can't run here: only what the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
        t = Math.Clamp(t, 0, 1);
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public static class Time {
    /// <summary>
    /// A fixed 1/60 second here, unlike Unity, where deltaTime is the measured time of the last
    /// frame.
    /// </summary>
    public static float deltaTime = 1f / 60;
}

public class Object {
    /// <summary>
    /// Removes a GameObject from the scene at once and ignores components, unlike Unity, which
    /// destroys at frame end and can remove one component.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

    public static T[] FindObjectsOfType<T>() =>
        GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
}

public class GameObject : Object {
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    public bool activeSelf = true;
    public Transform transform { get; }

    public GameObject() {
        scene.Add(this);
        transform = AddComponent<Transform>();
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component {
    public Vector3 position, localScale = new(1, 1, 1);
}

public class MonoBehaviour : Component { }
public class Sprite : Object { }

public class Collider2D : Component {
    public bool enabled = true;
}

public class TextMesh : Component {
    public string text;
}

public class SpriteRenderer : Component {
    public Sprite sprite;
}

public class AudioSource : Component {
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public static class PlayerPrefs {
    const string file = "playerprefs.txt";
    static Dictionary<string, int> ints = File.Exists(file)
        ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
    public static void Save() => File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
}
