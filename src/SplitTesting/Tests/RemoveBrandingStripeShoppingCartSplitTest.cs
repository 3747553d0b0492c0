/*
 * Describes a two-group split test, Enabled and Disabled, under the ISplitTest contract, with
 * fixed strings for its identifier, storage key and payment parameters. The caller picks a group
 * and passes it to Init, which records it as the current group.
 */
using System.Collections.Generic;
using Toggling;

namespace SplitTesting.Tests
{
    public class RemoveBrandingStripeShoppingCartSplitTest : ISplitTest
    {
        public class Groups
        {
            public static SplitTestGroup Enabled = new SplitTestGroup("Enabled");
            public static SplitTestGroup Disabled = new SplitTestGroup("Disabled");
        }

        /// <summary>
        /// Stays null until Init runs, since Init is the only code that sets it.
        /// </summary>
        public SplitTestGroup CurrentGroup { get; private set; }

        public void Init(SplitTestGroup currentGroup)
        {
            CurrentGroup = currentGroup;
        }

        public string Identifier { get; } = "RemoveBrandingStripeShoppingCart";
        public string StorageKey { get; } = "removeBrandingStripeShoppingCart";
        public string PaymentParametersIdentifier { get; } = "RemoveBrandingStripeShoppingCart";

        /// <summary>
        /// Holds the same static group objects that Groups exposes, read when each instance is
        /// constructed.
        /// </summary>
        public IEnumerable<SplitTestGroup> TestGroups { get; } = new SplitTestGroup[] { Groups.Enabled, Groups.Disabled };
    }
}
