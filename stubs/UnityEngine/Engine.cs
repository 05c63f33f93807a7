// A plain stand-in for Unity's engine: the host side (Engine plays Unity's player loop, the OS and
// the editor), script messages found by reflection, Time and Debug. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static float FrameTime = 0.02f;
        public static int Seed;
        public static string PlayerPrefsPath = "PlayerPrefs.txt";
        public static readonly List<string> Shown = new List<string>();
        public static readonly List<Texture> Drawn = new List<Texture>();
        public static readonly List<string> Log = new List<string>();
        public static bool QuitRequested;
        public static Vector2 Screen = new Vector2(800, 600);

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<KeyValuePair<double, Object>> timedDestroy = new List<KeyValuePair<double, Object>>();
        internal static int frame;
        internal static double time;
        static double fixedAccumulator;
        internal static string levelToLoad;

        public static void Reset()
        {
            foreach (var g in objects.ToList()) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); pendingDestroy.Clear(); timedDestroy.Clear();
            frame = 0; time = 0; fixedAccumulator = 0; levelToLoad = null;
            Time.timeScale = 1; Time.deltaTime = 0;
            Input.Clear();
            Random.rng = new System.Random(Seed);
            PlayerPrefs.Load();
            Shown.Clear(); Drawn.Clear(); Log.Clear(); QuitRequested = false;
            Application.loadedLevelName = "";
            Network.Clear();
        }

        public static T Prefab<T>(T obj) where T : Object
        {
            (obj is Component c ? c.gameObject : obj as GameObject).RemoveFromScene();
            return obj;
        }

        public static void Press(string key) { Input.held.Add(key); }
        public static void Release(string key) { Input.held.Remove(key); }
        public static void SetAxis(string name, float value) { Input.axes[name] = value; }
        public static void Type(string text) { Input.typed = text; }
        public static void MouseAt(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
        public static void Click(float x, float y) { MouseAt(x, y); Press("mouse 0"); Input.clickRelease = true; }

        public static Object NetworkInstantiate(NetworkPlayer owner, Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            return Network.Make(owner, prefab, position, rotation, group);
        }
        public static void Disconnect(NetworkPlayer player)
        {
            foreach (var b in Scripts()) if (!b.destroyed) Messages.Call(b, "OnPlayerDisconnected", player);
        }

        // A remote peer's state update for its copy: OnSerializeNetworkView to the copy's scripts.
        public static void NetworkState(GameObject copy, Vector3 position, Quaternion rotation)
        {
            foreach (var b in copy.GetComponents<MonoBehaviour>())
            {
                var m = b.GetType().GetMethod("OnSerializeNetworkView", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) m.Invoke(b, new object[] { new BitStream(false, position, rotation), new NetworkMessageInfo() });
            }
        }

        public static void Run(float seconds)
        {
            for (double t = 0; t < seconds - 1e-6; t += FrameTime) Step();
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();
        }
        static void Each(string message)
        {
            foreach (var b in Scripts()) if (b.enabledFlag && !b.destroyed && b.gameObj.activeInHierarchy) Messages.Call(b, message, null);
        }

        public static void Step()
        {
            frame++;
            float dt = FrameTime * Time.timeScale;
            time += dt;
            Time.deltaTime = dt;
            Input.BeginFrame();
            foreach (var b in Scripts())
                if (!b.started && b.enabledFlag && !b.destroyed && b.gameObj.activeInHierarchy) { b.started = true; Messages.Call(b, "Start", null); }
            fixedAccumulator += dt;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Each("FixedUpdate");
                Physics.Step();
                Time.deltaTime = dt;
            }
            if (Input.GetKeyDown("mouse 0")) Physics.MouseDown();
            Each("Update");
            foreach (var b in Scripts())
                foreach (var co in b.coroutines.ToList()) if (co.Ready && !b.destroyed && b.gameObj.activeInHierarchy) co.Step();
            Each("LateUpdate");
            Shown.Clear(); Drawn.Clear();
            // OnGUI runs once per frame here, after LateUpdate; Unity calls it several times a
            // frame, once for each GUI event such as layout, repaint and input.
            Each("OnGUI");
            foreach (var pair in timedDestroy.ToList())
                if (pair.Key <= time + 1e-6) { timedDestroy.Remove(pair); pendingDestroy.Add(pair.Value); }
            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            if (levelToLoad != null)
            {
                // A level load here destroys every root object and records the level's name, but
                // creates nothing; Unity builds the named scene's objects in their place.
                foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
                Application.loadedLevelName = levelToLoad;
                levelToLoad = null;
            }
            if (Input.clickRelease) { Input.clickRelease = false; Release("mouse 0"); }
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                foreach (var x in g.Tree().ToList())
                {
                    foreach (var c in x.components.ToList()) DestroyNow(c);
                    x.destroyed = true;
                    x.inScene = false;
                    objects.Remove(x);
                }
                if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.enabledFlag && c.gameObj.activeInHierarchy && !c.gameObj.destroyed) b.Disable();
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                c.destroyed = true;
                if (!(c is Transform)) c.gameObj.components.Remove(c);
            }
            else o.destroyed = true;
        }
    }

    // Finds a script's message by name (public or not, inherited, no parameter or one) and calls it.
    internal static class Messages
    {
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> cache = new Dictionary<Tuple<Type, string>, MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            MethodInfo m;
            if (cache.TryGetValue(key, out m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1)
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return cache[key] = m;
        }

        internal static void Call(MonoBehaviour target, string name, object arg)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return;
            var ps = m.GetParameters();
            object result;
            try
            {
                result = m.Invoke(target, ps.Length == 0 ? null : new[] { ps[0].ParameterType.IsInstanceOfType(arg) ? arg : null });
            }
            catch (TargetInvocationException e)
            {
                var inner = e.InnerException;
                Debug.Log("Exception in " + target.GetType().Name + "." + name + ": " + inner.GetType().Name + ": " + inner.Message
                    + (inner.StackTrace ?? "").Split('\n')[0]);
                return;
            }
            if (result is IEnumerator routine) target.StartCoroutine(routine);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Here deltaTime is a plain field that Engine.Step sets to FrameTime times timeScale, the
        /// same every frame, and to fixedDeltaTime during FixedUpdate; in Unity it is a read-only
        /// property that measures the real length of the last frame.
        /// </summary>
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
        /// <summary>
        /// This stub returns the frame's time even inside FixedUpdate, where Unity returns the time
        /// of the fixed step instead.
        /// </summary>
        public static float time { get { return (float)Engine.time; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Engine.Log.Add(line);
            Console.WriteLine(line);
        }
        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
