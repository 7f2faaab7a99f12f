using System;
using System.Collections.Generic;

namespace Toggling
{
    /// <summary>
    /// The build toggles. All start off; the application switches on those of its build.
    /// </summary>
    public static class Configuration
    {
        private static readonly HashSet<Type> EnabledToggles = new HashSet<Type>();

        public static bool IsEnabled<TToggle>()
        {
            return EnabledToggles.Contains(typeof(TToggle));
        }

        public static void SetEnabled<TToggle>(bool isEnabled)
        {
            if (isEnabled)
            {
                EnabledToggles.Add(typeof(TToggle));
            }
            else
            {
                EnabledToggles.Remove(typeof(TToggle));
            }
        }
    }
}
