/*
 * Two-group split test that reports no group until Add runs.
 */
namespace SplitTesting.Tests
{
    public class GtrNoAudioSplitTest : SplitTest<GtrNoAudioSplitTest.Groups>
    {
        public enum Groups
        {
            Disabled,
            Enabled
        }
    }
}
