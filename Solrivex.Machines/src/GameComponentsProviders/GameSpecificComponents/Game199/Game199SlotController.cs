/*
 * Drives the jelly prize feature of a slot game by attaching extra animation and bookkeeping steps
 * to the states of the shared game state machine. The constructor resolves services and scene
 * nodes, then wraps each state's existing enter action in a ParallelAction together with a new
 * LazyAction. As a result, the original behaviour and the added steps run side by side, and the
 * added steps read the response current at that moment. The response's "JellyWin" groups feed both
 * the collection component and the feature-win holder. The "JellyFeature" groups decide which
 * jelly cells animate and what the prize panel shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using NetAPI = ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    /// <summary>
    /// Every added hook runs in parallel with the base controller's own enter actions, so none of
    /// them can delay or reorder the others.
    /// </summary>
    public class Game199SlotController : ExtendedSlotGameComponentProvider
    {
        private Node _gameNode;

        /// <summary>
        /// The prize panel holds one text node per prize kind, such as "mult_txt" or "credit_txt",
        /// and a state for each kind. Its companion node prize_panelAnim plays the hide and show
        /// transitions.
        /// </summary>
        private Node _prize_panel;
        private Node _prize_panelAnim;
        private Node _floating_text;
        
        private readonly CollapseReelsEngineV2 _reelsEngine;

        private Game199CollectionComponent _collectionComponent;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// The controller is resolved from the container on first read and cached afterwards, so
        /// later reads skip the service lookup.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        private readonly IFeatureWinHolder _featureWinHolder;

        /// <summary>
        /// Node lookups happen once here, so the named nodes must already exist in the game node
        /// when the controller is built.
        /// </summary>
        public Game199SlotController(ServiceContainer container) : base(container)
        {
            _reelsEngine = (CollapseReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _collectionComponent = container.GetService<Game199CollectionComponent>();
            _prize_panel = _gameNode.FindById("prize_panel");
            _prize_panelAnim = _gameNode.FindById("prize_panelAnim");
            _floating_text = _gameNode.FindById("floating_text");

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // Each reassignment wraps the previous enter action instead of replacing it. For
            // example, Stopping ends up running its original action, ShowJellies, ShowJellyPrize
            // and the feature-win step all together.
            _gameStateMachine.FreeSpins.EnterAction = new ParallelAction(_gameStateMachine.FreeSpins.EnterAction,
            new LazyAction(ShowExtraAnimation));

            _gameStateMachine.Stopping.EnterAction = new ParallelAction(_gameStateMachine.Stopping.EnterAction,
            new LazyAction(ShowJellies));

            _gameStateMachine.Stopping.EnterAction = new ParallelAction(_gameStateMachine.Stopping.EnterAction,
            new LazyAction(ShowJellyPrize));

            _gameStateMachine.Init.EnterAction = new ParallelAction(_gameStateMachine.Init.EnterAction,
            new LazyAction(ShowRandomJellyPrize));
            
            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(_gameStateMachine.Accelerate.EnterAction,
            new LazyAction(HideJellies));
            
            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(_gameStateMachine.Accelerate.EnterAction,
            new LazyAction(ResetCollectedJellies));

            // The collectors receive the win values looked up when the Animation state is entered,
            // so they see that spin's response rather than one from construction time.
            _gameStateMachine.Animation.EnterAction = new ParallelAction(_gameStateMachine.Animation.EnterAction,
            new LazyAction(() => _collectionComponent.CollectCredits(GetCreditWin())));

            _gameStateMachine.Animation.EnterAction = new ParallelAction(_gameStateMachine.Animation.EnterAction,
            new LazyAction(() => _collectionComponent.CollectMultiplers(GetMultWin())));

            _gameStateMachine.BeginFreeSpins.EnterAction = new ParallelAction(_gameStateMachine.BeginFreeSpins.EnterAction,
            new LazyAction(() => _collectionComponent.CollectFs(GetFgWin())));

            _gameStateMachine.Stopping.EnterAction = new ParallelAction(_gameStateMachine.Stopping.EnterAction,
            new LazyAction(() => new FuncIntervalAction(() =>
                {
                    // For a multiplier prize, TotalWin already includes the multiplication, and
                    // only the added part is recorded. For example, with TotalWin 500 and a
                    // multiplier of 5, the base is 100 and 400 is added as feature win.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyWin" && g.SubType == "mult" ))
                    {
                        var multGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyWin" && g.SubType == "mult");
                        double multSumm = _gameStateMachine.CurrentResponse.TotalWin / multGroup.TotalJackPotWin.Value;
                        _featureWinHolder.AddFeatureWinForCurrentSpin(_gameStateMachine.CurrentResponse.TotalWin - multSumm);
                    }
                    // The credit and multiplier checks are independent, so a response carrying
                    // both groups records both amounts for the same spin.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyWin" && g.SubType == "credit"))
                    {
                        // The whole credit prize is recorded as feature win.
                        var creditGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyWin" && g.SubType == "credit");
                        _featureWinHolder.AddFeatureWinForCurrentSpin(creditGroup.TotalJackPotWin.Value);
                    }
                }, true)));
        }

        /// <summary>
        /// Returns the first credit "JellyWin" group's prize, or 0 when the response has no groups
        /// or no such group.
        /// </summary>
        private double GetCreditWin()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyWin" && g.SubType == "credit" ))
            {
                return 0;
            }
            var Group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyWin" && g.SubType == "credit");
            return Group.TotalJackPotWin.Value;
        }

        /// <summary>
        /// The multiplier value is truncated to int by the cast, so 2.7 would become 2. Without a
        /// matching group, the result is 0.
        /// </summary>
        private int GetMultWin()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyWin" && g.SubType == "mult" ))
            {
                return 0;
            }
            var Group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyWin" && g.SubType == "mult");
            return (int)Group.TotalJackPotWin.Value;
        }

        /// <summary>
        /// This follows the same lookup as GetMultWin, but for the "fg" subtype, and returns the
        /// value truncated to int, or 0.
        /// </summary>
        private int GetFgWin()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyWin" && g.SubType == "fg" ))
            {
                return 0;
            }
            var Group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyWin" && g.SubType == "fg");
            return (int)Group.TotalJackPotWin.Value;
        }

        /// <summary>
        /// The panel first hides the prize shown on the previous spin and then shows the new one,
        /// all inside one sequence. The waits between the steps match each state's duration, so the
        /// show step starts only after the hide animation has had time to play.
        /// </summary>
        private AbstractAction ShowJellyPrize()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyFeature" ))
            {
                return new EmptyIntervalAction(0);
            }
            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyFeature");

            string hideState;

            // With no previous response or no previous "JellyFeature" group, the panel is assumed
            // to show "mult". That matches the state ShowRandomJellyPrize sets during Init.
            if (_gameStateMachine.PreviousResponse == null || _gameStateMachine.PreviousResponse.SpecialSymbolGroups == null || !_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyFeature" ))
            {
                hideState = "mult";
            }
            else
            {
                hideState = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyFeature").SubType;
            }
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                _prize_panelAnim.StateMachine.SwitchToState($"hide_{hideState}");
            }, true));

            // The state durations are read when the sequence is built, not when the wait starts.
            actions.Add(new EmptyIntervalAction(_prize_panelAnim.StateMachine.GetStateDuration($"hide_{hideState}")));

            actions.Add(new FuncIntervalAction(() =>
            {
                // Credit prizes go through the coin formatter, and other kinds print the raw
                // value. For example, a previous "credit" and a current "fg" of 10 play
                // "hide_credit", then write "10" into "fg_txt" and switch the panel to state "fg".
                var valueDisp = group.SubType == "credit" ? NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.Value, false, 0) : group.TotalJackPotWin.ToString();
                _prize_panel.FindById<BitmapTextNode>($"{group.SubType}_txt").Text = valueDisp;
                _prize_panel.StateMachine.SwitchToState(group.SubType);
                _prize_panelAnim.StateMachine.SwitchToState($"show");
            }, true));

            actions.Add(new EmptyIntervalAction(_prize_panelAnim.StateMachine.GetStateDuration("show")));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// During Init the panel is preset to the multiplier state with a fixed "5", so the first
        /// real prize can hide "mult" as ShowJellyPrize expects.
        /// </summary>
        private AbstractAction ShowRandomJellyPrize()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                _gameNode.FindById("prize_panel").FindById<BitmapTextNode>("mult_txt").Text = "5";
                _gameNode.FindById("prize_panel").StateMachine.SwitchToState("mult");
            }, true));
            return new ParallelAction(actions);
        }

        /// <summary>
        /// All twelve collection cells, cell_0 to cell_11, are switched to "hide" at once when a
        /// new spin accelerates.
        /// </summary>
        private AbstractAction ResetCollectedJellies()
        {
            var actions = new List<AbstractAction>();
            for (int i = 0; i < 12; i++)
            {
                // The node is looked up outside the closure and held in a variable declared inside
                // the loop, so each action captures its own cell rather than a shared one.
                var jelly = _gameNode.FindById($"cell_{i}");
                actions.Add(new FuncIntervalAction(() =>
                {
                    jelly.StateMachine.SwitchToState("hide");
                }, true));
            }
            return new ParallelAction(actions);
        }

        /// <summary>
        /// The floating text plays only on the response that starts free spins, and for its full
        /// show duration. Other free-spin responses get a zero-length action.
        /// </summary>
        private AbstractAction ShowExtraAnimation()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                _floating_text.StateMachine.SwitchToState($"show");
            }, true));
            actions.Add(new EmptyIntervalAction(_floating_text.StateMachine.GetStateDuration("show")));
            return new SequenceAction(actions);
        }

        private AbstractAction ShowJellies()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JellyFeature" ))
            {
                return new EmptyIntervalAction(0);
            }
            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JellyFeature");

            var actions = new List<AbstractAction>();
            // Positions are used directly as node ids, matching the jelly_0 to jelly_35 range that
            // HideJellies resets.
            foreach (var pos in group.Positions)
            {
                var jelly = _gameNode.FindById($"jelly_{pos}");
                actions.Add(new FuncIntervalAction(() =>
                {
                    jelly.StateMachine.SwitchToState("anim");
                }, true));
            }
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Every one of the 36 jelly nodes is hidden on Accelerate, whether or not it was animated
        /// on the previous spin, which makes the reset independent of earlier responses.
        /// </summary>
        private AbstractAction HideJellies()
        {
            var actions = new List<AbstractAction>();
            for (int i = 0; i < 36; i++)
            {
                var jelly = _gameNode.FindById($"jelly_{i}");
                actions.Add(new FuncIntervalAction(() =>
                {
                    jelly.StateMachine.SwitchToState("hide");
                }, true));
            }
            return new ParallelAction(actions);
        }
    }
}
