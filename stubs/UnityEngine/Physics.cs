// A plain stand-in for Unity's engine: plain box physics (no rotation), raycasts, rigidbodies,
// trigger and collision messages and OnMouseDown, written from what the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                {
                    var body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        /// <summary>
        /// Every collider becomes an axis-aligned box built from the transform's position and lossy
        /// scale. Rotation is ignored, and any collider that is not a BoxCollider counts as a unit
        /// cube. Unity uses each collider's own shape and orientation.
        /// </summary>
        internal void Box(out Vector3 min, out Vector3 max)
        {
            var box = this as BoxCollider;
            Vector3 scale = transform.lossyScale;
            Vector3 c = transform.position + Vector3.Scale(box == null ? Vector3.zero : box.center, scale);
            Vector3 s = Vector3.Scale(box == null ? Vector3.one : box.size, scale);
            Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
            min = c - half;
            max = c + half;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;
        public bool isKinematic;

        /// <summary>
        /// Velocity changes at once by force / mass times the fixed step, even on a kinematic body.
        /// Unity applies the force at the next physics step and ignores it on kinematic bodies.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
    }

    public class Collision
    {
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        const float Margin = 0.01f;
        static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

        internal static List<Collider> Colliders()
        {
            return Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabledFlag && !c.destroyed).ToList();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(origin, direction, out h, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, DefaultRaycastLayers); }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (var c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 min, max;
                c.Box(out min, out max);
                float near = 0, far = float.PositiveInfinity;
                bool inside = true, miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = Axis(origin, i), v = Axis(d, i), lo = Axis(min, i), hi = Axis(max, i);
                    if (o < lo || o > hi) inside = false;
                    if (Math.Abs(v) < 1e-9f) { if (o < lo || o > hi) miss = true; continue; }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                    if (near > far) miss = true;
                }
                if (miss || inside || near > best) continue;
                best = near;
                found = true;
                hitInfo = new RaycastHit { collider = c, distance = near, point = origin + d * near };
            }
            return found;
        }

        static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

        static bool Overlap(Collider a, Collider b, float margin)
        {
            Vector3 amin, amax, bmin, bmax;
            a.Box(out amin, out amax);
            b.Box(out bmin, out bmax);
            for (int i = 0; i < 3; i++)
                if (Axis(amin, i) > Axis(bmax, i) + margin || Axis(bmin, i) > Axis(amax, i) + margin) return false;
            return true;
        }

        internal static void Step()
        {
            float dt = Time.fixedDeltaTime;
            var colliders = Colliders();
            // Bodies are pushed out only of non-trigger colliders that have no Rigidbody, so two
            // bodies pass through each other here. Unity makes them collide.
            var solid = colliders.Where(c => !c.isTrigger && c.attachedRigidbody == null).ToList();
            foreach (var body in Engine.objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
            {
                if (body.isKinematic) continue;
                if (body.useGravity) body.velocity += new Vector3(0, -9.81f, 0) * dt;
                body.transform.position += body.velocity * dt;
                bool resting = false;
                foreach (var own in colliders.Where(c => !c.isTrigger && c.attachedRigidbody == body))
                    foreach (var wall in solid)
                        if (Overlap(own, wall, 0)) resting |= PushOut(body, own, wall);
                // Friction of the default material (0.6) slows a resting body's sideways speed.
                if (resting)
                {
                    float slow = 0.6f * 9.81f * dt;
                    body.velocity = new Vector3(Slow(body.velocity.x, slow), body.velocity.y, Slow(body.velocity.z, slow));
                }
            }
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    // Any overlapping pair with at least one Rigidbody, where the two colliders
                    // are not on the same body, counts as a contact. This includes a kinematic
                    // body against a static collider, which in Unity sends no collision messages.
                    if ((ra == null && rb == null) || ra == rb || !Overlap(a, b, Margin)) continue;
                    now.Add(Tuple.Create(a, b));
                }
            foreach (var pair in now) Send(pair, contacts.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in contacts.Where(p => !now.Contains(p)).ToList()) Send(pair, "Exit");
            contacts = now;
        }

        static float Slow(float v, float by) { return Math.Abs(v) <= by ? 0 : v - Math.Sign(v) * by; }

        // Pushes the body out of the wall; true when it was pushed up, so it rests on the wall.
        static bool PushOut(Rigidbody body, Collider own, Collider wall)
        {
            Vector3 amin, amax, bmin, bmax;
            own.Box(out amin, out amax);
            wall.Box(out bmin, out bmax);
            int axis = -1;
            float least = float.PositiveInfinity, push = 0;
            for (int i = 0; i < 3; i++)
            {
                float up = Axis(bmax, i) - Axis(amin, i), down = Axis(amax, i) - Axis(bmin, i);
                float amount = up < down ? up : -down;
                if (Math.Abs(amount) < least) { least = Math.Abs(amount); axis = i; push = amount; }
            }
            Vector3 p = body.transform.position, v = body.velocity;
            if (axis == 0) { p.x += push; v.x = 0; }
            else if (axis == 1) { p.y += push; v.y = 0; }
            else { p.z += push; v.z = 0; }
            body.transform.position = p;
            body.velocity = v;
            return axis == 1 && push > 0;
        }

        static void Send(Tuple<Collider, Collider> pair, string phase)
        {
            Collider a = pair.Item1, b = pair.Item2;
            bool trigger = a.isTrigger || b.isTrigger;
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            if (!a.gameObject.destroyed) a.gameObject.SendMessage(message, trigger ? (object)b : new Collision { collider = b });
            if (!b.gameObject.destroyed) b.gameObject.SendMessage(message, trigger ? (object)a : new Collision { collider = a });
        }

        internal static void MouseDown()
        {
            var cam = Camera.main;
            RaycastHit hit;
            if (cam != null && Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit))
                hit.collider.gameObject.SendMessage("OnMouseDown");
        }
    }
}
