// Stand-in for Unity's immediate-mode GUI: nothing is rendered; what a pass draws is kept in
// Engine.drawn for the host to read, and a button is pressed by the host's tap (Engine.tap).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle
    {
        /// <summary>
        /// Only Normal exists in this stub; Unity's FontStyle also has Bold, Italic and
        /// BoldAndItalic.
        /// </summary>
        Normal
    }

    public class Texture2D : Object
    {
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public FontStyle fontStyle;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480 pixels in this stub, whereas Unity reports the real screen or window
        /// size.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
    }

    public static class GUI
    {
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static Vector2 offset;

        public static GUISkin skin { get; set; }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Draw("texture", image.name, position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("label", text, position);
        }

        /// <summary>True once, in the pass after the host taps a point inside the button.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect r = Draw("button", text, position);
            if (Engine.tap is Vector2 t && t.x >= r.x && t.x < r.x + r.width && t.y >= r.y && t.y < r.y + r.height)
            {
                Engine.tap = null;
                return true;
            }
            return false;
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup()
        {
            offset = groups.Pop();
        }

        internal static void NewPass()
        {
            groups.Clear();
            offset = new Vector2(0, 0);
            Engine.drawn.Clear();
        }

        static Rect Draw(string kind, string text, Rect position)
        {
            Rect r = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
            Engine.drawn.Add(new Engine.Mark { kind = kind, text = text, rect = r });
            return r;
        }
    }
}
