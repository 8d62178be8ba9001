/*
 * Builds exception messages for multi-node assertions by putting the host name, and optionally an
 * app description, before the message with " - " between parts. Two of the overloads also keep an
 * inner exception.
 */
using System;

namespace Garvovex.Backend.Test.Support.Exceptions
{
    public class MultinodeAssertException : Exception
    {
        public MultinodeAssertException(string hostName, string message)
            : base(String.Format("{0} - {1}", hostName, message))
        {
        }

        /// <summary>
        /// Example: host "node1", appInfo "app" and message "missing" give "node1 - app - missing".
        /// </summary>
        public MultinodeAssertException(string hostName, string appInfo, string message)
            : base(String.Format("{0} - {1} - {2}", hostName, appInfo, message))
        {
        }

        public MultinodeAssertException(string hostName, string message, Exception inner)
            : base(String.Format("{0} - {1}", hostName, message), inner)
        {
        }

        public MultinodeAssertException(string hostName, string appInfo, string message, Exception inner)
            : base(String.Format("{0} - {1} - {2}", hostName, appInfo, message), inner)
        {
        }
    }
}
