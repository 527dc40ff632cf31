// Stand-in for UnityEngine's rendering, audio, camera, assets and application services:
// Renderer, SpriteRenderer, Sprite, AudioClip, AudioSource, AudioListener, Camera, Screen,
// Application, WWW.EscapeURL, Resources.LoadAll, Debug. Nothing is drawn or heard; state is kept and printed.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    // A placeholder asset: only its name matters.
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
        public static Sprite Blank(string name) { return new Sprite(name); }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
        public static AudioClip Blank(string name) { return new AudioClip(name); }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Engine.OnPlay?.Invoke(this); }
        public void Stop() { isPlaying = false; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; } = Color.black;
        public float orthographicSize { get; set; } = 5.68f;

        // The camera on the first live object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var go in Engine.Objects)
                    if (go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }

        // Screen is 640x1136 pixels, 100 pixels per world unit, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 cam = transform.position;
            return new Vector3(cam.x + (p.x - Screen.width / 2f) / 100f, cam.y + (p.y - Screen.height / 2f) / 100f, p.z + cam.z);
        }
    }

    public static class Screen
    {
        public static int width { get { return 640; } }
        public static int height { get { return 1136; } }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Engine.Log("open URL: " + url); }
        public static void LoadLevel(string name) { Engine.Log("load level: " + name); Engine.loadLevel = true; }
    }

    public class WWW
    {
        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        // Percent-encodes the bytes (lower-case hex, as Unity does); keeps ASCII letters, digits and - _ . ; space becomes '+'.
        public static string EscapeURL(string s, Encoding encoding)
        {
            var sb = new StringBuilder();
            foreach (byte b in encoding.GetBytes(s ?? ""))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.') sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }

    public static class Resources
    {
        // How many sprites each sheet holds; the scene fills it. Sheets not listed hold 100.
        public static Dictionary<string, int> SheetSizes = new Dictionary<string, int>();
        static readonly Dictionary<string, Sprite[]> loaded = new Dictionary<string, Sprite[]>();

        internal static void ClearCache() { loaded.Clear(); }

        // Placeholder sprites named "path/index"; the same array comes back for the same path.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            if (typeof(T) != typeof(Sprite)) return new T[0];
            if (!loaded.TryGetValue(path, out Sprite[] sheet))
            {
                int n = SheetSizes.TryGetValue(path, out int size) ? size : 100;
                sheet = new Sprite[n];
                for (int i = 0; i < n; i++) sheet[i] = new Sprite(path + "/" + i);
                loaded[path] = sheet;
            }
            return (T[])(object)sheet.Clone();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
    }
}
