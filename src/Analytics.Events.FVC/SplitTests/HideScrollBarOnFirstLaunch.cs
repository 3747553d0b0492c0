/*
 * The outer class only acts as a container for a nested FirstStartEvent, which keeps the
 * SplitTestGroup passed to its constructor.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
    public class HideScrollBarOnFirstLaunch
    {
        public class FirstStartEvent : IEvent
        {
            public FirstStartEvent(SplitTestGroup group)
            {
                Group = group;
            }

            public SplitTestGroup Group { get; }
        }
    }
}
