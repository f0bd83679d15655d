/*
 * Plain data models for a slot-machine client: machine configuration and bets, spin results, free
 * spins, feature groups for collapsing, respin, multi-spin, jackpot and board play, payment
 * options and a static-module shop. SpinResponse keeps its reel fields in one ReelState object and
 * forwards its properties to it. ModularSpinResponse adds string-keyed module ReelStates, reports
 * separately stored totals that include modules, and clears module lists along with its own.
 * Groups that carry a counter choose their current round by indexing Groups with it, so whoever
 * advances the counter must keep it in range. No member here moves a counter or fills a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Utils;

namespace ReelEngine.NetAPI
{
    /// <summary>
    /// One win line. Lists of it appear as WinLines in ReelState, the collapsing, respin and
    /// multi-spin rounds, InternalPokerWinLinesData and InternalExtraWinSymbolsSpecGroup. WinAmount
    /// is an int, while most other win values in these models are doubles.
    /// </summary>
    public class Line
    {
        public int LineIndex;
        public IList<int> IconsIndexes;
        public int WinAmount;
        public int Multiplier;
        public int SymbolId;
        public string WinName;
    }

    /// <summary>
    /// SlotMachineInfo.TutorialInfo holds this.
    /// </summary>
    [Serializable]
    public class TutorialInfo
    {
        public bool TutorialFinished;
    }
    
    /// <summary>
    /// Used by ReelState.WinPositions and by the respin and multi-spin rounds. The Clear methods of
    /// SpinResponse and ModularSpinResponse empty lists of these in place.
    /// </summary>
    public class ReelWinPostion
    {
        public IList<int> Positions;
        public int SymbolId;
        public string Type;
        public double Win;
    }

    public class WildPosition
    {
        public int Position;
    }

    /// <summary>
    /// Every field except the two string fields and the list properties is nullable, so a value
    /// that was never set stays null instead of reading as 0. ReelState, the collapsing and respin
    /// rounds, InternalMultiSpinRound.DefaultSpecGroups and FreeSpinReBuyInfo all carry lists of
    /// this type.
    /// </summary>
    public class SpecialSymbolGroup
    {
        public IList<int?> Positions;
        public IList<List<int?>> Positions2d;
        public IList<double?> PositionsWin;
        public IList<List<double?>> PositionsWin2d;
        public IList<int?> PreviousPositions;
        public double? TotalJackPotWin;
        public int? CollectCount { get; set; }
        public int? SymbolId;
        public int? PreviousSymbolId;
        public string Type;
        public string SubType;

        /// <summary>
        /// Throws when Positions is empty or its first entry is null, because Value is read on a
        /// null int?. Linq also throws when Positions itself is null.
        /// </summary>
        public int FirstPosition
        {
            get { return Positions.FirstOrDefault().Value; }
        }

        public List<string> AffectedModules { get; set; }
    }

    /// <summary>
    /// ReelState keeps a list of these. Each one carries its own ReelId.
    /// </summary>
    public class SubstituteReelViews
    {
        public IList<int> Symbols;
        public IList<double> Chances;
        public int ReelId;
    }

    /// <summary>
    /// SlotMachineInfo.Volatilities lists these. SlotMachineInfo.CurrentVolatility and
    /// SpinResponse.Volatility are plain ints and are not tied to Id by any code here.
    /// </summary>
    [Serializable]
    public class Volatility
    {
        public int Id;
        public string Name;
    }

    /// <summary>
    /// Only the typed Equals(InternalBet) is defined. object.Equals and GetHashCode keep their
    /// reference-based defaults, so the two kinds of equality can disagree.
    /// </summary>
    [Serializable]
    public class InternalBet : IEquatable<InternalBet>
    {
        public double Bet;
        /// <summary>
        /// -1 marks "no extra bet". IsExtraBet treats 0 the same way.
        /// </summary>
        public double EffectiveBet = -1;
        public BetCalculationType CalculationType;
        public bool IsXtremeBet = false;
        /// <summary>
        /// Any positive value counts, so an EffectiveBet of 0.5 makes this true. Every negative
        /// value counts as no extra bet, the same as -1.
        /// </summary>
        public bool IsExtraBet => EffectiveBet > 0;

        /// <summary>
        /// If either side has an extra bet, only EffectiveBet is compared; otherwise only Bet is.
        /// IsXtremeBet is ignored. Example: Bet 1 with EffectiveBet 2 equals Bet 5 with
        /// EffectiveBet 2. Bet 1 without an extra bet differs from Bet 1 with EffectiveBet 1.5,
        /// because -1 is compared with 1.5. The float.Epsilon tolerance is tiny for doubles, so
        /// values must match almost exactly. other must not be null.
        /// </summary>
        public bool Equals(InternalBet other)
        {
            if (IsExtraBet || other.IsExtraBet)
            {
                return Math.Abs(EffectiveBet - other.EffectiveBet) < float.Epsilon;
            }
            // This is reached only when both EffectiveBet values are 0 or less, and EffectiveBet
            // is then ignored. Example: Bet 2 with EffectiveBet 0 equals Bet 2 with EffectiveBet
            // -1.
            return Math.Abs(Bet - other.Bet) < float.Epsilon;
        }
    }

    /// <summary>
    /// Holds the machine configuration together with the latest SpinResult. Every member is a
    /// virtual auto-property, so a subclass can replace any accessor.
    /// </summary>
    public class SlotMachineInfo : ISlotMachineInfo
    {
        public virtual IList<InternalBet> Bets { get; set; }
        /// <summary>
        /// Lookups go through three levels: two string keys, then a double key, ending in a list of
        /// doubles. Dictionary compares double keys exactly, so a computed bet has to match the
        /// stored key bit for bit.
        /// </summary>
        public virtual Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }
        public virtual IList<int> Lines { get; set; }
        public virtual List<FreeSpinGameCompletionData> FreeSpinGameCompletionData { get; set; }

        public virtual IList<Volatility> Volatilities { get; set; }
        public virtual int MaxLines { get; set; }
        /// <summary>
        /// ModularSlotMachineInfo.ModularSpinResult reads and writes this same property rather than
        /// a separate one.
        /// </summary>
        public virtual ISpinResponse SpinResult { get; set; }
        public virtual List<Symbol> Symbols { get; set; }
        public virtual int BetMultiplier { get; set; }
        public virtual double DefaultBet { get; set; }
        public virtual int CurrentVolatility { get; set; }
        public virtual TutorialInfo TutorialInfo { get; set; }

        public virtual object OriginalResponse { get; set; }
        public virtual IList<string> Configs { get; set; }
        public virtual XtremeBetInfo XtremeBetInfo { get; set; }

        public virtual StaticModulesShopInfo StaticModulesShopInfo { get; set; }
    }
    
    /// <summary>
    /// Adds per-module configuration, keyed by string, to the base machine info.
    /// </summary>
    public class ModularSlotMachineInfo : SlotMachineInfo, IModularSlotMachineInfo
    {
        /// <summary>
        /// Shares storage with SpinResult. It reads null when the stored result is not an
        /// IModularSpinResponse.
        /// </summary>
        public virtual IModularSpinResponse ModularSpinResult
        {
            get { return SpinResult as IModularSpinResponse; }
            set { SpinResult = value; }
        }
        public virtual IDictionary<string, SlotMachineModuleInfo> ModulesInfo { get; set; }
    }
    
    /// <summary>
    /// Holds the Lines, MaxLines and Symbols members of SlotMachineInfo again, once per module.
    /// </summary>
    public class SlotMachineModuleInfo
    {
        public virtual IList<int> Lines { get; set; }
        public virtual int MaxLines { get; set; }
        public virtual List<Symbol> Symbols { get; set; }
    }

    /// <summary>
    /// Every value field is nullable. BetCalculation is a string here, whereas InternalBet uses a
    /// BetCalculationType.
    /// </summary>
    public class FreeSpinsGroup
    {
        public int? Count;
        public int? UsedCount;
        public double? Win;
        public int? Lines;
        public string Name;
        public double? Bet;
        public string Marker;
        public string BetCalculation;
    }

    /// <summary>
    /// A non-null instance alone makes SpinResponse.IsFreeSpins true. CurrentFreeSpinsGroup is a
    /// separate reference, and nothing here checks that it belongs to FreeSpinGroups.
    /// </summary>
    public class FreeSpinsInfo
    {
        public string Name;
        public List<FreeSpinsGroup> FreeSpinGroups;
        public double? TotalWin;
        public int? FreeSpinsAdded;
        public FreeSpinsGroup CurrentFreeSpinsGroup;
        public int? TotalFreeSpins;
        public string Event;
        public int? Parameter;
        public List<string> ExtraEvents;
        public string InitialFrom;
    }

    public class LastBetInfo
    {
        public int? Level;
        public double? Bet;
    }

    /// <summary>
    /// One entry in InternalCollapsingSpecGroup.Groups, chosen through CollapsingCounter.
    /// </summary>
    public class InternalCollapsingRound
    {
        public List<int> NewReels;
        public List<int> Positions;
        public List<Line> WinLines;
        public string Type;
        public int Multiplier;
        public double RoundWin;
        public IList<SpecialSymbolGroup> SpecialSymbolGroups;
    }

    /// <summary>
    /// One entry in InternalRespinSpecGroup.Groups, chosen through RespinCounter.
    /// </summary>
    public class InternalRespinRound
    {
        public List<List<int>> NewViewReels;
        public List<int> FixedPositions;
        public List<Line> WinLines;
        public List<ReelWinPostion> WinPositions;
        public string Type;
        public string WinName;
        public int Multiplier;
        public double RoundWin;
        public IList<SpecialSymbolGroup> SpecialSymbolGroups;
    }

    public class InternalPokerWinLinesData
    {
        public List<Line> WinLines { get; set; }
    }

    public class InternalCollapsingSpecGroup
    {
        public List<InternalCollapsingRound> Groups;
        /// <summary>
        /// This starts at 0, so CurrentRound starts at Groups[0]. With three groups the valid
        /// counters are 0, 1 and 2, and 3 throws ArgumentOutOfRangeException.
        /// </summary>
        public int CollapsingCounter = 0;
        /// <summary>
        /// Nullable, so a missing initial win reads as null and not as 0.
        /// </summary>
        public double? InitialWin;

        /// <summary>
        /// Throws unless 0 &lt;= CollapsingCounter &lt; Groups.Count, and throws when Groups is
        /// null.
        /// </summary>
        public InternalCollapsingRound CurrentRound
        {
            get { return Groups[CollapsingCounter]; }
        }
    }

    /// <summary>
    /// Holds a flag and two counters that callers keep up to date. No code here changes them or
    /// links them together.
    /// </summary>
    public class InternalRespinSpecGroup
    {
        public List<InternalRespinRound> Groups;
        public bool RespinStarted = false;
        public int RespinStartedCounter = 0;
        /// <summary>
        /// Starts at 0. An empty Groups list therefore throws on the first CurrentRound read.
        /// </summary>
        public int RespinCounter = 0;
        public double FirstWin;

        /// <summary>
        /// Indexed by RespinCounter alone and throws outside Groups' range; RespinStartedCounter
        /// plays no part.
        /// </summary>
        public InternalRespinRound CurrentRound
        {
            get { return Groups[RespinCounter]; }
        }
    }

    /// <summary>
    /// Both lists hold doubles. InternalDraculaSpecGroup carries similar jackpot lists in both
    /// double and long form.
    /// </summary>
    public class InternalJackpotsSpecGroup
    {
        public List<double> JackPotValues { get; set; }
        public List<double> JackPotInitialValues { get; set; }
        public int TargetCollectCount { get; set; }
    }
    
    /// <summary>
    /// Used in three lists of InternalBoardSpecGroup: Board, NextBoard and Attributes.
    /// </summary>
    public class InternalBoard
    {
        public string Type { get; set; }
        public string SubType { get; set; }
        public int Token { get; set; }
        public double Coins { get; set; }
    }

    /// <summary>
    /// Tokens and NextTokens, like Board and NextBoard, are separate stored values that no code
    /// here keeps in step.
    /// </summary>
    public class InternalBoardSpecGroup
    {
        public int Tokens { get; set; }
        public int NextTokens { get; set; }
        public int AvatarId { get; set; }
        public int AvatarInit { get; set; }
        public int AvatarPosition { get; set; }
        public IList<InternalBoard> Board { get; set; }
        public IList<InternalBoard> NextBoard { get; set; }
        public IList<InternalBoardUpdate> Update { get; set; }
        public IList<InternalBoard> Attributes { get; set; }
    }

    /// <summary>
    /// Include holds more of this same type, so updates can nest to any depth. Code that walks them
    /// needs recursion and a null check at each level.
    /// </summary>
    public class InternalUpdateInclude
    {
        public string Type { get; set; }
        public string SubType { get; set; }
        public int Id { get; set; }
        public double Value { get; set; }
        public double Value2 { get; set; }
        public IList<InternalUpdateInclude> Include { get; set; }
    }

    /// <summary>
    /// Has the same members as InternalUpdateInclude but no shared base type, so moving values from
    /// one to the other needs a member-by-member copy.
    /// </summary>
    public class InternalBoardUpdate
    {
        public string Type { get; set; }
        public string SubType { get; set; }
        public int Id { get; set; }
        public double Value { get; set; }
        public double Value2 { get; set; }
        public IList<InternalUpdateInclude> Include { get; set; }
    }

    /// <summary>
    /// Current and Next are independent lists of moves, and neither is created by default.
    /// </summary>
    public class InternalMovingSymbols
    {
        public List<InternalMovingPosition> Current { get; set; }
        public List<InternalMovingPosition> Next { get; set; }
    }

    public class InternalMovingPosition
    {
        public string Type;
        public int PosTo { get; set; }
        public int PosFrom { get; set; }
        public int Value { get; set; }
    }

    public class InternalBaseSpecGroup
    {
        public string Type;
    }

    /// <summary>
    /// SpinsStarted and SpinCounter are kept by callers. CurrentGroup is the only member here that
    /// reads the counter.
    /// </summary>
    public class InternalMultiSpinGroup
    {
        public double FirstWin { get; set; }
        /// <summary>
        /// Starts at 0, so the first CurrentGroup is Groups[0]. An empty but non-null Groups list
        /// throws instead of returning null.
        /// </summary>
        public int SpinCounter = 0;
        public bool SpinsStarted = false;
        public List<InternalMultiSpinRound> Groups { get; set; }
        public InternalMultiSpinRound CurrentGroup
        {
            // A null Groups yields null, but an out-of-range SpinCounter still throws.
            get { return Groups == null ? null : Groups[SpinCounter]; }
        }
        /// <summary>
        /// Typed as InternalDraculaSpecGroup, not InternalJackpotsSpecGroup.
        /// </summary>
        public InternalDraculaSpecGroup JackPotsSpecGroup { get; set; }
    }

    /// <summary>
    /// TotalWin is a field with a default of 0. It is not computed from WinLines or WinPositions.
    /// </summary>
    public class InternalMultiSpinRound
    {
        public List<List<int>> NewViewReels { get; set; }
        public List<Line> WinLines { get; set; }
        public List<ReelWinPostion> WinPositions { get; set; }
        public double TotalWin = 0;
        public List<SpecialSymbolGroup> DefaultSpecGroups { get; set; }
    }

    /// <summary>
    /// Holds two pairs of jackpot lists, one of doubles and one of longs. Nothing here keeps the
    /// pairs consistent.
    /// </summary>
    public class InternalDraculaSpecGroup
    {
        public List<double> DJackPotInitialValues;
        public List<double> DJackPotValues;
        public List<long> JackPotInitialValues;
        public List<long> JackPotValues;
        public string Type;
    }



    /// <summary>
    /// Every numeric member is nullable, and nothing here computes FeatureWin or WinBeforeFeature
    /// from the other values.
    /// </summary>
    public class InternalExtraWinSymbolsSpecGroup
    {
        public List<int?> Positions;
        public int? SymbolId;
        public double? FeatureWin;
        public List<Line> WinLines;
        public double? WinBeforeFeature;
        public string Type;
    }

    /// <summary>
    /// Groups a spin count with the PaymentOption that goes with it and the special symbol groups.
    /// </summary>
    [Serializable]
    public class FreeSpinReBuyInfo
    {
        public int? SpinCount;
        public PaymentOption PaymentOption;
        public  List<SpecialSymbolGroup> SpecialSymbolGroups;
    }

    /// <summary>
    /// Lists of this type appear both in SlotMachineInfo and in SpinResponse.
    /// </summary>
    [Serializable]
    public class FreeSpinGameCompletionData
    {
        public Dictionary<string, string> Values;
        public double? TotalWin;
        public int? FreeSpinCounter;
        public string FreeSpinName;
    }

    /// <summary>
    /// Every value member is nullable, so a missing price, flag or id reads as null instead of as 0
    /// or false.
    /// </summary>
    [Serializable]
    public class PaymentOption
    {
        public int? Id;

        public string Type;

        public string Name;

        public double? StartValue;
        public double? DiscountInPercent;
        public double? EndValue;

        public double? Price;

        public string ProviderProductId;
        public long? Platform;

        public double? ContributionPoints;
        public bool? Subscription;
        public bool? Fake;
        public bool? Enabled;
        public bool? Default;

        /// <summary>
        /// Free-form string pairs that no code here interprets.
        /// </summary>
        public Dictionary<string, string> ExtraParams;
    }
    
    /// <summary>
    /// One set of reel results. SpinResponse owns one, and ModularSpinResponse also keeps one per
    /// module key.
    /// </summary>
    public class ReelState
    {
        public object AdditionalData { get; set; }

        public List<List<int>> ViewReels { get; set; }

        public List<Line> WinLines { get; set; }

        public IList<ReelWinPostion> WinPositions { get; set; }

        public IList<SpecialSymbolGroup> SpecialSymbolGroups { get; set; }

        public IList<SubstituteReelViews> SubstituteReelViews { get; set; }

        public string SpinningReelId { get; set; }
        
        public double TotalWin { get; set; }
        
        public double TotalLost { get; set; }
    }
    
    /// <summary>
    /// The reel fields live in one ReelState, so swapping ReelState replaces all of them at once.
    /// </summary>
    public class SpinResponse : ISpinResponse
    {
        /// <summary>
        /// Created up front so the forwarding properties work on a new response. Assigning null to
        /// ReelState makes them throw.
        /// </summary>
        private ReelState _reelState = new ReelState();

        /// <summary>
        /// The forwarding properties below read whichever instance is current, so assigning a new
        /// ReelState drops values set earlier. Example: after setting WinLines and then assigning a
        /// new ReelState(), WinLines reads null.
        /// </summary>
        public ReelState ReelState
        {
            get
            {
                return this._reelState;
            }

            set
            {
                this._reelState = value;
            }
        }

        public List<List<int>> ViewReels
        {
            get
            {
                return this.ReelState.ViewReels;
            }

            set
            {
                this.ReelState.ViewReels = value;
            }
        }

        public List<Line> WinLines
        {
            get
            {
                return this.ReelState.WinLines;
            }

            set
            {
                this.ReelState.WinLines = value;
            }
        }

        public IList<ReelWinPostion> WinPositions
        {
            get
            {
                return this.ReelState.WinPositions;
            }

            set
            {
                this.ReelState.WinPositions = value;
            }
        }

        public IList<SpecialSymbolGroup> SpecialSymbolGroups
        {
            get
            {
                return this.ReelState.SpecialSymbolGroups;
            }

            set
            {
                this.ReelState.SpecialSymbolGroups = value;
            }
        }

        public IList<SubstituteReelViews> SubstituteReelViews
        {
            get
            {
                return this.ReelState.SubstituteReelViews;
            }

            set
            {
                this.ReelState.SubstituteReelViews = value;
            }
        }

        /// <summary>
        /// Goes through the field and not the ReelState property. The result is the same, because
        /// the property returns the field unchanged.
        /// </summary>
        public string SpinningReelId
        {
            get
            {
                return _reelState.SpinningReelId;
            }

            set
            {
                _reelState.SpinningReelId = value;
            }
        }

        public object AdditionalData
        {
            get
            {
                return this.ReelState.AdditionalData;
            }

            set
            {
                this.ReelState.AdditionalData = value;
            }
        }

        /// <summary>
        /// Virtual so ModularSpinResponse can report its module-inclusive total.
        /// </summary>
        public virtual double TotalWin
        {
            get
            {
                return this.ReelState.TotalWin;
            }

            set
            {
                this.ReelState.TotalWin = value;
            }
        }

        public virtual double TotalLost
        {
            get
            {
                return this.ReelState.TotalLost;
            }

            set
            {
                this.ReelState.TotalLost = value;
            }
        }

        public FreeSpinsInfo FreeSpinsInfo { get; set; }
        public LastBetInfo LastBetInfo { get; set; }
        public IBonusResponse BonusInfo { get; set; }
        public IBonusResponse ScatterInfo { get; set; }
        public  IBonusResponse ScatterInfoOptional { get; set; }

        [SessionHistory(LoadIntoStateManager = false, LoadAsEvent = true)]
        public long? SpinId { get; set; }

        /// <summary>
        /// These flags are derived only from whether the matching info object is non-null. Setting
        /// or clearing BonusInfo, ScatterInfo, ScatterInfoOptional or FreeSpinsInfo changes them.
        /// </summary>
        public bool IsBonus
        {
            get { return BonusInfo != null; }
        }

        public bool IsScatter
        {
            get { return ScatterInfo != null; }
        }

        public bool IsOptionalScatter
        {
            get { return ScatterInfoOptional != null; }
        }

        public bool IsFreeSpins
        {
            get { return FreeSpinsInfo != null; }
        }

        /// <summary>
        /// Unlike IsBonus and the other derived flags, this one is stored and is not tied to any
        /// info object.
        /// </summary>
        public bool IsRespin { get; set; }

        public bool IsFakeResponse { get; set; }

        public int CollectedSymbolCount { get; set; }

        public string BigWinName { get; set; }

        public ErrorLevel ErrorLevel { get; set; }

        /// <summary>
        /// Информация о покупке ФС
        /// </summary>
        public FreeSpinReBuyInfo FreeSpinReBuyInfo { get; set; }

        /// <summary>
        /// Данные о завершении ФС
        /// </summary>
        public List<FreeSpinGameCompletionData> FreeSpinGameCompletionData { get; set; }

        /// <summary>
        /// Clears the list in place, so any other holder of the same list sees it emptied. A null
        /// list is left alone.
        /// </summary>
        public virtual void ClearWinLines()
        {
            if (WinLines != null)
            {
                WinLines.Clear();
            }
        }

        /// <summary>
        /// Empties the WinPositions list of the current ReelState in place, under the same null
        /// rule as ClearWinLines.
        /// </summary>
        public virtual void ClearWinPositions()
        {
            if (WinPositions != null)
            {
                WinPositions.Clear();
            }
        }


        #region ISlotMachineInfo

        /// <summary>
        /// A List here, whereas SlotMachineInfo.Bets is an IList.
        /// </summary>
        public List<InternalBet> Bets { get; set; }

        public virtual Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }

        public double DefaultBet { get; set; }

        #endregion

        public int Volatility { get; set; }

        public object OriginalResponse { get; set; }

        public XtremeBetInfo XtremeBetInfo { get; set; }
    }
    
    /// <summary>
    /// The inherited ReelState is the main state, and each module's state lives in ModuleReelStates
    /// under a string key.
    /// </summary>
    public class ModularSpinResponse : SpinResponse, IModularSpinResponse
    {
        /// <summary>
        /// Not created by default, so on a new response it is null and both Clear overrides throw
        /// until it is assigned.
        /// </summary>
        public Dictionary<string, ReelState> ModuleReelStates { get; set; }

        /// <summary>
        /// A separately stored value, not a sum over ModuleReelStates, and callers must set it.
        /// Example: with ReelState.TotalWin 5 and this left at 0, TotalWin reads 0.
        /// </summary>
        public double TotalWinWithModules { get; set; }

        public double TotalLostWithModules { get; set; }

        /// <summary>
        /// Only the getter is overridden. Assigning TotalWin still stores into ReelState.TotalWin
        /// through the base setter, while reads return TotalWinWithModules.
        /// </summary>
        public override double TotalWin
        {
            get { return TotalWinWithModules; }
        }
        
        /// <summary>
        /// Same split as TotalWin: writes reach ReelState.TotalLost, and reads return
        /// TotalLostWithModules.
        /// </summary>
        public override double TotalLost
        {
            get { return TotalLostWithModules; }
        }


        public override void ClearWinLines()
        {
            // The main ReelState list is cleared first, and the module lists follow.
            base.ClearWinLines();

            // Entries with a null state or a null list are skipped. A null ModuleReelStates throws
            // from Where.
            ModuleReelStates
                .Where(moduleState => moduleState.Value != null && moduleState.Value.WinLines != null)
                .ForEach(moduleState => moduleState.Value.WinLines.Clear());
        }

        public override void ClearWinPositions()
        {
            base.ClearWinPositions();

            // Skips null states and null lists the same way, and also needs ModuleReelStates to be
            // non-null.
            ModuleReelStates
                .Where(moduleState => moduleState.Value != null && moduleState.Value.WinPositions != null)
                .ForEach(moduleState => moduleState.Value.WinPositions.Clear());
        }
    }

    public class ModuleSpinInfo
    {
    }

    /// <summary>
    /// SlotMachineInfo.Symbols and SlotMachineModuleInfo.Symbols hold lists of this type.
    /// </summary>
    public class Symbol
    {
        public List<int> TypeGains { get; set; }
        public List<int> Gains { get; set; }
        public int Id { get; set; }
        public int Stacked { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Holds its own InternalBet list. InternalBet.IsXtremeBet is stored on each bet and is not set
    /// by this class.
    /// </summary>
    public class XtremeBetInfo
    {
        public List<InternalBet> Bets;
        public double MinBalanceRequired;
    }

    #region Static modules

    /// <summary>
    /// The shop state hangs off SlotMachineInfo.StaticModulesShopInfo. Modules and NextModules are
    /// separate lists, and no code here checks Selected against either list.
    /// </summary>
    public class StaticModulesShopInfo
    {
        public long Crystals;
        public int Selected;
        public List<TStaticModule> Modules;
        public List<TStaticModule> NextModules;
        public List<TStaticResult> ActResult;
    }

    public class TStaticResult
    {
        public string Name;
        public double DValue;
        public double Bet;
        public int Type;
        public int Value;
    }

    /// <summary>
    /// Buttons holds TStaticButton entries. Status and Level are plain ints, and no range is
    /// enforced for them here.
    /// </summary>
    public class TStaticModule
    {
        public List<TStaticButton> Buttons;
        public Dictionary<string, double> Attributes;
        public int Status;
        public string Name;
        public int Level;
    }

    public class TStaticButton
    {
        public int Status;
        public int Index;
        public int Cost;
        public int Type;
        public double Value;
    }

    #endregion
}
