namespace Common.Tools
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface IEnvironmentProvider
    {
        ApplicationEnvironment GetEnvironment();
    }
}
