/*
 * A split test: its identifying keys, its fixed groups, and the current group that Init sets.
 */
using System.Collections.Generic;

namespace SplitTesting
{
    public interface ISplitTest
    {
        SplitTestGroup CurrentGroup { get; }

        void Init(SplitTestGroup currentGroup);

        string Identifier { get; }

        string StorageKey { get; }

        string PaymentParametersIdentifier { get; }

        IEnumerable<SplitTestGroup> TestGroups { get; }
    }
}
