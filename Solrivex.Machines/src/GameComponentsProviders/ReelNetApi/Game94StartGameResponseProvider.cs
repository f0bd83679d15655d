/*
 * Extends start-game response conversion for free spins that include a group named "free". After
 * the base conversion, it looks on the visible reels for a rectangular block filled with one
 * substitute item's symbol, optionally mixed with wilds, and overwrites that block with the item's
 * consecutive visual indexes. Items are tried largest area first, and only the first one that fits
 * is applied. The block's cell positions are stored in a SpecialSymbolGroup tagged with the
 * constructor's marker. Wild ids come lazily from the SlotSession in the container, so the session
 * must be registered before the first free-spin response is converted.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal class Game94StartGameResponseProvider<TIn, TOut> : StartGameResponseProvider<TIn, TOut>
    {
        /// <summary>
        /// Type string that tags the SpecialSymbolGroup holding the placed block's positions.
        /// </summary>
        readonly string _marker;
        /// <summary>
        /// Candidate substitute icons, each with a symbol id and an IconDescr giving block Width in
        /// reels, Length in lines and the first visual IconIndex.
        /// </summary>
        readonly List<SubstituteIconItem> _substituteIconItems;
        /// <summary>
        /// Cache behind wildIconIds; null until the property is first read.
        /// </summary>
        private List<int> _wildIconIds;

        /// <summary>
        /// Grid size from ReelsSlotGameParams; cell positions are encoded as line * _reelsCount +
        /// reel.
        /// </summary>
        readonly uint _reelsCount;
        readonly uint _linesCount;
        
        private List<int> wildIconIds
        {
            get
            {
                // Filled once on first access and reused afterwards, so later changes to the
                // session's symbol list are not seen.
                if (_wildIconIds == null)
                {
                    var session = Container.GetService<SlotSession>();
                    // Wild ids are the symbols whose Type is "wild" or "alternativeWild".
                    _wildIconIds = session.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild").Select(s => s.Id).ToList();
                }

                return _wildIconIds;
            }
        }

        public Game94StartGameResponseProvider(ServiceContainer c, IGameParams slotParams,
            ISlotsApiService slotsApiService, string marker, List<SubstituteIconItem> substituteIconItems)
            : base(c, slotParams, slotsApiService)
        {
            _marker = marker;
            _substituteIconItems = substituteIconItems;
            // slotParams must be a ReelsSlotGameParams, otherwise the as cast yields null and
            // reading ReelsCount throws NullReferenceException.
            _reelsCount = (slotParams as ReelsSlotGameParams).ReelsCount;
            _linesCount = (slotParams as ReelsSlotGameParams).LinesCount;
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {

            // The base conversion builds the response; this override only adjusts its ViewReels
            // and SpecialSymbolGroups in place.
            var ratio = base.ToInternalResponse(spinResult);
            
            if (ratio.ViewReels == null) //в играх на линиях может не быть визуалов
                return ratio;
            // Only free spins with a group named "free" get substitute icons; any other response
            // is returned unchanged.
            if (!ratio.IsFreeSpins || ratio.FreeSpinsInfo.FreeSpinGroups.All(x => x.Name != "free"))
                return ratio;

            var checkedSymbols = _substituteIconItems;
            // With win lines, an item is kept only if its block area fits within the distinct
            // winning cells; e.g. lines covering cells {0,1,2,5,6,7} give 6, so a 2x3 item stays
            // and a 3x3 one is dropped.
            if (ratio.WinLines != null && ratio.WinLines.Count > 0)
            {
                var winLinePositionsCount = ratio.WinLines.SelectMany(l => l.IconsIndexes).Distinct().Count();
                checkedSymbols = _substituteIconItems.Where(i => (i.IconDescr.Length*i.IconDescr.Width) <= winLinePositionsCount).ToList();
            }
            

            // Largest blocks go first and the loop stops at the first item that can be placed, so
            // at most one item is applied per response.
            foreach (var substituteItem in checkedSymbols.OrderByDescending(i => i.IconDescr.Length * i.IconDescr.Width))
            {
                var allowedWilds = wildIconIds.ToList();
                allowedWilds.Add(substituteItem.SymbolId);
                // Wilds may fill the block only when every winning line pays on a wild or on this
                // item's symbol; any other winning symbol forces every cell to hold the symbol
                // itself.
                var allowWilds = !ratio.WinLines.Select(l => l.SymbolId).Except(allowedWilds).Any();


                // Returns the block's cell positions after writing the visual indexes into
                // ratio.ViewReels, or an empty list when nothing fits.
                var visualPos = GetSubstituteIconPosition(ratio, substituteItem, allowWilds);

                if (visualPos != null && visualPos.Any())
                {
                    if (ratio.SpecialSymbolGroups == null)
                    {
                        ratio.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                    }

                    // One group per marker and symbol id is added if missing, starting with no
                    // positions.
                    if (!ratio.SpecialSymbolGroups.Any(s => s.Type == _marker && s.SymbolId == substituteItem.SymbolId))
                        ratio.SpecialSymbolGroups.Add(
                            new SpecialSymbolGroup
                            {
                                Type = _marker,
                                SymbolId = substituteItem.SymbolId,
                                Positions = new List<int?>(),
                            });

                    // The group updated is the first with the marker type, whatever its SymbolId.
                    var group = ratio.SpecialSymbolGroups.First(s => s.Type == _marker);
                    // Null positions read as 0 here.
                    var currentPoss = group.Positions.Select(p => p.GetValueOrDefault());

                    // Except compares as sets, so a reordering of the same cells keeps the old
                    // list.
                    if (visualPos.Except(currentPoss).Any() || currentPoss.Except(visualPos).Any()) //если что то изменилось
                        group.Positions = visualPos.Select(p => (int?) p).ToList();
                    
                    break;
                }
            }

            return ratio;
        }

        /// <summary>
        /// Метод должен подготовить правильные внутренние данные, и только данные
        /// </summary>
        /// <param name="response"></param>
        /// <param name="substituteIconItem"></param>
        /// <param name="allowWilds"></param>
        private List<int> GetSubstituteIconPosition(ISpinResponse response, SubstituteIconItem substituteIconItem, bool allowWilds)
        {
            // Candidate left reels run from 1 to _reelsCount - Width, so reel 0 is never a block's
            // left edge; e.g. 5 reels and Width 2 give reels 1, 2, 3.
            var possibleTopLeftReels = Enumerable.Range(1, (int) (_reelsCount - substituteIconItem.IconDescr.Width)); //так как сверху первой может быть иконка
            // Top lines run from 0 to _linesCount - Length so the block stays inside the grid.
            var possibleTopLeftLines = Enumerable.Range(0, (int) (_linesCount - substituteIconItem.IconDescr.Length + 1));

            var possibleTopLeftPos = possibleTopLeftReels.SelectMany(r => possibleTopLeftLines.Select(l => (int)(l* _reelsCount + r))).OrderBy(p => p);
            //проверяем варианты слева направо-сверху вниз

            var checkedPoints = new List<int>();
            // -1 means no block found yet.
            var resultTopLeftPos = -1;
            var resultVisualId = -1;
            foreach (var possiblePos in possibleTopLeftPos)
            {
                // Candidates ruled out by an earlier mismatch are skipped.
                if (checkedPoints.Contains(possiblePos))
                    continue;
                var reelPos = (int)(possiblePos % _reelsCount);
                var linePos = (int)(possiblePos / _reelsCount);

                // Inclusive bounds of the current ring for the spiral walk; all four move inward
                // as rings complete.
                var maxReel = reelPos + substituteIconItem.IconDescr.Width - 1;
                var maxLine = linePos + substituteIconItem.IconDescr.Length - 1;
                var currentReel = reelPos;
                var currentLine = linePos;
                var occupiedCount = substituteIconItem.IconDescr.Length * substituteIconItem.IconDescr.Width;
                var currentOccupied = 0;

                // Turns true once a cell holds the item's own symbol rather than a wild; a block
                // made only of wilds is rejected below.
                var noMatchItem = false;
                // Cells are visited in an inward spiral: down the left reel, right along the
                // bottom line, up the right reel, left along the top line, then one ring inward. A
                // 2x2 block at (r, l) visits (r,l), (r,l+1), (r+1,l+1), (r+1,l).
                while (currentOccupied < occupiedCount)
                {
                    // View values above 100 are reduced by integer division by 100, so a stored
                    // 305 is compared as symbol 3.
                    var currentSym = response.ViewReels[currentReel][currentLine] > 100 ? response.ViewReels[currentReel][currentLine] / 100 : response.ViewReels[currentReel][currentLine];
                    if (currentSym == substituteIconItem.SymbolId || (allowWilds && wildIconIds.Contains(currentSym)))
                    {
                        if (currentSym == substituteIconItem.SymbolId)
                        {
                            noMatchItem = true;
                        }

                        currentOccupied++;
                        // The last cell completes the block; the candidate and the item's
                        // IconIndex become the result.
                        if (currentOccupied == occupiedCount)
                        {
                            resultTopLeftPos = possiblePos;
                            resultVisualId = substituteIconItem.IconDescr.IconIndex;
                        }

                        if (currentReel == reelPos && currentLine < maxLine)
                        {
                            currentLine++;
                        }
                        else if (currentLine == maxLine && currentReel < maxReel)
                        {
                            currentReel++;
                        }
                        else if (currentReel == maxReel && currentLine > linePos)
                        {
                            currentLine--;
                        }
                        else if (currentLine == linePos && currentReel > reelPos)
                        {
                            // Back on the top line next to the left reel, the ring is done: bounds
                            // shrink by one on every side and the walk steps down onto the inner
                            // ring's top-left cell.
                            if (currentReel == reelPos + 1)
                            {
                                reelPos++;
                                maxReel--;
                                linePos++;
                                maxLine--;
                                currentLine++;
                            }
                            else
                            {
                                currentReel--;
                            }
                        }
                    }
                    else
                    {
                        // After a mismatch, candidates whose blocks contain the failing cell are
                        // skipped.
                        checkedPoints.AddRange(possibleTopLeftPos.Where(p => p % _reelsCount <= currentReel && (p / _reelsCount) <= currentLine
                            && p % _reelsCount + substituteIconItem.IconDescr.Width > currentReel
                            && (p / _reelsCount) + substituteIconItem.IconDescr.Length > currentLine));
                        break;
                    }
                }

                // A block completed only by wilds is discarded and the search continues with the
                // next candidate.
                if (resultTopLeftPos >= 0 && !noMatchItem)
                    resultTopLeftPos = -1;

                if (resultTopLeftPos >= 0)
                    break;
            }

            // No candidate fits: empty list, ViewReels unchanged.
            if (resultTopLeftPos < 0)
                return new List<int>();
            else
            {
                var resultReelPos = (int)(resultTopLeftPos % _reelsCount);
                var resultLinePos = (int)(resultTopLeftPos / _reelsCount);
                var visualsPoss = new List<int>();
                var itemCounter = 0;
                for (var reel = resultReelPos; reel < resultReelPos + substituteIconItem.IconDescr.Width; reel++)
                {
                    for (var line = resultLinePos; line < resultLinePos + substituteIconItem.IconDescr.Length; line++)
                    {
                        // This overwrites the symbol id in the caller's response with the visual
                        // index.
                        response.ViewReels[reel][line] = resultVisualId + itemCounter;
                        itemCounter++;
                        visualsPoss.Add((int) (line*_reelsCount + reel));
                    }
                }
                
                return visualsPoss;
            }
        }
    }
}
