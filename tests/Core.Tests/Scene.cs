using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Core;
using UnityEngine;
using Xunit;

// UpdateManager is a static singleton: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Tests
{
    /// <summary>
    /// A scene as the engine loads it: a GameObject with UpdateManager and CoreSetup, one frame run
    /// so that CoreSetup has handed over its systems. Errors logged meanwhile are kept.
    /// </summary>
    sealed class Scene : IDisposable
    {
        readonly List<GameObject> made = new List<GameObject>();
        readonly StringWriter errors = new StringWriter();
        readonly TextWriter oldError = Console.Error;

        public Scene()
        {
            Console.SetError(errors);
            GameObject core = Make("Core");
            core.AddComponent<UpdateManager>();
            core.AddComponent<CoreSetup>();
            Frame();
        }

        public string Errors
        {
            get { return errors.ToString(); }
        }

        public GameObject Make(string name)
        {
            var gameObject = new GameObject(name);
            made.Add(gameObject);
            return gameObject;
        }

        public void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
                PlayerLoop.RunFrame(1f / 60);
        }

        /// <summary>
        /// Lets real time run on the layer clocks, then runs a frame.
        /// </summary>
        public void FrameAfter(int milliseconds)
        {
            Thread.Sleep(milliseconds);
            Frame();
        }

        public void Dispose()
        {
            foreach (GameObject gameObject in made)
                UnityEngine.Object.Destroy(gameObject);
            Console.SetError(oldError);
        }
    }

    /// <summary>
    /// Writes what UpdateManager calls on it into a shared log.
    /// </summary>
    sealed class Item : IUpdatable
    {
        readonly string name;
        readonly List<string> log;

        public Item(string name, List<string> log, int updateOrder = 0, int startOrder = 0)
        {
            this.name = name;
            this.log = log;
            UpdateOrder = updateOrder;
            StartOrder = startOrder;
        }

        public int UpdateOrder { get; private set; }
        public int StartOrder { get; private set; }
        public bool Throws { get; set; }

        public void Initialize() { log.Add("Initialize " + name); }
        public void Cleanup() { log.Add("Cleanup " + name); }
        public void LateTick() { log.Add("LateTick " + name); }

        public void Tick()
        {
            log.Add("Tick " + name);
            if (Throws)
                throw new InvalidOperationException(name + " failed");
        }
    }
}
