// Stand-in for Unity's Application: the folders and names are set by whoever runs the program.
namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath;
        public static string temporaryCachePath;
        public static string companyName;
        public static string productName;

        /// <summary>Sends OnApplicationQuit to every live component, as Unity does on quit.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour component in MonoBehaviour.live.ToArray())
                component.SendMessage("OnApplicationQuit");
        }
    }
}
