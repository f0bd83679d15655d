/*
 * FacebookException subtype for an excluded ids limit; its statusCode argument is passed on as the
 * message text.
 */
using System;

namespace Facebook.Common.Exceptions
{
    public class FacebookExcludedIdsLimitException : FacebookException
    {
        public FacebookExcludedIdsLimitException(string statusCode) : base(statusCode) { }
        public FacebookExcludedIdsLimitException(Exception ex) : base(ex) { }
    }
}
