/*
 * Groups Disabled and Enabled; nothing matches before Add is called.
 */
namespace SplitTesting.Tests
{
    public class FileCountSurveySplitTest : SplitTest<FileCountSurveySplitTest.Groups>
    {
        public enum Groups
        {
            Disabled,
            Enabled
        }
    }
}
