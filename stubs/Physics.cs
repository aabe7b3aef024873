// Stand-in for the Unity engine, not Unity's own code: a small physics step on axis-aligned boxes
// (rotation is left out), holding only what the game scripts call. A moving body is swept in short
// steps so that it cannot pass through a collider between two frames, and stops where it touches.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse = 1,
        VelocityChange = 2
    }

    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        /// <summary>Overlap on every axis, the boxes grown by margin on each side.</summary>
        internal bool Overlaps(Bounds other, float margin) =>
            Math.Abs(center.x - other.center.x) * 2 < size.x + other.size.x + margin * 2 &&
            Math.Abs(center.y - other.center.y) * 2 < size.y + other.size.y + margin * 2 &&
            Math.Abs(center.z - other.center.z) * 2 < size.z + other.size.z + margin * 2;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
        /// <summary>
        /// Only position and size count. This box ignores the transform's rotation and scale and
        /// has no center offset, whereas Unity's bounds are the world-space box of the scaled,
        /// rotated collider.
        /// </summary>
        public override Bounds bounds => new Bounds(transform.position, size);
    }

    public class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public override Bounds bounds => new Bounds(transform.position, new Vector3(radius * 2, height, radius * 2));

        /// <summary>Moves by speed × deltaTime while enabled; falling is left to the Rigidbody.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            if (!enabled) return false;
            // Unlike Unity's SimpleMove, which ignores speed.y and stops at colliders, this moves
            // the transform by the whole vector and passes through anything in the way.
            transform.position += speed * Time.deltaTime;
            return true;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        internal Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class Rigidbody : Component
    {
        internal readonly HashSet<Collider> contacts = new HashSet<Collider>();
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode) => velocity += mode == ForceMode.Impulse ? force / mass : force;
        /// <summary>
        /// Angular velocity is only stored: Simulate never turns the transform by it. The change is
        /// also divided by mass, where Unity uses the body's inertia tensor.
        /// </summary>
        public void AddRelativeTorque(Vector3 torque) => angularVelocity += transform.rotation * torque * (Time.deltaTime / mass);
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider.transform;
    }

    public static class LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };
        /// <summary>
        /// Only these built-in names are known, so a user-defined layer's name gives -1 here, where
        /// Unity returns that layer's index.
        /// </summary>
        public static int NameToLayer(string layerName) => Array.IndexOf(builtIn, layerName);
    }

    public static class Physics
    {
        const float Gravity = 9.81f, Step = 0.1f, Skin = 0.001f;

        static IEnumerable<Collider> Colliders() => Object.FindObjectsOfType<Collider>().Where(c => c.enabled);

        internal static void Simulate(float deltaTime)
        {
            foreach (var body in Object.FindObjectsOfType<Rigidbody>())
            {
                var own = body.gameObject.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
                var move = Vector3.zero;
                if (!body.isKinematic)
                {
                    if (body.useGravity)
                        body.velocity += new Vector3(0, -Gravity * deltaTime, 0);
                    move = body.velocity * deltaTime;
                }
                int steps = Math.Max(1, (int)Math.Ceiling(move.magnitude / Step));
                for (int i = 0; i < steps && !Touch(body, own, move / steps); i++) { }
                if (own != null)
                    body.contacts.RemoveWhere(c => !c.gameObject.activeInHierarchy || !c.enabled || !own.bounds.Overlaps(c.bounds, Skin));
            }
        }

        /// <summary>Moves the body one step; true where it struck a solid collider and stopped.
        /// Both objects hear of a contact when it starts.</summary>
        static bool Touch(Rigidbody body, Collider own, Vector3 move)
        {
            body.transform.position += move;
            if (own == null) return false;
            bool stopped = false;
            foreach (var other in Colliders())
            {
                if (other.gameObject == body.gameObject || !own.bounds.Overlaps(other.bounds, 0)) continue;
                bool trigger = own.isTrigger || other.isTrigger;
                if (!trigger && !body.isKinematic)
                {
                    PushOut(body.transform, own.bounds, other.bounds);
                    // All velocity is cleared on contact, so a body here stops dead instead of
                    // sliding or bouncing as a Unity body would.
                    body.velocity = body.angularVelocity = Vector3.zero;
                    stopped = true;
                }
                if ((trigger || !body.isKinematic) && body.contacts.Add(other))
                {
                    own.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? other : new Collision(other.gameObject));
                    other.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? own : new Collision(own.gameObject));
                }
            }
            return stopped;
        }

        /// <summary>Out along the axis of least overlap, to rest against the other box.</summary>
        static void PushOut(Transform transform, Bounds a, Bounds b)
        {
            var d = a.center - b.center;
            var overlap = (a.size + b.size) / 2 - new Vector3(Math.Abs(d.x), Math.Abs(d.y), Math.Abs(d.z));
            if (overlap.x < overlap.y && overlap.x < overlap.z)
                transform.position += new Vector3(Math.Sign(d.x) * overlap.x, 0, 0);
            else if (overlap.y < overlap.z)
                transform.position += new Vector3(0, d.y < 0 ? -overlap.y : overlap.y, 0);
            else
                transform.position += new Vector3(0, 0, Math.Sign(d.z) * overlap.z);
        }

        /// <summary>The nearest collider on the mask's layers that a sphere moved along the ray meets
        /// (the box grown by the radius); one it already touches at the start is not hit.</summary>
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            var dir = direction.normalized;
            foreach (var collider in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                var b = collider.bounds;
                float enter = 0, exit = float.MaxValue;
                if (Slab(origin.x, dir.x, b.center.x, b.size.x / 2 + radius, ref enter, ref exit) &&
                    Slab(origin.y, dir.y, b.center.y, b.size.y / 2 + radius, ref enter, ref exit) &&
                    Slab(origin.z, dir.z, b.center.z, b.size.z / 2 + radius, ref enter, ref exit) &&
                    enter > 0 && enter <= maxDistance && (hitInfo.collider == null || enter < hitInfo.distance))
                    hitInfo = new RaycastHit { collider = collider, distance = enter };
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float dir, float center, float half, ref float enter, ref float exit)
        {
            if (Math.Abs(dir) < 1e-6f) return Math.Abs(origin - center) <= half;
            float t1 = (center - half - origin) / dir, t2 = (center + half - origin) / dir;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }
    }
}
