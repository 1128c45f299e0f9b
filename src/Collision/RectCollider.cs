/*
 * Gives a game object an axis-aligned rectangular hit box and enrolls it with CollisionManager in
 * the range of room lists that the box spans. The box's top-left corner is the sibling Position2D
 * and its size is Width by Height. Awake caches Position2D and folds the serialized group arrays
 * into the CollisionTags and CollidesWithTags bit masks, and ChangeTags rebuilds those masks
 * later. Register stores the top-left and bottom-right room indices, and FixedUpdate and the
 * Position setter move the collider between lists whenever a moved box spans different indices, so
 * Unregister removes it from the lists it was last added to. Hits come back through Collision and
 * Beamed, which forward to subscribed callbacks.
 */
using System.Linq;
using UnityEngine;
using Core;
using Core.ConstantTypes;

namespace Core.Collision
{
    [AddComponentMenu("Core/Rect Collider")]
    [RequireComponent(typeof(Position2D))]
    public class RectCollider : MonoBehaviour
    {
        /// <summary>
        /// Serialized group lists. ConvertCollisionTags turns each one into a bit mask, so editing
        /// them has no effect on the masks until it runs.
        /// </summary>
        [SerializeField]
        CollisionGroups[] _collisionGroupTags;

        [SerializeField]
        CollisionGroups[] _collidesWithGroupTags;

        /// <summary>
        /// Room index range the collider was last added to. It is kept so removal targets exactly
        /// those lists even after the box has moved.
        /// </summary>
        Point topLeftRoomIndex;
        Point bottomRightRoomIndex;

        public object Tag
        {
            get;
            set;
        }

        public CollisionTags CollisionTags
        {
            get;
            set;
        }

        public CollisionTags CollidesWithTags
        {
            get;
            set;
        }

        public void ChangeTags(RectCollider copyFromCollider)
        {
            // ToArray copies the source arrays, so later edits to either collider's lists do not
            // reach the other.
            _collisionGroupTags = copyFromCollider._collisionGroupTags.ToArray();
            _collidesWithGroupTags = copyFromCollider._collidesWithGroupTags.ToArray();

            ConvertCollisionTags();
        }

        public void ChangeTags(CollisionGroups[] collisionTags, CollisionGroups[] collidesWithTags)
        {
            // These arrays are stored by reference, so a caller that changes them afterwards
            // changes the lists but not the masks until the next conversion.
            _collisionGroupTags = collisionTags;
            _collidesWithGroupTags = collidesWithTags;

            ConvertCollisionTags();
        }

        void Awake()
        {
            // Position and GetHitBox dereference this cached component. RequireComponent makes
            // Unity add a Position2D alongside this collider.
            position2D = gameObject.GetComponent<Position2D>();

            ConvertCollisionTags();
        }

        void ConvertCollisionTags()
        {
            // Both masks are cleared first so a rebuild drops old bits. A null array leaves its
            // mask at zero, and a duplicate group is harmless because bits are ORed.
            CollisionTags = 0;
            CollidesWithTags = 0;
            if (_collisionGroupTags != null)
            {
                foreach (CollisionGroups groupTag in _collisionGroupTags)
                {
                    CollisionTags |= GetCollisionTag(groupTag);
                }
            }

            if (_collidesWithGroupTags != null)
            {
                foreach (CollisionGroups collidesWithTag in _collidesWithGroupTags)
                {
                    CollidesWithTags |= GetCollisionTag(collidesWithTag);
                }
            }
        }

        /// <summary>
        /// Groups numbered below 32 map to one bit each; for example, group value 3 gives 1
        /// &lt;&lt; 3 = 8. Only values of 32 and above reach the switch, where each composite group
        /// expands to a fixed union of tags, and any other value throws EnumException.
        /// </summary>
        private CollisionTags GetCollisionTag(CollisionGroups group)
        {
            int index = (int)group;

            if (index < 32)
            {
                return (CollisionTags)(1 << index);
            }

            switch (group)
            {
                case CollisionGroups.zCharacters:
                    return CollisionTags.Player | CollisionTags.Enemy;
                case CollisionGroups.zSolidObjects:
                    return CollisionTags.Wall | CollisionTags.PushBlock | CollisionTags.IceBlock | CollisionTags.LockedDoor | 
                        CollisionTags.Crystal | CollisionTags.Torch | CollisionTags.Solid | CollisionTags.TeleportTarget | 
                        CollisionTags.Bomb | CollisionTags.BombWall | CollisionTags.Reserver;
                case CollisionGroups.zSolidForEnemyAndBlocks:
                    return CollisionTags.Door | CollisionTags.Stair | CollisionTags.FireBasin | CollisionTags.Sand |
                        CollisionTags.EnemyOnlyReserver;
                default:
                    throw new EnumException(group);
            }
        }

        public void Register()
        {
            // The flag keeps the collider from being added to the same lists twice.
            if (!IsRegistered)
            {
                IsRegistered = true;

                Rectangle hitBox = GetHitBox();

                // The indices come from the current hit box and are saved for Unregister and for
                // detecting moves.
                CollisionManager.GetListIndices(hitBox, out topLeftRoomIndex, out bottomRightRoomIndex);

                CollisionManager.AddRectCollider(this, topLeftRoomIndex, bottomRightRoomIndex);
            }
        }

        public void Unregister()
        {
            if (IsRegistered)
            {
                IsRegistered = false;

                CollisionManager.RemoveRectCollider(this, topLeftRoomIndex, bottomRightRoomIndex);
            }
        }

