/*
 * Immutable pairing of a gift type with its token string; ToString renders it as the type name, a
 * colon and the token.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Solrivex.Common.Services
{
    public class GiftToken
    {
        public GiftToken(GiftType type, string token)
        {
            Type = type;
            Token = token;
        }

        public GiftType Type { get; private set; }
        public string Token { get; private set; }

        public override string ToString()
        {
            return Type + ": " + Token;
        }


    }
}
