using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    /// <summary>
    /// Derives from ResponseDependentGameComponentProvider; the unqualified CurrentResponse and
    /// PreviousResponse used by the action builders come from that base, while the event handlers
    /// read _gameStateMachine.CurrentResponse directly.
    /// </summary>
    public class Game139RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private Node _jackpot_bonus;
        private Node _prize;
        private readonly Node _root;
        private SlotSession _slotSession;
        protected readonly MultiSceneReelsEngine _reelsEngine;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        protected ITotalWinController _totalWinController;
        private Random _rnd;
        private Game139TotalBetController _totalBetController;
        /// <summary>
        /// Pending completion source for the Listener-node wait built by ApplyWildsFs0 and
        /// ApplyWildsFs1; both methods write this one field, so the handler that completes it also
        /// sets it back to null.
        /// </summary>
        private TaskCompletionSource<object> _task;
        //keys
        List<int> MULT0Keys;
        /// <summary>
        /// Preview tables for the two multiplier reels in Free0 modes. ShowWildsFs0 reads six
        /// consecutive entries per reel from MULT0Keys, or from MULT0SuperKeys when the free-spins
        /// name contains Super. An entry of 1 is shown as WILD and any other entry k as xk.
        /// </summary>
        List<int> MULT0SuperKeys;

        /// <summary>
        /// Same role for the single multiplier reel (reel2) in Free1 modes, read by ShowWildsFs1
        /// with the same WILD or xk formatting and the same Super switch.
        /// </summary>
        List<int> MULT1Keys;
        List<int> MULT1SuperKeys;
        /// <summary>
        /// Node lookups are cached on first access and reuse the found node afterwards; a null
        /// result is not cached, so the search of _root repeats on the next access.
        /// </summary>
        private BitmapTextNode RespinTextNode => _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>("respin_text"));
        private Node RespinNode => _respinNode ?? (_respinNode = _root.FindById("respin"));
        private Node jackpot_bonus => _jackpot_bonus ?? (_jackpot_bonus = _root.FindById("quest_panel"));
        private Node prize => _prize ?? (_prize = _root.FindById("prize"));
        /// <summary>
        /// Controllers are resolved from the container on first use rather than in the constructor.
        /// Because of the as cast, TotalBetController is null when the provider's controller is not
        /// a Game139TotalBetController.
        /// </summary>
        protected ITotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);
        protected Game139TotalBetController TotalBetController => _totalBetController ?? (_totalBetController = _container.GetService<ITotalBetControllerProvider>().Controller as Game139TotalBetController);

        public Game139RespinController(ServiceContainer container) : base(container)
        {
            // Seeded from the low 32 bits of the current UTC tick count; this generator only picks
            // the starting offsets for the multiplier preview labels.
            _rnd = new Random((int)DateTime.UtcNow.Ticks);
            //MULT0
            MULT0Keys = new List<int>
            {
                2, 1, 3, 1, 2, 1, 4, 1, 3, 1, 2, 1, 2, 1, 2, 1, 5, 1, 2, 1, 4, 1, 2, 1, 2, 1, 2, 1, 2, 1, 3, 2, 1, 2,
                1, 5, 1, 2, 1, 2, 1, 3, 1, 2, 1, 2, 1, 2, 1, 5, 1, 2, 1, 2, 1, 3, 1, 2, 1, 4, 1, 2, 1, 2, 1, 2, 1, 4,
                1, 2, 1, 3, 1, 2, 1, 2, 1, 5, 1, 4, 1, 2, 1, 2, 1, 3, 1, 2, 1, 2, 4, 1, 2, 1, 4, 1, 2, 1, 5, 1, 2, 1,
                2, 1, 4, 1, 2, 1, 2, 1, 4, 1, 2, 1, 2, 1, 2, 1, 5, 1, 2, 1, 3, 1, 2, 1, 5, 1, 2, 1, 2, 1, 2, 1, 5, 1,
                2, 1, 2, 1, 2, 1, 3, 1, 2, 1, 2, 1, 4, 2, 1, 2, 1, 3, 1, 2, 1, 5, 1, 2, 1, 4, 1, 2, 1, 2, 1, 3, 2, 1,
                4, 1, 2, 1, 2, 1, 2, 1, 3, 1, 2, 1, 2, 1, 5, 1, 2, 1, 2, 1, 2, 1, 4, 1, 2, 1, 2, 1, 3, 1
            };
            MULT0SuperKeys = new List<int>
            {
                10, 2, 3, 2, 3, 2, 8, 2, 3, 2, 3, 2, 3, 2, 6, 2, 4, 2, 3, 2, 5, 3, 5, 2, 3, 2, 3, 2, 4, 3, 2, 3, 2,
                5, 2, 7, 3, 2, 3, 5, 2, 4, 3, 2, 3, 2, 8, 2, 3, 2, 4, 3, 2, 3, 2, 5, 2, 3, 2, 10, 2, 5, 2, 3, 2, 3,
                2, 7, 2, 3, 2, 3, 2, 3, 10, 2, 9, 2, 5, 2, 3, 2, 8, 2, 3, 2, 6, 2, 3, 4, 2, 3, 2, 10, 2, 3, 2, 5, 3,
                2, 3, 2, 4, 2, 3, 2, 3, 2, 10, 2, 3, 2, 6, 10, 2, 3, 7, 3, 2, 3, 5, 2, 3, 2, 6, 2, 4, 2, 3, 9, 2, 3,
                5, 2, 3, 4, 2, 3, 2, 10, 2, 4, 3, 2, 3, 2, 3, 2, 5, 10, 2, 5, 2, 3, 2, 7, 4, 2, 10, 2, 3, 2, 3, 2, 3,
                2, 9, 2, 3, 2, 3, 2, 3, 2, 5, 2, 3, 2, 4, 3, 2, 3, 5, 3, 2, 10, 3, 8, 2, 5, 3, 2, 4, 2, 9, 2, 3, 5,
                2, 3, 2
            };

            //MULT1
            MULT1Keys = new List<int>
            {
                5, 10, 20, 10, 25, 20, 15, 10, 15, 25, 15, 10, 20, 15, 5, 15, 5, 10, 15, 20, 15, 5, 15, 5, 10, 25, 10,
                15, 10, 20, 10, 25, 5, 10, 15, 5, 10, 25, 20, 10, 5, 10, 15, 10, 15, 5, 10, 20, 5, 10, 5, 10, 20, 15,
                5, 20, 10, 15, 25, 10, 5, 10, 15, 20, 25, 10, 15, 20, 10, 15, 5, 15, 20, 10, 25, 20, 5, 15, 10, 5, 15,
                10, 20, 10, 15, 10, 25, 15, 5, 20, 10, 25, 5, 15, 10, 5, 10, 25, 5, 15, 10, 5, 10, 15, 5, 20, 10, 5,
                15, 10, 15, 5, 15, 10, 20, 15, 10, 20, 10, 5, 25, 20, 10, 5, 10, 15, 5, 25, 20, 10, 5, 15, 10, 20, 10,
                20, 15, 5, 20, 15, 10, 5, 15, 25, 15, 5, 15, 10, 20, 5, 10, 5, 10, 25, 5, 15, 20, 15, 10, 15, 10, 20,
                10, 15, 25, 10, 15, 10, 20, 5, 10, 25, 20, 5, 15, 20, 10, 15, 10, 15, 5, 15, 10, 25, 5, 15, 5, 10, 20,
                15, 10, 15, 25, 15, 5, 10, 15, 10, 25
            };
            MULT1SuperKeys = new List<int>
            {
                15, 25, 10, 25, 15, 10, 20, 15, 10, 15, 10, 25, 10, 20, 25, 15, 10, 20, 25, 15, 20, 15, 25, 20, 10, 20,
                25, 10, 20, 25, 10, 15, 20, 15, 10, 15, 25, 20, 15, 10, 15, 20, 25, 15, 25, 20, 10, 15, 10, 20, 25, 15,
                10, 25, 20, 15, 10, 25, 20, 15, 25, 15, 10, 15, 20, 25, 20, 15, 10, 20, 15, 25, 10, 20, 25, 20, 10, 15,
                20, 10, 25, 20, 15, 20, 10, 25, 20, 25, 15, 20, 10, 20, 25, 20, 10, 20, 15, 10, 20, 15, 25, 20, 10, 20,
                25, 20, 10, 15, 10, 15, 10, 25, 15, 20, 10, 25, 20, 15, 25, 10, 15, 10, 25, 15, 20, 15, 25, 10, 25, 10,
                20, 15, 20, 25, 10, 25, 20, 10, 15, 25, 20, 25, 10, 20, 15, 20, 10, 25, 10, 15, 25, 10, 20, 15, 20, 15,
                20, 25, 10, 15, 20, 25, 15, 10, 15, 10, 20, 15, 20, 25, 10, 20, 10, 20, 25, 15, 20, 10, 20, 25, 15, 10,
                20, 25, 15, 10, 20, 15, 10, 25, 15, 25, 15, 10, 20, 10, 15, 20, 25
            };

            _container = container;
            _slotSession = container.GetService<SlotSession>();
            // The engine is cast directly, so construction throws InvalidCastException if the
            // provider's engine is not a MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = Container.GetService<ISlotGame>().GameNode;
            // The as cast yields null when the registered icon provider is not multi-scene, and
            // every icon swap below goes through this provider.
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Each builder is passed as a method group into a LazyAction and combined with the
            // state's existing enter action. Putting it first in the SequenceAction runs it before
            // the existing behaviour; putting it second runs it after. Later wraps of the same
            // state enclose earlier ones, so prepended builders run in the reverse of their source
            // order.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(RestoreBonusSpins), _gameStateMachine.FreeSpinsRecovery.EnterAction);
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(AddWildsOnReels), _gameStateMachine.Stopping.EnterAction);
            // ReplaceReels is appended to both ShortWinLines and EndFreeSpins; its own checks on
            // the free-spins event and groups decide whether it does anything.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(ReplaceReels));
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction, new LazyAction(ReplaceReels));
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction, new LazyAction(CreateBonusAnimations));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(TurnCards));
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(ShowWildsFs0), _gameStateMachine.Accelerate.EnterAction);
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(ApplyWildsFs0), _gameStateMachine.Stopping.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(HideWildsFs0));

            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(ShowWildsFs1), _gameStateMachine.Accelerate.EnterAction);
            // Stopping is wrapped three times with prepended builders, so at run time it plays
            // ApplyWildsFs1, then ApplyWildsFs0, then AddWildsOnReels, then the original Stopping
            // action.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(ApplyWildsFs1), _gameStateMachine.Stopping.EnterAction);
            // Stop runs the original action first, then TurnCards, HideWildsFs0 and HideWildsFs1
            // in that order, because each wrap appends after the previous chain.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(HideWildsFs1));

            // After the end-of-free-spins popup's own action, waits 500 and then returns the quest
            // panel to anim_jackpot_default.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new SequenceAction(new EmptyIntervalAction(500), 
                new LazyAction(CreateQuestPanelResetAction)));
            // Accelerate ends up as SetFreeSpins, ShowWildsFs1, ShowWildsFs0 and then the original
            // action. FreeSpinsRecovery becomes RestoreBonusSpins, the original action and then
            // SetFreeSpins, so the respin counter is rebuilt on recovery as well.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(SetFreeSpins), _gameStateMachine.Accelerate.EnterAction);
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(SetFreeSpins));

            // These handlers are hooked to state events rather than spliced into enter actions, so
            // they change the response or the entities directly instead of returning actions to
            // play.
            _gameStateMachine.WaitRequest.Exited += ExcludeUnpaidRecoveryWins;
            _gameStateMachine.Init.Entered += RestoreRespinIcons;

            // Closing the free-spins start popup swaps non-kept cells to drawable 12 when a
            // freeRespin session starts.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += ReplaceRespinIcons;
            // Each Accelerate entry clears old top-layer marks and re-marks held cells.
            _gameStateMachine.Accelerate.Entered += RaiseHeldIcons;
            // The engine reports direction changes per reel and line; the handler re-marks held
            // positions on that reel as top-layer icons.
            _reelsEngine.EntityDirectionChanged += OnEntityDirectionChanged;
        }

        private AbstractAction ShowWildsFs0()
        {
            var response = this._gameStateMachine.CurrentResponse;
            // Only Free0 and SuperFree0 spins that are not the finishing response get the preview;
            // every other response returns an empty action, so the Accelerate chain continues
            // unchanged.
            if(!(response.IsFreeSpins && (response.FreeSpinsInfo.Name == "Free0" || response.FreeSpinsInfo.Name == "SuperFree0")) || response.FreeSpinsInfo.Event == "finished")
            {
                return new EmptyIntervalAction();
            }
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var bonuses_wilds = _root.FindById("bonuses_wilds");
            // Entering the mode (started or groupSwitched) uses the wild_r13_show state; later
            // spins in the mode use wild_r13.
            var state = (response.FreeSpinsInfo.Event == "groupSwitched" || response.FreeSpinsInfo.Event == "started") ? "wild_r13_show" : "wild_r13";
            // Reels at indices 0 and 2 skip their stop sound while the multiplier reels are shown;
            // HideWildsFs0 sets this back to null.
            _reelsEngine.SkipStopSounOnReels = new List<int> { 0, 2 };
            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                    () =>
                        bonuses_wilds.StateMachine.SwitchToState(state)
                    ));
            // The wait equals the Duration of the chosen state's enter action, read while
            // building, so the preview labels are filled only after that state's action has had
            // its full length.
            actions.Add(new EmptyIntervalAction(((bonuses_wilds.StateMachine.FindStateById(state).EnterAction) as AbstractIntervalAction).Duration));

            var reel1 = _root.FindById("reel1");
            var reel3 = _root.FindById("reel3");
            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                () =>
                {
                    // The table is chosen when the action runs, from CurrentResponse rather than
                    // from the response captured above.
                    var keys = MULT0Keys;
                    if (CurrentResponse.FreeSpinsInfo?.Name?.Contains("Super") == true)
                    {
                        keys = MULT0SuperKeys;
                    }
                    // The start offset is drawn from 0 to Count - 2 and indices wrap modulo Count
                    // - 1, so six consecutive entries are read. For a list of 10 and a draw of 7
                    // the indices are 7, 8, 0, 1, 2, 3. With a nonnegative offset the Math.Max
                    // guard never changes the index.
                    var rnd = _rnd.Next(0, keys.Count - 1);
                    for (int i = 0; i < 6; i++)
                    {
                        var kdx = keys[(Math.Max(((rnd + i) % (keys.Count - 1)), 0))];
                        var text = kdx == 1 ? $"WILD" : $"x{kdx}" ;
                        reel1.FindById<BitmapTextNode>($"wildTxt{i}").Text = text;
                    }
                    // reel3 draws its own offset, so its six labels generally differ from reel1's.
                    rnd = _rnd.Next(0, keys.Count - 1);
                    for (int i = 0; i < 6; i++)
                    {
                        var kdx = keys[(Math.Max(((rnd + i) % (keys.Count - 1)), 0))];
                        var text = kdx == 1 ? $"WILD" : $"x{kdx}";
                        reel3.FindById<BitmapTextNode>($"wildTxt{i}").Text = text;
                    }
                    // mult_start is entered only after all six labels on both reels are set, so
                    // each reel starts with its texts in place.
                    reel1.StateMachine.SwitchToState("mult_start");
                    reel3.StateMachine.SwitchToState("mult_start");
                }
                ));

            return new SequenceAction(actions);
        }

        private AbstractAction ApplyWildsFs0()
        {
            var response = this._gameStateMachine.CurrentResponse;
            // Requires exactly two SymbolPrice/Multiplier groups, one for each preview reel. With
            // none, or with any other count, the Stopping chain gets an empty action;
            // ApplyWildsFs1 handles the single-group case.
            if(response.SpecialSymbolGroups == null || 
                !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier"))
            {
                return new EmptyIntervalAction();
            }
            if(response.SpecialSymbolGroups == null ||
                response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier").ToList().Count != 2)
            {
                return new EmptyIntervalAction();
            }
            var groups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier").ToList();
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var bonuses_wilds = _root.FindById("bonuses_wilds");
            var reel1 = _root.FindById("reel1");
            var reel3 = _root.FindById("reel3");
            // The Listener node's EventProcessed signal releases the wait, so the server values
            // are not shown until that node processes an event of any name.
            var parentNode = _root.FindById("Listener");
            var listener = new NodeListenerWrapper(parentNode);
            // A fresh source is stored before the listener is armed, so the handler sees the task
            // this call created.
            _task = new TaskCompletionSource<object>();
            Action<string> act = null;
            // On the first event the handler completes the pending task and unsubscribes itself,
            // so later events do nothing. The IsCompleted check prevents a second SetResult, which
            // would throw on a completed source.
            act = (e) =>
            {
                if (_task != null &&
                    _task.Task != null &&
                    !_task.Task.IsCompleted)
                {
                    _task.SetResult(null);
                    _task = null;
                }

                listener.EventProcessed -= act;
            };

            listener.EventProcessed += act;
            // The task is taken now; the handler clears _task once it completes.
            actions.Add(new AwaitableAction(_task.Task));
            actions.Add(new FuncIntervalAction(
                () =>
                {
                    // Slot wildTxt5, the last of the six preview labels, is overwritten with the
                    // server result. Group order in the response decides the reels: the first
                    // group goes to reel1 and the second to reel3. A value of 1 reads WILD and 5
                    // reads x5.
                    reel1.FindById<BitmapTextNode>($"wildTxt5").Text = groups[0].TotalJackPotWin == 1 ? "WILD" : $"x{groups[0].TotalJackPotWin}";
                    reel3.FindById<BitmapTextNode>($"wildTxt5").Text = groups[1].TotalJackPotWin == 1 ? "WILD" : $"x{groups[1].TotalJackPotWin}";
                    reel1.StateMachine.SwitchToState("mult_stop");
                    reel3.StateMachine.SwitchToState("mult_stop");
                }
                ));
            // A fixed pause of 3350 after mult_stop before the rest of the Stopping chain
            // continues.
            actions.Add(new EmptyIntervalAction(3350));
            return new SequenceAction(actions);
        }

        private AbstractAction HideWildsFs0()
        {
            var response = this._gameStateMachine.CurrentResponse;
            // Runs whenever the response has any SymbolPrice/Multiplier group, whichever mode
            // produced it. It clears the stop-sound list and returns bonuses_wilds and both
            // multiplier reels to their default states.
            if (response.SpecialSymbolGroups == null || 
                !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier"))
            {
                return new EmptyIntervalAction();
            }
            _reelsEngine.SkipStopSounOnReels = null;
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var bonuses_wilds = _root.FindById("bonuses_wilds");
            var reel1 = _root.FindById("reel1");
            var reel3 = _root.FindById("reel3");
            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                    () =>
                    {
                        bonuses_wilds.StateMachine.SwitchToState("bonuses_default");

                        reel1.StateMachine.SwitchToState("mult_default");
                        reel3.StateMachine.SwitchToState("mult_default");
                    }
                ));
            return new SequenceAction(actions);
        }

        private AbstractAction ShowWildsFs1()
        {
            var response = this._gameStateMachine.CurrentResponse;

            // Mirror of ShowWildsFs0 for Free1 and SuperFree1, using the wild_r2 states, reel2
            // only and the MULT1 tables.
            if (!(response.IsFreeSpins && (response.FreeSpinsInfo.Name == "Free1" || response.FreeSpinsInfo.Name == "SuperFree1")) || response.FreeSpinsInfo.Event == "finished")
            {
                return new EmptyIntervalAction();
            }
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var bonuses_wilds = _root.FindById("bonuses_wilds");
            var state = (response.FreeSpinsInfo.Event == "groupSwitched" || response.FreeSpinsInfo.Event == "started") ? "wild_r2_show" : "wild_r2";
            // Only reel index 1 skips its stop sound in this mode.
            _reelsEngine.SkipStopSounOnReels = new List<int> { 1 };
            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                    () =>
                        bonuses_wilds.StateMachine.SwitchToState(state)
                    ));
            actions.Add(new EmptyIntervalAction(((bonuses_wilds.StateMachine.FindStateById(state).EnterAction) as AbstractIntervalAction).Duration));

            var reel2 = _root.FindById("reel2");
            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                () =>
                {
                    var keys = MULT1Keys;
                    if (CurrentResponse.FreeSpinsInfo?.Name?.Contains("Super") == true)
                    {
                        keys = MULT1SuperKeys;
                    }
                    var rnd = _rnd.Next(0, keys.Count - 1);
                    for (int i = 0; i < 6; i++)
                    {
                        var kdx = keys[(Math.Max(((rnd + i) % (keys.Count - 1)), 0))];
                        var text = kdx == 1 ? $"WILD" : $"x{kdx}";
                        reel2.FindById<BitmapTextNode>($"wildTxt{i}").Text = text;
                    }

                    reel2.StateMachine.SwitchToState("mult_start");
                }
                ));

            return new SequenceAction(actions);
        }

        private AbstractAction ApplyWildsFs1()
        {
            var response = this._gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier"))
            {
                return new EmptyIntervalAction();
            }
            // Exactly one multiplier group is needed here, which keeps this method off the
            // two-group responses that ApplyWildsFs0 handles. Both methods run in the same
            // Stopping chain and share _task.
            if (response.SpecialSymbolGroups == null ||
                response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier").ToList().Count != 1)
            {
                return new EmptyIntervalAction();
            }

            var groups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier").ToList();
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var bonuses_wilds = _root.FindById("bonuses_wilds");
            var reel2 = _root.FindById("reel2");
            var parentNode = _root.FindById("Listener");
            var listener = new NodeListenerWrapper(parentNode);
            _task = new TaskCompletionSource<object>();
            Action<string> act = null;
            // Same one-shot handler as in ApplyWildsFs0: the first Listener event completes the
            // task, clears the field and unsubscribes.
            act = (e) =>
            {
                if (_task != null && _task.Task != null
                    && !_task.Task.IsCompleted)
                {
                    _task.SetResult(null);
                    _task = null;
                }
                listener.EventProcessed -= act;
            };
            listener.EventProcessed += act;
            // The task is taken now; the handler clears _task once it completes.
            actions.Add(new AwaitableAction(_task.Task));
            actions.Add(new FuncIntervalAction(
                () =>
                {
                    // reel2 shows the single group's TotalJackPotWin in its last label slot; for
                    // example, 10 appears as x10.
                    reel2.FindById<BitmapTextNode>($"wildTxt5").Text = groups[0].TotalJackPotWin == 1 ? "WILD" : $"x{groups[0].TotalJackPotWin}";
                    reel2.StateMachine.SwitchToState("mult_stop");
                }
                ));
            actions.Add(new EmptyIntervalAction(3350));

            return new SequenceAction(actions);
        }

        private AbstractAction HideWildsFs1()
        {
            var response = this._gameStateMachine.CurrentResponse;
            // Also fires on any multiplier response, so after a two-group Free0 result both hide
            // builders run, both reset bonuses_wilds, and this one returns reel2 to mult_default.
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.SubType == "Multiplier"))
            {
                return new EmptyIntervalAction();
            }
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());


            var bonuses_wilds = _root.FindById("bonuses_wilds");
            var reel2 = _root.FindById("reel2");

            _reelsEngine.SkipStopSounOnReels = null;
            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                    () =>
                    {
                        bonuses_wilds.StateMachine.SwitchToState("bonuses_default");

                        reel2.StateMachine.SwitchToState("mult_default");
                    }
                ));
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction AddWildsOnReels()
        {
            // Runs only on a free-spin response whose previous response was a Free2 or SuperFree2
            // free spin and that carries a Wild group; the first Wild group supplies the cells.
            if (!CurrentResponse.IsFreeSpins || !PreviousResponse.IsFreeSpins || 
                (PreviousResponse.FreeSpinsInfo.Name != "Free2" && PreviousResponse.FreeSpinsInfo.Name != "SuperFree2"))
            {
                return new EmptyIntervalAction();
            }
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            if (!CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Wild"))
            {
                return new EmptyIntervalAction();
            }

            var wildsGroup = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Wild");
            // Positions and PreviousPositions are read as parallel lists: the i-th cell's value is
            // PreviousPositions[i], so PreviousPositions needs at least as many entries as
            // Positions.
            var positions = wildsGroup.Positions;
            
            for (int i = 0; i < positions.Count; i++)
            {
                // A null position reads as 0 through GetValueOrDefault, which places that entity
                // at the engine's position 0.
                var reel = _reelsEngine.GetReelByPosition(positions[i].GetValueOrDefault());
                var line = _reelsEngine.GetLineByPosition(positions[i].GetValueOrDefault());
                var mult = wildsGroup.PreviousPositions[i];
                var entityDrawableIndex = 30;
                // Drawable 31 is chosen when the value is above 1, otherwise 30; a null value
                // compares false and also gives 30.
                entityDrawableIndex = mult > 1 ? 31 : 30;

                // Entities are tagged CardIcon so that TurnCards can later remove every one of
                // them with a single filter.
                var newEntity = _reelsEngine.CreateEntity(
                        reel,
                        line,
                        entityDrawableIndex,
                        _iconResourceProvider,
                        new[] { "CardIcon" }
                    );

                _reelsEngine.SwitchIconToState(newEntity, "default");
                var offset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * line + offset.Y));
                // Created hidden; nothing shows until this entity's own action in the sequence
                // runs.
                newEntity.AddComponent("Visible", false);
                var idx = i;
                // possition is a per-iteration local, so each lambda keeps its own cell rather
                // than a shared loop variable.
                var possition = positions[idx];
                // Entities are revealed one by one. Each is registered, given its value label,
                // starts show and becomes visible; the sequence then waits the show animation's
                // length and stops it before the next entity begins.
                actions.Add(new FuncIntervalAction(() =>
                {
                    var iconValueDescription = new MultiSceneIconValueDescription(
                        "icon_txt",
                        mult,
                        possition
                        );

                    newEntity.Register();
                    newEntity.AddComponent("IconValue", iconValueDescription);
                    newEntity.AddComponent("NeedUpdate", true);
                    _reelsEngine.StartAnimation(newEntity, "show");
                    newEntity.AddComponent("Visible", true);
                }));
                actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show")));

                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StopAnimation(newEntity, "show");
                }));
            }

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction TurnCards()
        {
            // Uses the same gate as AddWildsOnReels and ends by removing the CardIcon entities
            // that method created.
            if (!CurrentResponse.IsFreeSpins || !PreviousResponse.IsFreeSpins || 
                (PreviousResponse.FreeSpinsInfo.Name != "Free2" && PreviousResponse.FreeSpinsInfo.Name != "SuperFree2"))
            {
                return new EmptyIntervalAction();
            }
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            if (!CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Wild"))
            {
                return new EmptyIntervalAction();
            }

            var wildsGroup = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Wild");
            var positions = wildsGroup.Positions.ToList();
            var mults = wildsGroup.PreviousPositions;
            // Each cell is paired with its value, and a null value becomes 0.
            var tuples = new List<Tuple<int, int>>();
            for (int i = 0; i < positions.Count; i++) {
                tuples.Add(new Tuple<int, int>
                    (positions[i].GetValueOrDefault(), mults[i].GetValueOrDefault()));
            }
            tuples.Sort((x, y) =>
            {
                var xpos = x.Item1;
                var ypos = y.Item1;
                var xReel = (xpos % _reelsEngine.ReelConfig.ReelCount);
                var xLine = (xpos / _reelsEngine.ReelConfig.ReelCount);

                var yReel = (ypos % _reelsEngine.ReelConfig.ReelCount);
                var yLine = (ypos / _reelsEngine.ReelConfig.ReelCount);

                if (xReel > yReel)
                {
                    return 1;
                }
                else if (xReel < yReel)
                {
                    return -1;
                }
                else
                {
                    if (xLine > yLine)
                    {
                        return 1;
                    }
                    else if (xLine < yLine)
                    {
                        return -1;
                    }
                    return 0;
                }
            });
            for (int i = 0; i < positions.Count; i++)
            {
                var possition = tuples[i].Item1;
                var reel = _reelsEngine.GetReelByPosition(possition);
                var line = _reelsEngine.GetLineByPosition(possition);
                // The stopped entity under each cell gets its DrawableIndex while this method
                // builds the sequence, before any of its actions run; only the value label is
                // deferred to the sequence.
                var oentity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                var mult = tuples[i].Item2;
                // A value of exactly 1 gives drawable 1, and anything else, 0 included, gives 3;
                // for example, values 1, 2 and 0 give 1, 3 and 3.
                var value = mult == 1 ? 1 : 3;
                oentity.AddComponent("DrawableIndex", value);
                oentity.AddComponent("NeedUpdate", true);
                _reelsEngine.SwitchIconToState(oentity, "default");

                actions.Add(new FuncIntervalAction(() =>
                {

                    var iconValueDescription = new MultiSceneIconValueDescription(
                        "icon_txt",
                        mult,
                        possition
                        );

                    oentity.AddComponent("IconValue", iconValueDescription);
                    oentity.AddComponent("NeedUpdate", true);
                }));
            }
            // Removal is the last step, after every value label is set, and takes all
            // CardIcon-tagged entities at once.
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelsEngine.RemoveEntitiesByFilter(_iconResourceProvider, 
                     new[] {
                        "CardIcon"
                });
            }));

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction ApplyMult()
        {
            // Skips zero-win responses, non-free spins, the started event, and any response not
            // preceded by a Free1 or SuperFree1 free spin.
            if (CurrentResponse.TotalWin == 0.0 || !CurrentResponse.IsFreeSpins
                || CurrentResponse.FreeSpinsInfo.Event == "started" || !PreviousResponse.IsFreeSpins || 
                (PreviousResponse.FreeSpinsInfo.Name != "Free1" && PreviousResponse.FreeSpinsInfo.Name != "SuperFree1"))
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var mult1 = _root.FindById<BitmapTextNode>("count_1");
            var mult2 = _root.FindById<BitmapTextNode>("count_2");
            var cat = _root.FindById("cat_1");
            // The multiplier is the CollectCount of the first Multiplier group, with null read as
            // 0.
            int mult = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").CollectCount.GetValueOrDefault();
            actions.Add(new FuncIntervalAction(() =>
            {
                // count_1 shows the win divided by the multiplier and count_2 the full win; a
                // TotalWin of 600 with a multiplier of 3 shows 200 and 600 after formatting.
                mult1.Text = NumberFormatter.FormatLongCoins1K(CurrentResponse.TotalWin / mult);
                mult2.Text = NumberFormatter.FormatLongCoins1K(CurrentResponse.TotalWin);
            }));
            // Timeline: set the labels, pause 2500, play cat_1 anim, pause 4000, then return cat_1
            // to default. The total-win controller is then updated with the free-spins total and
            // this spin's win, with 600 as the last argument.
            actions.Add(new EmptyIntervalAction(2500));
            actions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));
            actions.Add(new EmptyIntervalAction(4000));
            actions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("default"));
                TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), 
                _gameStateMachine.CurrentResponse.TotalWin, 600);
            }));

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction SetFreeSpins()
        {
            // Acts only when the current free-spins group is freeRespin; every other response,
            // ordinary spins included, yields an empty action.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "freeRespin")
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            var rsGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;

            if (rsGroup != null)
            {
                // Entering or extending the respin group (added, started, or a switch into
                // freeRespin) plays the respin anim and shows the full count for 1000 before the
                // decrement; other respin spins only show the decrement.
                if (CurrentResponse.FreeSpinsInfo.Event == "added" || (CurrentResponse.FreeSpinsInfo.Event == "started") ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"))
                {
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "freeRespin" && CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                        () =>
                        {
                            RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                       ));
                    }
                    else
                    {
                        actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                        () =>
                        {
                            RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }
                       ));
                        actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                            () =>
                            {
                                // Count is read when the action runs, from the group captured at
                                // build time; with a Count of 3 the text shows 3, then 2 after the
                                // pause.
                                RespinTextNode.Text = rsGroup.Count.ToString();
                            }
                        ));
                        actions.Add(new EmptyIntervalAction(1000));
                    }
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                        () =>
                        {
                            RespinTextNode.Text = (rsGroup.Count - 1).ToString();
                        }
                    ));

                }
                else
                {
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                        () =>
                        {
                            // Ordinary respin spins show Count - 1 straight away; for example, 4
                            // becomes 3.
                            RespinTextNode.Text = (rsGroup.Count - 1).ToString();
                        }
                    ));

                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction ReplaceReels()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction();
            }
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            // rsPGroup uses null-conditional access, so a missing previous response or free-spins
            // info still reaches the checks below.
            var rsGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            var rsPGroup = PreviousResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup;
            var flashLight = _root.FindById("flashLight");

            if (rsGroup != null)
            {
                // Replacement happens only when the group switches or free spins finish, coming
                // from a group other than freeRespin, and only if the response carries a
                // ReSpinView group holding the new reel contents.
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || CurrentResponse.FreeSpinsInfo.Event == "finished")
                {

                    if (rsPGroup != null && rsPGroup.Name == "freeRespin")
                    {

                    }
                    else
                    {
                        var rsGroup139 = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReSpinView");
                        if (rsGroup139 != null)
                        {
                            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                                  () =>
                                  {
                                      // Leaves free-spin mode on the bet controller and starts
                                      // flashLight, 100 before the reels change.
                                      TotalBetController.DisableFsMode();
                                      flashLight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                  }
                              ));
                            actions.Add(new EmptyIntervalAction(100));
                            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                               () =>
                               {
                                   Container.GetService<IFadeReelsProvider>().EnableFade(false);
                                   // Fading is turned off, the quest panel resets to
                                   // anim_jackpot_default, and the respin counter text is set to
                                   // 0.
                                   jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"));
                                   RespinTextNode.Text = "0";
                               }
                            ));
                            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                               () =>
                               {
                                   // Every entity with a DrawableIndex is switched to icon 12
                                   // first. An entity not yet flagged LoadSingleScene gets
                                   // UnloadSingleScene and LoadSingleScene set. An entity already
                                   // flagged has its current IconNode returned to the provider
                                   // before a new node is taken, so each swap hands one pooled
                                   // node back.
                                   var intregatedReels = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();

                                   foreach (var ireel in intregatedReels)
                                   {
                                       if (ireel.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                                       {
                                           if (!ireel.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                           {
                                               ireel.AddComponent("UnloadSingleScene", true);
                                               ireel.AddComponent("LoadSingleScene", true);
                                           }
                                           else
                                           {
                                               _iconResourceProvider.ReturnIcon(new List<Node>() { ireel.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")) });
                                           }

                                           var newIcon = _iconResourceProvider.GetIconNodes($"icon_{12}").FirstOrDefault();
                                           ireel.AddComponent("IconNode", newIcon);
                                           ireel.AddComponent("DrawableIndex", 12);
                                           ireel.AddComponent("NeedUpdate", true);

                                       }
                                   }
                               }
                           ));



                            actions.Add(new EmptyIntervalAction(100));
                            List<AbstractAction> repl = new List<AbstractAction>();
                            repl.Add(new EmptyIntervalAction(0));
                            // Each visible cell (LineCount minus AdditionalLines rows per reel)
                            // gets its own short sequence, and all cell sequences run in parallel.
                            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; ++i)
                            {
                                for (int l = 0; l < (_reelsEngine.InternalConfig.LineCount - _reelsEngine.InternalConfig.AdditionalLines); ++l)
                                {
                                    List<AbstractAction> line = new List<AbstractAction>();
                                    line.Add(new EmptyIntervalAction(0));
                                    // The ReSpinView group's Positions list is indexed by cell
                                    // position and holds the drawable index for that cell; for
                                    // position 7, the icon named icon_ plus Positions[7] is
                                    // loaded.
                                    var pos = _reelsEngine.GetPosition(i, l);
                                    var entity = _reelsEngine.GetReelStopedEntities(i, l, true).FirstOrDefault();
                                    // A SymbolPriceRecovery group matches a cell when its first
                                    // position equals the cell's position. The lookup happens
                                    // while building, and the matched group's TotalJackPotWin
                                    // becomes the cell's value label.
                                    var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.
                                        Where(g => g.Type == "SymbolPriceRecovery").
                                        FirstOrDefault(g => g.Positions.FirstOrDefault() == pos);
                                    line.Add(new FuncIntervalAction(() =>
                                    {
                                        if (!entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                        {
                                            entity.AddComponent("UnloadSingleScene", true);
                                            entity.AddComponent("LoadSingleScene", true);
                                        }
                                        else
                                        {
                                            _iconResourceProvider.ReturnIcon(new List<Node>() { entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")) });
                                        }

                                        var newIcon = _iconResourceProvider.GetIconNodes($"icon_{rsGroup139.Positions[pos].Value}").FirstOrDefault();
                                        entity.AddComponent("IconNode", newIcon);
                                        entity.AddComponent("DrawableIndex", rsGroup139.Positions[pos].Value);
                                        entity.AddComponent("NeedUpdate", true);
                                    }));
                                    if (group != null)
                                    {
                                        line.Add(new FuncIntervalAction(
                                () =>
                                {
                                    var descr = new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, pos);
                                    entity.AddComponent("IconValue", descr);
                                    entity.AddComponent("NeedUpdate", true);
                                }
                            ));
                                    }
                                    repl.Add(new SequenceAction(line));
                                }
                            }
                            actions.Add(new ParallelAction(repl));
                            // A 1000 pause follows once all cells are replaced.
                            actions.Add(new EmptyIntervalAction(1000));
                        }
                    }
                }
            }
            actions.Add(new EmptyIntervalAction(0));
            return new SequenceAction(actions);
        }
        protected virtual AbstractAction CreateBonusAnimations()
        {
            // Outside free spins the quest panel just resets.
            if (!CurrentResponse.IsFreeSpins)
                return new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default")));

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            var rsGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            var rsPGroup = PreviousResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup;

            if (rsGroup != null)
            {
                // By C# precedence this is three alternatives. The first is a Free3 or SuperFree3
                // start. The second is a group switch not coming from a freeRespin response while
                // no Free4 or SuperFree4 group exists in the free-spins info. The third is any
                // response with a SymbolPriceRecovery group.
                if (CurrentResponse.FreeSpinsInfo.Event == "started" && (CurrentResponse.FreeSpinsInfo.Name == "Free3" || CurrentResponse.FreeSpinsInfo.Name == "SuperFree3") ||
                    CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && (!PreviousResponse.IsFreeSpins || PreviousResponse.FreeSpinsInfo.Name != "freeRespin") &&
                    !CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name == "Free4") && !CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name == "SuperFree4")  
                    || CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "SymbolPriceRecovery"))
                {
                    // Every freespin_text label under prize shows the current group's Count.
                    var all = prize.FindAllById<BitmapTextNode>("freespin_text");
                    foreach (var a in all)
                    {
                        a.Text = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.ToString();
                    }

                    // prizeIntro is true on a Free3 or SuperFree3 start, or in Free4 or SuperFree4
                    // when the first matching group has UsedCount 0. A missing group leaves
                    // UsedCount null, which does not equal 0.
                    var prizeIntro = (CurrentResponse.FreeSpinsInfo.Event == "started" && (CurrentResponse.FreeSpinsInfo.Name == "Free3" || CurrentResponse.FreeSpinsInfo.Name == "SuperFree3")) ||
                        (CurrentResponse.FreeSpinsInfo.Name == "Free4" || CurrentResponse.FreeSpinsInfo.Name == "SuperFree4") &&
                        CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name == "Free4" || g.Name == "SuperFree4")?.UsedCount == 0;
                    if (prizeIntro)
                    {
                        // The prize node receives an event named after the current group.
                        actions.Add(new FuncIntervalAction(() => prize.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name))));
                    }
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3" || CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "SuperFree3")
                    {
                        if (prizeIntro)
                        {
                            actions.Add(new EmptyIntervalAction(3000));
                        }
                        var bonus_4_prize = _root.FindById("bonus_3_prize");
                        // A separate unseeded Random is used here. Each cell's value is drawn
                        // while building, so the panel label and the reel label for that cell show
                        // the same amount.
                        var rnd = new Random();

                        List<AbstractAction> actionlines = new List<AbstractAction>();
                        actionlines.Add(new EmptyIntervalAction(0));
                        // actionlines swaps every entity to icon 12, then each visible cell to
                        // icon 11 with its value label. It runs only after the prize panel texts
                        // are set and bonus_3_prize has animated for 1000.
                        actionlines.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                            () =>
                            {
                                var intregatedReels = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();

                                foreach (var ireel in intregatedReels)
                                {
                                    if (ireel.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                                    {
                                        if (!ireel.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                        {
                                            ireel.AddComponent("UnloadSingleScene", true);
                                            ireel.AddComponent("LoadSingleScene", true);
                                        }
                                        else
                                        {
                                            _iconResourceProvider.ReturnIcon(new List<Node>() { ireel.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")) });
                                        }

                                        var newIcon = _iconResourceProvider.GetIconNodes($"icon_{12}").FirstOrDefault();
                                        ireel.AddComponent("IconNode", newIcon);
                                        ireel.AddComponent("DrawableIndex", 12);
                                        ireel.AddComponent("NeedUpdate", true);

                                    }
                                }
                            }
                        ));
                        for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; ++i)
                        {
                            for (int l = 0; l < (_reelsEngine.InternalConfig.LineCount - _reelsEngine.InternalConfig.AdditionalLines); ++l)
                            {
                                // Next(1, 10) yields 1 to 9, which is multiplied by the session's
                                // TotalBet; a draw of 4 with a total bet of 50 shows 200.
                                var value = rnd.Next(1, 10);
                                var pos = _reelsEngine.GetPosition(i, l);
                                var entity = _reelsEngine.GetReelStopedEntities(i, l, true).FirstOrDefault();
                                actionlines.Add(new FuncIntervalAction(() =>
                                {
                                    if (!entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                    {
                                        entity.AddComponent("LoadSingleScene", true);
                                        entity.AddComponent("UnloadSingleScene", true);
                                    }
                                    else
                                    {
                                        _iconResourceProvider.ReturnIcon(new List<Node>() { entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")) });
                                    }

                                    var newIcon = _iconResourceProvider.GetIconNodes($"icon_{11}").FirstOrDefault();
                                    entity.AddComponent("IconNode", newIcon);
                                    entity.AddComponent("DrawableIndex", 11);
                                    entity.AddComponent("NeedUpdate", true);
                                }));
                                actionlines.Add(new FuncIntervalAction(() =>
                                {

                                    var descr = new MultiSceneIconValueDescription("icon_txt", value * _slotSession.TotalBet, pos);
                                    entity.AddComponent("IconValue", descr);
                                    entity.AddComponent("NeedUpdate", true);
                                }));

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    // The panel node item_prize_ plus the cell position, for
                                    // example item_prize_7, gets the same formatted amount. These
                                    // label updates are queued on the outer sequence, ahead of the
                                    // panel animation.
                                    _root.FindById("item_prize_" + pos.ToString()).FindById<BitmapTextNode>("icon_txt").Text =
                                        NumberFormatter.FormatLongCoins1K(value * _slotSession.TotalBet);
                                }
                            ));

                            }
                        }
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            bonus_4_prize.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                        actions.Add(new EmptyIntervalAction(1000));
                        actions.Add(new SequenceAction(actionlines));


                        actions.Add(new EmptyIntervalAction(2000));
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            bonus_4_prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }));
                    }
                    else if (prizeIntro)
                    {
                        // Intros for groups other than Free3 wait 3000 after the prize event.
                        actions.Add(new EmptyIntervalAction(3000));
                    }
                    
                    // After an intro, the quest panel takes the state named after the current
                    // group, followed by a 500 pause.
                    actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name))));
                    actions.Add(new EmptyIntervalAction(500));

                }
                else if (CurrentResponse.FreeSpinsInfo.Event == "finished")
                {
                    // A finishing response resets the panel. Other free spins show the group's
                    // state, except freeRespin, which resets it.
                    actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"))));
                }
                else
                {
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin")
                    {
                        actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"))));
                    }
                    else
                    {
                        actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name))));
                    }
                }
            }
            else
            {
                actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"))));
            }
            actions.Add(new EmptyIntervalAction(0));
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction RestoreBonusSpins()
        {
            // Recovery path: sets the quest panel before the original recovery action runs. A
            // group switch, or any group other than freeRespin, selects the state named after the
            // group; freeRespin or a missing group resets the panel.
            if (!CurrentResponse.IsFreeSpins)
                return new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default")));

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            var rsGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;

            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name))));

                }
                else
                {
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin")
                    {
                        actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"))));
                    }
                    else
                    {
                        actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name))));
                    }
                }
            }
            else
            {
                actions.Add(new FuncIntervalAction(() => jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"))));
            }
            return new SequenceAction(actions);
        }

        private AbstractAction CreateQuestPanelResetAction()
        {
            return new FuncIntervalAction(
                () =>
                {
                    jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("anim_jackpot_default"));
                }
            , true);
        }

        private void ExcludeUnpaidRecoveryWins()
        {
            // Only responses with SymbolPriceRecovery groups are adjusted, and only when the first
            // PayOrder group has Positions.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
               _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "SymbolPriceRecovery"))
            {
                var tempRes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "PayOrder");
                if (tempRes.Positions == null)
                {
                    return;
                }
                var rs = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Where(x => x.Type == "SymbolPriceRecovery").ToList();
                var itemsForRemove = new List<SpecialSymbolGroup>();
                // A recovery group is kept when its first position appears in the PayOrder
                // positions; the others are removed from the local list only, not from the
                // response.
                foreach (var r in rs)
                {
                    if (!tempRes.Positions.Contains(r.Positions.FirstOrDefault()))
                    {
                        itemsForRemove.Add(r);
                    }
                }
                foreach (var i in itemsForRemove)
                {
                    rs.Remove(i);
                }
                // The kept groups' TotalJackPotWin values, with nulls read as 0, are subtracted
                // from both the free-spins total and the spin total, which changes the shared
                // response for every later reader. For example, recovery wins of 100 at position 2
                // and 50 at position 7 with PayOrder {7} subtract 50.
                var sum = rs.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= sum;
                _gameStateMachine.CurrentResponse.TotalWin -= sum;
            }
        }

        private void RestoreRespinIcons()
        {
            // On Init, a freeRespin restore sets drawable 12 on cells outside rows 0 to 2.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; ++i)
                {
                    // Rows run from -AdditionalUpLines to LineCount - AdditionalUpLines - 1. With
                    // 1 extra up line and a LineCount of 5 that is -1 to 3, so only rows -1 and 3
                    // change. Cells with no stopped entity are skipped.
                    for (int j = (int)(-_reelsEngine.InternalConfig.AdditionalUpLines); j < (_reelsEngine.InternalConfig.LineCount - _reelsEngine.InternalConfig.AdditionalUpLines); ++j)
                    {
                        if ((j >= 0 && j <= 2))
                            continue;
                        var entity = _reelsEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                        if (entity != null)
                        {
                            entity.AddComponent("DrawableIndex", 12);
                            entity.AddComponent("NeedUpdate", true);
                        }
                    }
                }
            }
        }

        private void ReplaceRespinIcons()
        {
            // Runs when the start popup of a freeRespin session closes.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; ++i)
                {
                    for (int j = (int)(-_reelsEngine.InternalConfig.AdditionalUpLines); j < (_reelsEngine.InternalConfig.LineCount - _reelsEngine.InternalConfig.AdditionalUpLines); ++j)
                    {

                        var entity = _reelsEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                        // In rows 0 to 2, a cell keeps its icon if its DrawableIndex lies between
                        // 11 and 100 and is not 19; every other cell in the range, all extra rows
                        // included, becomes 12. For example, index 15 in row 1 stays, while index
                        // 19 in row 1 and anything in row -1 change.
                        if ((j >= 0 && j <= 2) && (entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) >= 11 &&
                            entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) <= 100) && (entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 19)
                               )
                            continue;
                        if (entity != null)
                        {
                            entity.AddComponent("DrawableIndex", 12);
                            entity.AddComponent("NeedUpdate", true);
                        }
                    }
                }
            }
        }

        private void RaiseHeldIcons()
        {
            var intregatedReels = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();

            // Every entity first loses TopLayerIcon and gets SingleSpinningIndex false, so no mark
            // carries over from the previous spin.
            foreach (var ireel in intregatedReels)
            {
                ireel.RemoveComponent("TopLayerIcon");
                ireel.AddComponent("SingleSpinningIndex", false);
            }
            // Held cells are marked again only while free spins continue: a HoldPositions group
            // must exist, and the free-spins event must be neither finished nor groupSwitched.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions") && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
            {
                var gr = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
                foreach (var pos in gr.Positions)
                {
                    // The first stopped entity at each held position gets TopLayerIcon.
                    var entity = _reelsEngine.GetReelStopedEntities(pos.Value, true).FirstOrDefault();
                    entity.AddComponent("TopLayerIcon", true);
                }
            }
        }

        private void OnEntityDirectionChanged(int reel, int line)
        {
            // Unlike RaiseHeldIcons, this does not check the free-spins event: any response with a
            // HoldPositions group re-marks the held cells on the reported reel.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
            {
                var gr = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
                foreach (var pos in gr.Positions)
                {
                    var currentReel = _reelsEngine.GetReelByPosition(pos.Value);
                    // Only held positions on the reported reel are marked; positions on other
                    // reels are left alone.
                    if (currentReel == reel)
                    {
                        var entity = _reelsEngine.GetReelStopedEntities(pos.Value, true).FirstOrDefault();
                        entity.AddComponent("TopLayerIcon", true);
                    }
                }
            }
        }
    }
}
