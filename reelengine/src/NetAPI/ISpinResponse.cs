/*
 * One spin's outcome and state: reel state and visible reels, win lines and positions, special
 * groups, substitute views, totals, and bonus, scatter and free-spin data. It also carries bet
 * info and an error level. Flags such as IsBonus and IsFreeSpins are read-only, while IsRespin and
 * IsFakeResponse can be set.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface ISpinResponse
    {
        ReelState ReelState { get; set; }
        List<List<int>> ViewReels { get; set; }
        List<Line> WinLines { get; set; }
        IList<ReelWinPostion> WinPositions { get; set; }
        IList<SpecialSymbolGroup> SpecialSymbolGroups { get; set; }
        IList<SubstituteReelViews> SubstituteReelViews { get; set; }
        string SpinningReelId { get; set; }
        object AdditionalData { get; set; }
        double TotalWin { get; set; }
        double TotalLost { get; set; }
        FreeSpinsInfo FreeSpinsInfo { get; set; }
        LastBetInfo LastBetInfo { get; set; }
        IBonusResponse BonusInfo { get; set; }
        IBonusResponse ScatterInfo { get; set; }
        IBonusResponse ScatterInfoOptional { get; set; }
        /// <summary>
        /// Nullable, so a response may carry no spin id.
        /// </summary>
        long? SpinId { get; set; }
        bool IsBonus { get; }
        bool IsScatter { get; }
        bool IsOptionalScatter { get; }
        bool IsFreeSpins { get; }
        bool IsRespin { get; set; }
        bool IsFakeResponse { get; set; }
        int CollectedSymbolCount { get; set; }
        string BigWinName { get; set; }
        ErrorLevel ErrorLevel { get; set; }
        FreeSpinReBuyInfo FreeSpinReBuyInfo { get; set; }
        List<FreeSpinGameCompletionData> FreeSpinGameCompletionData { get; set; }
        void ClearWinLines();

        void ClearWinPositions();
        List<InternalBet> Bets { get; }
        Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }
        XtremeBetInfo XtremeBetInfo { get; set; }
        double DefaultBet { get; }
        /// <summary>
        /// Bets, default bet and volatility are read-only here, unlike their settable counterparts
        /// on slot machine info.
        /// </summary>
        int Volatility { get; }
        object OriginalResponse { get; }
    }
}
