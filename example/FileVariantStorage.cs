using System.IO;
using Toggling.Experiments;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's settings: each key is a file in the working folder.
    /// </summary>
    public class FileVariantStorage : IVariantStorage
    {
        public string Load(string key)
        {
            return File.Exists(key + ".variant") ? File.ReadAllText(key + ".variant") : null;
        }

        public void Save(string key, string value)
        {
            File.WriteAllText(key + ".variant", value);
        }
    }
}
