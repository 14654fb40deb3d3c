// Stand-in for the rest of the Unity engine (UnityEngine) that src/ calls: maths, input, screen,
// resources, 2D physics bodies and logging. The real engine can't run here.
using System;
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

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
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

    public class RectOffset
    {
        public int left;
    }

    public static class Mathf
    {
        public static int Min(int a, int b) => Math.Min(a, b);
        public static int Max(int a, int b) => Math.Max(a, b);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("error: " + message);
    }

    public static class Time
    {
        // Set by the start before each frame.
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Delete
    }

    public static class Input
    {
        internal static KeyCode? down;

        // Stand-in only: the key reads as pressed during the next frame.
        public static void Press(KeyCode key) => down = key;

        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    // Set by the start.
    public static class Screen
    {
        public static int width = 1080, height = 1920;
    }

    public static class Application
    {
        public static string identifier = "";
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        // An object of the type asked for each file under Resources/<path> beside the program,
        // in name order.
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder))
            {
                return new Object[0];
            }
            return Directory.GetFiles(folder).OrderBy(file => file, StringComparer.Ordinal).Select(file =>
            {
                Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
                asset.name = Path.GetFileNameWithoutExtension(file);
                return asset;
            }).ToArray();
        }
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1;
        // The sum of the forces received.
        public Vector2 totalForce;

        public void AddForce(Vector2 force)
        {
            totalForce += force;
        }
    }

    public class Collider2D : Component
    {
    }

    public class ExecuteInEditModeAttribute : Attribute
    {
    }
}
