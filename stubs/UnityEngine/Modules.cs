// Stand-in for the Unity engine, not Unity's code: physics, audio, GUI, input, settings, resources
// and the other engine parts the game's scripts call, with only the members they call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>A box centred on its object's position.</summary>
    public class Collider : Component
    {
        /// <summary>
        /// The box keeps this size whatever the transform's rotation or scale, unlike Unity's
        /// BoxCollider, which turns and scales with its object.
        /// </summary>
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position;
            return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2
                && Math.Abs(d.z) < (size.z + other.size.z) / 2;
        }

        /// <summary>The distance along the ray at which it enters the box, or null.</summary>
        internal float? Entry(Ray ray)
        {
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] c = { transform.position.x, transform.position.y, transform.position.z }, s = { size.x, size.y, size.z };
            for (int i = 0; i < 3; i++)
            {
                float low = c[i] - s[i] / 2, high = c[i] + s[i] / 2;
                if (d[i] == 0)
                {
                    if (o[i] <= low || o[i] >= high) return null;
                    continue;
                }
                float t1 = (low - o[i]) / d[i], t2 = (high - o[i]) / d[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter >= 0 && enter <= exit ? enter : null;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest box the ray enters within distance, skipping layer 2.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            // Only collider is filled in this stub, while Unity also sets the point, normal and
            // distance of the hit.
            hitInfo = new RaycastHit { collider = Cast(ray, maxDistance) };
            return hitInfo.collider != null;
        }

        internal static Collider Cast(Ray ray, float maxDistance)
        {
            return Engine.Objects.Where(o => o.layer != 2).Select(o => o.GetComponent<Collider>()).Where(c => c != null)
                .Select(c => (c, entry: c.Entry(ray))).Where(h => h.entry <= maxDistance).OrderBy(h => h.entry).Select(h => h.c).FirstOrDefault();
        }
    }

    public class Camera : Behaviour
    {
        public float depth;
    }

    public class AudioListener : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds.</summary>
        public float length;
    }

    public class AudioSource : Behaviour
    {
        double playingUntil;

        public bool isPlaying => playingUntil > Engine.Now;

        /// <summary>Heard, and printed, while an enabled AudioListener is in the scene.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            playingUntil = Math.Max(playingUntil, Engine.Now + clip.length);
            if (Engine.Objects.Any(o => o.GetComponent<AudioListener>() is AudioListener l && l.enabled))
                Console.WriteLine("sound " + clip.name);
        }

        public void Stop() => playingUntil = 0;
    }

    public class GUIStyle
    {
    }

    public class GUISkin
    {
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    /// <summary>Immediate-mode GUI: every call is recorded for the player's gui command.</summary>
    public static class GUI
    {
        public static bool Button(Rect position, string text) => Engine.Button(position, text);
        /// <summary>
        /// The style argument is ignored here, while Unity draws the control with it.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) => Engine.Button(position, text);
        public static bool Button(Rect position, Texture image) => Engine.Button(position, image?.name);
        public static void Label(Rect position, string text) => Engine.Record("label", position, text);
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Record("label", position, text);
        public static void DrawTexture(Rect position, Texture image) => Engine.Record("texture", position, image?.name);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Engine.Record("texture", position, image?.name);
    }

    public static class Screen
    {
        public static int width => Engine.ScreenWidth;
        public static int height => Engine.ScreenHeight;
    }

    /// <summary>The event that OnGUI runs for: a release's own pass, or the pass that draws the frame.</summary>
    public class Event
    {
        public static readonly Event current = new Event();
        public EventType type = EventType.Repaint;
    }

    public enum EventType
    {
        MouseUp,
        Repaint
    }

    public enum TouchPhase
    {
        Began,
        Moved
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    /// <summary>The mouse is driven by the player's commands; there is no touchscreen.</summary>
    public static class Input
    {
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentException("no touch " + index);
        public static Vector3 mousePosition => Engine.MousePosition;
        /// <summary>
        /// Only button 0 is ever pressed in this stub; in Unity the other buttons report real
        /// presses.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.MouseDown;
        public static bool GetMouseButton(int button) => button == 0 && Engine.MouseHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.MouseUp;
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Application
    {
        /// <summary>True for the frame after LoadLevel; the scene changes at that frame's end.</summary>
        public static bool isLoadingLevel => Engine.LoadingLevel >= 0;

        public static void LoadLevel(int index) => Engine.RequestedLevel = index;

        public static void Quit()
        {
            Console.WriteLine("quit");
            Environment.Exit(0);
        }

        /// <summary>
        /// The link is only printed here, while Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("url " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
    }

    /// <summary>Strings kept in a JSON file (PLAYERPREFS, else PlayerPrefs.json), written at each Set.</summary>
    public static class PlayerPrefs
    {
        static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.json";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
            : new Dictionary<string, string>();

        public static string GetString(string key) => Values.TryGetValue(key, out string v) ? v : "";

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }
    }

    /// <summary>Text files of Resources/ beside the program.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }
    }
}
