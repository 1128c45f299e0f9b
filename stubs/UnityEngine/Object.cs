// Stand-in for the Unity engine's object model, which can't run here: only the members the project
// calls. GameObjects and components live in memory; PlayerLoop drives their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal bool destroyed;

        /// <summary>
        /// As in Unity, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Destroys at once: a GameObject takes its components along, each behaviour gets OnDestroy
        /// and leaves the frames.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;

            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Component component in gameObject.components.ToArray())
                    Destroy(component);
            }

            MonoBehaviour behaviour = obj as MonoBehaviour;
            if (behaviour != null)
            {
                PlayerLoop.Send(behaviour, "OnDestroy");
                PlayerLoop.behaviours.Remove(behaviour);
            }

            Component removed = obj as Component;
            if (removed != null)
                removed.gameObject.components.Remove(removed);

            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; private set; }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds first what the type's [RequireComponent] names and this object lacks, then the
        /// component itself, whose Awake runs at once.
        /// </summary>
        Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes<RequireComponent>(true))
            {
                if (!components.Any(require.type.IsInstanceOfType))
                    AddComponent(require.type);
            }

            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);

            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                PlayerLoop.behaviours.Add(behaviour);
                PlayerLoop.Send(behaviour, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    /// <summary>
    /// Position is kept as given: a child does not follow its parent.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Transform parent { get; set; }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class ScriptableObject : Object
    {
    }
}
