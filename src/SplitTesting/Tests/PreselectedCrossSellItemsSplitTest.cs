/*
 * Declares the preselected cross-sell test, whose groups choose between one preselected item and
 * none; CurrentGroup is null until Init sets it, normally through SplitTests.Add.
 */
using System.Collections.Generic;

namespace SplitTesting.Tests
{
    public class PreselectedCrossSellItemsSplitTest : ISplitTest
    {
        public class Groups
        {
            /// <summary>
            /// Shared statics, compared by reference since SplitTestGroup has no equality override.
            /// </summary>
            public static SplitTestGroup OnePreselected = new SplitTestGroup("OnePreselected");
            public static SplitTestGroup NonePreselected = new SplitTestGroup("NonePreselected");
        }

        public SplitTestGroup CurrentGroup { get; private set; }

        public void Init(SplitTestGroup currentGroup)
        {
            CurrentGroup = currentGroup;
        }

        public string Identifier { get; } = "PreselectedCrossSellItems";
        public string StorageKey { get; } = "preselectedCrossSellItems";
        public string PaymentParametersIdentifier { get; } = "PreselectedCrossSellItems";

        /// <summary>
        /// OnePreselected is listed first, so it is the group the example program assigns.
        /// </summary>
        public IEnumerable<SplitTestGroup> TestGroups { get; } = new SplitTestGroup[] { Groups.OnePreselected, Groups.NonePreselected };
    }
}
