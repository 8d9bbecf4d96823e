// Stand-in for the Unity engine's frame loop, which Unity does not expose.
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>Runs frames (Start once, Update, a coroutine step) and pauses; finds lifecycle methods by name.</summary>
public static class EngineLoop
{
    public static void RunFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var scripts = Scripts();
        foreach (var script in scripts.Where(script => !script.started))
        {
            script.started = true;
            Call(script, "Start");
        }
        // Update is called even on scripts whose enabled is false, unlike Unity, which skips
        // disabled behaviours.
        foreach (var script in scripts)
            Call(script, "Update");
        foreach (var script in scripts)
            script.StepCoroutines();
    }

    public static void Pause(bool isPaused)
    {
        foreach (var script in Scripts())
            Call(script, "OnApplicationPause", isPaused);
    }

    static MonoBehaviour[] Scripts() => GameObject.all.SelectMany(obj => obj.components).OfType<MonoBehaviour>().ToArray();

    internal static void Call(object target, string method, params object[] args)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (var type = target.GetType(); type != null; type = type.BaseType)
        {
            if (type.GetMethod(method, flags) is MethodInfo info)
            {
                info.Invoke(target, args);
                return;
            }
        }
    }
}
