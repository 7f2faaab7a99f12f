/*
 * Two groups; AddedAndRolledWith is false for both before Add.
 */
namespace SplitTesting.Tests
{
    public class UnlimInsteadOfTrialSplitTest : SplitTest<UnlimInsteadOfTrialSplitTest.Groups>
    {
        public enum Groups
        {
            Disabled,
            Enabled
        }
    }
}
