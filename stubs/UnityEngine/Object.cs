// A plain stand-in for Unity's engine: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour), written from what the scripts in src/ call. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objName = "";

        public virtual string name { get { return objName; } set { objName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && IsNull(this)); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// This gives only the name. Unity's Object.ToString adds the type in parentheses after the
        /// name.
        /// </summary>
        public override string ToString() { return name; }

        public static Object Instantiate(Object original) { return Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null); }

        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<object, object>();
            GameObject copy = go.CloneTree(map);
            copy.name = go.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) ((Component)pair.Value).CopyFrom(from, map);
            var t = copy.transform;
            t.parentT = null;
            t.localPosition = position ?? go.transform.position;
            t.localRotation = rotation ?? go.transform.rotation;
            t.localScale = go.transform.lossyScale;
            copy.AddToScene();
            if (copy.activeSelf) copy.Activate();
            return original is Component ? (Object)map[original] : copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t <= 0) Engine.pendingDestroy.Add(obj);
            else Engine.timedDestroy.Add(new KeyValuePair<double, Object>(Engine.time + t, obj));
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool activeSelfFlag = true;
        internal bool inScene;
        internal readonly List<Component> components = new List<Component>();
        Transform trans;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            trans = new Transform();
            trans.gameObj = this;
            components.Add(trans);
            AddToScene();
        }
        GameObject(string name, bool noScene)
        {
            this.name = name;
        }

        public Transform transform { get { return trans; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return activeSelfFlag && (trans.parentT == null || trans.parentT.gameObj.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool parentActive = trans.parentT == null || trans.parentT.gameObj.activeInHierarchy;
            activeSelfFlag = value;
            if (!parentActive) return;
            if (value) Activate(); else Deactivate();
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (var child in trans.children.ToList())
                foreach (var g in child.gameObj.Tree()) yield return g;
        }

        internal void Activate()
        {
            foreach (var g in Tree().ToList())
            {
                if (!g.activeInHierarchy || g.destroyed) continue;
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) b.Wake();
                foreach (var b in g.components.OfType<Behaviour>().ToList()) if (b.enabledFlag) b.Enable();
            }
        }

        void Deactivate()
        {
            foreach (var g in Tree().ToList())
                foreach (var b in g.components.OfType<Behaviour>().ToList()) if (b.enabledFlag) b.Disable();
        }

        internal void AddToScene() { foreach (var g in Tree()) { g.inScene = true; if (!Engine.objects.Contains(g)) Engine.objects.Add(g); } }
        internal void RemoveFromScene() { foreach (var g in Tree()) { g.inScene = false; Engine.objects.Remove(g); } }

        internal GameObject CloneTree(Dictionary<object, object> map)
        {
            var copy = new GameObject(name, true) { tag = tag, layer = layer, activeSelfFlag = activeSelfFlag };
            map[this] = copy;
            foreach (var c in components)
            {
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.gameObj = copy;
                copy.components.Add(cc);
                map[c] = cc;
                if (cc is Transform ct) copy.trans = ct;
            }
            foreach (var child in trans.children)
            {
                var cg = child.gameObj.CloneTree(map);
                cg.trans.parentT = copy.trans;
                copy.trans.children.Add(cg.trans);
            }
            return copy;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is MonoBehaviour) c.InitSerialized();
            c.gameObj = this;
            components.Add(c);
            if (activeInHierarchy)
            {
                if (c is MonoBehaviour mb) mb.Wake();
                if (c is Behaviour b && b.enabledFlag) b.Enable();
            }
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Messages.Call(b, methodName, value);
        }

        static IEnumerable<GameObject> Live { get { return Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy).ToList(); } }
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                var root = Live.FirstOrDefault(g => g.name == parts[0] && g.trans.parentT == null);
                var t = root == null ? null : root.trans.Find(parts[1]);
                return t == null ? null : t.gameObject;
            }
            return Live.FirstOrDefault(g => g.name == name);
        }
        /// <summary>
        /// Any tag string is accepted here, and one with no live match gives null. Unity throws for
        /// a tag that is not defined in the project's tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Live.FirstOrDefault(g => g.tag == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        /// <summary>
        /// A tag with no live match gives an empty array in this stub. Unity throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Live.Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject gameObj;
        public GameObject gameObject { get { return gameObj; } }
        public Transform transform { get { return gameObj.transform; } }
        public string tag { get { return gameObj.tag; } set { gameObj.tag = value; } }
        public override string name { get { return gameObj.name; } set { gameObj.name = value; } }

        public T GetComponent<T>() { return gameObj.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObj.GetComponent(type); }
        public Component GetComponent(string type) { return gameObj.GetComponent(type); }
        public void SendMessage(string methodName) { gameObj.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObj.SendMessage(methodName, value); }

        // Copies what Unity would serialise: a script's public fields, a built-in component's state
        // (not its readonly lists: a copy starts its own).
        internal virtual void CopyFrom(Component from, Dictionary<object, object> map)
        {
            for (var type = GetType(); type != typeof(Component) && type != null; type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (this is MonoBehaviour && !Serialized(f) || f.IsInitOnly) continue;
                    if (type == typeof(Transform) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) continue;
                    f.SetValue(this, Remap(f.GetValue(from), map));
                }
            if (this is Behaviour b) b.enabledFlag = ((Behaviour)from).enabledFlag;
        }

        static bool Serialized(FieldInfo f) { return f.IsPublic && !f.IsNotSerialized || f.GetCustomAttribute<SerializeField>() != null; }

        // Unity's serializer leaves no script array or string null: unset ones start empty.
        internal void InitSerialized()
        {
            foreach (var f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!Serialized(f) || f.GetValue(this) != null) continue;
                if (f.FieldType == typeof(string)) f.SetValue(this, "");
                else if (f.FieldType.IsArray) f.SetValue(this, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
        }

        internal static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (value is Array arr && !(value is string))
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            // Every Material reached through a copied field becomes a new Material here. Unity's
            // Instantiate copies the reference, so the copy shares the original's material.
            if (value is Material m) return new Material(m);
            object mapped;
            return map.TryGetValue(value, out mapped) ? mapped : value;
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (gameObj != null && gameObj.inScene && gameObj.activeInHierarchy) { if (value) Enable(); else Disable(); }
            }
        }
        internal virtual void Enable() { }
        internal virtual void Disable() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            Messages.Call(this, "Awake", null);
        }
        internal override void Enable() { Messages.Call(this, "OnEnable", null); }
        internal override void Disable()
        {
            Messages.Call(this, "OnDisable", null);
            // Any disable, including setting enabled to false, stops the script's coroutines here.
            // Unity keeps coroutines running on a disabled script and stops them only when its
            // GameObject is deactivated or the script is destroyed.
            StopAllCoroutines();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopAllCoroutines() { foreach (var co in coroutines.ToList()) co.done = true; coroutines.Clear(); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        double waitUntil = double.MinValue;
        Coroutine waitFor;
        internal int startFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal bool Ready { get { return !done && Engine.time + 1e-6 >= waitUntil && (waitFor == null || waitFor.done) && startFrame < Engine.frame; } }

        internal void Step()
        {
            startFrame = Engine.frame;
            waitFor = null;
            waitUntil = double.MinValue;
            bool more;
            try { more = !owner.destroyed && routine.MoveNext(); }
            catch (Exception e)
            {
                // The exception is logged as a plain message and the coroutine ends. Unity reports
                // it as an error with its stack trace.
                Debug.Log("Exception in " + owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
                more = false;
            }
            if (!more) { done = true; owner.coroutines.Remove(this); return; }
            var current = routine.Current;
            if (current is WaitForSeconds w) waitUntil = Engine.time + w.seconds;
            else if (current is Coroutine c) waitFor = c;
            else if (current is IEnumerator e) waitFor = owner.StartCoroutine(e);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
