/*
 * Stand-in for the Unity engine's core (namespace UnityEngine): only the types and members that the
 * game's scripts, UIAnimation and the example use. Nothing is drawn and no physics is simulated: the
 * host (example/) builds scenes in code, drives frames with Engine.Tick and delivers trigger and
 * collision messages with GameObject.SendMessage. Engine is the stand-in's own loop, not Unity's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's side of the stand-in: scene list, frame loop, coroutines, invokes.</summary>
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int frame; }
        class Call { public MonoBehaviour owner; public string method; public float due; }

        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> pendingDestroy = new List<Object>();
        static List<Routine> routines = new List<Routine>();
        static List<Call> invokes = new List<Call>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static bool building;
        internal static int pendingScene = -1;
        internal static string sceneName = "";
        static string lastError;

        /// <summary>Set by Application.Quit; the host ends its loop.</summary>
        public static bool QuitRequested;

        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>The scene's objects, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects => scene;

        static void Error(Exception ex)
        {
            string text = "Exception: " + ex.GetType().Name + ": " + ex.Message + " at " + ex.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            if (text != lastError)
                Log(text);
            lastError = text;
        }

        /// <summary>Replaces the scene at once: the old objects go, the builder runs, new objects wake.</summary>
        public static void Load(int index)
        {
            foreach (GameObject go in scene.ToList())
                if (go.transform.parent == null)
                    DestroyNow(go);
            routines.Clear();
            invokes.Clear();
            pendingScene = -1;
            sceneName = SceneManager.buildOrder[index];
            Log("[scene] " + sceneName);
            building = true;
            try { SceneManager.builder(sceneName); }
            finally { building = false; }
            foreach (GameObject go in scene.ToList())
                Wake(go);
        }

        /// <summary>Keeps an object and its children out of the scene, as a prefab for Instantiate.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (Transform t in go.GetComponentsInChildren<Transform>())
            {
                scene.Remove(t.gameObject);
                t.gameObject.inScene = false;
            }
            return go;
        }

        public static void PressKey(KeyCode key) => keysDown.Add(key);

        /// <summary>One frame of dt unscaled seconds.</summary>
        public static void Tick(float dt)
        {
            if (pendingScene >= 0)
                Load(pendingScene);
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += dt;
            List<MonoBehaviour> live = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live)
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Send(b, "Start", null);
                }
            // FixedUpdate runs exactly once per frame here, just before Update, whatever dt is.
            // Unity runs it on its fixed timestep, which can mean zero or several calls in one
            // frame.
            foreach (string step in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in live)
                    if (b.started && Runs(b))
                        Send(b, step, null);
            foreach (Call c in invokes.Where(c => c.due <= Time.time).ToList())
            {
                invokes.Remove(c);
                if (c.owner)
                    Send(c.owner, c.method, null);
            }
            foreach (Routine r in routines.Where(r => r.frame < frame && r.until <= Time.time).ToList())
                if (routines.Contains(r))
                    Step(r);
            foreach (MonoBehaviour b in live)
                if (b.started && Runs(b))
                    Send(b, "LateUpdate", null);
            keysDown.Clear();
            foreach (Object o in pendingDestroy.ToList())
                DestroyNow(o);
            pendingDestroy.Clear();
        }

        /// <summary>Runs frames of dt seconds until the given unscaled time has passed.</summary>
        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0; t < seconds - dt / 2 && !QuitRequested; t += dt)
                Tick(dt);
        }

        static bool Runs(Behaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        internal static void Wake(GameObject go)
        {
            if (building || !go.inScene || !go.activeInHierarchy)
                return;
            foreach (Transform t in go.GetComponentsInChildren<Transform>())
                if (t.gameObject.activeInHierarchy)
                    foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                        if (!b.awoken && b)
                        {
                            b.awoken = true;
                            Send(b, "Awake", null);
                        }
        }

        /// <summary>Calls a method by name, private too, as Unity does for its messages.</summary>
        internal static bool Send(Component target, string name, object arg)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            if (m == null)
                return false;
            try
            {
                m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException ex)
            {
                Error(ex.InnerException);
            }
            return true;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        internal static void StopRoutine(IEnumerator body) => routines.RemoveAll(r => r.body == body);

        static void Step(Routine r)
        {
            bool more;
            try
            {
                more = r.owner && r.body.MoveNext();
            }
            catch (Exception ex)
            {
                Error(ex);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            // Any yielded value other than WaitForSeconds resumes on the next frame here,
            // including a nested IEnumerator or Coroutine. Unity instead waits for a yielded
            // coroutine to finish.
            r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Call { owner = owner, method = method, due = Time.time + delay });
        }

        internal static void DestroyNow(Object o)
        {
            if (!o)
                return;
            if (o is GameObject go)
            {
                go.transform.SetParent(null);
                foreach (Transform t in go.GetComponentsInChildren<Transform>())
                {
                    scene.Remove(t.gameObject);
                    t.gameObject.destroyed = true;
                    foreach (Component c in t.gameObject.components)
                        c.destroyed = true;
                }
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        internal static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(src.name) { tag = src.tag };
            copy.SetActiveQuiet(src.activeSelf);
            map[src] = copy;
            foreach (Component c in src.components)
            {
                Component cc = c is Transform ? copy.transform : (Component)c.Shallow();
                if (cc is Transform t)
                {
                    t.position = src.transform.position;
                    t.rotation = src.transform.rotation;
                }
                else
                {
                    cc.gameObject = copy;
                    copy.components.Add(cc);
                    if (cc is MonoBehaviour b)
                        b.awoken = b.started = false;
                }
                map[c] = cc;
            }
            copy.transform.SetParent(parent);
            foreach (Transform child in src.transform.children.ToList())
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        internal static void Remap(Component c, Dictionary<Object, Object> map)
        {
            if (c is Transform)
                return;
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == nameof(Component.gameObject))
                        continue;
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object mapped))
                        f.SetValue(c, mapped);
                    else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        Array na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out Object me))
                                na.SetValue(me, i);
                        f.SetValue(c, na);
                    }
                }
        }
    }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override string ToString() => name + " (" + GetType().Name + ")";
        internal object Shallow() => MemberwiseClone();

        public static void Destroy(Object o)
        {
            if (o)
                Engine.pendingDestroy.Add(o);
        }

        public static void DestroyImmediate(Object o) => Engine.DestroyNow(o);

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        /// <summary>Copies the object and its children; references inside the original point inside the copy.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject src = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Engine.Copy(src, null, map);
            copy.name = src.name + "(Clone)";
            Vector3 offset = position - src.transform.position;
            foreach (Transform t in copy.GetComponentsInChildren<Transform>())
                t.position = t.position + offset;
            // Only the root's rotation is set. Children keep their copied world rotations and are
            // only shifted by the offset, whereas Unity turns the whole hierarchy with the root.
            copy.transform.rotation = rotation;
            foreach (Component c in map.Values.OfType<Component>())
                Engine.Remap(c, map);
            Engine.Wake(copy);
            return (T)map[original];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool inScene;
        bool active = true;
        public Transform transform;
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            inScene = true;
            Engine.scene.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Activation here only sends Awake to behaviours not yet woken, and OnEnable or OnDisable
        /// is never sent. Unity calls OnEnable each time a behaviour becomes active and OnDisable
        /// when it stops being active.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
                Engine.Wake(this);
        }

        internal void SetActiveQuiet(bool value) => active = value;

        public bool CompareTag(string value) => tag == value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour)
                Engine.Wake(this);
            return c;
        }

        /// <summary>Looks into inactive children too.</summary>
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>
        /// Inactive children are included here. Unity's GetComponentsInChildren skips inactive
        /// objects unless includeInactive is passed as true.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>(components.OfType<T>());
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        /// <summary>
        /// A tag that was never defined just gives null in this stub, unlike Unity, which throws
        /// for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

        /// <summary>Calls the named method on every enabled behaviour of an active object.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy)
                return;
            // When no behaviour has the method, nothing happens here. Unity's SendMessage with its
            // default options logs an error that the message had no receiver.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                if (b.enabled)
                    Engine.Send(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
            return new Coroutine();
        }

        public void StopCoroutine(IEnumerator routine) => Engine.StopRoutine(routine);

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is world space only and is not tied to the parent, so moving or rotating a
        /// parent leaves its children where they are. In Unity, children follow their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get => parentTransform; set => SetParent(value); }
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float yaw = MathF.Atan2(d.x, d.z), pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
            rotation = new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0));
        }
    }

    public class RectTransform : Component
    {
        public Vector2 anchorMin, anchorMax;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => Vector3.Text(x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        internal System.Numerics.Vector3 N => new System.Numerics.Vector3(x, y, z);
        public override string ToString() => Text(x, y, z);
        internal static string Text(params float[] values) => "(" + string.Join(", ", values.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        internal Quaternion(System.Numerics.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
        internal System.Numerics.Quaternion N => new System.Numerics.Quaternion(x, y, z, w);
        public override string ToString() => Vector3.Text(x, y, z, w);
        public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);
        public static Quaternion AngleAxis(float angle, Vector3 axis) =>
            new Quaternion(System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(axis.N), angle * MathF.PI / 180));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(System.Numerics.Quaternion.Concatenate(b.N, a.N));
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            System.Numerics.Vector3 r = System.Numerics.Vector3.Transform(v.N, q.N);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0, 1);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float time;
        public static float realtimeSinceStartup;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message);
    }

    public enum KeyCode { None = 0, T = 116 }

    public static class Input
    {
        /// <summary>True during the one frame in which the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class GUI
    {
        public static bool enabled = true;
    }

    public static class Application
    {
        /// <summary>
        /// This is a fixed value here. Unity returns the version set in the project's player
        /// settings.
        /// </summary>
        public static string version = "1.0";
        /// <summary>
        /// Only logs a line here. Unity opens the address in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.Log("[url] would open " + url);

        public static void Quit()
        {
            Engine.Log("[application] quit");
            Engine.QuitRequested = true;
        }
    }

    /// <summary>Saved keys in a plain text file: PLAYERPREFS_FILE, or playerprefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, (char type, string value)> data;

        public static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, (char type, string value)> Data
        {
            get
            {
                if (data != null)
                    return data;
                data = new Dictionary<string, (char, string)>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] p = line.Split('\t', 3);
                        if (p.Length == 3)
                            data[p[1]] = (p[0][0], p[2]);
                    }
                return data;
            }
        }

        /// <summary>Reads the file again, e.g. after the setting names another one.</summary>
        public static void Reload() => data = null;

        static void Set(string key, char type, string value)
        {
            Data[key] = (type, value);
            // Each Set rewrites the whole file at once. Unity keeps changes in memory and writes
            // them on PlayerPrefs.Save or when the application quits.
            File.WriteAllLines(FilePath, data.Select(kv => kv.Value.type + "\t" + kv.Key + "\t" + kv.Value.value));
        }

        static string Get(string key, char type) => Data.TryGetValue(key, out var v) && v.type == type ? v.value : null;

        public static bool HasKey(string key) => Data.ContainsKey(key);
        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        public static int GetInt(string key) => int.Parse(Get(key, 'i') ?? "0", CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        public static float GetFloat(string key) => float.Parse(Get(key, 'f') ?? "0", CultureInfo.InvariantCulture);
        /// <summary>
        /// Newlines become spaces here because each entry is stored as one text line. Unity stores
        /// the string unchanged.
        /// </summary>
        public static void SetString(string key, string value) => Set(key, 's', value.Replace("\n", " "));
        public static string GetString(string key) => Get(key, 's') ?? "";

        public static void DeleteAll()
        {
            Data.Clear();
            File.WriteAllText(FilePath, "");
        }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Collider : Component { }
    public class Light : Behaviour { }

    public struct ContactPoint { }

    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    public enum RigidbodyConstraints { None = 0, FreezePosition = 14 }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor;
        /// <summary>
        /// A disabled camera can be returned here. Unity's Camera.main only considers enabled
        /// cameras tagged MainCamera.
        /// </summary>
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.CompareTag("MainCamera"));
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool playOnAwake;
        public AudioClip clip;
        /// <summary>
        /// Only logs a line and plays no sound. Unity starts playback of the clip.
        /// </summary>
        public void Play() => Engine.Log("[audio] " + gameObject.name + " plays " + (clip ? clip.name : "its clip") + " at volume " + volume.ToString(CultureInfo.InvariantCulture));
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1, startSpeed = 1, startLifetime = 1;
        public bool isPlaying;
        /// <summary>
        /// Empty here. Unity's Clear removes all particles currently alive in the system.
        /// </summary>
        public void Clear() { }
        public void Play() => isPlaying = true;
    }

    /// <summary>Sign-in and achievements: a plain stand-in for the platform service; nobody is signed in.</summary>
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        public static void ShowAchievementsUI() => Engine.Log("[sign-in] achievements would show");
    }

    public class LocalUser
    {
        public bool authenticated;
        public string userName = "";

        public void Authenticate(Action<bool> callback)
        {
            Engine.Log("[sign-in] no sign-in service here: not signed in");
            callback(false);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public class AsyncOperation { }

    public static class SceneManager
    {
        public static readonly string[] buildOrder = { "garage", "PlayOne", "Home" };

        /// <summary>The host's scene builder, called with the scene's name.</summary>
        public static Action<string> builder;

        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };

        /// <summary>Replaces the scene at the start of the next frame.</summary>
        public static void LoadScene(int index) => Engine.pendingScene = index;

        public static AsyncOperation LoadSceneAsync(int index)
        {
            // This does the same as LoadScene here: the swap happens at the start of the next
            // frame, and the returned operation carries no progress or completion state. Unity
            // loads the scene in the background and reports progress through the operation.
            LoadScene(index);
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine.Purchasing
{
    // An empty namespace is not seen from another assembly; this type only makes it exist.
    /// <summary>Billing: the scripts only import this namespace; nothing in it is called.</summary>
    internal class Unused { }
}
