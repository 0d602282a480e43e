// A plain stand-in for the Unity engine, which is not rebuilt: what src/ and the start call, and Engine.Frame,
// one frame in Unity's order.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public static class Time { public static float deltaTime, time; }
public static class Cursor { public static bool visible; }
public static class Application { public static bool quit; public static void Quit() => quit = true; }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public class Transform { public Vector3 position, eulerAngles; }
public class Collision { public GameObject gameObject; }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public class GameObject
{
    public static List<GameObject> all = new();
    public List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public GameObject() => all.Add(this);
    /// <summary>
    /// Here this only sets a flag, so an inactive object still gets Start and Update and still
    /// collides, while Unity stops both.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Rigidbody : Component { public Vector3 velocity; public HashSet<GameObject> touching = new(); }

public class Animator : Component
{
    Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    /// <summary>
    /// A name that was never set throws here, while Unity returns false.
    /// </summary>
    public bool GetBool(string name) => bools[name];
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(string methodName) => Engine.Resume((IEnumerator)Call(methodName));

    public object Call(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public static class Engine
{
    static HashSet<MonoBehaviour> started = new();
    static List<(IEnumerator steps, float until)> waiting = new();

    public static void Resume(IEnumerator steps)
    {
        if (steps.MoveNext()) waiting.Add((steps, Time.time + ((WaitForSeconds)steps.Current).seconds));
    }

    public static void Frame(float deltaTime)
    {
        Time.time += Time.deltaTime = deltaTime;
        var behaviours = GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (var b in behaviours.Where(started.Add)) b.Call("Start");
        foreach (var body in GameObject.all.SelectMany(o => o.components.OfType<Rigidbody>()))
        {
            body.transform.position += body.velocity * deltaTime;
            foreach (var other in GameObject.all.Where(o => o != body.gameObject))
            {
                var gap = other.transform.position - body.transform.position;
                // Touching here means centres less than 1 apart, whatever the shapes, and only the
                // other object gets OnCollisionEnter, while Unity uses colliders and calls it on
                // both.
                if (gap.x * gap.x + gap.y * gap.y + gap.z * gap.z >= 1) body.touching.Remove(other);
                else if (body.touching.Add(other))
                    foreach (var b in other.components.OfType<MonoBehaviour>()) b.Call("OnCollisionEnter", new Collision { gameObject = body.gameObject });
            }
        }
        behaviours.ForEach(b => b.Call("Update"));
        foreach (var c in waiting.Where(c => Time.time >= c.until).ToList()) { waiting.Remove(c); Resume(c.steps); }
    }
}
