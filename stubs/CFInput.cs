// Replacement for the touch-input plug-in (CFInput, TouchController): answers from the engine's Input.
using UnityEngine;

public static class CFInput {
    public static bool GetButton(string buttonName) => Input.GetButton(buttonName);
    public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);
}

public class TouchController : MonoBehaviour { }
