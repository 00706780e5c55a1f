// A plain stand-in for the EasyAR SDK: the AR engine and the camera can't be had here. Targets
// load from the JSON file at Path as the SDK's tracker would. The licence is never granted: EasyBuild
// always fails, and only a built engine tracks, so no target is ever found or lost.
using System;
using System.IO;
using LitJson;
using UnityEngine;

namespace EasyAR
{
    public class AugmenterBaseBehaviour : MonoBehaviour { }
    public class BarCodeScannerBaseBehaviour : MonoBehaviour { }
    public class CameraDeviceBaseBehaviour : MonoBehaviour { }
    public class RealityPlaneBaseBehaviour : MonoBehaviour { }
    public class RenderCameraBaseBehaviour : MonoBehaviour { }
    public class VideoPlayerBaseBehaviour : MonoBehaviour { }
    public class ImageTrackerBaseBehaviour : MonoBehaviour { }

    public class ImageTarget
    {
        static int lastId;

        internal ImageTarget(string name)
        {
            Id = ++lastId;
            Name = name;
        }

        public int Id { get; }
        public string Name { get; }
    }

    public class ImageTargetBaseBehaviour : MonoBehaviour
    {
        bool loaded;

        /// <summary>The target's name in the JSON file.</summary>
        public string Name;
        /// <summary>The JSON file of targets: {"images":[{"image": file, "name": name}]}.</summary>
        public string Path;
        public ImageTrackerBaseBehaviour Tracker;
        public ImageTarget Target { get; private set; }

        public event Action<ImageTargetBaseBehaviour> TargetFound;
        public event Action<ImageTargetBaseBehaviour> TargetLost;
        public event Action<ImageTargetBaseBehaviour, ImageTrackerBaseBehaviour, bool> TargetLoad;
        public event Action<ImageTargetBaseBehaviour, ImageTrackerBaseBehaviour, bool> TargetUnload;

        protected virtual void Awake() { }

        /// <summary>Loads the target by name from the file at Path and raises TargetLoad with whether
        /// it was there.</summary>
        protected virtual void Start()
        {
            Target = new ImageTarget(Name);
            if (File.Exists(Path))
            {
                JsonData images = JsonMapper.ToObject(File.ReadAllText(Path))["images"];
                for (int i = 0; i < images.Count; i++)
                    loaded |= (string)images[i]["name"] == Name && File.Exists((string)images[i]["image"]);
            }
            TargetLoad?.Invoke(this, Tracker, loaded);
        }

        void OnDestroy()
        {
            if (loaded) TargetUnload?.Invoke(this, Tracker, true);
        }

        /// <summary>Host: the camera sees the target (only a loaded target of a built engine is tracked).</summary>
        public void ReportFound()
        {
            if (loaded && ARBuilder.Instance.Built) TargetFound?.Invoke(this);
        }

        /// <summary>Host: the camera lost the target.</summary>
        public void ReportLost()
        {
            if (loaded && ARBuilder.Instance.Built) TargetLost?.Invoke(this);
        }
    }

    public class ARBuilder
    {
        public static ARBuilder Instance { get; } = new ARBuilder();

        /// <summary>The key is a licence, and this stand-in grants none.</summary>
        public bool InitializeEasyAR(string key) => false;

        /// <summary>Never built, as no licence is granted.</summary>
        internal bool Built { get; }

        public bool EasyBuild() => Built;
    }

    public static class Engine
    {
        /// <summary>Host: whether the engine was paused, and whether it was told the app quit.</summary>
        public static bool IsPaused { get; private set; }
        public static bool HasQuit { get; private set; }

        public static void Pause() => IsPaused = true;
        public static void Resume() => IsPaused = false;
        public static void OnApplicationQuit() => HasQuit = true;
    }
}
