// Stand-in for the Unity engine. A frame is also a physics step; a script gets OnCollisionEnter
// each step while within 1 of a collider.
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var d = target + current * -1;
        float length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion;

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Component[] components;

    public GameObject(params Component[] components) // a Transform first
    {
        this.components = components;
        Array.ForEach(components, c => c.gameObject = this);
    }

    public Transform transform => (Transform)components[0];

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public static List<GameObject> sceneObjects = new();

    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public string tag => gameObject.tag;

    /// <summary>
    /// Returns nothing in this stub, unlike Unity's Instantiate, which returns the copy.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
        (copy.tag, copy.transform.position, copy.transform.rotation) = (original.tag, position, rotation);
        sceneObjects.Add(copy);
    }

    /// <summary>
    /// Inactive objects are found too, unlike Unity's FindObjectOfType, which skips them by
    /// default.
    /// </summary>
    public static T FindObjectOfType<T>() => sceneObjects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Rigidbody : Component
{
    public float mass = 1;
    public Vector3 velocity;

    public Vector3 position => transform.position;

    public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * (Time.deltaTime / mass);

    public void MovePosition(Vector3 position) => transform.position = position;
}

public class Collider : Component;

public record Collision(Collider collider);

public class MonoBehaviour : Component
{
    internal static List<(MonoBehaviour target, string method, float due, float rate)> calls = new();

    bool started;

    public void Invoke(string method, float delay) => InvokeRepeating(method, delay, float.PositiveInfinity);

    public void InvokeRepeating(string method, float delay, float rate) =>
        calls.Add((this, method, Time.time + delay, rate));

    void Send(string method, params object[] args) => GetType()
        .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    public static void Step()
    {
        var parts = sceneObjects.SelectMany(o => o.components).ToList();
        var scripts = parts.OfType<MonoBehaviour>().ToList();
        // Start, FixedUpdate and Update run even when the script's GameObject is inactive, unlike
        // Unity, which calls none of these on inactive objects.
        foreach (var script in scripts)
        {
            if (!script.started)
            {
                script.started = true;
                script.Send("Start");
            }
            script.Send("FixedUpdate");
            script.Send("Update");
            foreach (var collider in parts.OfType<Collider>().Where(c => c.gameObject != script.gameObject))
            {
                var at = collider.transform.position;
                if (Vector3.MoveTowards(script.transform.position, at, 1) == at)
                {
                    script.Send("OnCollisionEnter", new Collision(collider));
                }
            }
        }
        foreach (var body in parts.OfType<Rigidbody>())
        {
            // The ground is the square |x|, |z| <= 5.
            var p = body.position;
            if (Math.Abs(p.x) > 5 || Math.Abs(p.z) > 5)
            {
                body.velocity.y -= 9.81f * Time.deltaTime;
            }
            body.transform.position += body.velocity * Time.deltaTime;
        }
        Time.time += Time.deltaTime;
        for (int i; (i = calls.FindIndex(c => c.due <= Time.time)) >= 0;)
        {
            var call = calls[i];
            calls[i] = call with { due = call.due + call.rate };
            call.target.Send(call.method);
        }
    }
}

public static class Input
{
    public static string keys;

    /// <summary>
    /// A key counts as held when its name appears anywhere in the typed line, unlike Unity, which
    /// reads the keyboard state.
    /// </summary>
    public static bool GetKey(string key) => keys.Contains(key);
}

public static class Time
{
    public static float time;

    // Adds up to whole seconds exactly.
    public const float deltaTime = 1f / 64;
}
