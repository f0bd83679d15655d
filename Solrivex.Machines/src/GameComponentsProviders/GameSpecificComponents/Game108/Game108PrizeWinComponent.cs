/*
 * Adds a prize popup to the end of the Stop state, shown only when the spin response has win
 * positions and at least one "ReelPrize" special symbol group. The constructor appends the popup
 * to whatever Stop already does, so the existing stop behaviour runs first. When Stop runs,
 * ShowWinPopup reads the state machine's current response. It then walks the first win entry's
 * positions and matches each one, by reel, to a prize group. For each match it queues a count-up
 * of that group's jackpot win on the shared "totalBet_win" nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    public class Game108PrizeWinComponent
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly ServiceContainer _container;
        private Node _root;
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;

        public Game108PrizeWinComponent(ServiceContainer container)
        {
            _container = container;
            _root = container.GetService<ISlotGame>().GameNode;
            _reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The method is passed to LazyAction rather than called here, because no response
            // exists yet when the constructor runs.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(ShowWinPopup));
        }

        private AbstractAction ShowWinPopup()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            var response = _gameStateMachine.CurrentResponse;
            // When any of these checks fails, Stop gets a zero-length action in place of the
            // popup.
            if (response.WinPositions != null && response.WinPositions.Count != 0 && response.SpecialSymbolGroups != null
                && response.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize"))
            {
                // Only the first WinPositions entry is used; any other win entries add no popups.
                IList<int> positions = response.WinPositions.FirstOrDefault().Positions;
                foreach (int position in positions)
                {
                    var reel = _reelEngine.GetReelByPosition(position);
                    // A group matches when its first position equals the reel index of this win
                    // position, so the group's first position is read as a reel number.
                    var prizeLineGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelPrize" && g.Positions.FirstOrDefault() == reel);
                    // A position with no group, or whose group has a SymbolId below 3, is skipped;
                    // the other positions still queue their popup actions.
                    if (prizeLineGroup != null && prizeLineGroup.SymbolId >= 3)
                    {
                        var textNode = _root.FindById<BitmapTextNode>("totalBet_win_txt");
                        var animNode = _root.FindById("totalBet_win");
                        // Each matching position queues four steps: reset the text to 0 and start
                        // "anim", pause 400 ms, count up, then hold for another third of the anim
                        // length.
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            textNode.Text = NumberFormatter.Format(0, 2);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                        // The count-up lasts a third of the "anim" state's enter-action duration,
                        // so a 1500 ms animation gives a 500 ms count-up and a 500 ms hold.
                        var interpolateIntervalAction = new InterpolateIntervalAction<double>
                        {
                            Duration = ((animNode.StateMachine.FindStateById("anim").EnterAction) as AbstractIntervalAction).Duration / 3,
                            StartValue = 0,
                            EndValue = prizeLineGroup.TotalJackPotWin.GetValueOrDefault(),
                            InterpolateFunction = (value1, value2, amount) =>
                            {
                                // The first value is ignored because the start is always 0. The
                                // result is rounded to two decimals, so 0.5 × 250 shows 125.
                                return Math.Round(value2 * amount, 2);
                            }
                        };
                        interpolateIntervalAction.ValueChange += v => textNode.Text = NumberFormatter.Format(v, 2);

                        actions.Add(new EmptyIntervalAction(400));
                        actions.Add(interpolateIntervalAction);
                        actions.Add(new EmptyIntervalAction(((animNode.StateMachine.FindStateById("anim").EnterAction) as AbstractIntervalAction).Duration / 3));
                    }
                }


                // The queued popups play one after another in win-position order; if no position
                // matched, the sequence is empty.
                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);

        }
    }
}
