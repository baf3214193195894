// Stands in for the Unity engine, which is not rebuilt here.
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { W, S, Space, Return, F9 }

public class GameObject
{
    public string name;
    public string tag;
    public bool activeSelf = true;
    internal List<Component> components = [];

    public GameObject(string name) => this.name = name;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    /// <summary>
    /// Each component gets its own Transform here, unlike Unity, where all components of a
    /// GameObject share one.
    /// </summary>
    public Transform transform = new();

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    /// <summary>
    /// Right and up are fixed unit vectors here, unlike Unity, where they follow the object's
    /// rotation.
    /// </summary>
    public Vector2 right => Vector2.UnitX;
    public Vector2 up => Vector2.UnitY;
}

public class MonoBehaviour : Component
{
}

public class Rigidbody2D : Component
{
    public Vector2 totalForce;

    public void AddForce(Vector2 force) => totalForce += force;
}

public class Collider2D : Component
{
}

public class Collision2D
{
    public GameObject gameObject;
}

public class Sprite
{
    public string name;
}

public static class Input
{
    internal static KeyCode[] keysHeld = [];
    internal static KeyCode[] keysHeldBefore = [];

    public static bool GetKey(KeyCode key) => keysHeld.Contains(key);

    public static bool GetKeyDown(KeyCode key) => keysHeld.Contains(key) && !keysHeldBefore.Contains(key);
}

public static class Time
{
    public static float deltaTime;
}

public static class Mathf
{
    public static int RoundToInt(float f) => (int)Math.Round(f);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerLoop
{
    // Listed as the frame starts: an object switched on during a frame runs from the next.
    public static void Frame(List<GameObject> scene, float deltaTime, KeyCode[] keys)
    {
        Time.deltaTime = deltaTime;
        Input.keysHeldBefore = Input.keysHeld;
        Input.keysHeld = keys;
        foreach (MonoBehaviour script in scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList())
        {
            script.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
