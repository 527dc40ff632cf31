// Stand-in for UnityEngine's 2D physics: Rigidbody2D, circle and box colliders, Collision2D, and one simple
// fixed step (gravity, forces, drag, overlap tests, push-apart with a restitution-0.5 impulse, trigger/collision messages).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;
        public float mass { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public float drag { get; set; }
        public float gravityScale { get; set; } = 1f;
        public bool isKinematic { get; set; }

        public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
        public void AddForce(Vector2 f, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse) velocity += f / mass;
            else force += f;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Collider2D collider { get; internal set; }
        public Rigidbody2D rigidbody { get; internal set; }
        public Vector2 relativeVelocity { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        /// <summary>
        /// Every contact bounces with this fixed restitution and no friction. Unity takes
        /// bounciness and friction from the colliders' PhysicsMaterial2D, whose default bounciness
        /// is 0.
        /// </summary>
        const float Restitution = 0.5f;

        // pairs touching after the previous step, with whether the contact was a trigger one
        static Dictionary<(Collider2D, Collider2D), bool> contacts = NewContacts();
        static Dictionary<(Collider2D, Collider2D), bool> NewContacts() { return new Dictionary<(Collider2D, Collider2D), bool>(new SamePair()); }
        class SamePair : IEqualityComparer<(Collider2D, Collider2D)>
        {
            public bool Equals((Collider2D, Collider2D) p, (Collider2D, Collider2D) q) { return ReferenceEquals(p.Item1, q.Item1) && ReferenceEquals(p.Item2, q.Item2); }
            public int GetHashCode((Collider2D, Collider2D) p) { return HashCode.Combine(p.Item1.GetHashCode(), p.Item2.GetHashCode()); }
        }

        internal static void Clear() { contacts.Clear(); }

        static bool Dynamic(Rigidbody2D rb) { return rb != null && !rb.isKinematic; }
        static bool Alive(Collider2D c) { return c != null && Engine.IsLive(c.gameObject); }

        internal static void Step(float dt)
        {
            var objects = new List<GameObject>(Engine.Objects);
            foreach (var go in objects)
            {
                var rb = go.GetComponent<Rigidbody2D>();
                if (rb == null) continue;
                // Kinematic bodies never move here, even when their velocity is set; their pending
                // force is still cleared. In Unity, a kinematic Rigidbody2D is still moved each
                // step by its velocity.
                if (!rb.isKinematic)
                {
                    Vector2 v = rb.velocity + gravity * rb.gravityScale * dt + rb.force / rb.mass * dt;
                    v *= 1f / (1f + rb.drag * dt);
                    rb.velocity = v;
                    go.transform.position += (Vector3)(v * dt);
                }
                rb.force = Vector2.zero;
            }

            var colliders = new List<Collider2D>();
            foreach (var go in objects)
                foreach (var c in go.GetComponents<Collider2D>()) if (c.enabled) colliders.Add(c);

            var now = NewContacts();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Alive(a) || !Alive(b)) continue;
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null) continue;
                    if (!Overlap(a, b, out Vector2 normal, out float depth)) continue;
                    var key = (a, b);
                    bool wasTouching = contacts.ContainsKey(key);
                    if (a.isTrigger || b.isTrigger)
                    {
                        now[key] = true;
                        string msg = wasTouching ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                        Engine.SendMessage(a.gameObject, msg, b);
                        Engine.SendMessage(b.gameObject, msg, a);
                    }
                    else if (Dynamic(ra) || Dynamic(rb))
                    {
                        now[key] = false;
                        Vector2 va = ra != null ? ra.velocity : Vector2.zero, vb = rb != null ? rb.velocity : Vector2.zero;
                        Resolve(a, b, ra, rb, normal, depth);
                        string msg = wasTouching ? "OnCollisionStay2D" : "OnCollisionEnter2D";
                        Engine.SendMessage(a.gameObject, msg, new Collision2D { gameObject = b.gameObject, collider = b, rigidbody = rb, relativeVelocity = vb - va });
                        Engine.SendMessage(b.gameObject, msg, new Collision2D { gameObject = a.gameObject, collider = a, rigidbody = ra, relativeVelocity = va - vb });
                    }
                }

            foreach (var kv in contacts)
            {
                var (a, b) = kv.Key;
                if (now.ContainsKey(kv.Key) || !Alive(a) || !Alive(b)) continue;
                if (kv.Value)
                {
                    Engine.SendMessage(a.gameObject, "OnTriggerExit2D", b);
                    Engine.SendMessage(b.gameObject, "OnTriggerExit2D", a);
                }
                else
                {
                    Engine.SendMessage(a.gameObject, "OnCollisionExit2D", new Collision2D { gameObject = b.gameObject, collider = b, rigidbody = b.attachedRigidbody });
                    Engine.SendMessage(b.gameObject, "OnCollisionExit2D", new Collision2D { gameObject = a.gameObject, collider = a, rigidbody = a.attachedRigidbody });
                }
            }
            contacts = now;
        }

        // Separates the two bodies along the normal (by inverse mass) and applies a 1D impulse with restitution.
        static void Resolve(Collider2D a, Collider2D b, Rigidbody2D ra, Rigidbody2D rb, Vector2 n, float depth)
        {
            float ia = Dynamic(ra) ? 1f / ra.mass : 0f, ib = Dynamic(rb) ? 1f / rb.mass : 0f;
            float sum = ia + ib;
            if (sum <= 0) return;
            float push = depth / sum;
            a.transform.position -= (Vector3)(n * push * ia);
            b.transform.position += (Vector3)(n * push * ib);
            Vector2 va = ra != null ? ra.velocity : Vector2.zero, vb = rb != null ? rb.velocity : Vector2.zero;
            float vn = Vector2.Dot(vb - va, n);
            if (vn >= 0) return;
            float j = -(1 + Restitution) * vn / sum;
            if (ia > 0) ra.velocity = va - n * (j * ia);
            if (ib > 0) rb.velocity = vb + n * (j * ib);
        }

        // World-space shape of a collider: centre plus circle radius or box half-size.
        static Vector2 Centre(Collider2D c)
        {
            Vector3 s = c.transform.localScale;
            return (Vector2)c.transform.position + new Vector2(c.offset.x * s.x, c.offset.y * s.y);
        }
        static float Radius(CircleCollider2D c)
        {
            Vector3 s = c.transform.localScale;
            return c.radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
        }
        static Vector2 Half(BoxCollider2D c)
        {
            Vector3 s = c.transform.localScale;
            return new Vector2(c.size.x * Math.Abs(s.x) / 2, c.size.y * Math.Abs(s.y) / 2);
        }

        // True when a and b overlap; normal points from a to b, depth is how far they interpenetrate.
        static bool Overlap(Collider2D a, Collider2D b, out Vector2 normal, out float depth)
        {
            normal = new Vector2(1, 0); depth = 0;
            Vector2 pa = Centre(a), pb = Centre(b);
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
            {
                Vector2 d = pb - pa;
                float dist = d.magnitude, r = Radius(ca) + Radius(cb);
                if (dist >= r) return false;
                if (dist > 1e-6f) normal = d / dist;
                depth = r - dist;
                return true;
            }
            // Boxes are tested as axis-aligned rectangles, so transform rotation is ignored.
            // Unity's BoxCollider2D rotates with its transform. For example, two boxes with
            // half-sizes 0.5 whose centres are 0.8 apart on x and 0.2 apart on y give px 0.2 and
            // py 0.8, so they are pushed apart along x by depth 0.2.
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
            {
                Vector2 ha = Half(ba), hb = Half(bb), d = pb - pa;
                float px = ha.x + hb.x - Math.Abs(d.x), py = ha.y + hb.y - Math.Abs(d.y);
                if (px <= 0 || py <= 0) return false;
                if (px < py) { normal = new Vector2(d.x < 0 ? -1 : 1, 0); depth = px; }
                else { normal = new Vector2(0, d.y < 0 ? -1 : 1); depth = py; }
                return true;
            }
            if (a is CircleCollider2D c1 && b is BoxCollider2D b1)
                return CircleBox(pa, Radius(c1), pb, Half(b1), out normal, out depth);
            if (a is BoxCollider2D b2 && b is CircleCollider2D c2)
            {
                bool hit = CircleBox(pb, Radius(c2), pa, Half(b2), out normal, out depth);
                normal = -normal;
                return hit;
            }
            return false;
        }

        // normal points from the circle to the box
        static bool CircleBox(Vector2 c, float r, Vector2 box, Vector2 half, out Vector2 normal, out float depth)
        {
            normal = new Vector2(1, 0); depth = 0;
            Vector2 d = c - box;
            var closest = new Vector2(Mathf.Clamp(d.x, -half.x, half.x), Mathf.Clamp(d.y, -half.y, half.y));
            bool inside = closest.x == d.x && closest.y == d.y;
            if (!inside)
            {
                Vector2 gap = closest - d;
                float dist = gap.magnitude;
                if (dist >= r) return false;
                normal = gap / dist;
                depth = r - dist;
                return true;
            }
            // centre inside the box: leave by the nearest side
            float px = half.x - Math.Abs(d.x), py = half.y - Math.Abs(d.y);
            if (px < py) { normal = new Vector2(d.x < 0 ? 1 : -1, 0); depth = px + r; }
            else { normal = new Vector2(0, d.y < 0 ? 1 : -1); depth = py + r; }
            return true;
        }
    }
}
