/*
 * Two-group split test; AddedAndRolledWith stays false until Add is called.
 */
namespace SplitTesting.Tests
{
    public class FileCountSurveyMainSplitTest : SplitTest<FileCountSurveyMainSplitTest.Groups>
    {
        public enum Groups
        {
            Disabled,
            Enabled
        }
    }
}
