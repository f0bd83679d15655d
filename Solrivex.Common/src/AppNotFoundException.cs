/*
 * Exception type built either from a message or from a wrapped exception.
 */
using System;

namespace Solrivex.Common
{
    public class AppNotFoundException : Exception
    {
        public AppNotFoundException(Exception e) : base(e.Message, e)
        {
        }

        public AppNotFoundException(string msg) : base(msg)
        {

        }
    }
}
