/*
 * DailyBonusInfo extended with a jackpot amount and a spin count; the big win subclass also
 * carries the current win.
 */
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Common.Standalone.Dto
{
    public class SaDailyBonusInfo : DailyBonusInfo
    {
        public double Jackpot { get; set; }
        public int CountOfSpins { get; set; }
    }

    public class SaBigWinDailyBonusInfo: SaDailyBonusInfo
    {
        public double CurrentWin { get; set; }
    }
}
