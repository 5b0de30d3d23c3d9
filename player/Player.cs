// The start: a console program that does the Unity player's part. It builds the scenes in code,
// runs the frames and passes on button presses, one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    static readonly Assembly game = typeof(GameManager).Assembly;

    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "Start");
        string line;
        while (!Host.quitRequested && (line = Console.ReadLine()) != null) Run(line.Trim());
    }

    /// <summary>Unloads the scene and builds the named one; a name not in the build is refused.</summary>
    public static void Load(string name)
    {
        if (!Scenes.names.Contains(name))
        {
            Console.WriteLine("Scene '" + name + "' is not in the build");
            return;
        }
        Host.Unload();
        Host.loadedLevel = Array.IndexOf(Scenes.names, name);
        Scenes.Build(name);
        Wire();
        Console.WriteLine("Scene: " + name);
    }

    /// <summary>
    /// N: run N frames of 1/60 s; Class.method: press a button; Class.field[=value] and
    /// Class.field[i][=value]: print or set a field; object=text: type into an InputField and end the
    /// edit; show: print the texts shown. A scene that a script asks for is loaded after it.
    /// </summary>
    public static void Run(string line)
    {
        try
        {
            Command(line);
        }
        catch (Exception e)
        {
            e = e.InnerException ?? e;
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
        LoadRequested();
    }

    public static T Component<T>() where T : Component { return (T)Component(typeof(T)); }

    /// <summary>The scene's object of that name, active or not.</summary>
    public static GameObject Named(string name) { return Host.objects.FirstOrDefault(o => o.name == name); }

    static void Command(string line)
    {
        if (int.TryParse(line, out int frames))
        {
            for (int i = 0; i < frames && !Host.quitRequested; i++)
            {
                Host.RunFrame(1f / 60);
                LoadRequested();
            }
            return;
        }
        if (line == "show")
        {
            foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy))
            {
                string text = o.GetComponent<Text>()?.text ?? o.GetComponent<TextMesh>()?.text;
                if (!string.IsNullOrEmpty(text)) Console.WriteLine(o.name + ": " + text);
            }
            return;
        }
        int equals = line.IndexOf('=');
        string left = equals < 0 ? line : line.Substring(0, equals);
        string value = equals < 0 ? null : line.Substring(equals + 1);
        int dot = left.IndexOf('.');
        if (dot < 0)
        {
            InputField field = Named(left)?.GetComponent<InputField>() ?? throw new ArgumentException("No command or input field: " + line);
            field.text = value ?? "";
            field.onEndEdit.Invoke(field.text);
            return;
        }
        string className = left.Substring(0, dot);
        Type type = game.GetType(className) ?? typeof(Host).Assembly.GetTypes().FirstOrDefault(t => t.Name == className)
            ?? throw new ArgumentException("No class " + className);
        string member = left.Substring(dot + 1);
        int index = -1;
        if (member.EndsWith("]"))
        {
            index = int.Parse(member.Substring(member.IndexOf('[') + 1).TrimEnd(']'));
            member = member.Substring(0, member.IndexOf('['));
        }
        FieldInfo info = type.GetField(member, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
        if (info == null)
        {
            (type.GetMethod(member, Type.EmptyTypes) ?? throw new ArgumentException("No field or method " + left)).Invoke(Component(type), null);
            return;
        }
        object target = info.IsStatic ? null : Component(type);
        object current = info.GetValue(target);
        if (value == null)
            Console.WriteLine(left + " = " + (index < 0 ? current : ((Array)current).GetValue(index)));
        else if (index < 0)
            info.SetValue(target, Parse(value, info.FieldType));
        else
            ((Array)current).SetValue(Parse(value, current.GetType().GetElementType()), index);
    }

    static object Parse(string text, Type type)
    {
        return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static Component Component(Type type)
    {
        return Host.objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null)
            ?? throw new ArgumentException("No " + type.Name + " in the scene");
    }

    static void LoadRequested()
    {
        object request = Host.levelRequest;
        Host.levelRequest = null;
        if (request != null) Load(request as string ?? Scenes.names[(int)request]);
    }

    /// <summary>
    /// Fills what a scene file would set in each script field still null: a Component with the scene's
    /// object of the field's name, or for a game script its scene component, else a new object named
    /// after the field that holds one; a GameObject with the scene's object of that name, else a new
    /// hidden one, so that panels two scripts share are one; a List with an empty list.
    /// </summary>
    static void Wire()
    {
        GameObject[] built = Host.objects.ToArray();
        foreach (MonoBehaviour script in built.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.GetType().Assembly == game))
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!(field.IsPublic || field.IsDefined(typeof(SerializeField))) || field.GetValue(script) != null) continue;
                Type type = field.FieldType;
                if (typeof(Component).IsAssignableFrom(type))
                {
                    Component component = built.FirstOrDefault(o => o.name == field.Name)?.GetComponent(type);
                    if (component == null && type.Assembly == game) component = built.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
                    field.SetValue(script, component ?? new GameObject(field.Name).AddComponent(type));
                }
                else if (type == typeof(GameObject))
                {
                    GameObject panel = Named(field.Name);
                    if (panel == null)
                    {
                        panel = new GameObject(field.Name);
                        panel.SetActive(false);
                    }
                    field.SetValue(script, panel);
                }
                else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    field.SetValue(script, Activator.CreateInstance(type));
                }
            }
        }
    }
}
