/*
 * Checks CollisionManager through colliders built in a Scene. It covers which side of a pair hears
 * a collision, that a pair is raised once a frame, what moving and unregistering change, and how
 * ChangeTags turns groups into tag bits. Each collider's callback adds "self hits other" to a
 * shared list, and the tests compare that list.
 */
using System.Collections.Generic;
using Core.Collision;
using UnityEngine;
using Xunit;

namespace Core.Tests
{
    public class CollisionTests
    {
        /// <summary>
        /// Tags and position are set before Register, in the same order as Program's MakeEntity.
        /// The collider sits on the named object itself, so gameObject.name gives the name passed
        /// in.
        /// </summary>
        static RectCollider Collider(Scene scene, string name, Vector2 position,
            CollisionGroups[] groups, CollisionGroups[] collidesWith, List<string> heard)
        {
            RectCollider collider = scene.Make(name).AddComponent<RectCollider>();
            collider.ChangeTags(groups, collidesWith);
            collider.Position = position;
            collider.CollisionCallback += (self, other) => heard.Add(self.gameObject.name + " hits " + other.gameObject.name);
            collider.Register();
            return collider;
        }

        [Fact]
        public void OnlyTheSideWhoseTagsMeetHearsOncePerFrame()
        {
            using (var scene = new Scene())
            {
                var heard = new List<string>();
                // Both boxes straddle the line between rooms 0 and 1, so they share two rooms.
                Collider(scene, "a", new Vector2(7.5f, 0), new[] { CollisionGroups.Player },
                    new[] { CollisionGroups.Enemy }, heard);
                Collider(scene, "b", new Vector2(7.8f, 0.5f), new[] { CollisionGroups.Enemy },
                    new[] { CollisionGroups.Wall }, heard);

                scene.Frame(2);

                // a collides with Enemy, which b carries, so a hears; b collides only with Wall,
                // so it stays silent. Two frames give two lines and not four, because the pair set
                // in CollisionManager.Tick drops the repeat from the second shared room.
                Assert.Equal(new[] { "a hits b", "a hits b" }, heard);
                Assert.Equal("", scene.Errors);
            }
        }

        [Fact]
        public void NoEventOnceApartOrUnregisteredAndAMovedColliderIsFoundInItsNewRoom()
        {
            using (var scene = new Scene())
            {
                var heard = new List<string>();
                RectCollider a = Collider(scene, "a", Vector2.zero, new[] { CollisionGroups.Player },
                    new[] { CollisionGroups.Enemy }, heard);
                RectCollider b = Collider(scene, "b", new Vector2(0.5f, 0.5f), new[] { CollisionGroups.Enemy },
                    new CollisionGroups[0], heard);
                // The wall shares a's spot but carries Wall, which neither a nor b collides with,
                // so it adds no event.
                Collider(scene, "wall", Vector2.zero, new[] { CollisionGroups.Wall },
                    new CollisionGroups[0], heard);

                scene.Frame();
                Assert.Equal(new[] { "a hits b" }, heard);

                b.Position = new Vector2(3, 3);
                scene.Frame();
                Assert.Single(heard);

                // Far from where they began, the two meet again, so each moved collider is found
                // where it now stands.
                b.Position = new Vector2(40, 40);
                a.Position = new Vector2(40.5f, 40);
                scene.Frame();
                Assert.Equal(2, heard.Count);

                a.Unregister();
                scene.Frame();
                Assert.Equal(2, heard.Count);
            }
        }

        [Fact]
        public void CompositeGroupsExpandAndOtherValuesThrow()
        {
            using (var scene = new Scene())
            {
                RectCollider collider = scene.Make("c").AddComponent<RectCollider>();
                collider.ChangeTags(new[] { CollisionGroups.zCharacters },
                    new[] { CollisionGroups.zSolidForEnemyAndBlocks, CollisionGroups.Bomb });

                // zCharacters stands for Player and Enemy. zSolidForEnemyAndBlocks stands for the
                // five tags from Door to EnemyOnlyReserver, and the single group Bomb adds its own
                // bit.
                Assert.Equal(CollisionTags.Player | CollisionTags.Enemy, collider.CollisionTags);
                Assert.Equal(CollisionTags.Door | CollisionTags.Stair | CollisionTags.FireBasin |
                    CollisionTags.Sand | CollisionTags.EnemyOnlyReserver | CollisionTags.Bomb,
                    collider.CollidesWithTags);
                // 40 is neither a single group below 32 nor one of the composites 32 to 34, so
                // ChangeTags throws.
                Assert.Throws<EnumException>(() =>
                    collider.ChangeTags(new[] { (CollisionGroups)40 }, new CollisionGroups[0]));
            }
        }
    }
}
