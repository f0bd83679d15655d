/*
 * Pairs a social gift bonus with the level it belongs to; the constructor sets both values, and
 * they are read-only afterwards.
 */
namespace Solrivex.Common.Services
{
    using Autofac;

    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;


    public class LevelUpGift
    {
        public SocialGiftBonusDTO Gift { get; private set; }
        public int Level { get; private set; }

        public LevelUpGift(SocialGiftBonusDTO gift, int level)
        {
            this.Gift = gift;
            this.Level = level;
        }
    }
}
