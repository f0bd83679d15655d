/*
 * Holds the client property keys for the age check and the stored keys for the pass and fail
 * times. The keys match the string literals that the popup controller reads and writes.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.AgeVerification
{
    public static class AgeVerificationConstants
    {
        public static class ClientProperties
        {
            public const string Enabled = "features.ageVerification.enabled";
            public const string MinAge = "ageVerification.minAge";
            public const string MaxRetries = "ageVerification.maxRetries";
            public const string Cooldown = "ageVerification.cooldown";
        }
        public static class StoredProperties
        {
            public const string PassedVerificationTime = "ageVerification.passedVerificationTime";
            public const string FailedVerificationTime = "ageVerification.failedVerificationTime";
        }
    }
}
