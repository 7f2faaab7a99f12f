namespace Analytics
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface IAnalytics
    {
    }
}
