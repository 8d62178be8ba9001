using System.Collections.Generic;

namespace Garvovex.Backend.Test.Support
{
    public static class SystemConstants
    {
        /// <summary>
        /// The names of the default monitoring apps, in the order the repository lists them. None
        /// is named yet, so the list is empty until they are filled in here.
        /// </summary>
        public static readonly List<string> MONITORING_APPS = new List<string>();
    }
}
