/*
 * Plain holder pairing a lobby configuration URL with its hash.
 */
namespace Solrivex.Common.Services
{
    public class LobbyConfig
    {
        public string ConfigUrl;
        public string Hash;
    }
}
