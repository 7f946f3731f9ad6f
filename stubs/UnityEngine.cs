// Stand-in for the Unity engine (UnityEngine): a scene of components and its frame loop, not the engine.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Object {
    /// <summary>
    /// This is only a null check; Unity also treats destroyed objects as false.
    /// </summary>
    public static implicit operator bool(Object obj) => obj != null;
    public static T[] FindObjectsOfType<T>() => Component.scene.Where(c => c.gameObject.activeSelf).OfType<T>().ToArray();
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
}

public class GameObject : Object {
    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        Component.scene.Add(component);
        (component as MonoBehaviour)?.Send("Awake");
        return component;
    }
}

public class Component : Object {
    internal static List<Component> scene = new();
    public GameObject gameObject { get; internal set; }
}

public class MonoBehaviour : Component {
    internal static List<IEnumerator> coroutines = new();
    bool started;
    internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    public void StartCoroutine(IEnumerator routine) {
        if (routine.MoveNext()) {
            coroutines.Add(routine);
        }
    }
    public static void RunFrame() {
        MonoBehaviour[] behaviours = FindObjectsOfType<MonoBehaviour>();
        foreach (MonoBehaviour behaviour in behaviours) {
            if (!behaviour.started) {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            behaviour.Send("Update");
        }
        // Here every yielded value waits exactly one frame, and coroutines keep running after
        // their object is deactivated, unlike Unity.
        coroutines.RemoveAll(routine => !routine.MoveNext());
        foreach (MonoBehaviour behaviour in behaviours) {
            behaviour.Send("OnGUI");
        }
        Input.pressed.Clear();
    }
}

public class AsyncOperation {
    public float progress { get; private set; }
    public bool isDone => progress >= 1;
    internal IEnumerator Load(string levelName) {
        while ((progress += 0.5f) < 1) {
            yield return null;
        }
        Application.LoadLevel(levelName);
    }
}

public static class Application {
    public static string loadedLevelName;
    /// <summary>
    /// This only records and prints the name; unlike Unity, it destroys or replaces no scene
    /// objects.
    /// </summary>
    public static void LoadLevel(string name) {
        loadedLevelName = name;
        Console.WriteLine("Scene loaded: " + name);
    }
    public static void LoadLevel(int buildIndex) => LoadLevel("build index " + buildIndex);
    public static AsyncOperation LoadLevelAsync(string name) {
        AsyncOperation operation = new();
        MonoBehaviour.coroutines.Add(operation.Load(name));
        return operation;
    }
}

public static class Input {
    public static HashSet<string> pressed = new();
    /// <summary>
    /// Names in pressed last only one frame, so GetButton acts like Unity's GetButtonDown rather
    /// than staying true while a button is held.
    /// </summary>
    public static bool GetButton(string buttonName) => pressed.Contains(buttonName);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
}

public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.WriteLine(message);
}

public static class Random {
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Screen {
    public static int width = 800, height = 600;
}

public static class GUI {
    public static GUISkin skin = new();
    public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine(text);
}

public class GUISkin { public Font font; }

public class GUIStyle {
    public GUIStyleState normal = new();
    public TextAnchor alignment;
}

public class GUIStyleState { public Color textColor; }

public struct Color { public static Color red; }

public record struct Rect(float x, float y, float width, float height);

public class Font { }

public enum TextAnchor { UpperLeft }

public enum KeyCode { Backslash }
