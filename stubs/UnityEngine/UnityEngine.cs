// Stands in for the Unity engine, which can't run here: only the members that the game's scripts
// and its host call. Nothing is drawn, heard or simulated, and there is no physics.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class GameObject
{
    internal static readonly List<GameObject> scene = new();
    private readonly List<Component> _components = new();

    public string name;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; } = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        // Awake runs only when LoadScene broadcasts it, unlike Unity, which calls Awake during
        // AddComponent on an active object.
        T component = new T { gameObject = this };
        _components.Add(component);
        return component;
    }

    public T GetComponent<T>() => (T)(object)_components.Find(c => c is T);

    public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in _components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A component without the method is skipped silently, unlike Unity, whose default
            // SendMessage logs an error when no receiver is found.
            method?.Invoke(component, value == null ? null : new[] { value });
        }
    }

    internal static void Broadcast(string methodName)
    {
        foreach (GameObject o in scene.FindAll(o => o.activeSelf))
        {
            o.SendMessage(methodName);
        }
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
    public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
    public Vector3 right => Turn(N.Vector3.UnitX);
    public Vector3 forward => Turn(N.Vector3.UnitZ);

    private Vector3 Turn(N.Vector3 axis)
    {
        N.Vector3 v = N.Vector3.Transform(axis, localRotation.value);
        return new Vector3(v.X, v.Y, v.Z);
    }
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    internal N.Quaternion value;

    /// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
    public static Quaternion Euler(float x, float y, float z) =>
        new() { value = N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Input
{
    /// <summary>The axes' values, set by the host.</summary>
    public static readonly Dictionary<string, float> axes = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    public static float deltaTime;
    public static float timeScale = 1;
    public static float timeSinceLevelLoad;

    /// <summary>One engine frame of the given real seconds, for the host to call.</summary>
    public static void Frame(float seconds)
    {
        deltaTime = seconds * timeScale;
        timeSinceLevelLoad += deltaTime;
        GameObject.Broadcast("Update");
    }
}

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class Material
{
    public string name;
}

public static class RenderSettings
{
    public static Material skybox;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    /// <summary>Raised by Quit; the host decides what quitting does.</summary>
    public static event Action quitting;

    /// <summary>
    /// Only raises quitting; unlike Unity, the program keeps running.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}

public class AudioSource : Component
{
    public float time;
    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;
}

public class Collider : Component
{
    public bool enabled = true;
}

public class CharacterController : Collider
{
    /// <summary>
    /// Adds the motion to the position with no collision, unlike Unity, which stops the move at
    /// colliders.
    /// </summary>
    public void Move(Vector3 motion) => transform.position += motion;
}
