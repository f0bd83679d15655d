/*
 * Drives Game157's reel behaviour by hooking into the shared slot state machine and the reels
 * engine, and hands the visual work to the partial reel feature. The constructor takes configs,
 * the feature, action providers and the engine from the service container, then subscribes to
 * reel-stop and reel-direction events. State-machine hooks freeze the middle wild reel during FG0
 * free spins, reset and then reapply reel offsets around each acceleration, and play prize
 * collection after short win lines. When the API flags the last reel for unfreezing, reel 3 gets
 * an unfreeze animation, extra acceleration and an anticipation pause before it stops.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.ParticalReelFeature;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.CollectActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157SlotController : SlotGameController<IGame157SlotAPI>
    {
        private readonly IGame157PartialReelFeature _partialReelFeature;
        private readonly ServiceContainer _serviceContainer;

        private readonly IReelStopActionProvider _reelSlotStopActions;
        private readonly IReelStartActionProvider _reelStartActionProvider;

        private readonly ISpinConfig _spinConfig;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly IReelSoundModel _reelSound;

        private readonly IDelayedActionHolder _delayedActionHolder;
        /// <summary>
        /// Declared as the base engine type but filled by an `as` cast to MultiSceneReelsEngineV2,
        /// which yields null if the provider's engine is another type.
        /// </summary>
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelsEngine;

        /// <summary>
        /// Subscriptions are made last, after every field they use has been set.
        /// </summary>
        public Game157SlotController(ServiceContainer container) : base(container)
        {
            _serviceContainer = container;
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _partialReelFeature = container.GetService<IGame157PartialReelFeature>();
            _reelSlotStopActions = container.GetService<IReelStopActionProvider>();
            _reelStartActionProvider = container.GetService<IReelStartActionProvider>();
            _delayedActionHolder = container.GetService<IDelayedActionHolder>();
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            CreateLocalSubscriptions();
        }

        private void CreateLocalSubscriptions()
        {
            // Reel index 3 is the last reel here. The lazy action is built only when reel 3 is
            // about to stop, so it reads IsLastReelShouldBeUnfrozen for the current spin.
            _reelSlotStopActions.AppendBeforeReelStopAction(3, new LazyAction(BeforeLastReelStopAction));
            _reelsEngine.ReelDirectionChanged += ReelsEngineOnReelDirectionChanged;
        }

        private void ReelsEngineOnReelDirectionChanged(int reel)
        {
            // Only the last reel's direction change matters. When it flips and the API says the
            // last reel unfreezes, the frame-hide state is queued on the delayed-action holder
            // rather than run inline.
            if (reel != 3) return;
            
            if (!SlotApi.IsLastReelShouldBeUnfrozen) return;
             _delayedActionHolder.AppendActionToLazyExecute(_partialReelFeature.RemoveFrameOnReelStop(),true);
        }

        protected override void CreateStateMachineSubscriptions(
              ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
            {
            // Appended after the base Init action, so a session restored during FG0 free spins
            // comes back with the middle reel already frozen. Passing false skips the Event test.
            gameStateMachine.Init.EnterAction = new SequenceAction(gameStateMachine.Init.EnterAction,
                new LazyAction(() => RecoverFreeSpinsAction(false)));
            // On the free-spins popup, the freeze is applied only when the round has just started.
            gameStateMachine.BeginFreeSpinsPopup.EnterAction =
                new SequenceAction(gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                    new LazyAction(() => RecoverFreeSpinsAction(true)));
            gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(gameStateMachine.EndFreeSpins.EnterAction,
                new LazyAction(EndFreeSpinsAction));
            // ResetOffsets runs before the base acceleration action, so reels spin up with zero
            // offsets. The per-spin offsets are reapplied when WaitAccelerationComplete exits.
            gameStateMachine.Accelerate.Entering += AccelerateOnEntering;
            gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(ResetOffsets),
                gameStateMachine.Accelerate.EnterAction);
            gameStateMachine.WaitAccelerationComplete.Exited += WaitAccelerationCompleteOnExited;
            gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(gameStateMachine.ShortWinLines.EnterAction,
                    new LazyAction(AfterShortWinLinesAction));
        }

        private AbstractAction ResetOffsets()
        {
            return _partialReelFeature.ResetReelOffsets();
        }

        /// <summary>
        /// Freezes reel 1 only when the response is free spins named FG0. With eventCheck true,
        /// Event must also be "started". Any other case yields a zero-length action so the
        /// enclosing SequenceAction still completes.
        /// </summary>
        private AbstractAction RecoverFreeSpinsAction(bool eventCheck)
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "FG0" &&
                (!eventCheck || CurrentResponse.FreeSpinsInfo.Event == "started"))
            {
                return _partialReelFeature.FreezeMiddleWildReel(true);
            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction EndFreeSpinsAction()
        {
           return _partialReelFeature.FreezeMiddleWildReel(false);
        }

        protected override void RemoveStateMachineSubscriptions(
              ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
        {
            // Detaches the Entering and Exited handlers attached in
            // CreateStateMachineSubscriptions.
            gameStateMachine.Accelerate.Entering -= AccelerateOnEntering;
            gameStateMachine.WaitAccelerationComplete.Exited -= WaitAccelerationCompleteOnExited;
        }

        private void WaitAccelerationCompleteOnExited()
        {
            // Runs once acceleration completes and applies the offsets from the API's visibility
            // map for this spin.
            _partialReelFeature.MoveReelsDependsOnSpinResult(SlotApi.ReelVisibility);
        }

        private void AccelerateOnEntering()
        {
            // Queues the frame node's "freeze" state at spin start, before
            // BeforeLastReelStopAction later switches it to "unfreeze".
            if (SlotApi.IsLastReelShouldBeUnfrozen) _delayedActionHolder.AppendActionToLazyExecute(_partialReelFeature.LastReelAction(false),true);
        }

        /// <summary>
        /// The steps run in order: wait until reel 2 has changed direction, switch the frame to
        /// "unfreeze", accelerate reel 3, then hold for ContinueDurationAnticipating. When the flag
        /// is off, a zero-length action lets reel 3 stop normally.
        /// </summary>
        private AbstractAction BeforeLastReelStopAction()
        {
            if (!SlotApi.IsLastReelShouldBeUnfrozen) return new EmptyIntervalAction(0);
            var actions = new List<AbstractAction>
            {
                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(2)),
                new LazyAction(() => _partialReelFeature.LastReelAction(true)),
                new LazyAction(() => AccelerateAction(3)),
                new EmptyIntervalAction(_anticipationConfig.ContinueDurationAnticipating),
            };
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Ramps the reel from the regular spin speed to the anticipation speed over
        /// AcceleratedDuration, with both speeds signed by the reel's direction. For example,
        /// SpinSpeed 10 with Directions[3] = -1 gives a start velocity of (0, -10).
        /// </summary>
        private AbstractAction AccelerateAction(int reel)
        {
            return new FuncIntervalAction(() => _reelsEngine.AccelerateReel(reel,
                    new Vector2D(0,
                        _spinConfig.SpinSpeed * _spinConfig.Directions[reel]),
                    new Vector2D(0,
                        _anticipationConfig.AccelerateAnticipatedSpinSpeed * _spinConfig.Directions[reel]),
                    _anticipationConfig.AcceleratedDuration)
            );
        }

        private AbstractAction AfterShortWinLinesAction()
        {
            var actions = new List<AbstractAction>();
            if (SlotApi.PossiblePrizeWin != null)
            {
                var reel = 3;
                switch (SlotApi.PossiblePrizeWin.PrizeType)
                {
                    case Game157PrizeType.Multiplier:
                        switch (SlotApi.PossiblePrizeWin.AdditionalWinValue)
                        {
                            // Only a positive AdditionalWinValue matched as a double is collected.
                            // Null, zero or negative values fall to the zero-length default.
                            case double bonusWin when bonusWin > 0:
                                // A missing MultiplierValue becomes 0. For example, 5 gives
                                // "feature_multiplier_5.scene", the icon flown to the HUD.
                                var icon =
                                    $"feature_multiplier_{SlotApi.PossiblePrizeWin.MultiplierValue ?? 0}.scene";
                                actions.Add(new PlayIconAnimationAction(_serviceContainer, reel, "anim", true));
                                actions.Add(new PlaySoundActionByName(_serviceContainer, "collect"));
                                actions.Add(new CollectIconValueToHudAction(_serviceContainer, reel,
                                    SlotApi.PossiblePrizeWin.MultiplierValue ?? 0, "icon_txt", icon, "anim"));
                                // The final win is applied after the collect step, and only then
                                // is the collect sound stopped.
                                actions.Add(new ApplyFinalWinAction(_serviceContainer));
                                actions.Add(new StopSoundByNameAction(_serviceContainer, "collect"));
                                break;
                            default:
                                actions.Add(new EmptyIntervalAction(0));
                                break;
                        }
                        break;
                    case Game157PrizeType.Wheel:
                        // Wheel prizes only animate the reel 3 icon between starting and stopping
                        // the sound; no value is collected here.
                        actions.Add(new PlaySoundActionByName(_serviceContainer, "wheelCollect"));
                        actions.Add(new PlayIconAnimationAction(_serviceContainer, reel, "anim", true));
                        actions.Add(new StopSoundByNameAction(_serviceContainer, "wheelCollect"));
                        break;
                    default:
                        actions.Add(new EmptyIntervalAction(0));
                        break;
                }
            }

            // With no PossiblePrizeWin the list stays empty, so a zero-length action is returned
            // instead of an empty sequence.
            if (actions.Count == 0) return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }
    }
}
