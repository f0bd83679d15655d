/*
 * Drives visual elements of the game scene from the game state machine. For each entry and each
 * listed game state, it hooks Entered and Exited handlers that find every node with a listed
 * element id and send it each listed state that the node's own state machine defines. Each send
 * runs on a background task after a delay. The delay is the entry's fixed delay, a per-element
 * override, or the summed durations of earlier states in the list. The handlers are kept in
 * _subscriptions so Deinitialize can detach them, and static presets build common entry lists for
 * switching a logo and backgrounds between regular and free-spin looks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ElementsStateController : GameComponentProvider
    {
        private Node _root;

        /// <summary>
        /// Each tuple holds a game state and the entered and exited handlers attached to it; either
        /// handler may be null.
        /// </summary>
        private readonly List<Tuple<AbstractState, Action, Action>> _subscriptions;

        // See initialization in StateMachine property
        private GameStateMachine<ISpinResponse> _stateMachine;

        /// <summary>
        /// Reading StateMachine here means IGameStateMachineProvider must already be registered in
        /// container when the controller is built. entryStatesDelays is keyed by node id and
        /// applies only when its game state and entered flag match the handler that fires.
        /// </summary>
        public ElementsStateController(ServiceContainer container, List<ElementControllingEntry> entries, Dictionary<string, ItemGameStateDelay> entryStatesDelays = null)
            : base(container)
        {
            _subscriptions = new List<Tuple<AbstractState, Action, Action>>();

            for (int entryId = 0; entryId < entries.Count; entryId++)
            {
                var entry = entries[entryId];

                foreach (var gameStateId in entry.GameStateMachineStates)
                {
                    var wantedState = StateMachine.RootState.FindStateById(gameStateId);

                    // entered state subscribe
                    Action enteredAction = null;

                    if (entry.EnteredStates != null)
                    {
                        // The handler re-queries the scene each time it fires instead of caching
                        // nodes, so nodes added later with a matching id are reached too.
                        enteredAction = () =>
                        {
                            foreach (var elementId in entry.Elements)
                            {
                                // get all gameObjects with such id
                                List<Node> all = Root.FindAllById<Node>(elementId);

                                // for each such game object check does it have prop statemachine
                                foreach (var gameObject in all)
                                {
                                    foreach (var enteredState in entry.EnteredStates)
                                    {
                                        // A state is sent only to nodes whose state machine
                                        // defines it; other nodes are skipped silently.
                                        if (gameObject.StateMachine != null && gameObject.StateMachine.FindStateById(enteredState) != null)
                                        {
                                            // Example: with DelayBeforeState 300 every event waits
                                            // 300. With 0, the delay comes from
                                            // CalculateStateDelay, which can itself be 0.
                                            int delay = entry.DelayBeforeState == 0 ? CalculateStateDelay(gameObject, entry.EnteredStates, enteredState, gameStateId, true, entryStatesDelays, entry.StateDurations, entry.UseStatesDuration) : entry.DelayBeforeState;

                                            RunActionInSeparateTask(gameObject, enteredState, delay, entry.Condition);
                                        }
                                    }
                                }
                            }
                        };

                        wantedState.Entered += enteredAction;
                    }

                    // exited state subscribe
                    Action exitAction = null;

                    if (entry.ExitedStates != null)
                    {
                        // Mirrors the entered handler but uses ExitedStates and passes false, so
                        // per-element overrides registered for exits apply.
                        exitAction = () =>
                        {
                            foreach (var elementId in entry.Elements)
                            {
                                List<Node> all = Root.FindAllById<Node>(elementId);

                                foreach (var gameObject in all)
                                {
                                    foreach (var exitedState in entry.ExitedStates)
                                    {
                                        if (gameObject.StateMachine != null && gameObject.StateMachine.FindStateById(exitedState) != null)
                                        {
                                            int delay = entry.DelayBeforeState == 0 ? CalculateStateDelay(gameObject, entry.ExitedStates, exitedState, gameStateId, false, entryStatesDelays, entry.StateDurations, entry.UseStatesDuration) : entry.DelayBeforeState;

                                            RunActionInSeparateTask(gameObject, exitedState, delay, entry.Condition);
                                        }
                                    }
                                }
                            }
                        };

                        wantedState.Exited += exitAction;
                    }

                    // Recorded even when both handlers are null; Deinitialize then skips the null
                    // ones.
                    _subscriptions.Add(new Tuple<AbstractState, Action, Action>(wantedState, enteredAction, exitAction));
                }
            }
        }

        /// <summary>
        /// Convenience overload with no per-element delay overrides.
        /// </summary>
        public ElementsStateController(ServiceContainer container, params ElementControllingEntry[] entries)
            : this(container, entries.ToList())
        { }

        /// <summary>
        /// The game node is fetched from ISlotGame on first use and cached, so this lookup happens
        /// when a handler first fires, not at construction.
        /// </summary>
        private Node Root =>
            _root ?? (_root = Container.GetService<ISlotGame>().GameNode);

        /// <summary>
        /// Resolved once and cached; the constructor's first access triggers the lookup.
        /// </summary>
        protected GameStateMachine<ISpinResponse> StateMachine
        {
            get
            {
                if (_stateMachine == null)
                    _stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

                return _stateMachine;
            }
        }

        /// <summary>
        /// Detaches every handler the constructor attached and empties the list, so later game
        /// state changes send nothing. Background tasks that were already started still run.
        /// </summary>
        protected override void Deinitialize()
        {
            foreach (var sub in _subscriptions)
            {
                if (sub.Item2 != null)
                {
                    sub.Item1.Entered -= sub.Item2;
                }

                if (sub.Item3 != null)
                {
                    sub.Item1.Exited -= sub.Item3;
                }
            }

            _subscriptions.Clear();
        }

        /// <summary>
        /// Returns the wait before sending stateId to el. A matching per-element override wins
        /// outright. Otherwise, when useStatesDuration is set, it sums the durations of all states
        /// listed before stateId so they play one after another; if neither applies, the result is
        /// 0.
        /// </summary>
        int CalculateStateDelay(Node el, List<string> states, string stateId, string gameStateId, bool entered, Dictionary<string, ItemGameStateDelay> entryStatesDelays, Dictionary<string, int> entryStateDurations, bool useStatesDuration)
        {
            int delay = 0;

            if (entryStatesDelays != null && entryStatesDelays.ContainsKey(el.Id) && entryStatesDelays[el.Id].GameState == gameStateId && entryStatesDelays[el.Id].EnteredState == entered)
            {
                delay += entryStatesDelays[el.Id].Delay;
            }
            else if (useStatesDuration)
            {
                // Example: states {"regular","default"} with stateId "default" gives IndexOf 1, so
                // only "regular" is counted. It adds 400 if StateDurations maps "regular" to 400,
                // and otherwise the duration of the node's "regular" enter action. A stateId
                // missing from the list gives -1, and nothing is summed.
                for (int i = 0; i < states.IndexOf(stateId); i++)
                {
                    if (entryStateDurations != null && entryStateDurations.ContainsKey(states[i]))
                    {
                        delay += entryStateDurations[states[i]];
                    }
                    else
                    {
                        var state = el.StateMachine?.FindStateById(states[i]);
                        if (state != null)
                        {
                            // A state whose enter action isn't an interval action adds nothing.
                            delay += (state.EnterAction as AbstractIntervalAction)?.Duration ?? 0;
                        }
                    }
                }
            }
            return delay;
        }

        /// <summary>
        /// Fires and forgets a thread-pool task, so the handler returns at once and the event is
        /// sent from a background thread after the wait.
        /// </summary>
        private void RunActionInSeparateTask(Node el, string stateId, int delay, Func<bool> condition)
        {
            Task.Run(async () =>
            {
                if (delay > 0)
                {
                    await Task.Delay(delay);
                }

                // The condition is evaluated after the delay, so it reflects the game at send time
                // rather than at the state change.
                if (condition == null || condition())
                    await Task.Run(() =>
                    {
                        MachinesTestLogger.AddTestLog($"Element State Controller: send event {stateId} to node {el.Id}");

                        // The target state id travels as the event payload.
                        el.StateMachine.SendEvent(new ParamEvent<string>(stateId));
                    });
            });
        }

        #region Presets
        /// <summary>
        /// 2 elements layer, switches in fs
        /// </summary>
        public static List<ElementControllingEntry> DefaultStates(string logoId, params string[] bg)
        {
            // Logo id first, then the background ids; this list is shared by the free-spin
            // entries.
            List<string> fsNecessaryElements = new List<string>() { logoId };
            fsNecessaryElements.AddRange(bg);

            // The logo goes back to regular/default on bonus or scatter. Logo and backgrounds
            // switch to fs on free spins or their recovery, return to regular/default on entering
            // the end popup, and switch to fs when the begin popup is exited.
            return new List<ElementControllingEntry>
            {
                new ElementControllingEntry(new List<string> {"bonus", "scatter"}, new List<string> { logoId }, new List<string> {"regular", "default"}, null, null),
                new ElementControllingEntry(new List<string> {"freeSpinRecovery", "freeSpin"}, fsNecessaryElements, new List<string> {"fs"}, null, null),
                new ElementControllingEntry(new List<string> {"endFreeSpinsPopup"}, fsNecessaryElements, new List<string> {"regular", "default"}, null, null),
                new ElementControllingEntry(new List<string> {"beginFreeSpinsPopup"}, fsNecessaryElements, null, new List<string> {"fs"}, null)
            };
        }

        /// <summary>
        /// 3 element layer, nested fade in fs
        /// </summary>
        public static List<ElementControllingEntry> DefaultStatesNestedFade(string logoId, params string[] bg)
        {
            List<ElementControllingEntry> defaultEntries = DefaultStates(logoId, bg);

            // Also sends the backgrounds "empty" on entering the end popup, alongside the
            // regular/default entry taken from DefaultStates.
            defaultEntries.Add(new ElementControllingEntry(new List<string> { "endFreeSpinsPopup" }, bg.ToList(), new List<string> { "empty" }, null, null));

            return defaultEntries;
        }

        /// <summary>
        /// 2 layer, switches in fs, end fade in fs 
        /// </summary>
        public static List<ElementControllingEntry> DefaultStatesReelBgSwitchWithStart(string logoId, params string[] bg)
        {
            List<ElementControllingEntry> defaultEntries = DefaultStates(logoId, bg);

            // Adds an fs switch for the backgrounds on entering the begin popup, on top of the one
            // on exiting it.
            defaultEntries.Add(new ElementControllingEntry(new List<string> { "beginFreeSpinsPopup" }, bg.ToList(), new List<string> { "fs" }, null, null));

            return defaultEntries;
        }

        public static List<ElementControllingEntry> HideLogoOnMiniGame(string logoId, params string[] bg)
        {
            List<string> fsNecessaryElements = new List<string>() { logoId };
            fsNecessaryElements.AddRange(bg);

            // Same as DefaultStates except that the logo is sent "hide" on entering bonus or
            // scatter, and regular/default on exiting them.
            return new List<ElementControllingEntry>
            {
                new ElementControllingEntry(new List<string> {"bonus", "scatter"}, new List<string> { logoId }, new List<string> {"hide"}, new List<string>{"regular", "default"}, null),
                new ElementControllingEntry(new List<string> {"freeSpinRecovery", "freeSpin"}, fsNecessaryElements, new List<string> {"fs"}, null, null),
                new ElementControllingEntry(new List<string> {"endFreeSpinsPopup"}, fsNecessaryElements, new List<string> {"regular", "default"}, null, null),
                new ElementControllingEntry(new List<string> {"beginFreeSpinsPopup"}, fsNecessaryElements, null, new List<string> {"fs"}, null)
            };
        }
        #endregion
    }
}
