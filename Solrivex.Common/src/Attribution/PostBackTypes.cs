/*
 * Names the two postback delivery types: redirect and server-side.
 */
namespace Solrivex.Common.Attribution
{
    public static class PostBackTypes
    {
        public const string Redirect = "redirect";
        public const string ServerSide = "serverside";
    }
}
