using System.Collections.Generic;

namespace SplitTesting
{
    public abstract class SplitTest<TGroups> where TGroups : struct
    {
        private bool _added;
        private TGroups _rolledGroup;

        /// <summary>
        /// Adds the test with the group this user was rolled into.
        /// </summary>
        public void Add(TGroups rolledGroup)
        {
            _rolledGroup = rolledGroup;
            _added = true;
        }

        public bool AddedAndRolledWith(TGroups group)
        {
            return _added && EqualityComparer<TGroups>.Default.Equals(_rolledGroup, group);
        }
    }
}
