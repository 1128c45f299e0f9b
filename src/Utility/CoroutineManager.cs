using System.Collections;
using System.Collections.Generic;

namespace Core.Utility
{
    /// <summary>
    /// Runs coroutines, one step a Tick: yield return null waits a frame, and a yielded IEnumerator
    /// runs to its end before the routine that yielded it goes on.
    /// </summary>
    public class CoroutineManager : IUpdatable
    {
        /// <summary>
        /// The manager that CoreSetup made last; StartCoroutine hands routines to it.
        /// </summary>
        static CoroutineManager instance;

        /// <summary>
        /// Each running routine is a stack, with the innermost yielded IEnumerator on top.
        /// </summary>
        readonly List<Stack<IEnumerator>> routines = new List<Stack<IEnumerator>>();

        public CoroutineManager()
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

        public static void StartCoroutine(IEnumerator routine)
        {
            var stack = new Stack<IEnumerator>();
            stack.Push(routine);
            instance.routines.Add(stack);
        }

        public void Initialize()
        {
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// Routines started during the Tick take their first step in it too.
        /// </summary>
        public void Tick()
        {
            for (int i = 0; i < routines.Count; i++)
            {
                if (!Step(routines[i]))
                    routines.RemoveAt(i--);
            }
        }

        /// <summary>
        /// Moves the routine on to its next wait; false once it has ended.
        /// </summary>
        static bool Step(Stack<IEnumerator> routine)
        {
            while (routine.Count > 0)
            {
                IEnumerator current = routine.Peek();

                if (!current.MoveNext())
                    routine.Pop();
                else if (current.Current is IEnumerator)
                    routine.Push((IEnumerator)current.Current);
                else
                    return true;
            }

            return false;
        }

        public void LateTick()
        {
        }
    }
}
