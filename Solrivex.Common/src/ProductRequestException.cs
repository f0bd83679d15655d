/*
 * A distinct PurchaseException subtype whose two constructors pass message and inner exception
 * straight to the base.
 */
using System;

namespace Solrivex.Common
{
    public class ProductRequestException : PurchaseException
    {
        public ProductRequestException(string msg) : base(msg)
        {
        }

        public ProductRequestException(string msg, Exception e) : base(msg, e)
        {
        }
    }
}
