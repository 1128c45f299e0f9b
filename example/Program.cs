// Plays the host's part: Unity would load a scene and run its frames; here the scene is built in
// code and PlayerLoop runs the frames.
using System;
using System.Threading;
using Core;
using Core.Collision;
using Core.Utility;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Walks the player toward the enemy each Tick until it stands on it.
    /// </summary>
    class Walker : IUpdatable
    {
        const float Speed = 18;

        readonly RectCollider player;
        readonly RectCollider enemy;

        public Walker(RectCollider player, RectCollider enemy)
        {
            this.player = player;
            this.enemy = enemy;
        }

        public int UpdateOrder
        {
            get { return Constants.UpdateOrder.Player; }
        }

        public int StartOrder
        {
            get { return 0; }
        }

        public void Initialize()
        {
        }

        public void Cleanup()
        {
        }

        public void Tick()
        {
            if (player.Position.x < enemy.Position.x)
            {
                float x = Math.Min(enemy.Position.x, player.Position.x + Speed * Constants.Elapsed);
                player.Position = new Vector2(x, player.Position.y);
                Console.WriteLine("  Player walks to " + player.Position);
            }
        }

        public void LateTick()
        {
        }
    }

    static class Program
    {
        /// <summary>
        /// An entity with a child that holds its collider.
        /// </summary>
        static RectCollider MakeEntity(string name, Vector2 position, CollisionGroups group, params CollisionGroups[] collidesWith)
        {
            var child = new GameObject(name + " collider");
            child.transform.parent = new GameObject(name).transform;

            RectCollider collider = child.AddComponent<RectCollider>();
            collider.ChangeTags(new[] { group }, collidesWith);
            collider.Position = position;
            collider.Register();
            return collider;
        }

        static void Main()
        {
            var core = new GameObject("Core");
            core.AddComponent<UpdateManager>();
            core.AddComponent<CoreSetup>();
            core.AddComponent<Platform>();

            // The first frame starts the scene: CoreSetup hands UpdateManager its systems.
            PlayerLoop.RunFrame(1f / 60);
            Console.WriteLine("Platform: " + Platform.Current);

            RectCollider player = MakeEntity("Player", new Vector2(0, 2), CollisionGroups.Player, CollisionGroups.Enemy);
            RectCollider enemy = MakeEntity("Enemy", new Vector2(7, 2), CollisionGroups.Enemy);
            player.CollisionCallback += (collider, other) => Console.WriteLine("  " +
                collider.transform.parent.gameObject.name + " meets " + other.transform.parent.gameObject.name);

            UpdateManager.Add(new Walker(player, enemy));
            CoroutineManager.StartCoroutine(Coroutines.DoActionForTime(0.25f,
                percent => Console.WriteLine("  Coroutine at {0:P0}", percent)));

            for (int frame = 1; frame <= 30; frame++)
            {
                Console.WriteLine("Frame " + frame);
                PlayerLoop.RunFrame(1f / 60);
                Thread.Sleep(16);
            }
        }
    }
}
