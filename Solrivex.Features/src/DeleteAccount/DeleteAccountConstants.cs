/*
 * Holds the client property key for the delete account feature's enabled flag.
 */
namespace Solrivex.Features.DeleteAccount
{
    public static class DeleteAccountConstants
    {
        public static class ClientProperties
        {
            public const string Enabled = "features.deleteAccount.enabled";
        }
    }
}
