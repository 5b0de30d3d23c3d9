// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// game's scripts and the player call, doing their work in a console. Not Unity's own code.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>Copies the object with its components and their field values into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, since the cast throws for a Component, while
            // Unity also clones a component together with its object.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.SetActive(source.activeSelf);
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Skip(1) passes over the Transform that the constructor already made; child objects
            // are not copied, while Unity copies the whole hierarchy.
            foreach (Component component in source.GetComponents<Component>().Skip(1))
                copy.components.Add(component.CloneFor(copy));
            return copy;
        }

        /// <summary>Removes the object at the end of the frame in which t seconds have passed.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // Only a GameObject can be destroyed here, while Unity's Destroy also removes a single
            // component.
            Host.DestroyAfter((GameObject)obj, t);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

        internal Component CloneFor(GameObject copy)
        {
            Component clone = (Component)MemberwiseClone();
            clone.owner = copy;
            if (clone is MonoBehaviour script) script.started = false;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// This only sets the flag: no OnEnable or OnDisable is called, as Unity would call them.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// No Awake or OnEnable is called, unlike Unity, which runs them when the component is
        /// added; scripts here first run in Host's Start call.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.owner = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Finds an active object by name, or by a "Parent/Child" path whose first object is active,
        /// the child found whether active or not.
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            return Host.scene.FirstOrDefault(o => Matches(o.transform, parts, parts.Length - 1));
        }

        static bool Matches(Transform t, string[] parts, int i)
        {
            return t != null && t.gameObject.name == parts[i] && (i == 0 ? t.gameObject.activeInHierarchy : Matches(t.parent, parts, i - 1));
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) { position = position + rotation.Apply(translation); }

        /// <summary>Turns about the object's own axes, by degrees.</summary>
        public void Rotate(Vector3 eulers) { rotation = new Quaternion(rotation.value * Quaternion.Euler(eulers.x, eulers.y, eulers.z).value); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
    }

    public struct Quaternion
    {
        internal N.Quaternion value;

        internal Quaternion(N.Quaternion value) { this.value = value; }

        public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

        /// <summary>Degrees about z, then x, then y, as the engine turns them.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            const float rad = MathF.PI / 180f;
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
        }

        /// <summary>The rotation whose forward axis points along forward, with y up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            float length = MathF.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
            if (length == 0) return identity;
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.x, forward.z), MathF.Asin(-forward.y / length), 0));
        }

        internal Vector3 Apply(Vector3 v)
        {
            N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), value);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }

        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }
    }

    public struct Ray { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return MathF.Floor(f); }
        public static int FloorToInt(float f) { return (int)MathF.Floor(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    /// <summary>Keeps its values between runs in PlayerPrefs.txt in the working directory.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (System.IO.File.Exists(FileName))
                        foreach (string line in System.IO.File.ReadAllLines(FileName))
                            values[line.Split('\t')[0]] = line.Substring(line.IndexOf('\t') + 1);
                }
                return values;
            }
        }

        public static int GetInt(string key) { int.TryParse(GetString(key), out int value); return value; }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
        public static string GetString(string key) { return Values.TryGetValue(key, out string value) ? value : ""; }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        /// <summary>
        /// The file is written on every change, where Unity writes to disk on PlayerPrefs.Save or
        /// at quit.
        /// </summary>
        static void Save() { System.IO.File.WriteAllLines(FileName, Values.Select(p => p.Key + "\t" + p.Value)); }
    }

    /// <summary>Scene loads and quitting are requests that the host carries out after the frame.</summary>
    public static class Application
    {
        public static int loadedLevel { get { return Host.loadedLevel; } }

        public static void LoadLevel(string name) { Host.levelRequest = name; }
        public static void LoadLevel(int index) { Host.levelRequest = index; }
        public static void Quit() { Host.quitRequested = true; }
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    public static class Resources
    {
        /// <summary>There is no art: a blank asset object named after the path.</summary>
        public static Object Load(string path) { return Host.Prefab(new GameObject(path)); }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            // This takes the first enabled camera on an active object, whatever its tag, where
            // Unity looks for one tagged MainCamera.
            get { return Host.scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>There is no sound device: prints the clip's name.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("Sound: " + clip.name); }
    }
}
