/*
 * Lets an operation be completed by passing an exception.
 */
using System;

namespace Solrivex.Common.Operations
{
    public interface IErrorSupportOperation
    {
        void CompleteWithError(Exception exception);
    }
}
