// Stand-in for the Unity engine (not the real one): the immediate-mode GUI, gizmos and screen.
// Nothing is rendered: Label, DrawTexture, Button and Gizmos calls go to Engine.drawn, the
// stand-in screen. GUI.Button is true in the OnGUI pass of a frame in which the mouse went down
// inside its rect (GUI y runs down from the top). As in Unity, GUI calls outside OnGUI throw.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public class Texture : Object
    {
        public Texture() { }
        public Texture(string name) { this.name = name; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(string name) : base(name) { }
    }

    [Serializable]
    public class GUIStyle
    {
        public string name = "";
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { name = other?.name ?? ""; }
        public static implicit operator GUIStyle(string styleName) => new GUIStyle { name = styleName };
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle { name = "button" };
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public class GUILayoutOption { }

    public static class GUI
    {
        static GUISkin current = new GUISkin();
        /// <summary>Setting null gives back the default skin, as in Unity.</summary>
        public static GUISkin skin { get { CheckOnGUI(); return current; } set { CheckOnGUI(); current = value ?? new GUISkin(); } }
        public static Color color = Color.white;
        public static int depth;

        /// <summary>True while the engine runs the OnGUI pass.</summary>
        internal static bool inOnGUI;

        /// <summary>As in Unity, the skin and the drawing calls throw outside OnGUI.</summary>
        static void CheckOnGUI()
        {
            if (!inOnGUI) throw new ArgumentException("You can only call GUI functions from inside OnGUI.");
        }

        internal static void Reset()
        {
            color = Color.white;
            current = new GUISkin();
        }

        internal static void Record(string kind, Rect rect, string text, Texture texture)
        {
            CheckOnGUI();
            Engine.drawn.Add(new Drawn { kind = kind, rect = rect, text = text, texture = texture, color = color, angle = GUIUtility.angle });
        }

        internal static bool clickUsed;

        /// <summary>The first button under this frame's mouse press takes the click, as Unity's uses the event.</summary>
        internal static bool Clicked(Rect rect)
        {
            if (clickUsed || !Input.GetMouseButtonDown(0) || !rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) return false;
            return clickUsed = true;
        }

        public static bool Button(Rect position, string text) => Button(position, text, skin.button);
        public static bool Button(Rect position, Texture image) => Button(position, image, skin.button);
        public static bool Button(Rect position, string text, GUIStyle style) { Record("Button", position, text, null); return Clicked(position); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { Record("Button", position, null, image); return Clicked(position); }
        public static void Label(Rect position, string text) => Record("Label", position, text, null);
        public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text, null);
        public static void DrawTexture(Rect position, Texture image) => Record("Texture", position, null, image);
    }

    public static class GUILayout
    {
        static float nextY;
        internal static void Begin() { nextY = 0; GUIUtility.angle = 0; }

        /// <summary>Buttons are laid out top-down from (0, 0), 200 by 20 pixels each.</summary>
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            Rect r = new Rect(0, nextY, 200, 20);
            nextY += 20;
            return GUI.Button(r, text);
        }
    }

    public static class GUIUtility
    {
        internal static float angle;
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUIUtility.angle += angle;
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) => Engine.drawn.Add(new Drawn { kind = "Line", from = from, to = to, color = color });
        public static void DrawWireSphere(Vector3 center, float radius) => Engine.drawn.Add(new Drawn { kind = "WireSphere", from = center, radius = radius, color = color });
    }

    /// <summary>A screen-space picture at pixelInset (pixels, y up).</summary>
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Texture texture;
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }
}
