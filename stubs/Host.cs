// Stand-in for the Unity player's frame loop: the host's side of the engine, which no script calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<(GameObject obj, double at)> destroying = new List<(GameObject, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double clock;

        /// <summary>The scene named by Application.LoadLevel (a name or an index), or null.</summary>
        public static object levelRequest;
        public static bool quitRequested;
        public static int loadedLevel;

        /// <summary>The live objects of the scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> objects { get { return scene; } }

        /// <summary>
        /// Calls Start once on each enabled script of an active object before its first Update, then
        /// Update on each; objects made during the frame start in the next one.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] scripts = scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && Runs(script)) Call(script, "Update");
            }
            clock += deltaTime;
            foreach (var due in destroying.Where(d => d.at <= clock).ToList())
            {
                destroying.Remove(due);
                scene.RemoveAll(o => IsWithin(o.transform, due.obj));
            }
        }

        /// <summary>Empties the scene; statics stay, as in the engine.</summary>
        public static void Unload()
        {
            scene.Clear();
            destroying.Clear();
        }

        /// <summary>Keeps the object out of the scene as an asset that Instantiate copies.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            scene.Remove(obj);
            return obj;
        }

        internal static void DestroyAfter(GameObject obj, float t) { destroying.Add((obj, clock + t)); }

        static bool Runs(MonoBehaviour script) { return script.enabled && script.gameObject.activeInHierarchy; }

        static bool IsWithin(Transform t, GameObject obj) { return t != null && (t.gameObject == obj || IsWithin(t.parent, obj)); }

        static void Call(MonoBehaviour script, string name)
        {
            Type type = script.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
                methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
            }
        }
    }
}
