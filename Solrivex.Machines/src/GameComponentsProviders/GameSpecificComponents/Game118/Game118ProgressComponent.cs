/*
 * Drives a collection progress bar. At init it loads the bar scene and restores its fill. After
 * each reel stop it flies a small scene from every collected reel position to the bar, then
 * animates the bar toward the new fill. The constructor splices actions into the state machine
 * states. Init runs LoadProgress, then RecoveryAction, then the existing action. Stop starts
 * ProgressAction in _activator. EndBonus resets the bar once an award is reported. BeginBonus
 * waits until _activator has stopped. All data comes from SpecialSymbolGroups of type
 * "LevelBonusCollection" with the subtypes "Collected", "To" and "Award". _collectCount is the
 * count that fills the whole bar.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using static Pulse.MathHelper;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    
    public class Game118ProgressComponent : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected ReelsEngine _reelEngine;
        protected readonly ReelEngine.GameComponentsProviders.IGameResourcesProvider _gameResourceProvider;
        protected Node _destinationHolder;
        protected readonly Node _root;
        /// <summary>
        /// The symbol count for a full bar; every fill fraction divides by it.
        /// </summary>
        private int _collectCount;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        private int _collectSpeed;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Runs the post-stop collect sequence; its Started flag is what BeginBonus waits on.
        /// </summary>
        private ActionActivator _activator;

        public Game118ProgressComponent(ServiceContainer container, int collectCount, int collectSpeed = 500)
            : base(container)
        {
            _root = container.GetService<ISlotGame>().GameNode;
            _activator= new ActionActivator(_root.Game);
            _container = container;
            _collectCount = collectCount;
            _collectSpeed = collectSpeed;

            _root = container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            if (_destinationHolder != null)
                _destinationHolder.Active = true;

            _gameStateMachine =
                container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

            // Each wrap prepends its action, so the later LoadProgress runs before RecoveryAction.
            // This order matters because RecoveryAction looks up "progress_bar", which
            // LoadProgress attaches.
            _gameStateMachine.Init.EnterAction =
               new SequenceAction(new LazyAction(RecoveryAction), _gameStateMachine.Init.EnterAction);

            _gameStateMachine.Init.EnterAction =
                new SequenceAction(new LazyAction(LoadProgress), _gameStateMachine.Init.EnterAction);

            // On every stop, any collect sequence still running is ended before a new one is built
            // from the current response and started.
            _gameStateMachine.Stop.Entered += () =>
            {
                _activator.End();
                var progressAction = ProgressAction();
                _activator.Action = progressAction;
                _activator.Start();
            };
            // The overfill check runs after the existing EndBonus action.
            _gameStateMachine.EndBonus.EnterAction =
                 new SequenceAction(_gameStateMachine.EndBonus.EnterAction, new LazyAction(ProgressOverfillAction));

            _gameStateMachine.BeginBonus.EnterAction =
                new SequenceAction(new LazyAction(WaitForCollectAnimationFinish), _gameStateMachine.BeginBonus.EnterAction);

            _reelsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        private AbstractAction WaitForCollectAnimationFinish()
        {
            // The condition holds once no collect sequence is running, so the bonus begins only
            // after the flights and the bar fill end.
            return new ReelEngine.Actions.ConditionAction(()=> _activator==null || !_activator.Started);
        }

        /// <summary>
        /// Loads "feature.scene" for the current aspect, draws it above its siblings, creates a
        /// state machine if none exists, and parks it hidden in "default" under
        /// "contestMovingNode". It returns null when the load yields nothing.
        /// </summary>
        private Node BuildScene()
        {
            var rootNode = _container.GetService<ISlotGame>().GameNode;
            var slotContentManager = _container.GetService<ISlotContentManagerProvider>();
            var flyScene = slotContentManager.LoadNodeFromContentManagerByAspect(slotContentManager.GetSlotContentManager(), "feature.scene");
            if (flyScene != null)
            {
                flyScene.DrawOrder = int.MaxValue;

                if (flyScene.StateMachine == null)
                    flyScene.StateMachine = new ExclusiveState();

                flyScene.StateMachine.SendEvent("default");
                flyScene.Visible = false;
                flyScene.Active = true;



                rootNode.FindById("contestMovingNode").AddChild(flyScene);
            }
            return flyScene;
        }

        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // The flat position runs across the reels first: with 5 reels, position 12 gives reel
            // 2, row 2.
            var reel = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
            var pos = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;

            var positionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var symbol = _reelEngine.GetReelStopedEntities(reel, pos, true).FirstOrDefault();
            var position = symbol.Get<Vector2D>(positionIndex);
            // The symbol's reel position is scaled by the first slot child's scale and shifted by
            // the anim icon holder's world position.
            var localPosition = new Vector2D(
                    position.X * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.X,
                    position.Y * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.Y) +
                _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            return localPosition;
        }

        protected virtual Vector2D GetStartPositionOffset()
        {
            // Half the symbol size, for example (100, 90) for a 200×180 symbol.
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        protected Vector2D GetDestinationMovingScenePosition()
        {
            // World transforms are recomputed before the subtraction, so the result is relative to
            // the root even when a parent moved since the last draw.
            _destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
            return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        private AbstractAction CreateFlyAnimAction(int pos)
        {
            var actionsList = new List<AbstractAction>();

            var flyScene = BuildScene();

            // The flight duration comes from the "anim" state's enter action, which must be an
            // interval action.
            var animDurationFly = (flyScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration;
            // With accelerated spins the scene plays twice as fast and the move takes half as
            // long: a duration of 600 becomes 300.
            var speedMultiplier = _fastSpinsProvider.SpinSpeedValue > 1 ? 2 : 1;
            flyScene.TransformModel.TimeScale = speedMultiplier;


            // Built lazily so the start and destination are read when the move begins, not when
            // the sequence is built.
            var actionA = new LazyAction(() =>
            {
                var offset = GetStartPositionOffset();
                var startPosition = GetStartMovingScenePosition(pos, offset);
                return new InterpolateIntervalAction<Vector2D>().WithParameters(animDurationFly / speedMultiplier, startPosition,
                    GetDestinationMovingScenePosition(), Vector2D.LinearInterpolation,d => flyScene.TransformModel.Position = d);

            });
            
            actionsList.Add(new FuncIntervalAction(() =>
            {
                flyScene.Visible = true;
                flyScene.StateMachine.SendEvent("anim");
            }, true));
            actionsList.Add(actionA);
            // After the move, the scene is reset, removed from its parent and disposed, so each
            // flight uses a fresh scene from BuildScene.
            actionsList.Add(new FuncIntervalAction(() =>
            {
                flyScene.Visible = false;
                flyScene.StateMachine.SendEvent("default");
                flyScene.Parent.RemoveChild(flyScene, ComponentRemoveMode.Dispose);
                flyScene.Dispose();
                flyScene = null;
            }, true));

            if (actionsList.Count != 0)
                return new SequenceAction(actionsList);

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Picks the 4:3 bar variant when the nearest aspect is Ratio4X3 and the default variant
        /// otherwise. It stores "feature_holder" as the flight target. All work happens here, so
        /// the returned action is empty.
        /// </summary>
        private AbstractAction LoadProgress()
        {
            var rootNode = _container.GetService<ISlotGame>().GameNode;
            var contentManager = Container.GetService<ISlotContentManagerProvider>();
            IDisplayConfiguration configuration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
            var aspect = configuration.GetNearestAspect();
            Node progressBarNode;
            if (aspect == AspectType.Ratio4X3)
                progressBarNode = contentManager.GetSlotContentManager().Load<Node>("progressive_bar_mobile4x3.scene");
            else
                progressBarNode = contentManager.GetSlotContentManager().Load<Node>("progressive_bar_mobile.scene");

            _destinationHolder = progressBarNode.FindById("feature_holder");
            rootNode.FindById("contestMovingNode").AddChild(progressBarNode);
            return new EmptyIntervalAction();
        }

        protected IEnumerable<SpecialSymbolGroup> ProgressiveBonusSymbols(ISpinResponse response)
        {
           return response.SpecialSymbolGroups != null
                ? response.SpecialSymbolGroups.Where(group => group.Type == "LevelBonusCollection" && group.SubType == "Collected")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        protected int RemainingProgressiveBonusSymbols(ISpinResponse response)
        {
            // When no "To" group is present, the remaining count falls back to the fixed 405.
            var numbers = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "LevelBonusCollection" && group.SubType == "To")?.CollectCount;
            return numbers ?? 405;
        }

        protected bool IsBonusTriggered(ISpinResponse response)
        {
            // True only when an "Award" group is present.
            return response.SpecialSymbolGroups != null
                ? (response.SpecialSymbolGroups.FirstOrDefault(group => group.Type == "LevelBonusCollection" && group.SubType == "Award") != null)
                : false;
        }

        private AbstractAction ProgressAction()
        {
            var response = _gameStateMachine.CurrentResponse;

            var actionsList = new List<AbstractAction>();
            var flyActionList = new List<AbstractAction>();
            if (response.SpecialSymbolGroups == null)
                return new EmptyIntervalAction();

            var progressGroup = ProgressiveBonusSymbols(response).FirstOrDefault();
            if (progressGroup == null || progressGroup.Positions == null)
                return new EmptyIntervalAction();

            var emptyActionList = new List<AbstractAction>();
            var index = 0;
            foreach (var symbolGroup in progressGroup.Positions)
            {
                // Flights are staggered by 50 per index, so the third symbol starts at 100 while
                // all of them run in parallel.
                flyActionList.Add(new SequenceAction(new EmptyIntervalAction(index * 50), CreateFlyAnimAction(symbolGroup.GetValueOrDefault())));
                                
                emptyActionList.Add(new EmptyIntervalAction());

                index++;
            }

            // The sound step runs in parallel with the flights. It chooses "collect_fast" for
            // accelerated spins and stops the sound before playing it, so a new stop restarts it.
            flyActionList.Add(new FuncIntervalAction(() =>
            {
                var soundString = "collect";

                if (_fastSpinsProvider.SpinSpeedValue > 1)
                {
                    soundString = "collect_fast";
                }
                _reelsSoundModel.GetSoundInstance(soundString)?.Stop("");
                _reelsSoundModel.GetSoundInstance(soundString)?.Play("");
            }, true));

            // The flights and sound run together; the bar fill and flare follow in sequence.
            actionsList.Add(new ParallelAction(new ParallelAction(emptyActionList), new ParallelAction(flyActionList)));

            var rootNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = rootNode.FindById<ProgressBarNode>("progress_bar");

            var currentActiveSymbols = progressGroup.CollectCount.GetValueOrDefault();
            // The target fill is 1 − (remaining − collected) / _collectCount. With _collectCount
            // 100, remaining 40 and 3 collected, that gives 1 − 37/100 = 0.63. The bar moves there
            // from its current value over 300.
            var action = new InterpolateIntervalAction<float>().WithParameters(300,
                progressBar.Numeric.Value,
                1f - (float)(RemainingProgressiveBonusSymbols(response) - currentActiveSymbols) / _collectCount,
                MathHelper.LinearInterpolation,
                d => progressBar.Numeric.Value = d);

            var barFlare = progressBar.FindById("bar_flare");
            actionsList.Add(action);
            actionsList.Add(new FuncIntervalAction(() => 
                barFlare.StateMachine.SendEvent("anim")
            , true));

            return new SequenceAction(actionsList);
        }

        private AbstractAction ProgressOverfillAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var actionsList = new List<AbstractAction>();

            if(response.SpecialSymbolGroups == null)
                return new EmptyIntervalAction();
            var rootNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = rootNode.FindById<ProgressBarNode>("progress_bar");
            var currentActiveSymbols = ProgressiveBonusSymbols(response);
            // The bar is set to 0 at once while the action is built, not inside a returned action.
            // Nothing is added to actionsList, so an empty action is returned.
            if (currentActiveSymbols != null && currentActiveSymbols.Any())
            {
                //bonusGame trigger check 
                if(IsBonusTriggered(response))
                {
                    //action reset progress
                    progressBar.Numeric.Value = 0;
                }
            }

            if (!actionsList.Any())
                return new EmptyIntervalAction();

            return new SequenceAction(actionsList);
        }

        private AbstractAction RecoveryAction()
        {
            var response = _gameStateMachine.CurrentResponse;

            // On recovery, the fill is restored from the "To" group instead of the collected
            // positions.
            var currentPositions = response.SpecialSymbolGroups != null
                ? response.SpecialSymbolGroups.Where(group => group.Type == "LevelBonusCollection" && group.SubType == "To")
                : Enumerable.Empty<SpecialSymbolGroup>();
            var actionsList = new List<AbstractAction>();

            if (currentPositions == null || !currentPositions.Any())
                return new EmptyIntervalAction();

            var rootNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = rootNode.FindById<ProgressBarNode>("progress_bar");

            foreach (var group in currentPositions)
            {
                // The fill is (_collectCount − remaining) / _collectCount, for example (100 − 40)
                // / 100 = 0.6. Every "To" group adds the same step, because the remaining count is
                // always read from the first such group.
                var remainingProgressiveBonus = RemainingProgressiveBonusSymbols(response);
                actionsList.Add(
                    new FuncIntervalAction(() =>
                        progressBar.Numeric.Value = (float)(_collectCount - remainingProgressiveBonus) / _collectCount, true));
            }

            return new SequenceAction(actionsList);
        }
    }
}
