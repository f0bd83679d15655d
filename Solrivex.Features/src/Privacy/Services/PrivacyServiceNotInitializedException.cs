/*
 * Thrown by PrivacyService when there is no authorization result or its content configs are
 * missing; it offers the usual Exception constructor forms.
 */
using System;

namespace Solrivex.Features.Privacy.Services
{
    public class PrivacyServiceNotInitializedException : Exception
    {
        public PrivacyServiceNotInitializedException()
        {
        }

        public PrivacyServiceNotInitializedException(string message)
            : base(message)
        {
        }

        public PrivacyServiceNotInitializedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
