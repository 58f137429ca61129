// A stand-in for the Unity engine, not the engine: its values and static services, plainly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => Length(a - b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        static float Length(Vector3 v) => MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Length(target - current);
            return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
        }

        public override bool Equals(object other) => other is Vector3 v && this == v;
        /// <summary>
        /// Every vector hashes to 0 here, whereas Unity's hash depends on the components.
        /// </summary>
        public override int GetHashCode() => 0;
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public enum KeyCode
    {
        None, Space, LeftArrow, RightArrow, T
    }

    public class SerializeField : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.ContainsKey(key);
        public static bool GetKeyDown(KeyCode key) => Engine.held.TryGetValue(key, out int frame) && frame == Engine.frame;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static float GetFloat(string key) => prefs.GetValueOrDefault(key) is float value ? value : 0;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// This only raises quitting and the process goes on, whereas a Unity player quits.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class Resources
    {
        // A sprite named after the file Resources/<path>.<any extension> in the output folder, or null.
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string name = Path.GetFileName(path);
            bool found = Directory.Exists(folder) && Directory.EnumerateFiles(folder).Any(f => Path.GetFileNameWithoutExtension(f) == name);
            return found ? new Sprite { name = name } as T : null;
        }
    }
}
