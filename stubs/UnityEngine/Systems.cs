// Stand-in for the Unity engine (not Unity's code): time, input, saved prefs, physics, cameras,
// and sound, animation and the like, which record what they are asked in the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, timeScale = 1;
    }

    public enum KeyCode { Escape, H }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static bool fire;
        internal static float horizontal, vertical;
        public static Vector3 mousePosition;
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// Only Fire1, Horizontal and Vertical are known here, and any other name gives false or 0,
        /// whereas Unity throws for a button or axis that is not set up.
        /// </summary>
        public static bool GetButtonDown(string button) { return button == "Fire1" && fire; }
        public static float GetAxis(string axis) { return axis == "Horizontal" ? horizontal : axis == "Vertical" ? vertical : 0; }
    }

    /// <summary>Kept in PlayerPrefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> saved;
        static Dictionary<string, int> Saved
        {
            get
            {
                return saved ??= File.Exists(FileName)
                    ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            }
        }
        public static int GetInt(string key) { return Saved.TryGetValue(key, out var v) ? v : 0; }
        /// <summary>
        /// Each SetInt rewrites the whole file at once, whereas Unity writes prefs to disk on quit
        /// or on PlayerPrefs.Save.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Saved[key] = value;
            File.WriteAllLines(FileName, Saved.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
        public const int width = 800, height = 600;
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Application
    {
        public static void OpenURL(string url) { Debug.Log("open URL " + url); }
        public static void Quit() { Debug.Log("quit"); Engine.quit = true; }
        public static void LoadLevel(int index) { Engine.pending = index; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Both draw nothing and log nothing, where Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawCube(Vector3 center, Vector3 size) { Debug.Log("gizmo cube " + color + " at " + center + " size " + size); }
        public static void DrawWireCube(Vector3 center, Vector3 size) { Debug.Log("gizmo wire cube " + color + " at " + center + " size " + size); }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit); }

        // The nearest active box on the ray; a box that holds the ray's origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            hit = default;
            var d = direction.normalized;
            foreach (var box in Object.FindObjectsOfType<BoxCollider>())
            {
                Vector3 min = box.min, max = box.max;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    float a = (min[i] - origin[i]) / d[i], b = (max[i] - origin[i]) / d[i];
                    near = Math.Max(near, Math.Min(a, b));
                    far = Math.Min(far, Math.Max(a, b));
                }
                if (near > 0 && near <= far && near <= maxDistance)
                {
                    maxDistance = near;
                    hit = new RaycastHit { point = origin + d * near, collider = box };
                }
            }
            return hit.collider != null;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3(1, 1, 1);
        /// <summary>
        /// The box ignores the transform's rotation and scale here, so it stays axis-aligned,
        /// unlike Unity's BoxCollider.
        /// </summary>
        internal Vector3 min { get { return transform.position + center - size / 2; } }
        internal Vector3 max { get { return transform.position + center + size / 2; } }
        internal bool Overlaps(BoxCollider o)
        {
            for (int i = 0; i < 3; i++)
                if (min[i] > o.max[i] || o.min[i] > max[i]) return false;
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        internal override string Describe() { return isKinematic ? "kinematic" : null; }
    }

    /// <summary>A camera that looks straight along its forward, orthographicSize units each way up and down.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }
        public Ray ScreenPointToRay(Vector3 position)
        {
            float k = orthographicSize * 2 / Screen.height;
            var offset = new Vector3((position.x - Screen.width / 2f) * k, (position.y - Screen.height / 2f) * k, 0);
            return new Ray(transform.position + transform.rotation * offset, transform.forward);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public void Play() { Debug.Log(name + " plays " + clip?.name + " at volume " + volume); }
        public void PlayOneShot(AudioClip clip) { Debug.Log(name + " plays " + clip?.name + " once at volume " + volume); }
        internal override string Describe() { return "volume " + volume; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { Debug.Log(this.name + " animator trigger " + name); }
        public void SetBool(string name, bool value) { Debug.Log(this.name + " animator " + name + " = " + value); }
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// Always returns true here, whereas Unity returns false when no clip has that name.
        /// </summary>
        public bool Play(string animation) { Debug.Log(name + " plays animation " + animation); return true; }
    }

    public class CanvasGroup : Component { public float alpha = 1; }
    public class Sprite : Object { }
    public class AsyncOperation { }

    public class PropertyAttribute : Attribute { }
    public class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();
        public void AddListener(Action call) { calls.Add(call); }
        public void Invoke() { calls.ForEach(c => c()); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        internal override string Describe() { return "\"" + text + "\""; }
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
        internal override string Describe() { return "image " + color + (sprite ? " sprite " + sprite.name : ""); }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();
        internal override string Describe() { return interactable ? "(button)" : "(button, cannot press)"; }
    }

    public class Scrollbar : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string name)
        {
            Engine.pending = Engine.scenes.FindIndex(s => s.name == name);
            if (Engine.pending < 0) Debug.Log("Scene '" + name + "' couldn't be loaded");
            return new AsyncOperation();
        }
        public static Scene GetActiveScene() { return new Scene { name = Engine.scenes[Engine.current].name }; }
    }
}

namespace UnityEngine.AI
{
    public struct NavMeshHit { public Vector3 position; }

    /// <summary>The navigation mesh is flat ground at height 0.</summary>
    public static class NavMesh
    {
        /// <summary>
        /// Always succeeds and ignores maxDistance and areaMask here, whereas Unity returns false
        /// when no navigation mesh lies within maxDistance.
        /// </summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(sourcePosition.x, 0, sourcePosition.z) };
            return true;
        }
    }

    /// <summary>Walks straight to its destination at its speed.</summary>
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f;
        Vector3? destination;
        public bool hasPath { get { return destination != null; } }
        public bool SetDestination(Vector3 target) { destination = target; return true; }
        void Update()
        {
            if (destination is not Vector3 d) return;
            transform.position = Vector3.MoveTowards(transform.position, d, speed * Time.deltaTime);
            if (Vector3.Distance(transform.position, d) < 0.01f) destination = null;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform { }
}
