/*
 * Declares the advanced cross-sale test with Enabled and Disabled groups; SplitTests.Add calls
 * Init to choose one, and CurrentGroup stays null until then.
 */
using System.Collections.Generic;

namespace SplitTesting.Tests
{
    public class AdvancedCrossSaleSplitTest : ISplitTest
    {
        public class Groups
        {
            /// <summary>
            /// Shared static instances, so a caller can compare CurrentGroup with Groups.Enabled by
            /// reference using ==.
            /// </summary>
            public static SplitTestGroup Enabled = new SplitTestGroup("Enabled");
            public static SplitTestGroup Disabled = new SplitTestGroup("Disabled");
        }

        public SplitTestGroup CurrentGroup { get; private set; }

        public void Init(SplitTestGroup currentGroup)
        {
            CurrentGroup = currentGroup;
        }

        public string Identifier { get; } = "AdvancedCrossSale";
        public string StorageKey { get; } = "advancedCrossSale";
        public string PaymentParametersIdentifier { get; } = "AdvancedCrossSale";

        public IEnumerable<SplitTestGroup> TestGroups { get; } = new SplitTestGroup[] { Groups.Enabled, Groups.Disabled };
    }
}
