/*
 * Drives the presentation of special-symbol wins in a slot game by adding lazy steps to the enter
 * actions of its game state machine. On entering the animation state, it saves the spin response's
 * total win in a field and lowers the response's total by each matched "Bonus" amount and divides
 * it by each "MultipliedTotalWin" value. When the short win lines or end-of-free-spins states are
 * entered later, it puts the saved total back, writes each group's value onto the animated icon's
 * text, plays the icon animation and sound, moves a footer "hint" node to the symbol's row, and
 * then shows the total win. Both steps do nothing unless `markers` is non-null and some group type
 * contains "fsoption6". A separate listener switches a footer "bubbles" node between "anim" and
 * "default" as the reels accelerate and stop.
 */
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.Common;


namespace Solrivex.Machines.Slots.GameComponentsProviders {
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    #region Game83GameComponentsProviders

    /// <summary>
    /// The two-phase effect depends on `SetTotalWinBeforeAnimation` running before `SetTextAction`
    /// on the same response, because only the first one fills `_totalWinAfterAnim`.
    /// </summary>
    public class Game83IconTextProvider : GameComponentProvider {
        protected readonly ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IIconModel _iconModel;
        protected readonly IconAnimationHelper IconAnimationHelper;
        private readonly ITotalWinControllerProvider _totalWinController;
        /// <summary>
        /// Footer node with id "hint". Its state machine must have a state named "position_N" for
        /// every row N that a matched symbol can land on.
        /// </summary>
        private Node _flyObjectScene;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Holds the full total win saved before it is reduced. It starts at 0 and keeps its last
        /// value until the next matching spin overwrites it.
        /// </summary>
        protected double _totalWinAfterAnim = 0;

