/*
 * An Exception subtype with the three usual constructors, all forwarding to Exception, so a
 * cancellation can be caught apart from other errors.
 */
using System;

namespace Solrivex.Common
{
    public class UserCanceledException : Exception
    {
        public UserCanceledException()
        {
        }

        public UserCanceledException(string msg) : base(msg)
        {
        }

        public UserCanceledException(string msg, Exception e) : base(msg, e)
        {
        }
    }
}
