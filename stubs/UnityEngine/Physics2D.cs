// Stand-in for Unity's 2D physics: Rigidbody2D, Collider2D, BoxCollider2D, LayerMask and the Physics2D queries.
// There is no physics engine: a body keeps its values (nothing moves it), and a query
// answers from the colliders of the scene whose box (its size scaled by the object's scale, rotation left aside) meets the point or circle.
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
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override bool Overlaps(Vector2 center, float radius)
        {
            Vector3 scale = transform.lossyScale;
            Vector2 middle = (Vector2)transform.position + Vector2.Scale(offset, scale);
            float halfX = Mathf.Abs(size.x * scale.x) / 2f, halfY = Mathf.Abs(size.y * scale.y) / 2f;
            // the box's nearest point to the circle's center
            var nearest = new Vector2(Mathf.Clamp(center.x, middle.x - halfX, middle.x + halfX), Mathf.Clamp(center.y, middle.y - halfY, middle.y + halfY));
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

        static IEnumerable<Collider2D> Found(Vector2 center, float radius, int layerMask)
        {
            return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled && c.Overlaps(center, radius));
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) { return Found(point, radius, layerMask).FirstOrDefault(); }
        public static Collider2D[] OverlapPointAll(Vector2 point) { return OverlapPointAll(point, DefaultRaycastLayers); }
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask) { return Found(point, 0f, layerMask).ToArray(); }
    }
}
