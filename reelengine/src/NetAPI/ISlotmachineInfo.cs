/*
 * Slot machine setup data: bets and configured bets, lines, volatilities, symbols, and defaults.
 * It also holds a spin result, tutorial and shop info, and the original response object.
 */
using System.Collections.Generic;
using ReelEngine.GameConfig;

namespace ReelEngine.NetAPI
{
    public interface ISlotMachineInfo
    {
        IList<InternalBet> Bets { get; set; }
        /// <summary>
        /// Three nested keys (string, string, then double) lead to a list of doubles.
        /// </summary>
        Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }
        IList<int> Lines { get; set; }
        IList<Volatility> Volatilities { get; set; }
        int MaxLines { get; set; }
        ISpinResponse SpinResult { get; set; }
        List<Symbol> Symbols { get; set; }
        int BetMultiplier { get; set; }
        double DefaultBet { get; set; }
        int CurrentVolatility { get; set; }
        TutorialInfo TutorialInfo { get; set; }
        object OriginalResponse { get; }
        IList<string> Configs { get; set; }
        XtremeBetInfo XtremeBetInfo { get; set; }
        StaticModulesShopInfo StaticModulesShopInfo { get; set; }
    }
}
