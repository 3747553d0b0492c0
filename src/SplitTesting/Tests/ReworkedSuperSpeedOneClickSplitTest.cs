/*
 * Declares a split test with Enabled and Disabled groups and constant identifier, storage key and
 * payment-parameter strings under the ISplitTest contract. Init records the group the caller chose
 * as the current one.
 */
using System.Collections.Generic;
using Toggling;

namespace SplitTesting.Tests
{
    public class ReworkedSuperSpeedOneClickSplitTest : ISplitTest
    {
        public class Groups
        {
            public static SplitTestGroup Enabled = new SplitTestGroup("Enabled");
            public static SplitTestGroup Disabled = new SplitTestGroup("Disabled");
        }

        /// <summary>
        /// Null until Init is called, because nothing else assigns it.
        /// </summary>
        public SplitTestGroup CurrentGroup { get; private set; }

        public void Init(SplitTestGroup currentGroup)
        {
            CurrentGroup = currentGroup;
        }

        public string Identifier { get; } = "ReworkedSuperSpeedOneClick";
        public string StorageKey { get; } = "reworkedSuperSpeedOneClick";
        public string PaymentParametersIdentifier { get; } = "ReworkedSuperSpeedOneClick";

        /// <summary>
        /// Lists the static Groups instances themselves, captured as each instance is constructed.
        /// </summary>
        public IEnumerable<SplitTestGroup> TestGroups { get; } = new SplitTestGroup[] { Groups.Enabled, Groups.Disabled };
    }
}
