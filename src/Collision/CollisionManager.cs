using System.Collections.Generic;
using Core.ConstantTypes;

namespace Core.Collision
{
    /// <summary>
    /// Files colliders in rooms, the cells of a fixed grid in game units, and each frame raises the
    /// collisions between colliders that share a room.
    /// </summary>
    public class CollisionManager : IUpdatable
    {
        /// <summary>
        /// The side of a room in game units.
        /// </summary>
        public const float RoomSize = 8;

        /// <summary>
        /// The manager that CoreSetup made last; the static members file colliders with it.
        /// </summary>
        static CollisionManager instance;

        readonly Dictionary<Point, List<RectCollider>> rooms =
            new Dictionary<Point, List<RectCollider>>(PointComparer.Comparer);

        public CollisionManager()
        {
            instance = this;
        }

        public int UpdateOrder
        {
            get { return 0; }
        }

        public int StartOrder
        {
            get { return 0; }
        }

        /// <summary>
        /// The range of rooms the hit box spans.
        /// </summary>
        public static void GetListIndices(Rectangle hitBox, out Point topLeft, out Point bottomRight)
        {
            topLeft = new Point(RoomIndex(hitBox.X), RoomIndex(hitBox.Y));
            bottomRight = new Point(RoomIndex(hitBox.X + hitBox.Width), RoomIndex(hitBox.Y + hitBox.Height));
        }

        static int RoomIndex(float position)
        {
            return (int)System.Math.Floor(position / RoomSize);
        }

        public static void AddRectCollider(RectCollider collider, Point topLeft, Point bottomRight)
        {
            for (int x = topLeft.X; x <= bottomRight.X; x++)
            {
                for (int y = topLeft.Y; y <= bottomRight.Y; y++)
                {
                    List<RectCollider> room;
                    if (!instance.rooms.TryGetValue(new Point(x, y), out room))
                        instance.rooms.Add(new Point(x, y), room = new List<RectCollider>());

                    room.Add(collider);
                }
            }
        }

        public static void RemoveRectCollider(RectCollider collider, Point topLeft, Point bottomRight)
        {
            for (int x = topLeft.X; x <= bottomRight.X; x++)
            {
                for (int y = topLeft.Y; y <= bottomRight.Y; y++)
                {
                    List<RectCollider> room;
                    if (instance.rooms.TryGetValue(new Point(x, y), out room))
                        room.Remove(collider);
                }
            }
        }

        public void Initialize()
        {
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// Gathers every event first and resolves them after, since a handler may move or
        /// unregister a collider. A pair that shares several rooms counts once.
        /// </summary>
        public void Tick()
        {
            var pairs = new HashSet<KeyValuePair<RectCollider, RectCollider>>();
            var events = new List<CollisionEvent>();

            foreach (List<RectCollider> room in rooms.Values)
            {
                foreach (RectCollider one in room)
                {
                    if (!one.HasCollisionEvent)
                        continue;

                    foreach (RectCollider two in room)
                    {
                        if (one != two && (one.CollidesWithTags & two.CollisionTags) != 0 &&
                            Overlaps(one.GetHitBox(), two.GetHitBox()) &&
                            pairs.Add(new KeyValuePair<RectCollider, RectCollider>(one, two)))
                        {
                            events.Add(new CollisionEvent(one, two));
                        }
                    }
                }
            }

            foreach (CollisionEvent collisionEvent in events)
                collisionEvent.Resolve();
        }

        static bool Overlaps(Rectangle a, Rectangle b)
        {
            return a.X < b.X + b.Width && b.X < a.X + a.Width &&
                a.Y < b.Y + b.Height && b.Y < a.Y + a.Height;
        }

        public void LateTick()
        {
        }
    }
}
