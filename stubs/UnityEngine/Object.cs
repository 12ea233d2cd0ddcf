// Stand-in for Unity's Object: only the members the game's data layer calls.
namespace UnityEngine
{
    public class Object
    {
        /// <summary>Unity keeps the object across scene loads; there are no scenes here, so nothing happens.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>Takes a GameObject out of play: its components no longer get messages.</summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
                MonoBehaviour.live.RemoveAll(c => c.gameObject == go);
            else if (obj is MonoBehaviour)
                MonoBehaviour.live.Remove((MonoBehaviour)obj);
        }
    }
}
