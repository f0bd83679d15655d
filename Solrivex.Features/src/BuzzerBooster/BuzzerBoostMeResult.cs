/*
 * Pairs a boost-me result type with an optional gift token string.
 */
namespace Solrivex.Features.BuzzerBooster
{
    public class BuzzerBoostMeResult
    {
        public BuzzerBoostMeResultType Type { get; set; }
        public string GiftToken { get; set; }
    }
}
