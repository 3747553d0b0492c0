/*
 * The outer class holds only a nested FirstStartEvent, whose single read-only property is the
 * SplitTestGroup given at construction.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
    public class TopRightCornerLogoEvents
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
