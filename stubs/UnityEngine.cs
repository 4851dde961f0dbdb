// A plain stand-in for the Unity engine and its renderer: only what the scripts in src/ call.
// The host (example/ or a test) sets the time, the screen, the saved keys and what is pressed in a
// frame; each GUI control drawn prints one line, and each scene asked for prints "LoadLevel N".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
    }

    public class GUIStyle
    {
        public string name = "";
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    // Translation and scale only: the scripts rotate by Quaternion.identity alone.
    public struct Matrix4x4
    {
        public Vector3 position;
        public Vector3 scale;

        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
        {
            return new Matrix4x4 { position = position, scale = scale };
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Time
    {
        // Seconds since the start, set by the host.
        public static float time;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public static class Input
    {
        // What the host pressed in this frame: a key, and a point in screen pixels from the top-left.
        public static KeyCode pressedKey;
        public static Vector3? pressedPoint;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == pressedKey;
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        // The scene last asked for; -1 until the host's first frame asks for one.
        public static int loadedLevel = -1;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Console.WriteLine("LoadLevel " + index);
        }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("Label", position, text, style);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Draw("Button", position, text, style);
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            return Draw("RepeatButton", position, text, style);
        }

        // Prints the control and tells whether the pressed point falls inside it as the matrix
        // places it on the screen.
        private static bool Draw(string kind, Rect position, string text, GUIStyle style)
        {
            Console.WriteLine("{0} {1},{2} {3}x{4} {5}", kind, position.x, position.y, position.width, position.height, text.Length > 0 ? text : style.name);
            if (Input.pressedPoint == null)
            {
                return false;
            }

            Vector3 point = Input.pressedPoint.Value;
            float left = matrix.position.x + position.x * matrix.scale.x;
            float top = matrix.position.y + position.y * matrix.scale.y;
            return point.x >= left && point.x < left + position.width * matrix.scale.x
                && point.y >= top && point.y < top + position.height * matrix.scale.y;
        }
    }
}
