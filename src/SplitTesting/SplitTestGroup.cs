namespace SplitTesting
{
    /// <summary>
    /// Each test declares its groups once as shared statics, so groups are compared by reference.
    /// </summary>
    public class SplitTestGroup
    {
        public SplitTestGroup(string groupName)
        {
            GroupName = groupName;
        }

        public string GroupName { get; }
    }
}
