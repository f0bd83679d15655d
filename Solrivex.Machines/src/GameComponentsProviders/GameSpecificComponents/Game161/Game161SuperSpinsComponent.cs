/*
 * Drives the super free spins progress bar, its text node and its line node from the current spin
 * response. The constructor looks up the state machine and three scene nodes once, then subscribes
 * to two states and wraps a third. On Init it restores the bar from the CollectProgress group. On
 * RegularSpins it resets the line and text to active. On entering FreeSpins it adds the floating
 * multiplier popup. IncrementCounter is public and returns the action that advances the bar for a
 * starting free-spin round, so whoever sequences spin actions must run it while that round's
 * response is current.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    public class Game161SuperSpinsComponent
    {
        private readonly Node _gameNode;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly Node _barCounter;
        private readonly Node _superFsTxt;
        private readonly Node _barLine;

        /// <summary>
        /// The three nodes are found by id only here, so they must already exist in the game node
        /// when the component is built.
        /// </summary>
        public Game161SuperSpinsComponent(ServiceContainer c)
        {
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = c.GetService<ISlotGame>().GameNode;

            _barCounter = _gameNode.FindById("bar");
            _superFsTxt = _gameNode.FindById("superFS_txt");
            _barLine = _gameNode.FindById("bar_line");
            

            // Restores the bar after a reload, for example a CollectProgress count of 4 sends
            // "recovery_4"; nothing is sent when the response has no such group.
            _gameStateMachine.Init.Entered += () =>
            {
                var resp = _gameStateMachine.CurrentResponse;

                if (resp.SpecialSymbolGroups != null && resp.SpecialSymbolGroups.Any(g => g.Type == "CollectProgress"))
                {
                    var group = resp.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectProgress");

                    _barCounter.StateMachine.SendEvent(new ParamEvent<string>("recovery_" + group.CollectCount));

                    // In a resumed free-spin round the line is disabled, and the text animates
                    // only when the round is named "free_super"; otherwise it is disabled.
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        _barLine.StateMachine.SendEvent(new ParamEvent<string>("disabled"));

                        if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "free_super")
                            _superFsTxt.StateMachine.SendEvent(new ParamEvent<string>("disabled"));
                        else
                            _superFsTxt.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                    
                }
            };

            // Each regular spin state entry puts both line and text back to "active", undoing what
            // Init or IncrementCounter set.
            _gameStateMachine.RegularSpins.Entered += () =>
            {
                _barLine.StateMachine.SendEvent(new ParamEvent<string>("active"));
                _superFsTxt.StateMachine.SendEvent(new ParamEvent<string>("active"));
            };

            // Chains ShowExtraPopup after whatever enter action FreeSpins already had, so the
            // popup plays after the original entry sequence.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction, new LazyAction(ShowExtraPopup));
        }

        /// <summary>
        /// Returns a zero-length action when nothing applies, so callers can always place the
        /// result in a sequence.
        /// </summary>
        public AbstractAction IncrementCounter()
        {
            var resp = _gameStateMachine.CurrentResponse;

            // Only a free-spin response without rebuy info and with a CollectProgress group can
            // advance the bar; the step itself also needs the round's event to be "started".
            if (resp.IsFreeSpins && resp.FreeSpinReBuyInfo == null && resp.SpecialSymbolGroups != null &&
                resp.SpecialSymbolGroups.Any(g => g.Type == "CollectProgress"))
            {
                var group = resp.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectProgress");

                if (resp.FreeSpinsInfo.Event == "started")
                {
                    // The bar step is sent when the action runs, then a 500 pause follows before
                    // the sequence continues.
                    return new SequenceAction(new FuncIntervalAction(() =>
                    {
                        // A count of 3 sends "step_3", while a count of 0 is shown as "step_10"
                        // rather than "step_0".
                        _barCounter.StateMachine.SendEvent(group.CollectCount == 0 ? new ParamEvent<string>("step_" + 10) : new ParamEvent<string>("step_" + group.CollectCount));

                        // Only an exact count of 10 triggers the text animation.
                        if (group.CollectCount == 10)
                        {
                            _superFsTxt.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }

                    }), new EmptyIntervalAction(500));
                }
            }


            return new EmptyIntervalAction(0);
        }


        /// <summary>
        /// For the first response of a free-spin round, builds an action that switches
        /// floating_mult to "Act_extra" and waits that state's duration; any other response gets a
        /// zero-length action.
        /// </summary>
        private AbstractAction ShowExtraPopup()
        {
            var actions = new List<AbstractAction>();

            var resp = _gameStateMachine.CurrentResponse;

            if (resp.IsFreeSpins && resp.FreeSpinsInfo.Event == "started")
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _gameNode
                                .FindById("floating_mult")
                                .StateMachine.SwitchToState("Act_extra");
                }));

                // The wait length is read from the state machine when the action is built, not
                // when it plays.
                actions.Add(new EmptyIntervalAction(_gameNode.FindById("floating_mult").StateMachine.GetStateDuration("Act_extra")));
                return new SequenceAction(actions);
            }
            else
                return new EmptyIntervalAction(0);
        }
    }
}
