/*
 * Marks stacked substitute icons after a spin. When the game state machine enters Stopping, it
 * reads the current response and takes substitute items whose area fits within the position count
 * of the replace-marker group. It then searches the visible reels for a rectangle of an item's
 * symbol, optionally mixed with wilds, largest item first. The found cells go into a
 * SpecialSymbolGroup tagged with the marker, and ViewReels is left as it is. The hook is installed
 * in the constructor, so IGameStateMachineProvider must already be in the container, and wild ids
 * are read from SlotSession on first use.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    /// <summary>
    /// Сопоставляю выигрыш иконке с мульштованным символом: визуалы разложены на поле, которые нам нужно отметить, чтобы их показать
    /// </summary>
    internal class StackedIconsWithJackpotsProvider
    {
        /// <summary>
        /// Type of the SpecialSymbolGroup that receives the found block's positions.
        /// </summary>
        readonly string _marker;

        /// <summary>
        /// Used for the state machine at construction and for SlotSession on the first wild lookup.
        /// </summary>
        public ServiceContainer Container;
        readonly List<SubstituteIconItem> _substituteIconItems;

        /// <summary>
        /// Grid size; cell positions are encoded as line * _reelsCount + reel.
        /// </summary>
        readonly uint _reelsCount;
        readonly uint _linesCount;
        /// <summary>
        /// Lazily filled cache behind wildIconIds.
        /// </summary>
        private List<int> _wildIconIds;
        private List<int> wildIconIds
        {
            get
            {
                // Built once from the session's symbols of Type "wild" or "alternativeWild" and
                // never refreshed.
                if (_wildIconIds == null)
                {
                    var session = Container.GetService<SlotSession>();
                    _wildIconIds = session.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild").Select(s => s.Id).ToList();
                }

                return _wildIconIds;
            }
        }

        /// <summary>
        /// Type of an existing group whose position count caps the block area.
        /// </summary>
        private string _replaceMarker;

        public StackedIconsWithJackpotsProvider(ServiceContainer c, IGameParams slotParams, string marker, string replaceMarker, List<SubstituteIconItem> substituteIconItems)
        {
            Container = c;
            _marker = marker;
            _replaceMarker = replaceMarker;
            _substituteIconItems = substituteIconItems;

            // slotParams must be a ReelsSlotGameParams, or the as cast yields null and this line
            // throws.
            _reelsCount = (slotParams as ReelsSlotGameParams).ReelsCount;
            _linesCount = (slotParams as ReelsSlotGameParams).LinesCount;

            var gsm = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The existing enter action, or a zero-length empty action when none is set, stays
            // first in the sequence and the search is appended after it; the lambda reads
            // gsm.CurrentResponse only when it is invoked.
            gsm.Stopping.EnterAction = new SequenceAction(
               gsm.Stopping.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0),
               new LazyAction(() => new Pulse.Actions.Interval.FuncIntervalAction(() => GetStackedIconsPositions(gsm.CurrentResponse), true)));

        }

        /// <summary>
        /// Updates response.SpecialSymbolGroups in place; at most one substitute item is placed.
        /// </summary>
        protected void GetStackedIconsPositions(ISpinResponse response)
        {
            // Area limit is the position count of the first group whose Type is _replaceMarker, or
            // 0 with no such group; e.g. 6 positions admit 2x3 and 2x2 blocks but not 3x3.
            var wildPositionsCount = response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(x => x.Type == _replaceMarker) 
                ? response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == _replaceMarker).Positions.Count 
                : 0;

            var substituteIcons =
                _substituteIconItems.Where(i => i.IconDescr.Length * i.IconDescr.Width <= wildPositionsCount);
            // Largest areas first; the first item found on the reels ends the loop.
            foreach (var substituteItem in substituteIcons.OrderByDescending(i => i.IconDescr.Length*i.IconDescr.Width))
            {
                var allowedWilds = wildIconIds.ToList();
                allowedWilds.Add(substituteItem.SymbolId);
                // Wilds may stand in only when all winning lines pay on wilds or on this item's
                // symbol; otherwise every cell must hold the symbol itself.
                var allowWilds = !response.WinLines.Select(l => l.SymbolId).Except(allowedWilds).Any();


                // Block positions, or an empty list when no rectangle fits.
                var visualPos = GetSubstituteIconPosition(response, substituteItem, allowWilds);

                if (visualPos != null && visualPos.Any())
                {
                    if (response.SpecialSymbolGroups == null)
                    {
                        response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                    }

                    // A group per marker and symbol id is created if absent, with no positions
                    // yet.
                    if (!response.SpecialSymbolGroups.Any(s => s.Type == _marker && s.SymbolId == substituteItem.SymbolId))
                        response.SpecialSymbolGroups.Add(
                            new SpecialSymbolGroup
                            {
                                Type = _marker,
                                SymbolId = substituteItem.SymbolId,
                                Positions = new List<int?>(),
                            });

                    // Positions go to the first group of the marker type, whichever SymbolId it
                    // has.
                    var group = response.SpecialSymbolGroups.First(s => s.Type == _marker);
                    var currentPoss = group.Positions.Select(p => p.GetValueOrDefault());

                    // Except compares as sets, so the list is replaced only when the cells differ,
                    // not when only their order does; null entries count as 0.
                    if (visualPos.Except(currentPoss).Any() || currentPoss.Except(visualPos).Any()) //если что то изменилось
                        group.Positions = visualPos.Select(p => (int?) p).ToList();

                    break;
                }
            }
        }

        private List<int> GetSubstituteIconPosition(ISpinResponse response, SubstituteIconItem substituteIconItem,
            bool allowWilds)
        {
            // Any reel from 0 to _reelsCount - Width can be the left edge; e.g. 5 reels and Width
            // 2 give 0 to 3. Lines likewise run from 0 to _linesCount - Length.
            var possibleTopLeftReels = Enumerable.Range(0, (int) (_reelsCount - substituteIconItem.IconDescr.Width + 1));
            var possibleTopLeftLines = Enumerable.Range(0, (int) (_linesCount - substituteIconItem.IconDescr.Length + 1));

            // Sorted encoded candidates: top line first, left to right within each line.
            var possibleTopLeftPos = possibleTopLeftReels.SelectMany(r => possibleTopLeftLines.Select(l => (int)(l* _reelsCount + r))).OrderBy(p => p);
            //проверяем варианты слева направо-сверху вниз

            var checkedPoints = new List<int>();
            // -1 until a block is found.
            var resultTopLeftPos = -1;
            foreach (var possiblePos in possibleTopLeftPos)
            {
                // Skip candidates excluded by an earlier mismatch.
                if (checkedPoints.Contains(possiblePos))
                    continue;
                var reelPos = (int)(possiblePos % _reelsCount);
                var linePos = (int)(possiblePos / _reelsCount);

                // Inclusive ring bounds; reelPos, linePos, maxReel and maxLine all move inward as
                // rings complete.
                var maxReel = reelPos + substituteIconItem.IconDescr.Width - 1;
                var maxLine = linePos + substituteIconItem.IconDescr.Length - 1;
                var currentReel = reelPos;
                var currentLine = linePos;
                var occupiedCount = substituteIconItem.IconDescr.Length * substituteIconItem.IconDescr.Width;
                var currentOccupied = 0;

                // Turns true once a cell holds the item's own symbol; a block completed only by
                // wilds is dropped below.
                var noMatchItem = false;
                // Spiral order: down the left reel, right along the bottom line, up the right
                // reel, left along the top line, then one ring inward. A 3x3 block visits its
                // centre last, as the ninth cell.
                while (currentOccupied < occupiedCount)
                {
                    // Values over 100 are cut by integer division by 100 before comparing, so 412
                    // reads as 4.
                    var currentSym = response.ViewReels[currentReel][currentLine] > 100
                        ? response.ViewReels[currentReel][currentLine] / 100
                        : response.ViewReels[currentReel][currentLine];
                    if (currentSym == substituteIconItem.SymbolId || (allowWilds && wildIconIds.Contains(currentSym)))
                    {
                        if (currentSym == substituteIconItem.SymbolId)
                        {
                            noMatchItem = true;
                        }

                        currentOccupied++;
                        // Completing the last cell records this candidate as the result.
                        if (currentOccupied == occupiedCount)
                        {
                            resultTopLeftPos = possiblePos;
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
                            // On the top line next to the left reel the ring is finished: bounds
                            // shrink by one on every side and the walk steps down onto the inner
                            // ring's first cell.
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
                        // On a mismatch, every candidate whose block contains the failing cell
                        // is marked as tried and skipped later.
                        checkedPoints.AddRange(possibleTopLeftPos.Where(p => p % _reelsCount <= currentReel && (p / _reelsCount) <= currentLine
                            && p % _reelsCount > currentReel - substituteIconItem.IconDescr.Width
                            && (p / _reelsCount) > currentLine - substituteIconItem.IconDescr.Length));
                        break;
                    }
                }

                // Wild-only blocks don't count, so the search goes on.
                if (resultTopLeftPos >= 0 && !noMatchItem)
                    resultTopLeftPos = -1;

                if (resultTopLeftPos >= 0)
                    break;
            }

            // Nothing fits: empty list.
            if (resultTopLeftPos < 0)
                return new List<int>();
            else
            {
                var resultReelPos = (int)(resultTopLeftPos % _reelsCount);
                var resultLinePos = (int)(resultTopLeftPos / _reelsCount);
                var visualsPoss = new List<int>();
                for (var reel = resultReelPos; reel < resultReelPos + substituteIconItem.IconDescr.Width; reel++)
                {
                    for (var line = resultLinePos; line < resultLinePos + substituteIconItem.IconDescr.Length; line++)
                    {
                        visualsPoss.Add((int) (line*_reelsCount + reel));
                    }
                }
                return visualsPoss;
            }
        }
    }
}
