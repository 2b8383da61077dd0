// Stand-in for Unity's 2D physics: Rigidbody2D, Collider2D, BoxCollider2D, LayerMask and the Physics2D queries, with a
// plain step each physics frame: a body falls by gravity x gravityScale and moves by its velocity; a solid (non-trigger)
// collider with no body stops a body that falls onto it (its bottom on the collider's top, velocity.y 0); a trigger that
// comes to meet, or stops meeting, another collider (one of the two on a body) calls OnTriggerEnter2D / OnTriggerExit2D
// on the scripts of both objects (and of the body's object, where the collider is its child). Boxes only, rotation left aside.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public bool fixedAngle;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal virtual bool Overlaps(Vector2 center, float radius) { return false; }
        // the box in the world, as its lower and upper corners
        internal virtual bool Box(out Vector2 min, out Vector2 max) { min = max = Vector2.zero; return false; }

        // the body the collider moves with: on its object or the nearest above
        internal Rigidbody2D attachedBody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D body) return body;
                return null;
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override bool Box(out Vector2 min, out Vector2 max)
        {
            Vector3 scale = transform.lossyScale;
            Vector2 middle = (Vector2)transform.position + Vector2.Scale(offset, scale);
            var half = new Vector2(Mathf.Abs(size.x * scale.x) / 2f, Mathf.Abs(size.y * scale.y) / 2f);
            min = middle - half;
            max = middle + half;
            return true;
        }

        internal override bool Overlaps(Vector2 center, float radius)
        {
            Box(out Vector2 min, out Vector2 max);
            // the box's nearest point to the circle's center
            var nearest = new Vector2(Mathf.Clamp(center.x, min.x, max.x), Mathf.Clamp(center.y, min.y, max.y));
            return (nearest - center).magnitude <= radius;
        }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public static class Physics2D
    {
        public const int IgnoreRaycastLayer = 1 << 2, DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public static Vector2 gravity = new Vector2(0f, -9.81f);

        static IEnumerable<Collider2D> Colliders()
        {
            return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled);
        }

        static IEnumerable<Collider2D> Found(Vector2 center, float radius, int layerMask)
        {
            return Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Overlaps(center, radius));
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) { return Found(point, radius, layerMask).FirstOrDefault(); }
        public static Collider2D[] OverlapPointAll(Vector2 point) { return OverlapPointAll(point, DefaultRaycastLayers); }
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask) { return Found(point, 0f, layerMask).ToArray(); }

        // the pairs of colliders that met at the last step
        static readonly HashSet<(Collider2D, Collider2D)> s_meeting = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() { s_meeting.Clear(); }

        // one physics frame
        internal static void Step(float dt)
        {
            // each collider's body, found once for the step
            Dictionary<Collider2D, Rigidbody2D> bodies = Colliders().ToDictionary(c => c, c => c.attachedBody);
            List<Collider2D> ground = bodies.Keys.Where(c => !c.isTrigger && bodies[c] == null).ToList();
            foreach (Rigidbody2D body in EngineLoop.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
            {
                List<Collider2D> solids = bodies.Keys.Where(c => !c.isTrigger && bodies[c] == body).ToList();
                float bottomBefore = Bottom(solids);
                body.velocity += gravity * body.gravityScale * dt;
                body.transform.position += (Vector3)(body.velocity * dt);
                if (body.velocity.y > 0f) continue;
                // landing: the highest solid top that the body's bottom passed this step, under its box
                float bottom = Bottom(solids);
                foreach (Collider2D solid in ground)
                {
                    solid.Box(out Vector2 min, out Vector2 max);
                    if (bottom < max.y && bottomBefore >= max.y - 0.01f && OverHorizontally(solids, min.x, max.x))
                    {
                        body.transform.position += new Vector3(0f, max.y - bottom, 0f);
                        body.velocity = new Vector2(body.velocity.x, 0f);
                        bottom = max.y;
                    }
                }
            }
            Triggers(bodies);
        }

        static float Bottom(List<Collider2D> solids)
        {
            float bottom = float.MaxValue;
            foreach (Collider2D c in solids) { c.Box(out Vector2 min, out _); bottom = System.Math.Min(bottom, min.y); }
            return bottom;
        }

        static bool OverHorizontally(List<Collider2D> solids, float left, float right)
        {
            return solids.Any(c => { c.Box(out Vector2 min, out Vector2 max); return max.x >= left && min.x <= right; });
        }

        static void Triggers(Dictionary<Collider2D, Rigidbody2D> bodies)
        {
            var meeting = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in bodies.Keys.Where(c => bodies[c] != null))
                foreach (Collider2D b in bodies.Keys)
                {
                    if (a == b || !(a.isTrigger || b.isTrigger) || bodies[b] == bodies[a]) continue;
                    if (bodies[b] != null && b.GetInstanceID() < a.GetInstanceID()) continue;   // a pair of bodies: once
                    if (!a.Box(out Vector2 amin, out Vector2 amax) || !b.Box(out Vector2 bmin, out Vector2 bmax)) continue;
                    if (amax.x >= bmin.x && amin.x <= bmax.x && amax.y >= bmin.y && amin.y <= bmax.y) meeting.Add(Ordered(a, b));
                }
            foreach (var pair in s_meeting.Where(p => !meeting.Contains(p)).ToList())
            {
                s_meeting.Remove(pair);
                if (pair.Item1 && pair.Item2) { Tell(pair.Item1, pair.Item2, "OnTriggerExit2D"); Tell(pair.Item2, pair.Item1, "OnTriggerExit2D"); }
            }
            foreach (var pair in meeting.Where(p => !s_meeting.Contains(p)).ToList())
            {
                if (!pair.Item1.isActiveAndEnabled || !pair.Item2.isActiveAndEnabled) continue;   // gone by an earlier call
                s_meeting.Add(pair);
                Tell(pair.Item1, pair.Item2, "OnTriggerEnter2D");
                if (pair.Item2.isActiveAndEnabled) Tell(pair.Item2, pair.Item1, "OnTriggerEnter2D");
            }
        }

        static (Collider2D, Collider2D) Ordered(Collider2D a, Collider2D b) { return a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a); }

        // the message to the collider's object's scripts, and to its body's object where that is another
        static void Tell(Collider2D self, Collider2D other, string message)
        {
            if (!self.gameObject.activeInHierarchy) return;
            self.gameObject.SendMessage(message, other);
            Rigidbody2D body = self.attachedBody;
            if (body != null && body.gameObject != self.gameObject) body.gameObject.SendMessage(message, other);
        }
    }
}
