/*
 * Holds the key, type and JWT of an authorization, as persisted or kept in memory by
 * AuthorizationHolder; only the key can change after construction. The type checks compare with
 * the holder's constants, so a null type makes all three flags false.
 */
namespace Solrivex.Common.Services
{
    public class StoredAuthorization
    {
        private string _type;
        private string _jwt;

        public StoredAuthorization(string authorizationKey, string type, string jwt)
        {
            AuthorizationKey = authorizationKey;
            _type = type;
            _jwt = jwt;
        }

        public string Type => _type;

        public string Jwt => _jwt;

        public string AuthorizationKey { get; set; }

        public bool IsStandalone => _type == AuthorizationHolder.AuthorizationTypeSA;

        public bool IsFacebook => _type == AuthorizationHolder.AuthorizatioTypeFacebook;

        public bool HasType => _type != null;
    }
}
