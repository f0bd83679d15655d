/*
 * Drives the win presentation for a slot game's bonus features: the per-reel characters found as
 * "pers_N", a total-win popup, and a 16-segment prize wheel. The constructor resolves shared
 * services and reads wheel prize values from the scene. It then wraps the enter actions of the
 * Stop, FreeSpinsRecovery and EndFreeSpinsPopup states so its own action runs before any existing
 * one. On Stop, AnimatePers plays character and coin animations and then chains WheelAction.
 * WheelAction shows the wheel, waits for a start click to close it, spins to the segment the
 * server chose and adds the win. Actions are built lazily, so each reads the response current when
 * its state is entered.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Subscribes to scene buttons and to state machine events in its constructor, and implements
    /// IDisposable so the start-button subscriptions can be removed.
    /// </summary>
    public class Game111BonusWinAnimationProvider : IDisposable
    {
        /// <summary>
        /// Cast from the generic engine provider; its ReelConfig gives the reel and row counts used
        /// to index characters and grid positions.
        /// </summary>
        protected readonly ReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;
        private Node _wheelPopup;
        private readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// One entry per wheel segment. Segments 2, 5, 11 and 14 hold fixed multipliers, and the
        /// rest come from the scene's text. WheelAction multiplies entries by the session's
        /// TotalBet or shows them as "x" values. The list lines up with segment indices only while
        /// every non-fixed item has text, because an empty label adds no entry.
        /// </summary>
        private List<int> _wheelPrizes;
        private SlotSession _slotSession;

        /// <summary>
        /// Backing field for TotalWinController, filled on first access.
        /// </summary>
        protected ITotalWinController _totalWinController;
        protected ITotalWinController TotalWinController
        {
            get
            {
                // Resolved from the container on first use and cached afterwards, so the provider
                // only has to exist by the time a total win is first shown.
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        /// <summary>
        /// Kept so Dispose can unsubscribe the same button instances that were hooked here.
        /// </summary>
        private List<AbstractButtonNode> _startButtons;
        protected readonly BaseSlotSoundController _slotSoundController;

        public Game111BonusWinAnimationProvider(ServiceContainer container)
        {
            _container = container;

            var node = container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            // A hard cast, so the registered engine must be a ReelsEngine or construction throws.
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // The wheel popup node is looked up once. Its "close" state is what WheelAction
            // awaits, and the start buttons below send that event.
            _wheelPopup = _gameNode.FindById("popups_wheel");
            _balanceUpdater = container.GetService<IBalanceUpdater>();

            // Every node with id "start_btn" inside the popup is hooked, so any of them closes the
            // wheel.
            _startButtons = _wheelPopup.FindAllById<AbstractButtonNode>("start_btn");
            foreach (var startButton in _startButtons)
            {
                startButton.Clicked += OnStartClicked;
            }
            _wheelPrizes = new List<int>();
            // Builds _wheelPrizes in segment order 0 to 15, so that an entry's list index matches
            // its "item_N" node.
            for (int i = 0; i < 16; i++)
            {
                // The four fixed segments get hard-coded multipliers: 2 gets 5, 5 gets 3, 11 gets
                // 2 and 14 gets 4.
                if (i == 2)
                {
                    _wheelPrizes.Add(5);
                }
                if (i == 5)
                {
                    _wheelPrizes.Add(3);
                }
                if (i == 11)
                {
                    _wheelPrizes.Add(2);
                }
                if (i == 14)
                {
                    _wheelPrizes.Add(4);
                }
                // Other segments take their value from the "winText" label under
                // "wheelStates/item_N". int.Parse throws if that text is not a plain integer.
                if (i != 2 && i != 11 && i != 5 && i != 14)
                {
                    var rm = _gameNode.FindById("wheelStates").FindById($"item_{i}");
                    var it = rm.FindById<BitmapTextNode>("winText").Text;
                    // A null or empty label is skipped and adds nothing to the list.
                    if (it != null && it != "")
                    {
                        _wheelPrizes.Add(int.Parse(it));
                    }
                }
            }

            // Prepends to the existing enter action, or to a zero-length action if none exists.
            // The LazyAction defers AnimatePers until the state is entered, so it reads that
            // spin's CurrentResponse instead of the one present at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => new ParallelAction(AnimatePers())),
                                                                    _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

            // Same wrapping for recovery, so characters on fully held reels resume their win pose
            // after a restored free-spins session.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => new ParallelAction(AnimatePersOnRecovery())),
                                                                    _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            // Before the end-of-free-spins popup, all characters are sent back to "default".
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(() => new ParallelAction(DisableDancing())),
                                                                    _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0));

            // Only a newly started free-spins round that is not a "freeRespin" resets the
            // characters. Added spins and respins keep their current poses.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                var gs = _gameStateMachine.CurrentResponse;
                if (gs != null && gs.IsFreeSpins && gs.FreeSpinsInfo?.Event == "started" && gs.FreeSpinsInfo?.Name != "freeRespin")
                {
                    for (int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                    {
                        var pers = _gameNode.FindById($"pers_{i}");
                        pers.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            };
        }

        /// <summary>
        /// Builds one action per reel that sends "default" to that reel's character. The lookups
        /// happen now, but the events are sent only when the returned action runs.
        /// </summary>
        private AbstractAction DisableDancing()
        {
            var actions = new List<AbstractAction>();

            for (int i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
            {
                var pers = _gameNode.FindById($"pers_{i}");
                actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                {
                    pers.StateMachine.SendEvent(new ParamEvent<string>("default"));
                })));
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Used on free-spins recovery. It puts a character into "win" for each reel whose column
        /// has exactly three held positions, and turns particles on for that reel's "RespinUp"
        /// prize groups.
        /// </summary>
        private AbstractAction AnimatePersOnRecovery()
        {
            Game111BonusReelsComponent _bonusReelsComponent = _container.GetService<Game111BonusReelsComponent>();
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            var actions = new List<AbstractAction>();
            // Deferred LINQ query; it is evaluated in the foreach below, after the HoldPositions
            // checks.
            var groupsWin = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
            if (response != null && response.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
            {
                // Restores poses only when the recovered response is free spins that were "added"
                // or "started", or a "freeRespin".
                if (response != null && response.IsFreeSpins && ((response.FreeSpinsInfo.Event == "added" || response.FreeSpinsInfo.Event == "started") || response.FreeSpinsInfo.Name == "freeRespin"))
                {
                    // Only the first HoldPositions group is consulted.
                    SpecialSymbolGroup freeSpinsGroup = response.SpecialSymbolGroups.Where(g => g.Type == "HoldPositions").FirstOrDefault();
                    var freePositions = freeSpinsGroup.Positions;

                    for (int reelIndex = 0; reelIndex < ReelEngine.ReelConfig.ReelCount; reelIndex++)
                    {
                        int counter = 0;
                        var pers = _gameNode.FindById($"pers_{reelIndex}");

                        for (int rowIndex = 0; rowIndex < ReelEngine.ReelConfig.LineCount; rowIndex++)
                        {
                            // Positions are row-major. For example, with 5 reels, reel 2 covers
                            // positions 2, 7 and 12 in rows 0 to 2.
                            var pos = (int)(reelIndex + rowIndex * ReelEngine.ReelConfig.ReelCount);
                            if (freePositions.Contains(pos))
                            {
                                counter++;
                            }
                        }
                        // The test is for exactly three held cells, not for a full column of any
                        // other height.
                        if (counter == 3)
                        {

                            foreach (var group in groupsWin)
                            {
                                // The group's SymbolId is compared with the reel index. Each
                                // matching group adds its own particle action.
                                if (group.SubType == "RespinUp" && group.SymbolId == reelIndex)
                                {
                                    actions.Add(_bonusReelsComponent.TurnOnParticles());
                                }
                            }
                            actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                            {
                                pers.StateMachine.SendEvent(new ParamEvent<string>("win"));
                            })));
                        }
                    }

                    return new ParallelAction(actions);
                }
            }
            // Any other case yields a zero-length action, so the wrapped enter action continues
            // straight away.
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Sending "close" makes the popup's close state run. When its enter action finishes, the
        /// task that WheelAction awaits is completed.
        /// </summary>
        private void OnStartClicked()
        {
            _wheelPopup.StateMachine.SendEvent(new ParamEvent<string>("close"));
        }

        /// <summary>
        /// Builds the Stop-state presentation. Character prize animations run in parallel, followed
        /// by the coin and popup steps in sequence, and then the wheel. It returns a zero-length
        /// action when the response has no "ReelPrizeWin" group.
        /// </summary>
        private AbstractAction AnimatePers()
        {
            Game111BonusReelsComponent _bonusReelsComponent = _container.GetService<Game111BonusReelsComponent>();

            var actions = new List<AbstractAction>();
            // Seeded with a zero-length action, so this list and coinActions always hold at least
            // one action even when no group adds any.
            actions.Add(new EmptyIntervalAction(0));
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            ISpinResponse responsePrev = _gameStateMachine.PreviousResponse;
            var actionsWin = new List<AbstractAction>();

            if (response == null || response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "ReelPrizeWin"))
            {
                return new EmptyIntervalAction(0);
            }

            var groupsWin = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrizeWin");
            var groupsWinSum = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrizeWinSum").ToList();
            var coinActions = new List<AbstractAction>();
            coinActions.Add(new EmptyIntervalAction(0));

            var gr = _container.GetService<IGameResourcesProvider>();
            var danceSound = gr.FindSound("dance");

            var prizeActions = new List<AbstractAction>();

            // During respins or a group switch, characters just go to "win". Otherwise each one
            // dances to the "dance" sound and is then reset.
            if (response != null && response.FreeSpinsInfo != null && (response.FreeSpinsInfo.Name == "freeRespin" || response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                foreach (var group in groupsWin)
                {
                    // The first position of the group selects the character. An empty Positions
                    // list yields 0 and so selects "pers_0".
                    var numPers = group.Positions.FirstOrDefault();
                    var pers = _gameNode.FindById($"pers_{numPers}");

                    prizeActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                    {
                        pers.StateMachine.SendEvent(new ParamEvent<string>("win"));
                    })));
                }
            }
            else
            {
                foreach (var group in groupsWin)
                {
                    var numPers = group.Positions.FirstOrDefault();
                    var pers = _gameNode.FindById($"pers_{numPers}");

                    prizeActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                    {
                        _slotSoundController.StopBackgroundSound();
                        danceSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                        pers.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }),
                    new EmptyIntervalAction((pers.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        _slotSoundController.PlayBackgroundSound();
                        pers.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    })));
                }
            }
            // Sums the jackpot wins of all groups except subtype "FS". For example, groups worth
            // 10, 5 and an FS group worth 20 give 15.
            double totalSum = 0;
            foreach (var group in groupsWin)
            {
                if (group.SubType != "FS")
                    totalSum += group.TotalJackPotWin.GetValueOrDefault();
            }

            var winPopup = _gameNode.FindById("totalBet_win");
            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");

            // The label is set while the action is being built, before the popup animation plays.
            winPopup.FindById<BitmapTextNode>("totalBet_win_txt").Text = NumberFormatter.Format(totalSum, 2);
            // Nothing is shown for a zero total, though RespinUp steps below may still run.
            if (totalSum != 0)
            {
                coinActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                {
                    // Lifts the upper node above the HUD node while the popup plays. A later step
                    // puts it one below again.
                    upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                    winPopup.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }),
                new EmptyIntervalAction((winPopup.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration),
                new FuncIntervalAction(() =>
                {
                    // Reads CurrentResponse when the step runs. The first else belongs to the
                    // inner if and the last else to the outer one. If sum groups exist during free
                    // spins, a finished respin or a non-respin group switch shows the free-spins
                    // total minus the first wheel jackpot, and nothing at all for subtype "mult".
                    // Any other free-spins case shows the first sum jackpot plus the free-spins
                    // total, for example 20 + 100 = 120. Outside free spins, or without sum
                    // groups, the response TotalWin is shown.
                    if ((groupsWinSum != null && groupsWinSum.Any()) && _gameStateMachine.CurrentResponse.IsFreeSpins)
                        if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" ||
                            (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                        {
                            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "WheelPrizeWin").ToList();
                            if (groups.FirstOrDefault().SubType != "mult")
                                TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - groups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 600);
                        }
                        else
                        {
                            TotalWinController.ShowTotalWin(groupsWinSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), 600); 
                        }
                    else
                        TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
                    winPopup.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                })));
            }

            // Each "RespinUp" group adds particles and a timed "Respin" popup, and these run after
            // the total-win popup.
            foreach (var group in groupsWin)
            {
                if (group.SubType == "RespinUp")
                {
                    coinActions.Add(_bonusReelsComponent.TurnOnParticles());
                    coinActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                    {
                        upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                        winPopup.StateMachine.SendEvent(new ParamEvent<string>("Respin"));
                    }),
                    new EmptyIntervalAction((winPopup.StateMachine.FindStateById("Respin").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                        winPopup.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    })));
                }
            }

            // Prize animations finish as one parallel block before any coin action starts.
            actionsWin.Add(new SequenceAction(new ParallelAction(prizeActions), new SequenceAction(coinActions)));

            // The wheel is chained after the animations, so it starts only once they have all
            // completed.
            return new SequenceAction(new ParallelAction(actionsWin), WheelAction());
        }

        /// <summary>
        /// Builds the wheel sequence: dance sound, then showing the popup, then waiting for it to
        /// close, then one spin-and-popup block per "WheelPrizeWin" group. It returns a zero-length
        /// action when there is no such group.
        /// </summary>
        private AbstractAction WheelAction()
        {
            var actions = new List<AbstractAction>();
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            if (response == null || response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "WheelPrizeWin"))
            {
                return new EmptyIntervalAction(0);
            }
            var gr = _container.GetService<IGameResourcesProvider>();
            var danceSound = gr.FindSound("dance");
            // The task is completed the first time the close state's enter action reports Done.
            // The handler removes itself first, so SetResult runs only once. It is subscribed at
            // build time, so a close that happens before the await is reached still completes the
            // task.
            var waitEventTaskSource = new TaskCompletionSource<object>();
            var state = _gameNode.FindById<Node>("popups_wheel").StateMachine.FindStateById("close");
            Action action = null;
            action = () =>
            {
                state.EnterAction.Done -= action;
                waitEventTaskSource.SetResult(null);
            };
            state.EnterAction.Done += action;
            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");

            actions.Add(new FuncIntervalAction(() =>
            {
                _slotSoundController.StopBackgroundSound();
                danceSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }));
            // The pause reuses the duration of pers_0's "anim" state so the sound spans one dance.
            actions.Add(new EmptyIntervalAction((_gameNode.FindById("pers_0").StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration));
            actions.Add(new FuncIntervalAction(() =>
            {
                _slotSoundController.PlayBackgroundSound();
            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                _wheelPopup.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));
            // Blocks the sequence until a start button has sent "close" and its enter action has
            // finished.
            actions.Add(new AwaitableAction(waitEventTaskSource.Task));
            actions.Add(new FuncIntervalAction(() =>
            {
                upperNode.DrawOrder = bottomNode.DrawOrder - 1;
            }));

            var wheelGroups = response.SpecialSymbolGroups.Where(g => g.Type == "WheelPrizeWin");
            // "ReelPrizeWinSum" groups give the amount shown on the fixed segments and the amount
            // used in the AddTotalWin calls below.
            var winGroups = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrizeWinSum").ToList();

            var actionsPopup = new List<AbstractAction>();
            // Each wheel group first resets the characters and then runs its own spin sequence.
            // Groups play one after another.
            foreach (var group in wheelGroups)
            {
                var wheel = _gameNode.FindById("wheelStates");
                var wheelItems = _gameNode.FindById("wheel");

                actionsPopup.Add(DisableDancing());

                actionsPopup.Add(new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        wheel.StateMachine.SendEvent(new ParamEvent<string>("open"));
                        // Refreshes all 16 segment labels before the spin. Fixed segments show "x"
                        // plus their multiplier, with the first sum group's jackpot as the final
                        // win. Segments 0 and 8 show the short-formatted multiplier times the bet.
                        // The rest use FormatLongCoins1K with decimal fragments stripped.
                        for (int i = 0; i < 16; i++)
                        {
                            var wheelDrum = wheel.FindAllById<Node>($"item_{i}");
                            foreach (var item in wheelDrum)
                            {
                                if (i == 2 || i == 5 || i == 11 || i == 14)
                                {
                                    item.FindById<BitmapTextNode>("winText").Text = "x" + _wheelPrizes[i];
                                    var node = wheel.FindAllById<BitmapTextNode>($"finalWin_{i}");
                                    foreach (var finalWin in node)
                                        finalWin.Text = NumberFormatter.Format(winGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 2);
                                }
                                else if (i == 0 || i == 8)
                                {
                                    var coinTxt = NumberFormatter.FormatValueShort(_wheelPrizes[i] * _slotSession.TotalBet, 10, false);

                                    var newPosition = coinTxt.IndexOf(".");

                                    var fff = coinTxt.Replace(".0", "");
                                    fff = fff.Replace(".00", "");
                                    fff = fff.Replace(".000", "");
                                    item.FindById<BitmapTextNode>("winText").Text = fff;

                                    var node = wheel.FindAllById<BitmapTextNode>($"finalWin_{i}");
                                    foreach (var finalWin in node)
                                        finalWin.Text = NumberFormatter.Format(group.TotalJackPotWin.GetValueOrDefault(), 2);
                                }
                                else
                                {
                                    var coinTxt = NumberFormatter.FormatLongCoins1K(_wheelPrizes[i] * _slotSession.TotalBet, false, 0);

                                    var fff = coinTxt.Replace(".0 ", "");
                                    fff = fff.Replace(".00 ", "");
                                    fff = fff.Replace(".000 ", "");
                                    fff = fff.Replace(". ", "");
                                    item.FindById<BitmapTextNode>("winText").Text = fff;

                                    var node = wheel.FindAllById<BitmapTextNode>($"finalWin_{i}");
                                    foreach (var finalWin in node)
                                        finalWin.Text = NumberFormatter.Format(group.TotalJackPotWin.GetValueOrDefault(), 2);
                                }
                            }
                        }

                        // After the full refresh, the winning segment's label is rewritten from
                        // the group's own jackpot. For "mult" the "youveWon_mult_N" text is also
                        // set.
                        if (group.SubType == "mult")
                        {
                            var coinTxt = NumberFormatter.FormatValueShort(group.TotalJackPotWin.GetValueOrDefault(), 10, false);
                            var newPosition = coinTxt.IndexOf(".");
                            var fff = coinTxt.Replace(".0", "");
                            fff = fff.Replace(".00", "");
                            fff = fff.Replace(".000", "");
                            wheel.FindById<BitmapTextNode>("youveWon_mult_" + group.SymbolId).Text = fff;
                            wheel.FindById($"item_{group.SymbolId}").FindById<BitmapTextNode>("winText").Text = "x" + _wheelPrizes[group.SymbolId.GetValueOrDefault()];
                        }
                        else if (group.SymbolId == 0 || group.SymbolId == 8)
                        {
                            var coinTxt = NumberFormatter.FormatValueShort(group.TotalJackPotWin.GetValueOrDefault(), 10, false);

                            var newPosition = coinTxt.IndexOf(".");

                            var fff = coinTxt.Replace(".0", "");
                            fff = fff.Replace(".00", "");
                            fff = fff.Replace(".000", "");
                            wheel.FindById($"item_{group.SymbolId}").FindById<BitmapTextNode>("winText").Text = fff;
                        }
                        else
                        {
                            var coinTxt = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault(), false, 0);

                            var fff = coinTxt.Replace(".0 ", "");
                            fff = fff.Replace(".00 ", "");
                            fff = fff.Replace(".000 ", "");
                            fff = fff.Replace(". ", "");
                            wheel.FindById($"item_{group.SymbolId}").FindById<BitmapTextNode>("winText").Text = fff;
                        }
                    }),
                    new EmptyIntervalAction((wheel.StateMachine.FindStateById("open").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        // Sends "stop_N" with the server's SymbolId so the wheel lands on that
                        // segment. The wait after it uses that state's duration.
                        wheelItems.StateMachine.SendEvent(new ParamEvent<string>($"stop_{group.SymbolId}"));
                    }),
                    new EmptyIntervalAction((wheelItems.StateMachine.FindStateById($"stop_{group.SymbolId}").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        // Every "winCoin" under the wheel animates, but the wait length comes only
                        // from the winning item's coin.
                        var nodes = wheelItems.FindAllById<Node>("winCoin");
                        foreach (var node in nodes)
                        {
                            node.StateMachine.SendEvent(new ParamEvent<string>($"winAnim"));
                        }
                    }),
                    new EmptyIntervalAction((wheel.FindById($"item_{group.SymbolId}").FindById("winCoin").StateMachine.FindStateById("winAnim").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        var nodes = wheelItems.FindAllById<Node>("winCoin");
                        foreach (var node in nodes)
                        {
                            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    })
                    ));

                // Segments 0 and 8 stay open until a "collect" button is pressed. Other segments
                // close after a fixed delay.
                if (group.SymbolId == 0 || group.SymbolId == 8)
                {
                    Action closeAction = null;

                    var closeButtons = wheel.FindAllById<AbstractButtonNode>("collect");
                    foreach (var closeButton in closeButtons)
                    {
                        // The delegate is created on the first iteration and reused for every
                        // button, so the same instance can be removed later.
                        closeButton.Clicked += closeAction ?? (closeAction = () => wheel.StateMachine.SendEvent(new ParamEvent<string>($"popup_{group.SymbolId}_close")));
                    }

                    // Same one-shot wait as the main popup, keyed to the "popup_N_close" state
                    // finishing its enter action.
                    var waitEventTaskSourcePopup = new TaskCompletionSource<object>();
                    var statePopup = wheel.StateMachine.FindStateById($"popup_{group.SymbolId}_close");
                    Action actionPopup = null;
                    actionPopup = () =>
                    {
                        statePopup.EnterAction.Done -= actionPopup;
                        waitEventTaskSourcePopup.SetResult(null);
                    };
                    statePopup.EnterAction.Done += actionPopup;


                    actionsPopup.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                            wheel.StateMachine.SendEvent(new ParamEvent<string>($"popup_{group.SymbolId}"));
                        }),
                        new AwaitableAction(waitEventTaskSourcePopup.Task),
                        new FuncIntervalAction(() =>
                        {
                            wheelItems.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            upperNode.DrawOrder = bottomNode.DrawOrder - 1;

                            foreach (var closeButton in closeButtons)
                            {
                                // closeAction was already assigned in the subscribe loop whenever
                                // a button exists, so this removes that same delegate and the
                                // right side of ?? never runs.
                                closeButton.Clicked -= closeAction ?? (closeAction = () => _wheelPopup.StateMachine.SendEvent(new ParamEvent<string>($"popup_{group.SymbolId}")));
                            }

                            // Passes the free-spins total and that total minus the first sum
                            // jackpot. For example, totals of 100 and 20 give 100 and 80.
                            TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - winGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 600);
                        })));
                }
                else if (group.SymbolId == 2 || group.SymbolId == 5 || group.SymbolId == 11 || group.SymbolId == 14)
                {
                    // Multiplier segments show a timed popup and then reset the wheel and its
                    // items to "default".
                    actionsPopup.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                            wheel.StateMachine.SendEvent(new ParamEvent<string>($"popup_{group.SymbolId}"));
                        }),
                        new EmptyIntervalAction((wheel.StateMachine.FindStateById($"popup_{group.SymbolId}").EnterAction as AbstractIntervalAction).Duration),
                        new FuncIntervalAction(() =>
                        {
                            upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                            wheelItems.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            wheel.StateMachine.SendEvent(new ParamEvent<string>("default"));

                            TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - winGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 600);
                        })));
                }
                else
                {
                    actionsPopup.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                            wheel.StateMachine.SendEvent(new ParamEvent<string>($"popup_{group.SymbolId}"));
                        }),
                        new EmptyIntervalAction((wheel.StateMachine.FindStateById($"popup_{group.SymbolId}").EnterAction as AbstractIntervalAction).Duration),
                        new FuncIntervalAction(() =>
                        {
                            upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                            wheelItems.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            wheel.StateMachine.SendEvent(new ParamEvent<string>("default"));

                            // Unlike the other branches, the second argument here is this group's
                            // own jackpot.
                            TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), group.TotalJackPotWin.GetValueOrDefault(), 600);
                        })));
                }
            }
            // Intro steps (dance, show, wait for close) run first, then each group's block in
            // turn.
            return new SequenceAction(new SequenceAction(actions), new SequenceAction(actionsPopup));
        }

        /// <summary>
        /// Removes only the start-button handlers. The wrapped enter actions and the
        /// BeginFreeSpinsPopup handler remain attached.
        /// </summary>
        public void Dispose()
        {
            foreach (var startButton in _startButtons)
            {
                startButton.Clicked -= OnStartClicked;
            }
        }

        /// <summary>
        /// Formats a number as groups of three separated by commas, and optionally appends a
        /// character picked from dig by how many thousands remain. Trace for 1234567 with 4 digits:
        /// the value is at least 10^4, so suffix mode is used. Dividing by 1000 twice gives number
        /// 2 and value 1.23. initial shrinks to 1234.567, so point is "1234". Floor 1 has one
        /// digit, and (4-1)%3 is 0, so hasLetter is false, commaCount is 1 and number becomes 1.
        /// The loop gives "1,234" and the result is "1,234" followed by dig[1].
        /// </summary>
        private string Format(double value, int digits)
        {
            bool hasLetter = true;
            bool fl = true;
            double initial = value;
            string dig = "0KMBtqQsSondUDTACEFONvc";
            var number = 0;
            // Values below 10^digits skip the suffix, and digits becomes the integer digit count.
            // For example, 567 with 4 digits gives digits 3, no commas, and returns "567".
            if (value < Math.Pow(10, digits))
            {
                hasLetter = false;
                fl = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }
            while (value >= 1000)
            {
                value /= 1000;
                number++;
            }
            // Reduces initial until it is at most 10^digits, so Substring takes its leading
            // significant characters.
            while (initial > Math.Pow(10, digits))
            {
                initial /= 10;
            }
            var point = initial.ToString().Substring(0, digits);
            value = Math.Floor(value);
            var commaQuantity = value.ToString().ToCharArray().Count();
            var commaCount = 0;
            // When the leading group is shorter than three digits, the last separator becomes a
            // decimal point and number is adjusted to match the shortened output.
            if ((digits - commaQuantity) % 3 != 0)
            {
                commaCount = (digits - commaQuantity) / 3 + 1;
                number = number - commaCount + 1;
            }
            else
            {
                hasLetter = false;
                commaCount = (digits - commaQuantity) / 3;
                number -= commaCount;
            }
            for (int i = 0; i < commaCount; i++)
            {
                // Each earlier insertion adds one character, so separators sit four characters
                // apart after the first group.
                int position = 4 * i + commaQuantity;
                if (i == commaCount - 1 & hasLetter)
                {
                    point = point.Insert(position, ".");
                    // A single trailing '0' after the point is dropped by appending a space and
                    // removing "0 ".
                    if (point.ToCharArray().Last() == '0')
                    {
                        point = point + " ";
                        point = point.Replace("0 ", "");
                    }
                }
                else
                {
                    point = point.Insert(position, ",");
                }
            }
            if (fl)
            {
                return point + dig[number].ToString();
            }
            else
            {
                return point;
            }
        }
    }
}