        /// <summary>
        /// Passing null for `markers` turns both hooks into empty actions.
        /// </summary>
        public Game83IconTextProvider(ServiceContainer container, List<string> markers = null) : base(container) {
            _container = container;
            _totalWinController = container.GetService<ITotalWinControllerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;

            // Uses an `as` cast, so the registered resources provider must be a
            // `SolrivexGameResourcesProvider`, or reading `Footer` fails.
            var panel = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            _flyObjectScene = panel.FindById<Node>("hint");
            
            // Any existing enter action runs first and a null one becomes an empty action.
            // `LazyAction` builds the new step only when the state is entered, so
            // `CurrentResponse` is the spin being shown.
            _gameStateMachine.Animation.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => SetTotalWinBeforeAnimation(_gameStateMachine.CurrentResponse, markers))
                );

            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(
                    _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => SetTextAction(_gameStateMachine.CurrentResponse, markers))
                );
            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(
                    _gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => SetTextAction(_gameStateMachine.CurrentResponse, markers))
                );
        }


        /// <summary>
        /// Changes `response.TotalWin` directly, so anything that reads the response afterwards
        /// sees the reduced value until `SetTextAction` restores it. The returned action is always
        /// empty.
        /// </summary>
        protected AbstractAction SetTotalWinBeforeAnimation(ISpinResponse response, List<string> markers) {
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(x => x.Type.Contains("fsoption6"))) {
                return new EmptyIntervalAction();
            }

            var presentedSpecialSymbols = response.SpecialSymbolGroups;

            // Groups are collected in the order of `markers`, and a marker listed twice adds its
            // groups twice.
            List<SpecialSymbolGroup> specialSymbolGroups = null;
            if (presentedSpecialSymbols != null && markers != null) {
                specialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var marker in markers) {
                    specialSymbolGroups.AddRange(presentedSpecialSymbols.Where(p => p.Type == marker));
                }
            } else {
                return new EmptyIntervalAction();
            }

            if (specialSymbolGroups != null && specialSymbolGroups.Any()) {
                // Saves the total before any change so the later phase can show the full amount.
                _totalWinAfterAnim = response.TotalWin;
                foreach (var symbolGroup in specialSymbolGroups) {
                    switch (symbolGroup.Type) {
                        case "Bonus":
                            // Subtraction example: a total of 500 with a Bonus of 200 becomes 300.
                            response.TotalWin -= symbolGroup.TotalJackPotWin.Value;
                            break;
                        case "MultipliedTotalWin":
                            // Steps follow the list order. With markers
                            // ["Bonus","MultipliedTotalWin"], a total of 700, a bonus of 100 and a
                            // multiplier of 3, the total goes 700 → 600 → 200.
                            response.TotalWin /=
                                symbolGroup.TotalJackPotWin.Value;
                            break;
                    }
                }
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Builds one sequence per matched group and runs all of them in parallel. Each sequence
        /// sets the icon text, starts the animation, flies the hint, waits, shows the total win and
        /// then pauses.
        /// </summary>
        protected virtual AbstractAction SetTextAction(ISpinResponse response, List<string> markers) {
            List<AbstractAction> resultActions = new List<AbstractAction>();

            var presentedSpecialSymbols = response.SpecialSymbolGroups;

            List<SpecialSymbolGroup> specialSymbolGroups = null;
            if (presentedSpecialSymbols != null && markers != null) {
                specialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var marker in markers) {
                    specialSymbolGroups.AddRange(presentedSpecialSymbols.Where(p => p.Type == marker));
                }
            } else {
                return new EmptyIntervalAction();
            }

            // This check comes after the marker filtering but stops the method the same way as the
            // check in the animation hook.
            var freeSpinsOptionSymbols =
                presentedSpecialSymbols.Where(p => p.Type.Contains("fsoption6"));

            if (!freeSpinsOptionSymbols.Any()) {
                return new EmptyIntervalAction();
            }

            if (specialSymbolGroups != null && specialSymbolGroups.Any()) {
                foreach (var symbolGroup in specialSymbolGroups) {
                    List<AbstractAction> parallelActions = new List<AbstractAction>();
                    var animName = "anim";

                    // `PreviousSymbolId` serves as the reel-grid position. A null value falls back
                    // to position 0.
                    var presentedSymbolId = symbolGroup.PreviousSymbolId;
                    var drawIndex = IconAnimationHelper.GetDrawIndexes(presentedSymbolId.GetValueOrDefault()).FirstOrDefault();
                    List<AbstractAction> removeActions = new List<AbstractAction>();
                    List<Node> animIcon = _iconModel.GetAnimIcon(drawIndex);

                    var stoppedEntity = IconAnimationHelper.GetEntities(presentedSymbolId.GetValueOrDefault())
                        .FirstOrDefault();

                    if (animIcon != null && animIcon.Any()) {
                        // Restores the total that was saved before the reduction, so the later
                        // `ShowTotalWin` call shows the full amount.
                        response.TotalWin = _totalWinAfterAnim;

                        BitmapTextNode textNode = null;

                        // "Bonus" uses "anim_0" with "coins_text" and "MultipliedTotalWin" uses
                        // "anim_1" with "multiply_text". Any other type leaves `textNode` null, so
                        // that group adds no steps.
                        switch (symbolGroup.Type) {
                            case "Bonus":
                                animName = $"{animName}_0";
                                textNode = animIcon.FirstOrDefault().FindById<BitmapTextNode>("coins_text");
                                break;
                            case "MultipliedTotalWin":
                                animName = $"{animName}_1";
                                textNode = animIcon.FirstOrDefault().FindById<BitmapTextNode>("multiply_text");
                                break;
                        }

                        if (textNode != null) {
                           
                            // Integer division gives the row. Position 7 with 5 reels is row 1.
                            int lineIndex = (int) (presentedSymbolId.GetValueOrDefault() / ReelEngine.ReelConfig.ReelCount);

                            // The text is set before the animation starts, so the icon shows the
                            // group's value while it plays.
                            removeActions.Add(new FuncIntervalAction(() =>
                                textNode.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins(symbolGroup.TotalJackPotWin.Value), true));

                            removeActions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(stoppedEntity, animName), false));

                            var iconSound = _reelsSoundModel.GetSoundInstance($"icon_{symbolGroup.SymbolId}");

                            // The sound goes straight into `resultActions` and not into the
                            // sequence, so it starts in parallel with the rest of the steps
                            // instead of after them.
                            resultActions.Add(
                                new FuncIntervalAction(() => {
                                    iconSound.Stop();
                                    iconSound.Play();
                                }, false)
                            );

                            // Sending "position_{row}" moves the hint node to the row of the
                            // symbol.
                            removeActions.Add(
                                new FuncIntervalAction(() => _flyObjectScene.StateMachine.SendEvent(new ParamEvent<string>
                                    ($"position_{lineIndex}")), true));

                            // The wait is taken from the target state's own enter action so that
                            // the total win appears only after the flight ends. That enter action
                            // must be an `AbstractIntervalAction`.
                            var durationFlyToImage = (_flyObjectScene.StateMachine.FindStateById($"position_{lineIndex}").EnterAction as AbstractIntervalAction).Duration;
                            
                            removeActions.Add(new EmptyIntervalAction(durationFlyToImage));
                            removeActions.Add(new FuncIntervalAction(() => _totalWinController.Controller.ShowTotalWin(response.TotalWin, 600), true));

                            // Keeps the sequence running a while after the total win is shown.
                            removeActions.Add(new EmptyIntervalAction(2000));
                        }
                    }

                    // If no steps were added, an empty sequence is still added for this group.
                    parallelActions.Add(new SequenceAction(removeActions));
                    resultActions.Add(new SequenceAction(new ParallelAction(parallelActions)));
                }

                // All groups and their sounds run at the same time, not one after another.
                return resultActions.Count > 0 ? new ParallelAction(resultActions) : new ParallelAction(new EmptyIntervalAction());
            }

            return new EmptyIntervalAction();
        }
    }

    
    #endregion
    #region Game86GameComponentsProviders

    /// <summary>
    /// Listens to spin state changes and drives the state machine of the footer "bubbles" node.
    /// </summary>
    public class Game86BubbleController : StateMachineListener {
        private Node _hudNode;
        private Node _bubbleNode;

        public Game86BubbleController(ServiceContainer container) : base(container) {
            _hudNode = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            _bubbleNode = _hudNode.FindById<Node>("bubbles");
        }

        /// <summary>
        /// Switches the bubbles to their "anim" state when the reels start accelerating.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous) {
            _bubbleNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        /// <summary>
        /// Puts the bubbles back in their "default" state when the reels stop.
        /// </summary>
        public override void OnStopEntered(ISpinResponse current, ISpinResponse previous) {
            _bubbleNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }

    #endregion
}
