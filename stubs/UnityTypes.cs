// Stand-in for the rest of the Unity engine that the game's scripts call: values (vectors, colours,
// curves), time, input, the device, PlayerPrefs, and components that only keep what they are given
// (no renderer, physics or audio), plus Social, UnityEngine.UI and SceneManagement.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public struct Quaternion
    {
        System.Numerics.Quaternion q;
        public static Quaternion identity => new Quaternion { q = System.Numerics.Quaternion.Identity };

        /// <summary>Rotates z degrees about z, then x about x, then y about y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z)
            => new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
        public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
            => new Quaternion { q = System.Numerics.Quaternion.Lerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
        public static Vector3 operator *(Quaternion a, Vector3 v)
        {
            var r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), a.q);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => rng.Next(min, max);
        /// <summary>The upper bound is included.</summary>
        public static float Range(float min, float max) => min + (max - min) * rng.Next(0x1000001) / 0x1000000;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>The touch screen: the host sets where the pointer is and whether it is pressed.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool touching;
        /// <summary>
        /// Only button 0 can read as pressed, and only while the host sets touching; Unity reads
        /// the real mouse or touch state.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && touching;
    }

    /// <summary>The device: the host sets the screen width.</summary>
    public static class Screen
    {
        public static int width = 1080;
    }

    public enum SystemLanguage { English, French, German, Italian, Portuguese, Spanish }

    /// <summary>The device: the host sets its language. OpenURL opens no browser; it keeps and prints
    /// the address.</summary>
    public static class Application
    {
        public static SystemLanguage systemLanguage;
        public static readonly List<string> openedURLs = new List<string>();
        /// <summary>
        /// Creates a folder under the temp directory on each read, whereas Unity returns the app's
        /// own data folder.
        /// </summary>
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-data")).FullName;

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>Kept in memory; the host clears them through Engine.Reset.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum PrimitiveType { Sphere }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are ignored here; in Unity they limit the field's slider in the Inspector.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    /// <summary>Keeps its bool parameters; plays nothing.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetBool(string name, bool value) => bools[name] = value;

        internal override Component Copy()
        {
            var a = (Animator)base.Copy();
            a.bools = new Dictionary<string, bool>(bools);
            return a;
        }
    }

    /// <summary>Only marks an object: the host delivers trigger contacts with SendMessage.</summary>
    public class Collider : Component { }

    public class Renderer : Component
    {
        Material own;
        public Material material { get => own ??= new Material(); set => own = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color;
    }

    public class TrailRenderer : Renderer
    {
        public Gradient colorGradient;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.GetValueOrDefault(name);
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.GetValueOrDefault(name);
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class ParticleSystem : Component { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color color, float time) { this.color = color; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha, time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public class Gradient
    {
        public GradientColorKey[] colorKeys;
        public GradientAlphaKey[] alphaKeys;
        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Straight lines between its keys, held flat past the ends.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public float Evaluate(float time)
        {
            int i = Array.FindIndex(keys, k => k.time >= time);
            // Unlike Unity, which bends between keys along their tangents, this interpolates
            // linearly. Keys must be in time order; a time past the last key gives the last value.
            if (i <= 0)
                return i == 0 ? keys[0].value : keys[^1].value;
            Keyframe a = keys[i - 1], b = keys[i];
            return Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time));
        }
    }

    /// <summary>Writes a blank placeholder file under persistentDataPath; the texture is blank too.</summary>
    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename, int superSize)
            => File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), new byte[0]);
        public static Texture2D CaptureScreenshotAsTexture(int superSize) => new Texture2D();
    }

    /// <summary>The sign-in and leaderboard service: signs the local player in once a platform is
    /// active, keeps the best score reported per leaderboard, and prints them for the UI.</summary>
    public static class Social
    {
        internal static bool platformActive;
        static readonly LocalUser user = new LocalUser();
        public static readonly Dictionary<string, long> best = new Dictionary<string, long>();
        public static ILocalUser localUser => user;

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            public void Authenticate(Action<bool> callback) => callback(authenticated = platformActive);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated)
                best[board] = Math.Max(score, best.GetValueOrDefault(board));
            callback(user.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (var b in best)
                Console.WriteLine($"Leaderboard {b.Key}: {b.Value}");
        }

        internal static void Reset()
        {
            platformActive = user.authenticated = false;
            best.Clear();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>A load takes effect at the next frame, through the builder the host registered.</summary>
    public static class SceneManager
    {
        static string active = "";
        internal static string pending;
        static AsyncOperation operation;

        public static void LoadScene(string name) => pending = name;

        public static AsyncOperation LoadSceneAsync(string name)
        {
            LoadScene(name);
            // Every call made before the switch returns the same operation, and it has no progress
            // value; Unity returns a new operation for each call.
            return operation ??= new AsyncOperation();
        }

        public static Scene GetActiveScene() => new Scene { name = active };

        internal static string Switch()
        {
            active = pending;
            pending = null;
            if (operation != null)
                operation.isDone = true;
            operation = null;
            return active;
        }

        internal static void Reset()
        {
            active = "";
            pending = null;
            operation = null;
        }
    }
}

namespace UnityEngine.Purchasing
{
    // Only the namespace is used; a namespace reaches the scripts through a type in it.
    class Store { }
}
