// Stand-in for the Unity engine: only what the scripts and the example call, with no physics.
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
}

public struct Vector3
{
    public float x, y;
}

public class GameObject
{
    private List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform;

    public GameObject()
    {
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            // Only non-public methods are called, and a missing one is skipped silently, unlike
            // Unity, which calls public ones too.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.Error.WriteLine(message);
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    public void SetParent(Transform parent) => this.parent = parent;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public bool freezeRotation;
    public float gravityScale;
}

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class Collision2D
{
    public GameObject gameObject;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static Dictionary<string, bool> buttonsDown = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetButtonDown(string buttonName) => buttonsDown.GetValueOrDefault(buttonName);
}

public static class Time
{
    public static float deltaTime;
}
