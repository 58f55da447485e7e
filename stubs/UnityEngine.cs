// A plain stand-in for the members of the Unity engine that the scripts in src/ call.
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static implicit operator Vector2(Vector3 vector) => new(vector.x, vector.y);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y) => (this.x, this.y) = (x, y);

    public static implicit operator Vector3(Vector2 vector) => new(vector.x, vector.y);

    public static Vector3 operator *(Vector3 vector, float factor) => new(vector.x * factor, vector.y * factor);
}

public class Object
{
    public string name;
    internal bool kept;

    /// <summary>
    /// Removal is immediate in this stub, whereas Unity destroys the object only after the current
    /// frame's update loop.
    /// </summary>
    public static void Destroy(Object target)
    {
        GameObject.all.Remove(target as GameObject);
        Console.WriteLine($"{target.name} destroyed");
    }

    public static void DontDestroyOnLoad(Object target) => target.kept = true;
}

public class GameObject : Object
{
    // The loaded level's objects and those kept from earlier levels.
    public static List<GameObject> all = new();
    public Transform transform = new();
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { name = name, gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Unity calls Awake, Start, Update and FixedUpdate by name, public or not.
    public void SendMessage(string methodName)
    {
        // A message that no component handles passes silently here, whereas Unity's default
        // SendMessage logs an error when there is no receiver.
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
    /// <summary>
    /// Fixed at (0, 1) in this stub, whereas Unity's Transform.up follows the object's rotation.
    /// </summary>
    public Vector3 up = new(0, 1);
}

// Orthographic: the world's origin at the screen's centre, 48 pixels a unit.
public class Camera
{
    public static Camera main;

    public Vector3 ScreenToWorldPoint(Vector3 point) => new((point.x - Screen.width / 2) / 48, (point.y - Screen.height / 2) / 48);

    public Vector3 WorldToScreenPoint(Vector3 point) => new(point.x * 48 + Screen.width / 2, point.y * 48 + Screen.height / 2);
}

public static class Screen
{
    public static int width = 800, height = 480;
}

public enum TouchPhase
{
    Began,
    Stationary
}

public struct Touch
{
    public Vector2 position;
    public TouchPhase phase;
}

public static class Input
{
    // Set by the host each frame.
    public static Touch[] touches = { };

    public static int touchCount => touches.Length;

    public static Touch GetTouch(int index) => touches[index];
}

// A one-unit square around its object.
public class Collider2D : Component
{
}

public static class Physics2D
{
    public static Collider2D OverlapPoint(Vector2 point)
    {
        foreach (var gameObject in GameObject.all)
        {
            var collider = gameObject.GetComponent<Collider2D>();
            var position = gameObject.transform.position;
            if (collider != null && Math.Abs(point.x - position.x) <= 0.5f && Math.Abs(point.y - position.y) <= 0.5f)
            {
                return collider;
            }
        }
        return null;
    }
}

public class Animator : Component
{
    public string state;

    public void Play(string state)
    {
        this.state = state;
        Console.WriteLine($"{name} plays {state}");
    }

    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new() { state = state };
}

public struct AnimatorStateInfo
{
    public string state;

    public bool IsName(string name) => name == state;
}

// No physics runs, so a force moves the body by its own amount.
public class Rigidbody2D : Component
{
    public void AddForce(Vector2 force)
    {
        transform.position = new(transform.position.x + force.x, transform.position.y + force.y);
        Console.WriteLine($"{name} moved to y {transform.position.y}");
    }
}

public static class Application
{
    public static bool isPlaying = true;
    // Set by the host: builds a level's objects.
    public static Action<int> levels;

    public static void Quit()
    {
        isPlaying = false;
        Console.WriteLine("quit");
    }

    public static void OpenURL(string url) => Console.WriteLine($"opened {url}");

    public static void LoadLevel(int index)
    {
        GameObject.all.RemoveAll(gameObject => !gameObject.kept);
        Console.WriteLine($"level {index}");
        levels(index);
    }
}
