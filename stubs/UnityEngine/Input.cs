// Stand-in for the Unity engine (not the real one): input. The example and the tests hold
// buttons, keys, the mouse and touches through the Set* calls; down and up are worked out
// against the previous frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
        public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; fingerId = 0; }
    }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), previous = new HashSet<string>();
        static bool mouse, previousMouse;
        static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;

        public static void SetButton(string name, bool down) { if (down) held.Add(name); else held.Remove(name); }
        public static void SetMouse(bool down, Vector3 position) { mouse = down; mousePosition = position; }
        public static void SetTouches(params Touch[] current) => touches = current;

        internal static void EndFrame() { previous = new HashSet<string>(held); previousMouse = mouse; }
        internal static void Reset() { held.Clear(); previous.Clear(); mouse = previousMouse = false; mousePosition = Vector3.zero; touches = new Touch[0]; }

        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !previous.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => !held.Contains(buttonName) && previous.Contains(buttonName);
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
        /// <summary>
        /// Only button 0 is tracked in this stub, so any other button always reads as up, unlike
        /// Unity, where 1 and 2 are the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouse;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouse && !previousMouse;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }
}
