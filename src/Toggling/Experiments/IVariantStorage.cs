namespace Toggling.Experiments
{
    public interface IVariantStorage
    {
        /// <summary>
        /// The value saved under the key, or null when nothing is stored.
        /// </summary>
        string Load(string key);

        void Save(string key, string value);
    }
}
