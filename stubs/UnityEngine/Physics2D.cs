// A plain stand-in for the Unity engine's 2D physics: boxes that do not turn, gravity, stops, and contact messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1, gravityScale = 1;
        public Vector2 position => transform.position;
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force / mass;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size, offset;
        public bool isTrigger;

        /// <summary>
        /// The box ignores rotation and scale, unlike Unity's colliders.
        /// </summary>
        internal (Vector2 lo, Vector2 hi) Box()
        {
            var centre = (Vector2)transform.position + offset;
            return (centre - size / 2, centre + size / 2);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public struct LayerMask
    {
        // Unity's tag manager: the layers' names, which the example fills.
        public static string[] names = new string[32];
        /// <summary>
        /// Unlike Unity, which leaves out unknown names, a name not in names shifts by -1 and sets
        /// bit 31, and a name given twice is added twice.
        /// </summary>
        public static int GetMask(params string[] layerNames) => layerNames.Sum(n => 1 << Array.IndexOf(names, n));
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        static List<Collider2D> All() =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).ToList();

        static bool Overlap((Vector2 lo, Vector2 hi) a, (Vector2 lo, Vector2 hi) b, float margin) =>
            a.lo.x < b.hi.x + margin && b.lo.x < a.hi.x + margin && a.lo.y < b.hi.y + margin && b.lo.y < a.hi.y + margin;

        /// <summary>
        /// The angle is ignored here; Unity turns the box by it.
        /// </summary>
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle) =>
            All().Where(c => Overlap(c.Box(), (point - size / 2, point + size / 2), 0)).ToArray();

        // The nearest box on the mask's layers along the ray; one that holds the origin is at distance 0.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D { distance = distance };
            foreach (var c in All().Where(c => (layerMask >> c.gameObject.layer & 1) != 0))
            {
                var (lo, hi) = c.Box();
                float near = 0, far = distance;
                for (int a = 0; a < 2; a++)
                {
                    if (direction[a] == 0)
                    {
                        if (origin[a] < lo[a] || origin[a] > hi[a]) near = float.MaxValue;
                        continue;
                    }
                    float p = (lo[a] - origin[a]) / direction[a], q = (hi[a] - origin[a]) / direction[a];
                    near = Math.Max(near, Math.Min(p, q));
                    far = Math.Min(far, Math.Max(p, q));
                }
                if (near <= far && (hit.collider == null || near < hit.distance)) hit = new RaycastHit2D { collider = c, distance = near };
            }
            return hit;
        }

        // One step, after FixedUpdate: gravity, moves that stop against solid boxes, then the contact messages.
        internal static void Simulate()
        {
            float dt = Time.fixedDeltaTime;
            var solid = All().Where(c => !c.isTrigger).ToList();
            // Unlike Unity's solver, each body moves alone against all other solid boxes as if
            // they were fixed, with no mass, bounce or friction, and stops dead on the blocked
            // axis.
            foreach (var body in All().Select(c => c.GetComponent<Rigidbody2D>()).Where(b => b != null).Distinct().ToList())
            {
                body.velocity += gravity * (body.gravityScale * dt);
                for (int a = 0; a < 2; a++)
                {
                    float move = body.velocity[a] * dt;
                    if (move == 0) continue;
                    Shift(body, a, move);
                    foreach (var mine in solid.Where(c => c.gameObject == body.gameObject))
                        foreach (var other in solid.Where(c => c.gameObject != body.gameObject))
                        {
                            var (m, o) = (mine.Box(), other.Box());
                            if (!Overlap(m, o, -1e-4f)) continue;
                            Shift(body, a, move > 0 ? o.lo[a] - m.hi[a] : o.hi[a] - m.lo[a]);
                            var v = body.velocity;
                            v[a] = 0;
                            body.velocity = v;
                        }
                }
            }

            var all = All();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    var (a, b) = (all[i], all[j]);
                    if (a.gameObject != b.gameObject && (a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null)
                        && Overlap(a.Box(), b.Box(), 0.01f))
                        now.Add((a, b));
                }
            foreach (var pair in now.Except(contacts).ToList()) Tell(pair, "Enter2D");
            foreach (var pair in contacts.Except(now).ToList()) Tell(pair, "Exit2D");
            contacts = now;
        }

        static void Shift(Rigidbody2D body, int axis, float by)
        {
            var p = body.transform.position;
            if (axis == 0) p.x += by; else p.y += by;
            body.transform.position = p;
        }

        static void Tell((Collider2D a, Collider2D b) pair, string when)
        {
            bool trigger = pair.a.isTrigger || pair.b.isTrigger;
            foreach (var (me, other) in new[] { pair, (pair.b, pair.a) })
                if (me.gameObject.activeInHierarchy)
                    foreach (var m in me.gameObject.components.OfType<MonoBehaviour>().ToList())
                        Engine.Send(m, (trigger ? "OnTrigger" : "OnCollision") + when, trigger ? other : new Collision2D { gameObject = other.gameObject });
        }
    }
}
