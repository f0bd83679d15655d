/*
 * Process-wide single gift source; the private constructor makes Instance the only way to get one.
 */
using Solrivex.Common.Services;

namespace Solrivex.Features.SocialGifts
{
    public class SocialGiftsSource : SocialGiftSourceBase
    {
        private SocialGiftsSource()
        {
        }

        public static SocialGiftsSource Instance => _instance;

        private static readonly SocialGiftsSource _instance = new SocialGiftsSource();
    }
}
