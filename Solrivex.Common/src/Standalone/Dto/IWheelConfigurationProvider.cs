/*
 * Supplies SaDailyBonusInfo settings for big win and daily bonus, and adds a jackpot.
 */
namespace Solrivex.Common.Standalone.Dto
{
    public interface IWheelConfigurationProvider
    {
        SaDailyBonusInfo GetBigWinConfiguration();
        SaDailyBonusInfo GetDailyBonusConfiguration();
        void AddJackpot();
    }
}
