/*
 * Post-processes a converted spin response so that a large stacked icon can be placed on the grid.
 * After the base conversion, ToInternalResponse counts the distinct positions covered by win lines
 * and tries each configured substitute item whose block fits within that count, largest block
 * first. For each item it decides whether wild symbols may fill the block, then asks
 * GetSubstituteIconPosition to search the view for a Width by Length block. Only the first item
 * that finds a block is applied: its positions are written into a special symbol group tagged with
 * _marker. The wild symbol ids are loaded lazily from the SlotSession service and cached.
 */
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using reelengine.pcl.src.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    /// <summary>
    /// Слот-провайдер, который подменяет некоторые иконки 
    /// </summary>
    internal class SubstituteStackedIconsResponseProvider<TIn, TOut> : SpinResponseProvider<TIn,TOut>
    {
        /// <summary>
        /// Matched against SpecialSymbolGroup.Type to find or create the group that receives the
        /// substituted positions.
        /// </summary>
        private readonly string _marker;
        private readonly List<SubstituteIconItem> _substituteIconItems;
        private List<int> _wildIconIds;
        private readonly uint _reelsCount;
        private readonly uint _linesCount;

        /// <summary>
        /// Computed on first use from the session's symbol list, taking every symbol typed "wild"
        /// or "alternativeWild". It is then cached for the provider's lifetime.
        /// </summary>
        private List<int> wildIconIds
        {
            get
            {
                if (_wildIconIds == null)
                {
                    var session = Container.GetService<SlotSession>();
                    _wildIconIds = session.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild")
                        .Select(s => s.Id).ToList();
                }

                return _wildIconIds;
            }
        }

        public SubstituteStackedIconsResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService,
            string marker, List<SubstituteIconItem> substituteIconItems) : base(c, slotParams, slotsApiService)
        {
            _marker = marker;
            _substituteIconItems = substituteIconItems;
            // Grid size comes from ReelsSlotGameParams. Positions are numbered row by row as line
            // * ReelsCount + reel.
            _reelsCount = (slotParams as ReelsSlotGameParams).ReelsCount;
            _linesCount = (slotParams as ReelsSlotGameParams).LinesCount;
        }

        protected override ISpinResponse ToInternalResponse(Network.Api.Slots.Dto.SpinResultResponse<TIn> spinResult)
        {
            var response = base.ToInternalResponse(spinResult);
            // Win lines sharing cells count each cell once. For example, lines covering {0,1,2}
            // and {2,3,4} give 5, so a 2x2 block (area 4) qualifies but a 2x3 block (area 6) does
            // not. Null WinLines gives 0.
            var winLinePositionsCount = response.WinLines?.SelectMany(l => l.IconsIndexes).Distinct().Count() ?? 0;
            var itemsToSubstitute = _substituteIconItems.Where(i => i.IconDescr.Length * i.IconDescr.Width <= winLinePositionsCount);
            foreach (var substituteItem in itemsToSubstitute.OrderByDescending(i => i.IconDescr.Length * i.IconDescr.Width))
            {
                var wilds = wildIconIds.ToList();
                wilds.Add(substituteItem.SymbolId);

                // Wilds may fill the block when at least one win line pays on a non-wild symbol.
                // That permission is withdrawn if the wild lines' total of WinAmount * Multiplier
                // exceeds the non-wild total; for example, 50 against 30 forbids wild filling.
                var wildWins = response.WinLines.Select(l => l.SymbolId).Except(wildIconIds).Any();
                var iconWilds = response.WinLines.Where(l => wildIconIds.ToList().Contains(l.SymbolId))
                    .Sum(arg => arg.WinAmount * arg.Multiplier);
                var iconWins = response.WinLines.Where(l => !wildIconIds.ToList().Contains(l.SymbolId))
                    .Sum(arg => arg.WinAmount * arg.Multiplier);
                if (iconWilds > iconWins)
                {
                    wildWins = false;
                }
                var substituteIconPosition = GetSubstituteIconPosition(response, substituteItem, wildWins);
                if (substituteIconPosition != null && substituteIconPosition.Any())
                {
                    if(response.SpecialSymbolGroups == null)
                        response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();

                    // A group is created only if none yet exists for this marker and symbol, so
                    // repeated processing does not add duplicates.
                    if (!response.SpecialSymbolGroups.Any(s => s.Type == _marker && s.SymbolId == substituteItem.SymbolId))
                    {
                        response.SpecialSymbolGroups.Add(new SpecialSymbolGroup
                        {
                            Type = _marker,
                            SymbolId = substituteItem.SymbolId,
                            Positions = new List<int?>()
                        });
                    }
                    var spGroup = response.SpecialSymbolGroups.First(s => s.Type == _marker);
                    var prevSpecils = spGroup.Positions.Select(p => p.GetValueOrDefault());

                    // Positions are replaced only when the two sets differ in either direction;
                    // order alone does not count as a change.
                    bool IsSpecialSymbolsChanged =
                        substituteIconPosition.Except(prevSpecils).Any() || prevSpecils.Except(substituteIconPosition).Any();
                    if (IsSpecialSymbolsChanged)
                    {
                        spGroup.Positions = substituteIconPosition.Select(p => (int?)p).ToList();
                    }

                    // Stops after the first, largest item that found a block, so at most one
                    // substitution is recorded per response.
                    break;
                }
            }

            return response;
        }

        /// <summary>
        /// Returns the positions of the first valid block, scanning top-left corners in ascending
        /// order, or an empty list when no block fits. A valid block must contain at least one real
        /// substitute symbol; a block made only of wilds is rejected.
        /// </summary>
        private List<int> GetSubstituteIconPosition(ISpinResponse response, SubstituteIconItem substituteIconItem, bool allowWilds)
        {
            var reels = Enumerable.Range(0, (int)(_reelsCount - substituteIconItem.IconDescr.Width + 1));
            var possibleTopLeftLines = Enumerable.Range(0, (int)(_linesCount - substituteIconItem.IconDescr.Length + 1));
            var startPositions = reels.SelectMany(r => possibleTopLeftLines.Select(l => (int)(l * _reelsCount + r)))
                .OrderBy(p => p);
            var excludedPositions = new List<int>();
            var counter = -1;
            foreach (var position in startPositions)
            {
                if(excludedPositions.Contains(position))
                    continue;
                var cell = (int)(position % _reelsCount);
                var row = (int)(position / _reelsCount);
                var toCell = cell + substituteIconItem.IconDescr.Width - 1;
                var toRow = row + substituteIconItem.IconDescr.Length - 1;

                var currentReel = cell;
                var currentLine = row;
                var requiredSymbolsCount = substituteIconItem.IconDescr.Length * substituteIconItem.IconDescr.Width;
                var symbolsCount = 0;
                var find = false;
                while (symbolsCount < requiredSymbolsCount)
                {
                    var viewReel = response.ViewReels[currentReel][currentLine];
                    // View values above 100 are reduced by integer division by 100 before
                    // comparison, so 305 compares as 3.
                    viewReel = viewReel > 100 ? viewReel / 100 : viewReel;

                    // A wild counts toward the block only when allowWilds is set. Only a real
                    // substitute symbol sets find.
                    if (viewReel == substituteIconItem.SymbolId || (allowWilds && wildIconIds.Contains(viewReel)))
                    {
                        if (viewReel == substituteIconItem.SymbolId)
                        {
                            find = true;
                        }
                        symbolsCount += 1;
                        if (symbolsCount == requiredSymbolsCount)
                        {
                            counter = position;
                            break;
                        }
                        // The block is walked as a spiral: down the left column, along the bottom
                        // row, up the right column, then back along the top row. For a 2x2 block
                        // at the origin, the visit order is (0,0), (0,1), (1,1), (1,0), with the
                        // fourth match completing the count.
                        if (currentReel == cell && currentLine < toRow)
                        {
                            currentLine++;
                        }
                        else if (currentLine == toRow && currentReel < toCell)
                        {
                            currentReel++;
                        }
                        else if (currentReel == toCell && currentLine > row)
                        {
                            currentLine--;
                        }
                        else if (currentLine == row && currentReel > cell)
                        {
                            // On reaching the column next to the left edge along the top row, the
                            // ring is complete. The bounds shrink by one on every side and the
                            // walk steps down into the inner ring.
                            if (currentReel == cell + 1)
                            {
                                cell++;
                                toCell--;
                                row++;
                                toRow--;
                                currentLine++;
                            }
                            else
                            currentReel--;
                        }
                    }
                    else
                    {
                        // A mismatch rules out every later start whose block would also cover the
                        // failing cell, being left of and above it by less than the block's size.
                        excludedPositions.AddRange(startPositions.Where(p => (p % _reelsCount) <= currentReel
                            && (p % _reelsCount) + substituteIconItem.IconDescr.Width > currentReel
                            && (p / _reelsCount) <= currentLine
                            && (p / _reelsCount) + substituteIconItem.IconDescr.Length > currentLine));
                        break;
                    }
                }
                // Clears a block that was filled only by wilds, so the scan moves on to the next
                // start position.
                if (counter >= 0 && !find)
                {
                    counter = -1;
                }
                if (counter >= 0)
                {
                    break;
                }
            }

            if (counter < 0)
                return new List<int>();

            // The positions are emitted column by column. For example, with 5 reels, a counter of
            // 6 gives top-left (1,1), and a 2x2 block yields 6, 11, 7, 12.
            var topLeftCell = counter % (int)_reelsCount;
            var topLeftRow = counter / (int)_reelsCount;
            var specialSymbolPositions = new List<int>();
            for (var currentCell = topLeftCell; currentCell < topLeftCell + substituteIconItem.IconDescr.Width; currentCell++)
            {
                for (var currentRow = topLeftRow; currentRow < topLeftRow + substituteIconItem.IconDescr.Length; currentRow++)
                {
                    var position = (int)(currentRow * _reelsCount + currentCell);
                    specialSymbolPositions.Add(position);
                }
            }
            return specialSymbolPositions;
        }
    }
}
