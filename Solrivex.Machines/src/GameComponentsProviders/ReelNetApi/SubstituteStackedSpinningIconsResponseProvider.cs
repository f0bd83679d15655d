/*
 * Post-processes converted spin responses during free spins from a group named "free". It looks on
 * the visible reels for a rectangle of a configured substitute symbol, overwrites those cells with
 * consecutive icon indexes and records the cell positions in a special symbol group tagged with
 * the marker. ToInternalResponse chooses which items to try, largest area first, and stops at the
 * first one placed; GetSubstituteIconPosition scans candidate top-left corners, walks each block
 * in a spiral and fills the grid. Wild symbol ids are read lazily from the slot session and cached
 * for the provider's lifetime. Positions are encoded as line * reel count + reel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal class SubstituteStackedSpinningIconsResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>
    {
        private readonly string _marker;
        private readonly List<SubstituteIconItem> _substituteIconItems;
        private readonly uint _reelsCount;
        private readonly uint _linesCount;

        private List<int> _wildIconIds = null;
        /// <summary>
        /// Built on first read from the SlotSession service, taking symbols typed "wild" or
        /// "alternativeWild", so the session must be registered before the first free-spin response
        /// is converted.
        /// </summary>
        private List<int> wildIconIds
        {
            get
            {
                if (_wildIconIds == null)
                {
                    var session = Container.GetService<SlotSession>();
                    _wildIconIds = session.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild").Select(s => s.Id).ToList();
                }

                return _wildIconIds;
            }
        }

        public SubstituteStackedSpinningIconsResponseProvider(ServiceContainer c,
            IGameParams slotParams,
            ISlotsApiService slotsApiService,
            string marker,
            List<SubstituteIconItem> substituteIconItems) : base(c, slotParams, slotsApiService)
        {
            _marker = marker;
            _substituteIconItems = substituteIconItems;
            // slotParams must be a ReelsSlotGameParams; for any other type the as cast yields null
            // and reading ReelsCount throws.
            _reelsCount = (slotParams as ReelsSlotGameParams).ReelsCount;
            _linesCount = (slotParams as ReelsSlotGameParams).LinesCount;
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            var response = base.ToInternalResponse(spinResult);

            // substitute icons below only for free spins
            List<SubstituteIconItem> substituteIconItems;
            // Responses that are not free spins, or that have no free-spin group named "free",
            // pass through unchanged.
            if (!response.IsFreeSpins || response.FreeSpinsInfo.FreeSpinGroups.All(x => x.Name != "free"))
                return response;

            substituteIconItems = _substituteIconItems;

            // filter substitute icon items if there are any wins
            if (response.WinLines != null && response.WinLines.Count > 0)
            {
                // Distinct cells over all win lines, so a cell shared by two lines counts once; a
                // 2x3 block (area 6) is dropped when the wins cover 5 cells.
                var winLinePositionsCount = response.WinLines.SelectMany(l => l.IconsIndexes).Distinct().Count();
                substituteIconItems = _substituteIconItems.Where(i => i.IconDescr.Length * i.IconDescr.Width <= winLinePositionsCount).ToList();
            }

            // check each item in the list
            foreach (var substituteItem in substituteIconItems.OrderByDescending(i => i.IconDescr.Length * i.IconDescr.Width))
            {
                // Copying the cached list keeps the item's own symbol out of the shared wild
                // cache.
                var allowedWildIds = wildIconIds.ToList();
                allowedWildIds.Add(substituteItem.SymbolId);
                // Wilds may fill the block only when every win line pays on a wild or on this
                // item's symbol; with no win lines Except is empty and wilds are allowed.
                var allowWilds = !response.WinLines.Select(l => l.SymbolId).Except(allowedWildIds).Any();

                // Search for position, where all substituteItem.Length * substituteItem.Width symbols are in the right positions
                var substitutePositions = GetSubstituteIconPosition(response, substituteItem, allowWilds);
                // An empty list means no block was found, and the next smaller item is tried.
                if (substitutePositions != null && substitutePositions.Any())
                {
                    // create reel response hints
                    if (response.SpecialSymbolGroups == null)
                        response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();

                    // if no such hint - create one
                    if (!response.SpecialSymbolGroups.Any(s => s.Type == _marker && s.SymbolId == substituteItem.SymbolId))
                        response.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Type = _marker,
                            SymbolId = substituteItem.SymbolId,
                            Positions = new List<int?>()
                        });

                    var hintItem = response.SpecialSymbolGroups.First(s => s.Type == _marker);

                    // only if hint positions are not match those that we just calculated - 
                    var currentHintPositions = hintItem.Positions.Select(p => p.GetValueOrDefault());
                    // Compared as sets in both directions, so order and duplicates are ignored and
                    // a null stored position counts as 0; the list is replaced only when the sets
                    // differ.
                    if (substitutePositions.Except(currentHintPositions).Any() || currentHintPositions.Except(substitutePositions).Any())
                        hintItem.Positions = substitutePositions.Select(p => (int?)p).ToList();

                    // Only the first placed item is applied, so at most one block is substituted
                    // per response.
                    break;
                }
            }

            return response;
        }

        private List<int> GetSubstituteIconPosition(ISpinResponse response, SubstituteIconItem substituteIconItem, bool allowWilds)
        {
            // Start reels begin at 1 and number reelsCount - Width, so 5 reels and width 2 give
            // reels 1, 2 and 3; a width above reelsCount makes the count negative and Range
            // throws.
            var possibleReels = Enumerable.Range(1, (int)_reelsCount - substituteIconItem.IconDescr.Width);
            var possibleTopLeftLines = Enumerable.Range(0, (int)_linesCount - substituteIconItem.IconDescr.Length + 1);
            // Candidates are built as line * reels + reel and split below with the reel count.
            var possiblePositions = possibleReels.SelectMany(r => possibleTopLeftLines.Select(l => l * (int)_reelsCount + r)).OrderBy(p => p);

            var dismissed = new List<int>();
            int startPosition = -1;
            int iconIndex = -1;

            // Ascending encoded values try corners row by row from the top line, left to right,
            // and the first full match wins.
            foreach (var possibleTopLeftIconIndex in possiblePositions)
            {
                if (dismissed.Contains(possibleTopLeftIconIndex))
                    continue;

                // go through the rectangled spiral, starting from the top-left corner
                var startReel = (int)(possibleTopLeftIconIndex % _reelsCount);
                var startLine = (int)(possibleTopLeftIconIndex / _reelsCount);

                // right - boundary
                var right = startReel + substituteIconItem.IconDescr.Width - 1;
                var bottom = startLine + substituteIconItem.IconDescr.Length - 1;

                var currentReel = startReel;
                var currentLine = startLine;

                // The spiral visits each block cell once, so the walk ends after exactly Length *
                // Width matches.
                var checkedLength = substituteIconItem.IconDescr.Length * substituteIconItem.IconDescr.Width;
                int matchCount = 0;
                bool foundSubstituteSymbol = false;

                while (matchCount < checkedLength)
                {
                    // Grid values above 100 are reduced by integer division before comparison, so
                    // 705 becomes 7 while 100 stays 100.
                    var iconValue = response.ViewReels[currentReel][currentLine] > 100 ? response.ViewReels[currentReel][currentLine] / 100 : response.ViewReels[currentReel][currentLine];
                    if (iconValue == substituteIconItem.SymbolId || (allowWilds && wildIconIds.Contains(iconValue)))
                    {
                        if (iconValue == substituteIconItem.SymbolId)
                            foundSubstituteSymbol = true;

                        matchCount++;

                        if (matchCount == checkedLength)
                        {
                            startPosition = possibleTopLeftIconIndex;
                            iconIndex = substituteIconItem.IconDescr.IconIndex;
                        }

                        // here we check, that it is the next symbol that should be checked
                        // and we select the next one
                        if (currentReel == startReel && currentLine < bottom)
                            currentLine++;
                        else if (currentLine == bottom && currentReel < right)
                            currentReel++;
                        else if (currentReel == right && currentLine > startLine)
                            currentLine--;
                        else if (currentLine == startLine && currentReel > startReel)
                        {
                            // Reaching the reel beside the left edge finishes a ring: the bounds
                            // shrink by one on every side and the walk steps onto the inner ring's
                            // top-left cell, so a 3x3 block is visited as (reel, line)
                            // (0,0),(0,1),(0,2),(1,2),(2,2),(2,1),(2,0),(1,0),(1,1).
                            if (currentReel == startReel + 1)
                            {
                                startReel++;
                                right--;
                                startLine++;
                                bottom--;
                                currentLine++;
                            }
                            else currentReel--;
                        }
                    }
                    else
                    {
                        // beat this start max line (p / reelsCount) and reel (p % reelsCount), 
                        // as it is useless to check it - we already failed
                        dismissed.AddRange(possiblePositions.Where(p => (p % _reelsCount <= currentReel && p / _reelsCount <= currentLine
                            && p % _reelsCount + substituteIconItem.IconDescr.Width > currentReel
                            && p / _reelsCount + substituteIconItem.IconDescr.Length > currentLine)));
                        // Every candidate whose block contains the failed cell is skipped from
                        // then on.
                        break;
                    }
                }

                // do not allow only wilds to trigger substitution
                if (startPosition >= 0 && !foundSubstituteSymbol)
                    startPosition = -1;

                // A block made only of wilds was reset above but not dismissed, so scanning
                // continues with the next corner.
                if (startPosition >= 0)
                    break;
            }

            // With no match the grid is left untouched.
            if (startPosition < 0)
                return new List<int>();

            var startReelNormal = (int)(startPosition % _reelsCount);
            var startLineNormal = (int)(startPosition / _reelsCount);
            var resultPositions = new List<int>();

            // add (fill) symbols
            int j = 0;
            for (int i = startReelNormal; i < startReelNormal + substituteIconItem.IconDescr.Width; i++)
            {
                for (int k = startLineNormal; k < startLineNormal + substituteIconItem.IconDescr.Length; k++)
                {
                    // ViewReels is changed in place, so the response returned by
                    // ToInternalResponse carries the new indexes.
                    response.ViewReels[i][k] = iconIndex + j++;
                    resultPositions.Add(k * (int)_reelsCount + i);
                }
            }

            return resultPositions;
        }
    }
}
