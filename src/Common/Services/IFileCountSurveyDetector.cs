namespace Common.Services
{
    /// <summary>
    /// Implemented by the application and handed in.
    /// </summary>
    public interface IFileCountSurveyDetector
    {
        bool IsMultipleFilesSurveyDetect();
    }
}
