// Plays the engine's part for one script of src/: creates it, gives each GUIStyle field a style named
// after the field, calls Awake and Start, then plays frames (Update, then OnGUI) until the script asks
// for another scene or the given seconds have been played.
// Usage: SCRIPT [--screen WxH] [--pref KEY=N]... [--click X,Y] [--key Escape] [--seconds S] [--step S]
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Type type = typeof(levelSelection).Assembly.GetType(args[0], true);
        object script = Activator.CreateInstance(type);
        foreach (FieldInfo field in type.GetFields())
        {
            if (field.FieldType == typeof(GUIStyle))
            {
                field.SetValue(script, new GUIStyle { name = field.Name });
            }
        }

        string screen = "800x480";
        float seconds = 0;
        float step = 1;
        for (int i = 1; i < args.Length; i += 2)
        {
            string value = args[i + 1];
            switch (args[i])
            {
                case "--screen":
                    screen = value;
                    break;
                case "--pref":
                    int equals = value.LastIndexOf('=');
                    PlayerPrefs.SetInt(value.Substring(0, equals), int.Parse(value.Substring(equals + 1)));
                    break;
                case "--click":
                    string[] point = value.Split(',');
                    Input.pressedPoint = new Vector3(float.Parse(point[0]), float.Parse(point[1]), 0);
                    break;
                case "--key":
                    Input.pressedKey = Enum.Parse<KeyCode>(value);
                    break;
                case "--seconds":
                    seconds = float.Parse(value);
                    break;
                case "--step":
                    step = float.Parse(value);
                    break;
                default:
                    throw new ArgumentException("unknown option " + args[i]);
            }
        }

        string[] size = screen.Split('x');
        Screen.width = int.Parse(size[0]);
        Screen.height = int.Parse(size[1]);
        Time.time = 0;
        Application.loadedLevel = -1;
        type.GetMethod("Awake")?.Invoke(script, null);
        type.GetMethod("Start")?.Invoke(script, null);
        MethodInfo update = type.GetMethod("Update");
        MethodInfo onGUI = type.GetMethod("OnGUI");
        while (true)
        {
            Console.WriteLine("frame " + Time.time + " s");
            update.Invoke(script, null);
            onGUI.Invoke(script, null);
            Input.pressedKey = KeyCode.None;
            Input.pressedPoint = null;
            if (Application.loadedLevel != -1 || Time.time + step > seconds)
            {
                break;
            }

            Time.time += step;
        }
    }
}
