// A plain stand-in for the Unity engine members that the scripts call; not the engine. The host
// (example/) builds the scene, sends the messages and says which keys are pressed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    public class Texture2D { }

    public enum KeyCode { Space }

    public class Object
    {
        internal static readonly List<Component> live = new List<Component>();

        /// <summary>
        /// Gives the most recently added component of the type from every scene built so far, while
        /// Unity searches only active loaded objects.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object => live.OfType<T>().LastOrDefault();
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject() => AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform added)
            {
                components.Remove(transform);
                transform = added;
            }
            components.Add(component);
            live.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A component without the method is skipped silently, whereas Unity's default SendMessage
        /// logs an error when no component receives the message.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToList())
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);
    }

    public class RectTransform : Transform
    {
        public Vector2 size;
    }

    public class Camera : Behaviour
    {
        public static Camera main => FindObjectOfType<Camera>();
        public float fieldOfView = 60;

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            Vector3 forward = transform.forward.normalized;
            Vector3 right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
            Vector3 relative = point - transform.position;
            float depth = Vector3.Dot(relative, forward);
            float scale = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360) / depth;
            return new Vector3(Screen.width / 2f + Vector3.Dot(relative, right) * scale,
                Screen.height / 2f + Vector3.Dot(relative, Vector3.Cross(forward, right)) * scale, depth);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed size here, unlike Unity, where these follow the actual window.
        /// </summary>
        public static int width = 1920, height = 1080;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => min + (int)((max - min) * random.NextDouble());
        /// <summary>
        /// Never returns max, as NextDouble stays below 1, while Unity's float Range can return
        /// max.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * (float)random.NextDouble();
    }

    public static class Input
    {
        public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public struct Rect
    {
        public float width, height;
    }

    public struct Vector2
    {
        public float x, y;
        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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

        public Vector3 normalized => this * (1 / (float)Math.Sqrt(Dot(this, this)));
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt(Dot(a - b, a - b));

        public static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Rect GetPixelAdjustedRect()
        {
            Vector2 size = GetComponent<RectTransform>().size;
            return new Rect { width = size.x, height = size.y };
        }
    }

    public class Image : Graphic { }

    public class Text : Graphic
    {
        public string text;
    }
}
