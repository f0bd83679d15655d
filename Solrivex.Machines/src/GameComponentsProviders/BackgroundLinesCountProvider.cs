/*
 * Wires slot-scene buttons to win-line previews and clears those previews when the state machine
 * enters Accelerate. The constructor can write a fixed line count into the "lines_count" text
 * nodes under SlotNode. It subscribes the "all lines" background buttons and the per-line buttons,
 * finding each set by probing ids in order until one is missing. It also puts a hide-lines step in
 * front of the Accelerate state's enter action. Both click handlers use the same check of popup,
 * state-machine status and current spin response before asking IconWinLinesProvider to draw lines.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class BackgroundLinesCountProvider : GameComponentProvider
    {
        /// <summary>
        /// Format for the "all lines" button ids, filled with indexes 0, 1, 2 and so on.
        /// </summary>
        private readonly string _btnAllLinesIdTemplate = "btnLines_{0}";
        private readonly ServiceContainer _container;
        private readonly IconWinLinesProvider _iconWinLinesProvider;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public BackgroundLinesCountProvider(
            ServiceContainer container,
            bool btnAllLines,
            bool btnLineNumber,
            string lineNodeFormat = null,
            bool isDuplicateBtns = false,
            int? txtLinesCount = null) : base(container)
        {
            _container = container;
            _iconWinLinesProvider = container.GetService<IconWinLinesProvider>();

            // Every branch below reads nodes through this result; the as cast gives null for any
            // provider that is not SolrivexGameResourcesProvider.
            var _res = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;

            // A null count leaves the texts untouched; a value of 25 writes "25" into every
            // lines_count node found under SlotNode.
            if (txtLinesCount.HasValue)
            {
                var textNodes = _res.SlotNode.FindAllById<BitmapTextNode>("lines_count");
                textNodes.ForEach(x => x.Text = txtLinesCount.Value.ToString());
            }

            if (btnAllLines)
            {
                var idx = 0;

                // Probing stops at the first gap: if btnLines_0, btnLines_1 and btnLines_3 exist,
                // only the first two are subscribed.
                var btn = _res.Background.FindById<ButtonNode>(string.Format(_btnAllLinesIdTemplate, idx));

                while (btn != null)
                {
                    btn.Clicked += LinesCountBtnOnClicked;
                    idx++;
                    btn = _res.Background.FindById<ButtonNode>(string.Format(_btnAllLinesIdTemplate, idx));
                }
            }

            if (btnLineNumber)
            {
                // Line numbers fill {0} and row numbers fill {1}, both starting at 1.
                // lineNodeFormat must be non-null whenever btnLineNumber is true, because
                // string.Format throws on a null format.
                int lineIndex = 1, rowIdx = 1;
                var lineNode = _res.SlotNode.FindById<ButtonNode>(string.Format(lineNodeFormat, lineIndex, rowIdx));

                while (lineNode != null)
                {
                    // Walks the lines of one row until an id is missing.
                    while (lineNode != null)
                    {
                        // Copied into a per-iteration local so that each lambda keeps its own
                        // number instead of the final value of lineIndex.
                        var lineNumber = lineIndex;
                        lineNode.Clicked += () => LineNumberBtnOnClicked(lineNumber);
                        lineIndex++;
                        lineNode = _res.SlotNode.FindById<ButtonNode>(string.Format(lineNodeFormat, lineIndex, rowIdx));
                    }

                    if (isDuplicateBtns)
                    {
                        lineIndex = 1;
                        rowIdx++;
                        lineNode = _res.SlotNode.FindById<ButtonNode>(
                        string.Format(lineNodeFormat, lineIndex, rowIdx));
                    }
                }
            }

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // GoToDefault is evaluated lazily on each entry and runs before the enter action that
            // was already set, or before an empty action if none was set.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
            new LazyAction(GoToDefault),
            _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());
        }

        private void LinesCountBtnOnClicked()
        {
            // isIdleState is true only when RegularSpins and Idle have both exited. Lines are
            // shown only when that is false, no popup is open, the response has no win lines, is
            // neither bonus nor scatter, and has no free-spins info or its event is "finished".
            var isPopupShown = _container.GetService<ISlotPopupCoordinator>().IsPopupShown;
            var isIdleState = _gameStateMachine.RegularSpins.Status == Pulse.Fsm.StateStatus.Exited &&
                              _gameStateMachine.Idle.Status == Pulse.Fsm.StateStatus.Exited;
            if (!isIdleState && !isPopupShown &&
                (_gameStateMachine.CurrentResponse.WinLines == null ||
                !_gameStateMachine.CurrentResponse.WinLines.Any()) &&
                !_gameStateMachine.CurrentResponse.IsBonus &&
                !_gameStateMachine.CurrentResponse.IsScatter &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null ||
                 _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
            {
                _iconWinLinesProvider.ShowAllLines();
            }
        }

        /// <summary>
        /// Same check as the all-lines handler; lineNumber is the 1-based line index captured when
        /// the button was subscribed.
        /// </summary>
        private void LineNumberBtnOnClicked(int lineNumber)
        {
            var isPopupShown = _container.GetService<ISlotPopupCoordinator>().IsPopupShown;
            var isIdleState = _gameStateMachine.RegularSpins.Status == Pulse.Fsm.StateStatus.Exited &&
                              _gameStateMachine.Idle.Status == Pulse.Fsm.StateStatus.Exited;
            if (!isIdleState && !isPopupShown &&
                (_gameStateMachine.CurrentResponse.WinLines == null ||
                !_gameStateMachine.CurrentResponse.WinLines.Any()) &&
                !_gameStateMachine.CurrentResponse.IsBonus &&
                !_gameStateMachine.CurrentResponse.IsScatter &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null ||
                 _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
            {
                _iconWinLinesProvider.ShowLineByNumber(lineNumber);
            }
        }

        /// <summary>
        /// Builds the hide step used on Accelerate entry; it falls back to a no-op when no
        /// IconWinLinesProvider was resolved.
        /// </summary>
        public AbstractIntervalAction GoToDefault()
        {
            if (_iconWinLinesProvider != null)
            {
                return new FuncIntervalAction(() => _iconWinLinesProvider.HideWinLines(), true);
            }

            return new EmptyIntervalAction();
        }
    }
}
