// Stand-in for Unity's MonoBehaviour: coroutines run at once, to their end.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Object
    {
        internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>Runs the coroutine to its end, running each IEnumerator that it yields in turn.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                IEnumerator inner = routine.Current as IEnumerator;
                if (inner != null)
                    StartCoroutine(inner);
            }
        }

        /// <summary>Calls the component's own method of that name, public or not, if it has one.</summary>
        internal void SendMessage(string name)
        {
            MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(this, null);
        }
    }
}
