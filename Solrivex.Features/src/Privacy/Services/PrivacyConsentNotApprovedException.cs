/*
 * Declares an exception type that adds no members beyond the three usual constructors, which pass
 * the message and inner exception to Exception.
 */
using System;

namespace Solrivex.Features.Privacy.Services
{
    public class PrivacyConsentNotApprovedException : Exception
    {
        public PrivacyConsentNotApprovedException()
        {
        }

        public PrivacyConsentNotApprovedException(string message) : base(message)
        {
        }

        public PrivacyConsentNotApprovedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
