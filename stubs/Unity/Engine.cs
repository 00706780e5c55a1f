// Stands in for Unity's engine services (UnityEngine): time, input, screen, camera projection,
// ray casts against box colliders, scenes, files, logs and the device calls that can't be had here.
// Unity itself is not rebuilt; a host sets input and screen, and reads logs and scene loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static bool held, heldBefore, down;

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetMouseButton(int button) => button == 0 && held;
        /// <summary>True only in the frame the button went down.</summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        /// <summary>Host: the fingers on the screen from the next frame on.</summary>
        public static void SetTouches(params Touch[] current) => touches = current;
        /// <summary>Host: an axis value, such as "Mouse X".</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        /// <summary>Host: whether the left mouse button is held.</summary>
        public static void SetMouseButton(bool pressed) => held = pressed;

        internal static void BeginFrame()
        {
            down = held && !heldBefore;
            heldBefore = held;
        }

        internal static void Reset()
        {
            touches = new Touch[0];
            axes.Clear();
            held = heldBefore = down = false;
        }
    }

    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

    public static class Screen
    {
        /// <summary>The size in pixels that cameras project onto; a host may change it.</summary>
        public static int width = 1280, height = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit { }

    public struct LayerMask
    {
        public int value;
    }

    /// <summary>A unit box around its transform's origin, scaled and turned with it.</summary>
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            foreach (Collider c in Host.components.OfType<Collider>())
            {
                if (!c.gameObject.activeInHierarchy || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 o = c.transform.InverseTransformPoint(ray.origin);
                Vector3 d = c.transform.InverseTransformPoint(ray.origin + ray.direction) - o;
                float near = 0, far = maxDistance;
                float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(ds[i]) < 1e-9f)
                    {
                        if (Math.Abs(os[i]) > 0.5f) far = -1;
                        continue;
                    }
                    float t1 = (-0.5f - os[i]) / ds[i], t2 = (0.5f - os[i]) / ds[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far) return true;
            }
            return false;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float orthographicSize = 5;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main => Host.components.OfType<Camera>()
            .FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera");

        float HalfHeight(float depth) => (float)Math.Tan(fieldOfView * Math.PI / 360) * depth;
        static float Aspect => (float)Screen.width / Screen.height;

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(v.z);
            return new Vector3((v.x / (h * Aspect) + 1) / 2 * Screen.width, (v.y / h + 1) / 2 * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            var v = new Vector3((position.x / Screen.width * 2 - 1) * h * Aspect, (position.y / Screen.height * 2 - 1) * h, position.z);
            return transform.position + transform.rotation * v;
        }

        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(transform.position, ScreenToWorldPoint(new Vector3(position.x, position.y, 1)) - transform.position);
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Linear between its keys and held beyond the first and the last.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
            return keys[keys.Length - 1].value;
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Application.Report(message?.ToString(), "", LogType.Log);
        public static void LogError(object message) => Application.Report(message?.ToString(), "", LogType.Error);
        internal static void LogException(Exception e) =>
            Application.Report(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", LogType.Exception);
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        static string persistent = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        /// <summary>A writable folder on this machine; a host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(persistent); return persistent; }
            set => persistent = value;
        }

        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(string levelName) => SceneManager.LoadSceneAsync(levelName);

        internal static void Report(string condition, string stackTrace, LogType type) =>
            logMessageReceived?.Invoke(condition, stackTrace, type);
        internal static void Reset() => logMessageReceived = null;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    /// <summary>No asset format is read: a bundle is only the file it was loaded from.</summary>
    public class AssetBundle : Object
    {
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => new AssetBundleCreateRequest
        {
            isDone = true,
            assetBundle = File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null
        };

        public void Unload(bool unloadAllLoadedObjects) => destroyed = true;
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        /// <summary>A prefab file under Resources beside the build loads as an empty object named after
        /// it (no asset format is read); a missing one gives null.</summary>
        public static Object Load(string path)
        {
            if (cache.TryGetValue(path, out Object found)) return found;
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string name = Path.GetFileName(path);
            if (!Directory.Exists(dir) || !Directory.EnumerateFiles(dir, name + ".*").Any()) return null;
            return cache[path] = new GameObject(name, true);
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

    /// <summary>The device's video player can't be had: the call is logged.</summary>
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie: " + path);
            return true;
        }
    }

    /// <summary>The Android side can't be had: a call on an object is logged.</summary>
    public class AndroidJavaObject
    {
        readonly string label;

        public AndroidJavaObject(string className) { label = className; }

        public void Call(string methodName, params object[] args) =>
            Debug.Log("AndroidJavaObject " + label + "." + methodName + "(" + string.Join(", ", args) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) : base(className) { this.className = className; }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(className + "." + fieldName);
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>A load takes effect at the next frame; loads asked for together queue and take
    /// effect one a frame, in order, as in Unity. No scene files exist, so a host builds the named
    /// scene's objects when sceneLoaded is raised.</summary>
    public static class SceneManager
    {
        static string active = "";
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var load = new AsyncOperation();
            Host.pendingLoads.Enqueue((sceneName, load));
            return load;
        }

        internal static void Loaded(string name)
        {
            active = name;
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            active = "";
            sceneLoaded = null;
        }
    }
}

namespace UnityEngine.Networking
{
    /// <summary>Two scripts import this namespace and use nothing in it; Unity's web requests are
    /// not rebuilt.</summary>
    internal static class NamespaceOnly { }
}
