// Stand-in for the Unity player: the frame loop, the lifecycle messages (Awake, OnEnable, Start, Update,
// LateUpdate, OnGUI, OnRenderImage, OnDisable, OnDestroy), Invoke by method name, coroutines, the
// OnMouse events of the Collider2D under the pointer, deferred Destroy and scene loading through
// builders that the host registers by name. Everything runs in game (scaled) time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>One frame at the game's target of 50 frames a second.</summary>
        public const float FrameTime = 0.02f;

        private class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float rate;
        }

        private static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static bool buildingAssets;
        private static bool loading;
        private static string pendingScene;
        private static GameObject hovered;
        private static GameObject pressed;

        public static string ActiveScene { get; private set; } = string.Empty;
        public static bool QuitRequested { get; internal set; }

        /// <summary>The host registers one builder per scene name; LoadScene runs it.</summary>
        public static void RegisterScene(string name, Action builder) { sceneBuilders[name] = builder; }

        /// <summary>Objects created inside this scope are prefab assets: outside the scene, sent no messages.</summary>
        public static IDisposable AssetScope() { return new AssetScopeToken(); }

        private sealed class AssetScopeToken : IDisposable
        {
            private readonly bool previous = buildingAssets;
            public AssetScopeToken() { buildingAssets = true; }
            public void Dispose() { buildingAssets = previous; }
        }

        /// <summary>Loads a scene at once (the host's start); the game's own loads wait for the end of the frame.</summary>
        public static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
            {
                if (go != null && go.transform.parentTransform == null && !go.keepOnLoad)
                {
                    DestroyNow(go);
                }
            }
            ActiveScene = name;
            Action builder;
            if (!sceneBuilders.TryGetValue(name, out builder))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            loading = true;
            try
            {
                builder();
            }
            finally
            {
                loading = false;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (go != null && go.activeInHierarchy)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        Wake(c as MonoBehaviour);
                    }
                }
            }
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        /// <summary>Runs frames for the given span of real time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames && !QuitRequested; i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// Each frame advances time by exactly FrameTime, however long the frame really took. No
        /// FixedUpdate is ever sent here, while Unity calls FixedUpdate on its own fixed-timestep
        /// loop next to Update.
        /// </summary>
        public static void Frame()
        {
            Time.Advance(FrameTime);

            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                StartIfDue(b);
            }
            RunInvocations();
            // Coroutines resume here, before any Update of the frame. In Unity, a coroutine that
            // yielded null or a WaitForSeconds resumes only after all Update calls of the frame.
            RunCoroutines();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (StartIfDue(b))
                {
                    Send(b, "Update");
                }
            }
            RunMouseEvents();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    Send(b, "LateUpdate");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    Send(b, "OnGUI");
                    // OnRenderImage gets one new blank texture as both source and destination. In
                    // Unity the source holds the image the camera has just rendered.
                    if (Method(b.GetType(), "OnRenderImage") != null && b.GetComponent<Camera>() != null)
                    {
                        var screen = new RenderTexture(Screen.width, Screen.height, 24);
                        Call(b, Method(b.GetType(), "OnRenderImage"), new object[] { screen, screen });
                    }
                }
            }

            // Due destroys are carried out only after OnGUI and OnRenderImage have run. Unity
            // finishes the destroys requested during the update loop before it renders the frame.
            foreach (KeyValuePair<Object, float> entry in pendingDestroys.ToArray())
            {
                if (entry.Value <= Time.time)
                {
                    pendingDestroys.Remove(entry);
                    DestroyNow(entry.Key);
                }
            }
            Input.EndFrame();
            if (pendingScene != null)
            {
                LoadScene(pendingScene);
            }
        }

        /// <summary>Destroys every object, the kept ones too, and sets time and input back to the start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go != null && go.transform.parentTransform == null)
                {
                    DestroyNow(go);
                }
            }
            objects.Clear();
            behaviours.Clear();
            invocations.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            pendingScene = null;
            hovered = pressed = null;
            ActiveScene = string.Empty;
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
        }

        internal static void Register(GameObject go)
        {
            go.isAsset = buildingAssets;
            if (!go.isAsset)
            {
                objects.Add(go);
            }
        }

        internal static void ComponentAdded(Component component)
        {
            var behaviour = component as MonoBehaviour;
            if (behaviour == null || component.gameObject.isAsset)
            {
                return;
            }
            behaviours.Add(behaviour);
            if (!loading && component.gameObject.activeInHierarchy)
            {
                Wake(behaviour);
            }
        }

        /// <summary>Registers a cloned hierarchy, then sends Awake and OnEnable as Instantiate does.</summary>
        internal static void Adopt(GameObject root)
        {
            var all = new List<GameObject>();
            Gather(root.transform, all);
            foreach (GameObject go in all)
            {
                objects.Add(go);
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)c);
                    }
                }
            }
            if (loading)
            {
                return;
            }
            foreach (GameObject go in all)
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        Wake(c as MonoBehaviour);
                    }
                }
            }
        }

        private static void Gather(Transform t, List<GameObject> into)
        {
            into.Add(t.gameObject);
            foreach (Transform child in t.children)
            {
                Gather(child, into);
            }
        }

        private static void Wake(MonoBehaviour b)
        {
            if (b == null || b.isDestroyed)
            {
                return;
            }
            if (!b.awakened)
            {
                b.awakened = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b.enableSent && b.gameObject.activeInHierarchy)
            {
                b.enableSent = true;
                Send(b, "OnEnable");
            }
        }

        private static void Sleep(MonoBehaviour b)
        {
            if (b != null && b.enableSent)
            {
                b.enableSent = false;
                Send(b, "OnDisable");
            }
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (go.isAsset || loading)
            {
                return;
            }
            var all = new List<GameObject>();
            Gather(go.transform, all);
            foreach (GameObject item in all)
            {
                foreach (Component c in item.components.ToArray())
                {
                    var b = c as MonoBehaviour;
                    if (b == null)
                    {
                        continue;
                    }
                    if (active && item.activeInHierarchy)
                    {
                        Wake(b);
                    }
                    else if (!active)
                    {
                        Sleep(b);
                        coroutines.RemoveAll(co => co.owner == b);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour behaviour)
        {
            var b = behaviour as MonoBehaviour;
            if (b == null || b.gameObject == null || b.gameObject.isAsset || loading || !b.gameObject.activeInHierarchy)
            {
                return;
            }
            if (b.enabled)
            {
                Wake(b);
            }
            else
            {
                Sleep(b);
            }
        }

        private static bool StartIfDue(MonoBehaviour b)
        {
            if (b.isDestroyed || !b.awakened || !b.isActiveAndEnabled)
            {
                return false;
            }
            if (!b.started)
            {
                b.started = true;
                MethodInfo start = Method(b.GetType(), "Start");
                if (start != null)
                {
                    var routine = Call(b, start, null) as IEnumerator;
                    if (routine != null)
                    {
                        StartCoroutine(b, routine);
                    }
                }
            }
            return !b.isDestroyed && b.isActiveAndEnabled;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (!ReferenceEquals(obj, null))
            {
                pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.isDestroyed)
            {
                return;
            }
            var go = obj as GameObject;
            var component = obj as Component;
            if (go == null && component == null)
            {
                obj.isDestroyed = true;
                return;
            }
            if (component != null && !(component is Transform))
            {
                var b = component as MonoBehaviour;
                Sleep(b);
                if (b != null && b.awakened)
                {
                    Send(b, "OnDestroy");
                }
                Forget(component);
                component.gameObject.components.Remove(component);
                return;
            }
            go = go ?? component.gameObject;
            var all = new List<GameObject>();
            Gather(go.transform, all);
            foreach (GameObject item in all)
            {
                foreach (Component c in item.components.ToArray())
                {
                    var b = c as MonoBehaviour;
                    Sleep(b);
                    if (b != null && b.awakened)
                    {
                        Send(b, "OnDestroy");
                    }
                }
            }
            foreach (GameObject item in all)
            {
                foreach (Component c in item.components)
                {
                    Forget(c);
                }
                item.isDestroyed = true;
                objects.Remove(item);
            }
            if (go.transform.parentTransform != null)
            {
                go.transform.parentTransform.children.Remove(go.transform);
            }
        }

        private static void Forget(Component c)
        {
            c.isDestroyed = true;
            var b = c as MonoBehaviour;
            if (!ReferenceEquals(b, null))
            {
                behaviours.Remove(b);
                invocations.RemoveAll(i => ReferenceEquals(i.target, b));
                coroutines.RemoveAll(co => ReferenceEquals(co.owner, b));
            }
        }

        // Invoke and InvokeRepeating -----------------------------------------------------------

        internal static void AddInvocation(MonoBehaviour target, string method, float delay, float rate)
        {
            if (target.isDestroyed)
            {
                return;
            }
            invocations.Add(new Invocation { target = target, method = method, due = Time.time + delay, rate = rate });
        }

        internal static void CancelInvocations(MonoBehaviour target, string method)
        {
            invocations.RemoveAll(i => i.target == target && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return invocations.Any(i => i.target == target && i.method == method);
        }

        private static void RunInvocations()
        {
            foreach (Invocation invocation in invocations.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (!invocations.Contains(invocation))
                {
                    continue;
                }
                if (invocation.rate > 0f)
                {
                    invocation.due += invocation.rate;
                }
                else
                {
                    invocations.Remove(invocation);
                }
                MethodInfo method = Method(invocation.target.GetType(), invocation.method);
                if (method == null)
                {
                    Debug.LogError("Trying to Invoke method: " + invocation.target.GetType().Name + "." + invocation.method + " couldn't be called.");
                    continue;
                }
                Call(invocation.target, method, null);
            }
        }

        // Coroutines ---------------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Coroutine coroutine)
        {
            coroutines.RemoveAll(co => co.owner == owner && (coroutine == null || co == coroutine));
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutines.Contains(coroutine) && coroutine.startFrame < Time.frameCount && coroutine.Ready())
                {
                    Step(coroutine);
                }
            }
        }

        private static void Step(Coroutine coroutine)
        {
            coroutine.startFrame = Time.frameCount;
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                coroutine.done = true;
                coroutines.Remove(coroutine);
                return;
            }
            object current = coroutine.routine.Current;
            var nested = current as IEnumerator;
            coroutine.waitFor = nested != null ? StartCoroutine(coroutine.owner, nested) : current;
            var seconds = current as WaitForSeconds;
            coroutine.resumeAt = seconds != null ? Time.time + seconds.seconds : 0f;
        }

        // Mouse events -------------------------------------------------------------------------

        private static void RunMouseEvents()
        {
            Camera camera = Camera.main;
            if (camera == null)
            {
                return;
            }
            // Only enabled Collider2D components overlapping the pointer are tested, and the one
            // with the smallest z wins. Unity also sends these messages for objects with 3D
            // colliders, found by a raycast from the camera.
            Vector2 point = camera.ScreenToWorldPoint(Input.mousePosition);
            GameObject hit = null;
            float nearest = float.MaxValue;
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Collider2D collider in go.GetComponents<Collider2D>())
                {
                    if (collider.enabled && go.activeInHierarchy && collider.OverlapPoint(point) && go.transform.position.z <= nearest)
                    {
                        nearest = go.transform.position.z;
                        hit = go;
                    }
                }
            }
            if (hit != hovered)
            {
                SendToObject(hovered, "OnMouseExit");
                hovered = hit;
                SendToObject(hit, "OnMouseEnter");
            }
            if (Input.GetMouseButtonDown(0))
            {
                pressed = hit;
                SendToObject(hit, "OnMouseDown");
            }
            else if (Input.GetMouseButton(0))
            {
                SendToObject(pressed, "OnMouseDrag");
            }
            if (Input.GetMouseButtonUp(0))
            {
                SendToObject(pressed, "OnMouseUp");
                if (pressed != null && pressed == hit)
                {
                    SendToObject(pressed, "OnMouseUpAsButton");
                }
                pressed = null;
            }
        }

        private static void SendToObject(GameObject go, string message)
        {
            if (go == null)
            {
                return;
            }
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                Send(b, message);
            }
        }

        // Messages -----------------------------------------------------------------------------

        private static void Send(MonoBehaviour b, string message)
        {
            MethodInfo method = Method(b.GetType(), message);
            if (method != null && !b.isDestroyed)
            {
                Call(b, method, null);
            }
        }

        private static object Call(MonoBehaviour b, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>Finds a method by name on the type or its bases, private ones too, as Unity's messages do.</summary>
        private static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && (m.GetParameters().Length == 0 || name == "OnRenderImage"));
            }
            methods[key] = found;
            return found;
        }
    }
}
