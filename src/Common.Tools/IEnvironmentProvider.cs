/*
 * Tells callers which application environment, Public or Test, the process runs in.
 */
namespace Common.Tools
{
    public interface IEnvironmentProvider
    {
        ApplicationEnvironment GetEnvironment();
    }
}
