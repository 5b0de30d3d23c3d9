using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts share statics, as they do across scenes: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>The game's statics as a fresh run has them, nothing saved, then the scene.</summary>
    public static void Fresh(string scene)
    {
        PlayerPrefs.DeleteAll();
        foreach (FieldInfo field in typeof(GameManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Advertisement.result = ShowResult.Finished;
        Host.quitRequested = false;
        Player.Load(scene);
    }

    /// <summary>Runs the player's commands and gives back what they printed.</summary>
    public static string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string command in commands) Player.Run(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static bool Shown(string name) { return Player.Named(name).activeSelf; }

    public static double Cash { get { return Player.Component<GameManager>().cash; } }
}
