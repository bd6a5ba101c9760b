// Stand-in for the Unity engine's 2D physics: box colliders, rays, trigger messages and rigidbodies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    /// <summary>
    /// An axis-aligned box of the given size around its transform.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position { get => transform.position; set => transform.position = value; }

        public void MovePosition(Vector2 position)
        {
            this.position = position;
        }
    }

    public static class Physics2D
    {
        public static bool queriesStartInColliders = true;
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        static List<BoxCollider2D> Boxes()
        {
            return GameObject.scene.Where(found => found.activeSelf).SelectMany(found => found.components).OfType<BoxCollider2D>().ToList();
        }

        /// <summary>
        /// The nearest box that the ray meets within distance, on a layer in layerMask.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var nearest = new RaycastHit2D();
            foreach (var box in Boxes().Where(box => (layerMask & 1 << box.gameObject.layer) != 0))
            {
                Vector2 center = box.transform.position;
                float enter = 0, exit = distance;
                Slab(origin.x, direction.x, center.x, box.size.x, ref enter, ref exit);
                Slab(origin.y, direction.y, center.y, box.size.y, ref enter, ref exit);
                // A ray that starts inside a box meets it at once.
                if (enter <= exit && (enter > 0 || queriesStartInColliders))
                {
                    nearest = new RaycastHit2D { collider = box, point = origin + direction * enter };
                    distance = enter;
                }
            }
            return nearest;
        }

        static void Slab(float origin, float direction, float center, float size, ref float enter, ref float exit)
        {
            var low = center - size / 2 - origin;
            var high = center + size / 2 - origin;
            if (direction == 0)
            {
                // A ray along the other axis meets the box only between its sides.
                if (low > 0 || high < 0)
                {
                    exit = -1;
                }
                return;
            }
            enter = Math.Max(enter, Math.Min(low / direction, high / direction));
            exit = Math.Min(exit, Math.Max(low / direction, high / direction));
        }

        /// <summary>
        /// Sends OnTriggerEnter2D to both objects when two boxes start to overlap and one is a trigger.
        /// </summary>
        internal static void SendTriggers()
        {
            var boxes = Boxes();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (var i = 0; i < boxes.Count; i++)
            {
                for (var j = i + 1; j < boxes.Count; j++)
                {
                    Vector2 a = boxes[i].transform.position, b = boxes[j].transform.position;
                    if ((boxes[i].isTrigger || boxes[j].isTrigger)
                        && Math.Abs(a.x - b.x) < (boxes[i].size.x + boxes[j].size.x) / 2
                        && Math.Abs(a.y - b.y) < (boxes[i].size.y + boxes[j].size.y) / 2)
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            foreach (var (a, b) in now.Except(touching).ToList())
            {
                if (a.gameObject.live && b.gameObject.live)
                {
                    a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    b.gameObject.SendMessage("OnTriggerEnter2D", a);
                }
            }
            touching = now;
        }
    }
}
