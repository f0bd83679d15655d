/*
 * Wraps a deserialization failure. The two-argument form puts the inner message first: inner
 * "Unexpected character" and body "<html>" give "Unexpected character: <html>".
 */
using System;

namespace Solrivex.Network
{
    public class ParseException : Exception
    {
        public ParseException(Exception e)
            : base(e.Message, e)
        {
        }

        public ParseException(string message, Exception e)
            : base(e.Message + ": " + message, e)
        {
        }
    }
}
