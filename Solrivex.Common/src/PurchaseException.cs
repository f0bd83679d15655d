/*
 * An Exception subtype whose three constructors forward to the matching Exception constructors;
 * other purchase exceptions derive from it.
 */
using System;

namespace Solrivex.Common
{
    public class PurchaseException : Exception
    {
        public PurchaseException()
        {
        }

        public PurchaseException(string msg) : base(msg)
        {
        }

        public PurchaseException(string msg, Exception e) : base(msg, e)
        {
        }
    }
}
