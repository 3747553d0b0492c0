/*
 * Implements IConfigToggle with an enabled flag that is set once at construction and read-only
 * afterwards.
 */
namespace Toggling
{
    public class Wizard123SplitTestConfigToggle : IConfigToggle
    {
        public bool IsEnabled { get; }

        public Wizard123SplitTestConfigToggle(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }
    }
}
