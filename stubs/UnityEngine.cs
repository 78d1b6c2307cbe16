// Stand-in for the Unity engine: only the members the scripts call, plus the engine's frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only null converts to false here; Unity's operator also gives false for a destroyed
        /// object.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Transform : Object { public Vector3 position; }
    public class Component : Object { public Transform transform = new(); }
    public class Behaviour : Component { public bool enabled = true; }
    public class Animator : Behaviour { }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain;
        public Func<float, float, float> height; // set by the scene, local to the terrain
        public float SampleHeight(Vector3 position) => height(position.x, position.z);
    }

    public static class Time { public static float deltaTime, time; }

    public class MonoBehaviour : Behaviour
    {
        readonly List<(float due, string method)> pending = new();

        public void Invoke(string methodName, float time) => pending.Add((Time.time + time, methodName));

        /// <summary>
        /// A missing method is skipped silently here, while Unity's default logs an error when no
        /// receiver is found.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        // Time moves on, each script gets Update, then its due Invoke calls run once.
        public static void Frame(float deltaTime, params MonoBehaviour[] scripts)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var script in scripts)
                script.SendMessage("Update");
            foreach (var script in scripts)
            {
                var due = script.pending.FindAll(call => call.due <= Time.time);
                script.pending.RemoveAll(call => call.due <= Time.time);
                foreach (var call in due)
                    script.SendMessage(call.method);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
    public class Image : Behaviour { public float fillAmount; }
}
