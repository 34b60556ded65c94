// The engine's stand-in (not the engine): time, input, saved settings, the application, the log,
// layers and box physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static HashSet<object> pressed = new HashSet<object>(), next = new HashSet<object>();
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
        public static bool GetButtonDown(string buttonName) { return pressed.Contains(buttonName); }
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        /// <summary>
        /// This gives the same answer as GetKeyDown in this stub, true in the frame the key goes
        /// down, unlike Unity, where GetKeyUp is true only in the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return pressed.Contains(key); }
    }

    // Kept in memory for the run; nothing is written to disk.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int ? (int)v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        internal static string levelToLoad;
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            Engine.Report("[level] " + name);
            levelToLoad = name;
        }

        public static void Quit() { Engine.Report("[quit]"); }
        public static void OpenURL(string url) { Engine.Report("[url] " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        /// <summary>
        /// This stub draws nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
    }

    public static class LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>();
        public static int NameToLayer(string layerName)
        {
            // A name seen for the first time gets the next free number from 8 upward here, unlike
            // Unity, which gives -1 for a layer name that is not defined.
            if (!layers.ContainsKey(layerName)) layers[layerName] = 8 + layers.Count;
            return layers[layerName];
        }
    }

    public struct Ray { }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Colliders()
        {
            return Engine.Live().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled);
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Gap(c, position).magnitude <= radius).ToArray();
        }

        // The nearest box that the ray enters within the distance; a box that holds the origin is left out.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float nearest = distance;
            foreach (Collider c in Colliders())
            {
                if (Gap(c, origin).magnitude == 0) continue;
                float enter = 0, exit = float.MaxValue;
                float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
                float[] lo = { c.min.x, c.min.y, c.min.z }, hi = { c.max.x, c.max.y, c.max.z };
                for (int i = 0; i < 3; i++)
                {
                    if (d[i] == 0) { if (o[i] < lo[i] || o[i] > hi[i]) exit = -1; continue; }
                    float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
                    enter = Math.Max(enter, Math.Min(a, b));
                    exit = Math.Min(exit, Math.Max(a, b));
                }
                if (enter <= exit && enter <= nearest) { nearest = enter; hitInfo.collider = c; }
            }
            return hitInfo.collider != null;
        }

        // How far the point lies outside the box on each axis (zero inside).
        internal static Vector3 Gap(Collider c, Vector3 p)
        {
            Vector3 lo = c.min, hi = c.max;
            return new Vector3(Math.Max(Math.Max(lo.x - p.x, p.x - hi.x), 0), Math.Max(Math.Max(lo.y - p.y, p.y - hi.y), 0), Math.Max(Math.Max(lo.z - p.z, p.z - hi.z), 0));
        }

        internal static bool Overlap(Collider a, Collider b)
        {
            Vector3 al = a.min, ah = a.max, bl = b.min, bh = b.max;
            return al.x < bh.x && bl.x < ah.x && al.y < bh.y && bl.y < ah.y && al.z < bh.z && bl.z < ah.z;
        }
    }
}
