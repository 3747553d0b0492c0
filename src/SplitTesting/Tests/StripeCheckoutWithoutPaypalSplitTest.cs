/*
 * Defines a split test with two groups, Disabled and Enabled, and fixed keys for storage and
 * payment parameters; Init records which group is active.
 */
using System.Collections.Generic;
using Toggling;

// ReSharper disable CheckNamespace
namespace SplitTesting.Tests
{
    public class StripeCheckoutWithoutPaypalSplitTest : ISplitTest
    {
        /// <summary>
        /// Keeps its default value until Init is called.
        /// </summary>
        public SplitTestGroup CurrentGroup { get; private set; }
        public void Init(SplitTestGroup currentGroup)
        {
            CurrentGroup = currentGroup;
        }

        
        /// <summary>
        /// Removing "SplitTest" from the class name gives "StripeCheckoutWithoutPaypal".
        /// </summary>
        public string Identifier { get; } = nameof(StripeCheckoutWithoutPaypalSplitTest).Replace("SplitTest", string.Empty);
        public string StorageKey { get; } = "stripeCheckoutWithoutPaypal";
        public string PaymentParametersIdentifier { get; } = "StripeCheckoutWithoutPaypal";

        /// <summary>
        /// Holds the same instances as Groups, so Groups.Enabled can be matched against this list.
        /// </summary>
        public IEnumerable<SplitTestGroup> TestGroups { get; } = new[] {
            Groups.Disabled,
            Groups.Enabled,
        };
        
        public class Groups
        {
            public static SplitTestGroup Disabled = new SplitTestGroup(nameof(Disabled));
            public static SplitTestGroup Enabled = new SplitTestGroup(nameof(Enabled));
        }
    }
}
