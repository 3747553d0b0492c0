/*
 * Exposes a single flag saying whether a toggle is switched on.
 */
namespace Toggling
{
    public interface IConfigToggle
    {
        bool IsEnabled { get; }
    }
}
