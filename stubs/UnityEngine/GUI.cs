// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUIContent, GUISkin, GUILayoutOption)
// and Gizmos. Nothing is drawn: the host sees what the last OnGUI pass showed (GUI.Drawn: label texts, and
// "[text]" for buttons, toggles and toolbar items) and presses one by its text (GUI.Press): during the next
// pass the button with that text returns true, the toggle flips, the toolbar picks that item. Sliders and
// text fields return the value they were given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Copies only name and fontSize. Unity's copy constructor copies every setting of the
        /// source style, so here font, colors, alignment, wrapping and fixed sizes start at their
        /// defaults instead.
        /// </summary>
        public GUIStyle(GUIStyle other) { if (other != null) { name = other.name; fontSize = other.fontSize; } }
        public string name { get; set; } = "";
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public Font font { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public TextAnchor alignment { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public static GUIStyle none { get { return new GUIStyle(); } }
    }
    public class GUIStyleState { public Color textColor { get; set; } = Color.black; public Texture2D background { get; set; } }
    public enum TextAnchor { UpperLeft = 0, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
        public GUIContent(Texture image) { this.image = image; }
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public static GUIContent none { get { return new GUIContent(); } }
    }

    public sealed class GUISkin : ScriptableObject
    {
        public Font font { get; set; }
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle toggle { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
    }

    public sealed class GUILayoutOption { }

    public class GUI
    {
        static readonly List<string> s_Drawn = new List<string>(), s_Drawing = new List<string>();
        static string s_Press;

        /// <summary>What the last OnGUI pass showed, in order: label texts, and "[text]" for what can be pressed.</summary>
        public static IList<string> Drawn { get { return s_Drawn.AsReadOnly(); } }
        /// <summary>Presses the control with this text during the next OnGUI pass (host side, as a tap would).</summary>
        public static void Press(string text) { s_Press = text; }

        internal static void BeginPass() { s_Drawing.Clear(); }
        internal static void EndPass()
        {
            s_Drawn.Clear();
            s_Drawn.AddRange(s_Drawing);
            s_Press = null;
        }
        internal static void ResetAll() { s_Drawn.Clear(); s_Drawing.Clear(); s_Press = null; s_Skin = null; }
        internal static void Shown(string text) { if (!string.IsNullOrEmpty(text)) s_Drawing.Add(text); }
        internal static bool Pressed(string text)
        {
            s_Drawing.Add("[" + text + "]");
            if (s_Press == null || s_Press != text) return false;
            s_Press = null;
            return true;
        }
        internal static int Pick(int selected, string[] texts)
        {
            int picked = selected;
            for (int i = 0; i < texts.Length; i++)
                if (Pressed(texts[i])) picked = i;
            return picked;
        }

        static GUISkin s_Skin;
        public static GUISkin skin { get { return s_Skin ?? (s_Skin = ScriptableObject.CreateInstance<GUISkin>()); } set { s_Skin = value; } }
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        /// <summary>
        /// No control in this stub reads this flag, so a pressed button, toggle or toolbar item
        /// still reacts while it is false; in Unity, controls take no input while GUI.enabled is
        /// false.
        /// </summary>
        public static bool enabled { get; set; } = true;
        /// <summary>
        /// Nothing in this stub sets this flag; in Unity, a control that changes its value during
        /// the pass sets it to true.
        /// </summary>
        public static bool changed { get; set; }
        public static int depth { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void Label(Rect position, string text) { Shown(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Shown(text); }
        public static void Label(Rect position, GUIContent content) { Shown(content.text); }
        public static void Box(Rect position, string text) { Shown(text); }
        public static bool Button(Rect position, string text) { return Pressed(text); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Pressed(text); }
        public static bool Button(Rect position, GUIContent content) { return Pressed(content.text); }
        public static bool Toggle(Rect position, bool value, string text) { return Pressed(text) ? !value : value; }
        public static string TextField(Rect position, string text) { return text; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
    }

    public class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options) { GUI.Shown(text); }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Shown(text); }
        public static void Label(Texture image, params GUILayoutOption[] options) { }
        public static void Box(string text, params GUILayoutOption[] options) { GUI.Shown(text); }
        public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Pressed(text); }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.Pressed(text); }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.Pressed(text) ? !value : value; }
        public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) { return GUI.Pick(selected, texts); }
        /// <summary>
        /// xCount is ignored; in Unity it only sets the grid's column count, so picking here works
        /// as Toolbar does.
        /// </summary>
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) { return GUI.Pick(selected, texts); }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static float VerticalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        /// <summary>
        /// Returns the position it was given; Unity returns the position after the user scrolls, so
        /// scrolling never happens here.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static GUILayoutOption MinWidth(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption(); }
    }

    public sealed class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawRay(Ray r) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawIcon(Vector3 center, string name) { }
    }
}