        public void FixedUpdate()
        {
            // Only registered colliders are re-bucketed; an unregistered one can move without
            // touching CollisionManager.
            if (IsRegistered)
            {
                Point newTopLeftRoomIndex;
                Point newBottomRightRoomIndex;
                CollisionManager.GetListIndices(GetHitBox(), out newTopLeftRoomIndex, out newBottomRightRoomIndex);

                // The old indices go to RemoveRectCollider before the fields are overwritten
                // inside the AddRectCollider call, so removal hits the lists the collider was
                // added to.
                if (newTopLeftRoomIndex != topLeftRoomIndex || newBottomRightRoomIndex != bottomRightRoomIndex)
                {
                    CollisionManager.RemoveRectCollider(this, topLeftRoomIndex, bottomRightRoomIndex);
                    CollisionManager.AddRectCollider(this, topLeftRoomIndex = newTopLeftRoomIndex, bottomRightRoomIndex = newBottomRightRoomIndex);
                }
            }
        }

        void OnDrawGizmosSelected()
        {
            // The gizmo is half-transparent red when the collider is registered and black
            // otherwise.
            Gizmos.color = new Color(IsRegistered ? 1 : 0, 0, 0, 0.5f);

            // TopRight minus BottomLeft is (Width, Height), so the cube matches the box size.
            Vector3 size = UnityTopRight - UnityBottomLeft;

            Gizmos.DrawCube(UnityCenter, size);
        }

        Position2D position2D;

        public Vector2 Position
        {
            get { return position2D.Position; }
            set 
            { 
                // Re-buckets at once, so the lists match the new position without waiting for the
                // next FixedUpdate.
                position2D.Position = value;

                if (IsRegistered)
                {
                    Point newTopLeftRoomIndex;
                    Point newBottomRightRoomIndex;
                    CollisionManager.GetListIndices(GetHitBox(), out newTopLeftRoomIndex, out newBottomRightRoomIndex);

                    if (newTopLeftRoomIndex != topLeftRoomIndex || newBottomRightRoomIndex != bottomRightRoomIndex)
                    {
                        CollisionManager.RemoveRectCollider(this, topLeftRoomIndex, bottomRightRoomIndex);
                        CollisionManager.AddRectCollider(this, topLeftRoomIndex = newTopLeftRoomIndex, bottomRightRoomIndex = newBottomRightRoomIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Game-space points add Height to y for the bottom edge, so y grows downward. With
        /// Position (2, 3), Width 1 and Height 2, Center is (2.5, 4) and BottomRight is (3, 5).
        /// </summary>
        public Vector2 Center
        {
            get { return Position + new Vector2(Width / 2, Height / 2); }
        }

        public Vector2 CenterTop
        {
            get { return Position + new Vector2(Width / 2, 0); }
        }

        public Vector2 CenterBottom
        {
            get { return Position + new Vector2(Width / 2, Height); }
        }

        public Vector2 CenterLeft
        {
            get { return Position + new Vector2(0, Height / 2); }
        }

        public Vector2 CenterRight
        {
            get { return Position + new Vector2(Width, Height / 2); }
        }

        public Vector2 BottomRight
        {
            get { return Position + new Vector2(Width, Height); }
        }

        public Vector2 BottomLeft
        {
            get { return Position + new Vector2(0, Height); }
        }

        public Vector2 TopLeft
        {
            get { return Position; }
        }

        public Vector2 TopRight
        {
            get { return Position + new Vector2(Width, 0); }
        }

        [SerializeField]
        float _width = 1;
        
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        [SerializeField]
        float _height = 1;

        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Unity-space points start from transform.position and subtract Height, so y grows upward
        /// there.
        /// </summary>
        public Vector3 UnityCenter
        {
            get { return transform.position + new Vector3(Width / 2, -(Height / 2)); }
        }

        public Vector2 UnityTopLeft
        {
            get { return transform.position; }
        }

        public Vector2 UnityTopRight
        {
            get { return (Vector2)transform.position + new Vector2(Width, 0); }
        }

        public Vector2 UnityBottomLeft
        {
            get { return (Vector2)transform.position + new Vector2(0, -Height); }
        }

        public Vector2 UnityBottomRight
        {
            get { return (Vector2)transform.position + new Vector2(Width, -Height); }
        }

        public event CollisionCallback CollisionCallback
        {
            add { collisionCallback += value; }
            remove { collisionCallback -= value; }
        }

        private CollisionCallback collisionCallback;

        /// <summary>
        /// Forwards a hit to subscribers, passing this collider first and the other second. With no
        /// subscribers it does nothing.
        /// </summary>
        internal void Collision(RectCollider other)
        {
            if (collisionCallback != null)
                collisionCallback(this, other);
        }

        public event BeamedCallback BeamedCallback
        {
            add { beamedCallback += value; }
            remove { beamedCallback -= value; }
        }

        private BeamedCallback beamedCallback;

        /// <summary>
        /// Forwards the vector to subscribers, if there are any.
        /// </summary>
        internal void Beamed(Vector2 vector)
        {
            if (beamedCallback != null)
                beamedCallback(vector);
        }

        /// <summary>
        /// True when at least one collision handler is subscribed.
        /// </summary>
        public bool HasCollisionEvent
        {
            get { return collisionCallback != null; }
        }

        [SerializeField]
        bool _canGlideAround = true;

        public bool IsRegistered
        {
            get;
            private set;
        }

        public bool CanGlideAround
        {
            get { return _canGlideAround; }
        }

        /// <summary>
        /// The box is built from Position, which is the Position2D value, not from
        /// transform.position.
        /// </summary>
        public Rectangle GetHitBox()
        {
            return new Rectangle(Position.x, Position.y, _width, _height);
        }

        /// <summary>
        /// Uses the stored size with the given corner in place of the current Position; the
        /// collider itself is not moved.
        /// </summary>
        public Rectangle GetHitBox(Vector2 position)
        {
            return new Rectangle(position.x, position.y, _width, _height);
        }
    }
}
