// A plain stand-in for the Unity engine, which does not run here: only the members that the game's
// scripts and its host (example/) call, and the engine's frame, which the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeFieldAttribute : Attribute { }
    public enum KeyCode { Escape }
    public record struct Color(float r, float g, float b) { public static Color red => new(1, 0, 0); }
    public class Material { public Color color; }
    public class Collision { public GameObject gameObject; }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }
    public class MonoBehaviour : Component { }
    public class Collider : Component { public bool isTrigger; }
    public class Rigidbody : Component { public bool useGravity = true; }
    public class MeshRenderer : Component { public bool enabled = true; public Material material = new(); }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
        readonly List<Transform> children = new();
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
        /// <summary>
        /// Angles add up without wrapping, whereas Unity keeps eulerAngles within 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
        public Transform GetChild(int index) => children[index];
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal bool started;
        readonly List<Component> components = new();
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// A method that no script has is passed over silently here, whereas Unity by default logs
        /// an error for a message with no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, method.GetParameters().Length > 0 ? new[] { value } : null);
            }
        }
    }

    public static class Time { public static float time, deltaTime, timeScale = 1; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Application { public static event Action quitting; public static void Quit() => quitting?.Invoke(); }

    public static class Input
    {
        public static float horizontal, vertical;
        public static KeyCode? down;
        /// <summary>
        /// Any name other than "Horizontal" gives the vertical value, whereas Unity throws for an
        /// axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : vertical;
        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    // The engine's loop: the active scene's objects, and one frame of the given length in seconds.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new();
        static HashSet<(GameObject, GameObject)> touching = new();

        public static void Frame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var o in objects.Where(o => !o.started)) { o.started = true; o.SendMessage("Start"); }
            foreach (var o in objects) o.SendMessage("Update");
            foreach (var o in objects.Where(o => o.GetComponent<Rigidbody>()?.useGravity == true))
                o.transform.position.Y = Math.Max(0, o.transform.position.Y - 5 * Time.deltaTime);
            var bodies = objects.Where(o => o.GetComponent<Collider>() != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    GameObject a = bodies[i], b = bodies[j];
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= 1) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
                    if (ca.isTrigger || cb.isTrigger) { a.SendMessage("OnTriggerEnter", cb); b.SendMessage("OnTriggerEnter", ca); }
                    else { a.SendMessage("OnCollisionEnter", new Collision { gameObject = b }); b.SendMessage("OnCollisionEnter", new Collision { gameObject = a }); }
                }
            touching = now;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);
    public static class SceneManager
    {
        static Scene active;
        public static event Action<Scene> sceneLoaded;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Clears the objects and raises sceneLoaded at once, whereas Unity finishes loading a
        /// scene only in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.objects.Clear();
            active = new(sceneBuildIndex);
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text = ""; }
}
