/*
 * Rewrites each spin response before the rest of the game reads it. A CherryWin win position is
 * added to WinLines as a line with symbol id 1. Next, each reel's visibility is recorded, the
 * unchanged view reels are saved in an "OriginalViewReels" special group, and each blank icon is
 * swapped for a random different symbol from that reel's strip. Win checks on the rewritten reels
 * set the two-of-a-kind, three-of-a-kind and unfreeze flags. Together with a "PrizeValue" group,
 * they set the possible prize, which can add win-line and prize-value groups for the scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Shared.Utils;
using Pulse;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Extentions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API
{
    public class Game157SlotAPI : ApiSlotGameComponent, IGame157SlotAPI, ISlotApiProvider
    {
        /// <summary>
        /// Symbol id treated as blank; every occurrence on the view reels is replaced before this
        /// method returns.
        /// </summary>
        private const int BLANK_ICON = 11;
        
        private readonly ReelsSlotGameParams _slotParams;

        private readonly IGameConfig _gameConfig;

        /// <summary>
        /// Holds one entry per reel index from 0 to ReelsCount - 1, all FullyVisible until a
        /// response updates them.
        /// </summary>
        public Dictionary<int, Game157ReelVisibility> ReelVisibility { get; private set; }

        public bool IsLastReelShouldBeUnfrozen { get; private set; }

        public Game157PrizeFeatures PossiblePrizeWin { get; private set; }

        public bool ThreeOfAKindWin { get; private set; }

        public bool TwoOfAKindWin { get; private set; }

        public Game157SlotAPI(ServiceContainer container)
            : base(container)
        {
            _slotParams = (ReelsSlotGameParams) container.GetService<IGameParams>();
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            ReelVisibility = new Dictionary<int, Game157ReelVisibility>();
            for (int i = 0; i < _slotParams.ReelsCount; i++)
            {
                ReelVisibility.Add(i, Game157ReelVisibility.FullyVisible);
            }
        }

        protected override void ResponseReceived(ISpinResponse currentResponse, ErrorLevel errorLevel)
        {
            // Only the first PrizeValue group is used; a missing group leaves no prize.
            SpecialSymbolGroup prizeSpecial =
                GetSpecialSymbolsByMarker(currentResponse, "PrizeValue")
                    ?.FirstOrDefault();

            // Only the first CherryWin position is converted, and the int cast drops any
            // fractional part of its win, so 12.7 becomes 12.
            if (currentResponse.WinPositions != null && currentResponse.WinPositions.Any(arg => arg.Type == "CherryWin"))
            {
                var cherryWin = currentResponse.WinPositions.FirstOrDefault(arg => arg.Type == "CherryWin");
                if (currentResponse.WinLines == null)
                    currentResponse.WinLines = new List<Line>();
                currentResponse.WinLines.Add(new Line
                {
                    SymbolId = 1,
                    IconsIndexes = cherryWin.Positions,
                    WinAmount = (int) cherryWin.Win
                });
            }

            // Without view reels the method returns after the cherry line, so visibility, the
            // flags and the prize keep the values set by the previous response.
            if (currentResponse.ViewReels == null)
                return;

            for (int r = 0; r < currentResponse.ViewReels.Count; r++)
            {
                // A reel that shows any blank icon is marked PartiallyVisible, and any other reel is reset
                // to FullyVisible. This check must run before the blanks are replaced below.
                ReelVisibility[r] = currentResponse.ViewReels[r].Any(icon => icon == BLANK_ICON)
                    ? Game157ReelVisibility.PartiallyVisible
                    : Game157ReelVisibility.FullyVisible;
            }

            if (currentResponse.SpecialSymbolGroups == null)
                currentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            
            // The copy is taken before blanks are replaced, so this group keeps the server's
            // reels, blanks included. Select and ToList build new lists, so the later replacements
            // do not alter it.
            currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                {
                    Type = "OriginalViewReels",
                    Positions2d = currentResponse.ViewReels
                        .Select(reel => reel
                            .Select(symbol => (int?) symbol)
                            .ToList()
                        )
                        .ToList()
                }
            );
            
            // Each blank is replaced with a symbol drawn at random from that reel's strip, taken
            // from the named free-spins config in free spins and from the static config otherwise.
            for (int r = 0; r < currentResponse.ViewReels.Count; r++)
            {
                for (int l = 0; l < currentResponse.ViewReels[r].Count; l++)
                {
                    int symbolId = currentResponse.ViewReels[r][l];
                    if (symbolId != BLANK_ICON)
                        continue;

                    int newSymbolId;
                    do
                    {
                        if (currentResponse.IsFreeSpins)
                        {
                            newSymbolId = _gameConfig.GetNamedConfig(currentResponse.FreeSpinsInfo.Name).SpinedReels[r].ToArray().ShuffleArray().FirstOrDefault();
                        }
                        else
                        {
                            newSymbolId = _gameConfig.StaticConfig.SpinedReels[r].ToArray().ShuffleArray().FirstOrDefault();
                        }
                    } while (newSymbolId == symbolId);

                    currentResponse.ViewReels[r][l] = newSymbolId;
                }
            }

            // These checks see the reels after blank replacement, not the saved original reels.
            this.TwoOfAKindWin = Game157Constants.IsWinPossible(currentResponse, 1, true, false);
            this.ThreeOfAKindWin = Game157Constants.IsWinPossible(currentResponse, 2, true, false);
            // The last reel is unfrozen exactly when a three-of-a-kind win is possible.
            this.IsLastReelShouldBeUnfrozen = ThreeOfAKindWin;
            // The prize type is Multiplier only when SubType is exactly the enum name, and
            // anything else counts as Wheel. A missing position falls back to 0.
            this.PossiblePrizeWin = this.IsLastReelShouldBeUnfrozen && prizeSpecial != null
                ? new Game157PrizeFeatures(
                    prizeSpecial.Positions.FirstOrDefault().GetValueOrDefault(),
                    prizeSpecial.SubType == Game157PrizeType.Multiplier.ToString()
                        ? Game157PrizeType.Multiplier
                        : Game157PrizeType.Wheel,
                    prizeSpecial.CollectCount,
                    prizeSpecial.TotalJackPotWin
                )
                : null;

            // A prize exists only when the last reel unfreezes and a PrizeValue group arrived;
            // CollectCount becomes its multiplier value and TotalJackPotWin its additional win.
            if (this.PossiblePrizeWin != null)
            {
                // The win-line group is added only when the response already has at least one win
                // line, which may be the cherry line added above.
                if (currentResponse.WinLines != null && currentResponse.WinLines.Any())
                {
                    //custom special symbol to draw win line in prize position
                    currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Positions = new List<int?>() {PossiblePrizeWin.Position},
                            Type = "WinLineCombination"
                        }
                    );
                }

                // For multiplier prizes, the multiplier value is stored in the TotalJackPotWin of
                // a PrizeSymbolValue group, and a missing value becomes 0.
                if (PossiblePrizeWin.PrizeType == Game157PrizeType.Multiplier)
                {
                    //custom special symbol to draw prize in scene
                    currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Positions = new List<int?>() {PossiblePrizeWin.Position},
                            Type = "PrizeSymbolValue",
                            TotalJackPotWin = PossiblePrizeWin.MultiplierValue.GetValueOrDefault()
                        }
                    );
                }
            }
        }
    }
}
