using System;
using System.Collections.Generic;

namespace SplitTesting
{
    /// <summary>
    /// The split tests of this run, one for each test type.
    /// </summary>
    public static class SplitTests
    {
        private static readonly Dictionary<Type, ISplitTest> AddedSplitTests = new Dictionary<Type, ISplitTest>();

        /// <summary>
        /// Puts the test into the group and keeps it; adding a test of the same type again
        /// replaces the first.
        /// </summary>
        public static void Add(ISplitTest splitTest, SplitTestGroup group)
        {
            splitTest.Init(group);
            AddedSplitTests[splitTest.GetType()] = splitTest;
        }

        public static bool WasAdded<T>() where T : ISplitTest
        {
            return AddedSplitTests.ContainsKey(typeof(T));
        }

        /// <summary>
        /// Throws InvalidOperationException when no test of this type was added.
        /// </summary>
        public static SplitTestGroup GetSplitTestGroupFor<T>() where T : ISplitTest
        {
            ISplitTest splitTest;
            if (!AddedSplitTests.TryGetValue(typeof(T), out splitTest))
                throw new InvalidOperationException("Split test " + typeof(T).Name + " was not added");
            return splitTest.CurrentGroup;
        }
    }
}
