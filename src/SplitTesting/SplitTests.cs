namespace SplitTesting
{
    public static class SplitTests
    {
        /// <summary>
        /// The one instance of that split test, made on first use.
        /// </summary>
        public static TSplitTest Get<TSplitTest>() where TSplitTest : new()
        {
            return Instance<TSplitTest>.Value;
        }

        private static class Instance<TSplitTest> where TSplitTest : new()
        {
            public static readonly TSplitTest Value = new TSplitTest();
        }
    }
}
