/*
 * Runs an automated payout check. For each symbol, from last to first, and for each of its gains,
 * it forces a grid whose first win line holds that symbol on the first gainIndex + 1 reels, then
 * spins. It waits for the machine to re-enter idle and compares the server's first-line win with
 * gain times bet. A match waits 3 seconds before the next spin, a mismatch 7. Spin completion
 * arrives through a TaskCompletionSource field that Idle_Entered completes, so only one RunCheat
 * may run at a time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Solrivex.Machines.Slots.Common;

using Pulse;

using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

using ISlotGame = reelengine.pcl.ISlotGame;

namespace Solrivex.Machines.Slots.Cheat
{
    public class QaCheatComponent : StateMachineListener, IQaCheatComponent
    {
        /// <summary>
        /// Delays in seconds after a matching or mismatching win.
        /// </summary>
        private const int CorrectWinDelay = 3;
        private const int IncorrectWinDelay = 7;

        private readonly ISlotCheatComponent _cheatComponent;
        private readonly ServiceContainer _container;
        private readonly IGameParams _gameParams;
        private readonly SlotSession _slotSession;
        private readonly List<Symbol> _symbols;
        /// <summary>
        /// Non-null only while RunCheat awaits a spin.
        /// </summary>
        private TaskCompletionSource<object> _taskCompletion;
        private readonly List<int> _longIconsIds;

        public QaCheatComponent(ServiceContainer container)
            : base(container)
        {
            _container = container;
            _cheatComponent = container.GetService<ISlotCheatComponent>();
            _slotSession = container.GetService<SlotSession>();
            var slot = _container.GetService<ISlotGame>();
            _gameParams = slot.GameParams;
            if (slot is BaseReelsSlotGame reelsSlotGame)
            {
                // Long icon ids stay null for other game types; the symbol filter below allows for
                // that.
                _longIconsIds = reelsSlotGame.SlotParams.LongIcons.Select(e => e.IconIndex).ToList();
            }
            _symbols = _slotSession.MachinesInfo.Symbols;

            // Idle entry marks the end of each forced spin.
            StateMachine.Idle.Entering += Idle_Entered;
        }

        public async void RunCheat()
        {
            var reelsCount = (int)_gameParams.GroupsCount;
            var linesCount = (int)_gameParams.MaxIconsPerGroup;
            // Odd line counts use the middle row, and even counts use row 0. For example, 3 lines
            // give row 1, and with 5 reels the first icon index is 5, since indexes run row by
            // row.
            var firstLineRow = linesCount % 2 == 0 ? 0 : linesCount / 2;
            int firstLineStartPosition = firstLineRow * reelsCount;

            // Filler ids: only "simple" symbols that are not long icons.
            var simpleShortIds = _symbols
                .Where(symbol => symbol.Type == "simple" && (_longIconsIds == null || !_longIconsIds.Contains(symbol.Id)))
                .Select(symbol => symbol.Id)
                .ToList();

            foreach (var symbol in _symbols.AsEnumerable().Reverse())//start from top symbol (probably 5oak).
            {
                // For example, filler [2, 3, 4] with symbol 3 gives [2, 4], cycled over 5 reels to
                // [2, 4, 2, 4, 2]. An empty filler list makes cycledList divide by zero.
                var _rowTemplate = cycledList(simpleShortIds.Where(i => i != symbol.Id).ToList(), reelsCount).ToList();

                for (int gainIndex = 0; gainIndex < symbol.Gains.Count; gainIndex++)
                {
                    _taskCompletion = new TaskCompletionSource<object>();

                    // The type is set again before every spin.
                    _cheatComponent.SetCheatType(SpinCheat.Config);
                    // Every row repeats the template; the first line's row carries the symbol on its
                    // first gainIndex + 1 reels, the icon count that this gain pays for.
                    _cheatComponent.SetCheatReels(_rowTemplate
                        .Select((templateId, reel) => Enumerable.Range(0, linesCount)
                            .Select(row => row == firstLineRow && reel <= gainIndex ? symbol.Id : templateId).ToList())
                        .ToList());
                    // For example, with symbol 7, gainIndex 2, the template above and 3 lines, the
                    // reels are [2,7,2], [4,7,4], [2,7,2], [4,4,4] and [2,2,2]. SetCheatReels also
                    // divides ids of 100 or more by 100.
                    _cheatComponent.DoSpin();
                    // Resumes when Idle_Entered completes the task.
                    await _taskCompletion.Task;
                    _taskCompletion = null;

                    // For example, gain 5 at bet 10 expects 50.
                    var expectedWin = symbol.Gains[gainIndex] * _slotSession.CurrentBet.Bet;
                    // Picks the line whose icon indexes run consecutively from the first-line
                    // start; with no such line the server win counts as 0.
                    var winLine = StateMachine.CurrentResponse.WinLines
                        .FirstOrDefault(line => IsFirstLine(line, firstLineStartPosition));

                    var serverWin = winLine != null ? winLine.WinAmount * winLine.Multiplier * _slotSession.CurrentBet.Bet : 0;

                    await Task.Delay(System.TimeSpan.FromSeconds(serverWin == expectedWin ? CorrectWinDelay : IncorrectWinDelay));
                }
            }
        }

        private IEnumerable<int> cycledList(List<int> template, int length)
        {
            for (int i = 0; i < length; i++)
            {
                // The index wraps, so the template repeats across the reels.
                yield return template[i % template.Count];
            }
        }

        private void Idle_Entered()
        {
            // Idle entries outside a QA spin do nothing.
            if (_taskCompletion != null)
            {
                _taskCompletion.SetResult(null);
            }
        }

        /// <summary>
        /// True when the indexes run startIndex, startIndex + 1 and so on, for example 5, 6, 7, 8,
        /// 9. An empty index list also returns true.
        /// </summary>
        private bool IsFirstLine(Line line, int startIndex)
        {
            for (var i = 0; i < line.IconsIndexes.Count; i++)
            {
                if (line.IconsIndexes[i] != startIndex + i)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Yields symbolId for the first count positions, then nextSymbolId; for example (7, 2, 2,
        /// 5) gives 7, 7, 2, 2, 2.
        /// </summary>
        private IEnumerable<int> IterateQaReelPosition(int symbolId, int nextSymbolId, int count, int totalCount)
        {
            for (var i = 0; i < totalCount; i++)
            {
                yield return i < count ? symbolId : nextSymbolId;
            }
        }
    }
}
