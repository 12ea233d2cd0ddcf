// Stand-in for Unity's Resources and TextAsset: files in the Resources folder beside the program.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The file of that name, whatever its extension, as a TextAsset; null where there is none.</summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            string dir = Path.Combine(folder, Path.GetDirectoryName(path));
            if (!Directory.Exists(dir))
                return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
            return files.Length == 0 ? null : new TextAsset(File.ReadAllBytes(files[0]));
        }
    }

    public class TextAsset : Object
    {
        public readonly byte[] bytes;

        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }
    }

    public class PropertyAttribute : Attribute
    {
    }
}
