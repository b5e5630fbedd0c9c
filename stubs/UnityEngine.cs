// A plain stand-in for the Unity engine: only the members that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : System.Attribute { }

    public enum KeyCode { W, A, S, D, Delete, Escape }

    public record struct Vector3(float x, float y)
    {
        public static readonly Vector3 zero;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
    }

    public class Transform { public Vector3 position; }

    public class Renderer { }

    public class AudioSource { public int plays; public void Play() => plays++; }

    /// <summary>
    /// Fixed at a sixtieth of a second, unlike Unity, which gives the real length of the last
    /// frame.
    /// </summary>
    public static class Time { public static float deltaTime => 1f / 60; }

    public static class Input
    {
        public static KeyCode? down;
        public static bool GetKey(KeyCode key) => down == key;
        /// <summary>
        /// True on every frame the key is set, unlike Unity, which reports only the frame it goes
        /// down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => GetKey(key);
    }

    public static class Application { public static bool quit; public static void Quit() => quit = true; }

    public class MonoBehaviour
    {
        public Transform transform = new();
        List<IEnumerator> running = new();
        bool started;

        public void StartCoroutine(IEnumerator routine) => running.Add(routine);

        // Start once, then Update, then each coroutine to its next yield.
        public void Frame()
        {
            if (!started) { started = true; Call("Start"); }
            Call("Update");
            running.RemoveAll(routine => !routine.MoveNext());
        }

        void Call(string name) => GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string asked;
        public static void LoadScene(string name) => asked = name;
    }
}
