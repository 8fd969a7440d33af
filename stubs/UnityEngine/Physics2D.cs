// Stand-in of the Unity engine, for running this game's scripts outside Unity: 2D physics, seen from above,
// with every collider a circle around its transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // Mass 1, over one step.
        public void AddForce(Vector2 force)
        {
            velocity += force * Time.deltaTime;
        }
    }

    public class Collider2D : Component
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public struct LayerMask
    {
        // Unity's built-in layers; a new name takes the next free user layer, from 8 on.
        static readonly Dictionary<string, int> layers = new Dictionary<string, int> { ["Default"] = 0, ["TransparentFX"] = 1, ["Ignore Raycast"] = 2, ["Water"] = 4, ["UI"] = 5 };

        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public static int GetMask(params string[] layerNames)
        {
            return layerNames.Aggregate(0, (mask, name) => mask | 1 << NameToLayer(name));
        }

        public static int NameToLayer(string layerName)
        {
            // An unknown name gets a new layer here (8, then 9 and on), where Unity returns -1 and
            // GetMask leaves that name out.
            if (!layers.TryGetValue(layerName, out int layer))
            {
                layer = layers[layerName] = 3 + layers.Count;
            }
            return layer;
        }
    }

    public static class Physics2D
    {
        internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2)
        {
            ignored.Add((collider1, collider2));
        }

        // The nearest collider on the layers that the ray meets within distance.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            float length = Vector3.Distance(direction, Vector3.zero);
            Vector2 d = length > 0 ? direction * (1 / length) : direction;
            RaycastHit2D nearest = default;
            foreach (CircleCollider2D circle in Object.FindObjectsOfType<CircleCollider2D>())
            {
                Vector2 m = origin - (Vector2)circle.transform.position;
                float b = m.x * d.x + m.y * d.y;
                float room = b * b - (m.x * m.x + m.y * m.y - circle.radius * circle.radius);
                if ((layerMask & 1 << circle.gameObject.layer) == 0 || room < 0)
                {
                    continue;
                }
                float root = (float)Math.Sqrt(room);
                float along = Math.Max(0, -b - root);
                if (-b + root >= 0 && along <= distance)
                {
                    distance = along;
                    nearest.collider = circle;
                }
            }
            return nearest;
        }

        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            return Raycast(start, end - start, Vector3.Distance(start, end), layerMask);
        }

        // Bodies move by their velocity; colliders that begin to overlap, one of them on a body, get OnTriggerEnter2D.
        internal static void Step()
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                // Only velocity moves a body: there is no gravity or drag, unlike a default Unity
                // Rigidbody2D, which falls under gravity.
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            CircleCollider2D[] circles = Object.FindObjectsOfType<CircleCollider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < circles.Length; i++)
            {
                for (int j = i + 1; j < circles.Length; j++)
                {
                    CircleCollider2D a = circles[i], b = circles[j];
                    if (a.gameObject == b.gameObject || ignored.Contains((a, b)) || ignored.Contains((b, a))
                        || a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null
                        || Vector3.Distance((Vector2)a.transform.position, (Vector2)b.transform.position) >= a.radius + b.radius)
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                    {
                        continue;
                    }
                    Touch(a, b);
                    Touch(b, a);
                }
            }
            // Pairs that stop overlapping are dropped silently: no OnTriggerExit2D or
            // OnTriggerStay2D is sent, and colliders never block each other, unlike Unity.
            touching = now;
        }

        static void Touch(Collider2D own, Collider2D other)
        {
            foreach (MonoBehaviour behaviour in own.gameObject.components.OfType<MonoBehaviour>())
            {
                Engine.Send(behaviour, "OnTriggerEnter2D", other);
            }
        }
    }
}
