namespace Common.Tools
{
    /// <summary>
    /// The environment the application runs in; only Public gets the live payment hosts.
    /// </summary>
    public enum ApplicationEnvironment
    {
        Public,
        Test
    }
}
