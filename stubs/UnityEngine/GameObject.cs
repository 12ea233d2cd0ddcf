// Stand-in for Unity's GameObject: a holder of components with its own Transform.

namespace UnityEngine
{
    public class GameObject : Object
    {
        public readonly Transform transform;

        public GameObject()
        {
            transform = new Transform();
        }

        /// <summary>Creates the component on this object and sends it Awake, as Unity does.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            MonoBehaviour.live.Add(component);
            component.SendMessage("Awake");
            return component;
        }
    }

    public class Transform
    {
        public Transform parent;

        /// <summary>The topmost transform of the hierarchy; itself when it has no parent.</summary>
        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }
    }
}
