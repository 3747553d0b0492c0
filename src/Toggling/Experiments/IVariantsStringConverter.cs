/*
 * Turns a variant into a storable string and back again.
 */
namespace Toggling.Experiments
{
    public interface IVariantsStringConverter<TVariant>
    {
        string ConvertToString(TVariant variant);

        TVariant ConvertFromString(string value);
    }
}
