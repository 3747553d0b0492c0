/*
 * Describes a two-group split test, Enabled and Disabled, with fixed identifier strings, and
 * records whichever group Init assigns. CurrentGroup stays null until Init is called.
 */
using System.Collections.Generic;

namespace SplitTesting.Tests
{
    public class YouTubeParsingLibraryUsageSplitTest : ISplitTest
    {
        public class Groups
        {
            /// <summary>
            /// These static fields are mutable, and each instance copies their current values into
            /// TestGroups when it is constructed.
            /// </summary>
            public static SplitTestGroup Enabled = new SplitTestGroup("Enabled");
            public static SplitTestGroup Disabled = new SplitTestGroup("Disabled");
        }

        public SplitTestGroup CurrentGroup { get; private set; }


        /// <summary>
        /// Init stores the given group without checking that it is one of TestGroups.
        /// </summary>
        public void Init(SplitTestGroup currentGroup)
        {
            CurrentGroup = currentGroup;
        }


        #region ISplitTest
        public string Identifier { get; } = "YouTubeParsingLibraryUsage";

        /// <summary>
        /// StorageKey differs from Identifier only by its lowercase first letter.
        /// </summary>
        public string StorageKey { get; } = "youTubeParsingLibraryUsage";

        public string PaymentParametersIdentifier { get; } = "YouTubeParsingLibraryUsage";

        public IEnumerable<SplitTestGroup> TestGroups { get; } = new SplitTestGroup[]
        {
            Groups.Enabled,
            Groups.Disabled,
        };
        #endregion
    }
}
