/*
 * Animates and tracks quest progress on a slot game's progress bar, driven by the game state
 * machine and the current spin response. The constructor wraps the enter actions of many states in
 * sequences, so recovery, bar-mode switching, overfill and quest-finish steps run before or after
 * each state's own action. When the Stop state is entered, a fly animation is started on a shared
 * ActionActivator for every collect position. BeginBonus and BeginScatter wait until that
 * activator has finished. Data flows from the response's special symbol groups into the progress
 * value, the perk icons and the map step of Game130MapComponent.
 */
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Reads quest data from the current spin response, so every factory below depends on
    /// CurrentResponse being set when its action is built.
    /// </summary>
    public class Game130ProgressComponent : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected ReelsEngine _reelEngine;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected ISlotContentManagerProvider _slotContentManagerProvider;
        protected Node _destinationHolder;

        protected readonly Node _root;

        protected Node _barNode;

        protected ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger(nameof(Game130PerkComponent));
        /// <summary>
        /// Number of symbols that fills the bar; it is the denominator of every progress fraction.
        /// </summary>
        private int _collectCount;
        /// <summary>
        /// Last perk index shown, kept so GetPerkProgress can fall back to it when the response has
        /// no quest group.
        /// </summary>
        protected int _perkCollection = 0;

        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Runs the collect sequence started on Stop; the BeginBonus and BeginScatter waits poll
        /// it, and Deinitialize sets it to null.
        /// </summary>
        private ActionActivator _activator;
        protected Game130MapComponent _mapComponent;

        public Game130ProgressComponent(ServiceContainer container, int collectCount) : base(container)
        {
            _root = container.GetService<ISlotGame>().GameNode;
            _activator = new ActionActivator(_root.Game);
            _container = container;
            _collectCount = collectCount;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _mapComponent = container.GetService<Game130MapComponent>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            _destinationHolder = gameNode.FindById("feature_holder");
            _barNode = gameNode.FindById("bar");
            // The holder may be absent from the scene, so it is only activated when found.
            if (_destinationHolder != null)
            {
                _destinationHolder.Active = true;
            }

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Recovery runs before the existing Init action so the bar already shows restored
            // progress, and the bar mode is chosen after it.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(RecoveryAction),
                _gameStateMachine.Init.EnterAction,
                new LazyAction(ChangeBarModeBasedOnResponse)
            );
            // Ends any collect sequence still running before starting the new one, so only one
            // progress animation is ever active.
            _gameStateMachine.Stop.Entered += () =>
            {
                _activator.End();
                AbstractAction action = ProgressAction();
                _activator.Action = action;
                _activator.Start();
            };

            // EndBonus is wrapped here and again further down, so on entry its original action
            // runs, then the overfill step, then the bar-mode switch.
            _gameStateMachine.EndBonus.EnterAction = new SequenceAction(
                _gameStateMachine.EndBonus.EnterAction,
                new LazyAction(ProgressOverfillAction)
            );

            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction,
                new LazyAction(ProgressOverfillAction)
            );

            // BeginBonus is wrapped twice: the collect wait comes before its original action and
            // FinishQuest after it.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
                new LazyAction(WaitForCollectAnimationFinish),
                _gameStateMachine.BeginBonus.EnterAction
            );

            _gameStateMachine.BeginScatter.EnterAction = new SequenceAction(
                new LazyAction(WaitForCollectAnimationFinish),
                _gameStateMachine.BeginScatter.EnterAction
            );

            _gameStateMachine.Scatter.EnterAction = new SequenceAction(
                new LazyAction(ChangeBarModeBasedOnResponse),
                _gameStateMachine.Scatter.EnterAction
            );

            _gameStateMachine.EndScatter.EnterAction = new SequenceAction(
                _gameStateMachine.EndScatter.EnterAction,
                new LazyAction(ChangeBarModeBasedOnResponse)
            );

            _gameStateMachine.EndBonus.EnterAction = new SequenceAction(
                _gameStateMachine.EndBonus.EnterAction,
                new LazyAction(ChangeBarModeBasedOnResponse)
            );
            // The 500 ms pause lets the popup's own action start before the bar switches mode and
            // the overfill value is applied.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new EmptyIntervalAction(500),
                new LazyAction(ChangeBarModeBasedOnResponse),
                new LazyAction(ProgressOverfillAction)
            );

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new EmptyIntervalAction(500),
                new LazyAction(ChangeBarModeBasedOnResponse)
            );

            // FinishQuest wraps the result of the earlier BeginBonus wrap, so it runs only after
            // the collect wait and the original action.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
                _gameStateMachine.BeginBonus.EnterAction,
                new LazyAction(FinishQuest)
            );
            
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new LazyAction(FinishQuest)
            );
            
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// Returns a one-step sequence that picks the bar state from the response when it runs, not
        /// when it is built.
        /// </summary>
        private AbstractAction ChangeBarModeBasedOnResponse()
        {
            var setter = new FuncIntervalAction(() =>
            {
                try
                {
                    // A free-spins response whose event is "added" leaves the bar and perks
                    // unchanged.
                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "added") return;
                    // Free spins that are not finishing switch to the "fs" bar. Scatter switches
                    // to "bonus". Every other case, including finished free spins, returns to the
                    // default bar with non-fs perks.
                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "finished")
                    {
                        _barNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));

                        UpdatePerkState(true);
                    }
                    else if (CurrentResponse.IsScatter)
                    {
                        _barNode.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
                    }
                    else
                    {
                        _barNode.StateMachine.SendEvent(new ParamEvent<string>("default_bar"));
                        UpdatePerkState(false);
                    }
                }
                catch (System.Exception e)
                {
                    // The error is logged and then rethrown, so the surrounding sequence still
                    // fails.
                    Log.Error("Failed set correct node: ", e);
                    Log.Error("StackTrace: ", e?.StackTrace);
                    throw;
                }
            }, true);
            return new SequenceAction(setter);
        }

        /// <summary>
        /// Redraws the perk line for the current response; fs selects the free-spins variant passed
        /// to LoadPerksForNode.
        /// </summary>
        private void UpdatePerkState(bool fs)
        {
            var perk = CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "AvailablePerks");
            if (perk == null)
            {
                //Если мы сбросили перки в этот раунд -  очищаем всю линию перков
                Game130HelperComponent.RemovePerksFromNode(_barNode);
                //Далее загружаем perk_0,1,2
                var node = _barNode.FindById<Node>("Progress_chatacter");
                
                // Clears the character holder before adding, so it holds a single perk node.
                if (node.Children != null && node.Children.Any())
                {
                    node.RemoveAllChildren();    
                }
                // For example, a next-quest CollectCount of 7 gives 7 % 5 = 2, which loads
                // "perk_2".
                _perkCollection = GetPerkProgress();
                node.AddChild(Game130HelperComponent.LoadPerk(_slotContentManagerProvider, "perk_" + _perkCollection, "slot/machine.zip"));
            }
            else
            {
                //Если в байте перков > 0, то показываем перки по маске байта
                //Для начала очищаем всю линию перков с прошлого раунда
                Game130HelperComponent.RemovePerksFromNode(_barNode);
                // A missing SymbolId is treated as 0.
                Game130HelperComponent.LoadPerksForNode(_slotContentManagerProvider, perk.SymbolId.GetValueOrDefault(), _barNode, "perk_count",
                    "perk_{0}_holder", fs ? "fs" : null);
            }
        }

        /// <summary>
        /// Prefers the next quest's count over the current quest's. With neither group it keeps the
        /// previous _perkCollection, and a missing count counts as 0.
        /// </summary>
        private int GetPerkProgress()
        {
            var nextQuest = CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");
            
            if (nextQuest == null)
            {
                var curentQuesty = CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(g => g.Type == "QuestInfoGroup");
                
                if (curentQuesty == null)return _perkCollection;
                return curentQuesty.CollectCount.GetValueOrDefault() % 5;
            }
            return nextQuest.CollectCount.GetValueOrDefault()%5;
        }

        /// <summary>
        /// The condition is met once the activator has been cleared by Deinitialize or has no
        /// running action, which lets the bonus and scatter entries wait for the fly animations.
        /// </summary>
        private AbstractAction WaitForCollectAnimationFinish()
        {
            return new ConditionAction(() => _activator == null || !_activator.Started);
        }

        /// <summary>
        /// Loads a fresh fly scene for one symbol, hidden, in its default state and drawn above
        /// everything. The scene is attached under "contestMovingNode". It returns null when the
        /// content cannot be loaded.
        /// </summary>
        private Node BuildScene()
        {
            var scene = _container.GetService<ISlotGame>().GameNode;
            var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            var parentScene = contentManagerProvider.LoadNodeFromContentManagerByAspect(
                contentManagerProvider.GetSlotContentManager(), "feature.scene");
            if (parentScene != null)
            {
                parentScene.DrawOrder = int.MaxValue;
                // A state machine is created when the loaded node has none, so the "default" and
                // "anim" events below always have a target.
                if (parentScene.StateMachine == null)
                {
                    parentScene.StateMachine = new ExclusiveState();
                }

                parentScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                parentScene.Visible = false;
                parentScene.Active = true;
                scene.FindById("contestMovingNode").AddChild(parentScene);
                
            }
            return parentScene;
        }

        /// <summary>
        /// Turns a flat reel index into column and row: with 5 reels, position 7 gives x = 2, y =
        /// 1. The stopped entity's position plus the offset is scaled by the first slot child's
        /// scale and shifted by the icon holder's world position.
        /// </summary>
        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            var x = positionOnReels % _reelEngine.ReelConfig.ReelCount;
            var y = positionOnReels / _reelEngine.ReelConfig.ReelCount;
            var componentIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            // Takes the first stopped entity at that cell; the cell must hold one for the Position
            // lookup to work.
            var entity = _reelEngine.GetReelStopedEntities((int)x, (int)y).FirstOrDefault();
            var positionInReels = entity.Get<Vector2D>(componentIndex) + offset;
            var reelPosInScene =
                _gameResourceProvider.AnimIconsHolder.TransformModel
                .WorldPosition;
            return positionInReels * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale +
                   reelPosInScene;
        }
        
        /// <summary>
        /// Half the symbol size, so the fly starts from the symbol's centre rather than its corner.
        /// </summary>
        protected virtual Vector2D GetStartPositionOffset()
        {
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f,
                _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        /// <summary>
        /// Both world transforms are recomputed from their parents before subtracting, so the
        /// result is the holder's position relative to the game root even if either node moved this
        /// frame.
        /// </summary>
        protected Vector2D GetDestinationMovingScenePosition()
        {
            _destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
            
            return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        /// <summary>
        /// The scene is built right away, but the path is computed lazily so the start and end
        /// points reflect the layout at run time.
        /// </summary>
        private AbstractAction CreateFlyAnimAction(int pos)
        {
            var actions = new List<AbstractAction>();
            var flyScene = BuildScene();
            // Without a scene the symbol contributes a zero-length action instead of failing the
            // whole sequence.
            if (flyScene == null) return new EmptyIntervalAction(0);
            
            // The flight lasts as long as the scene's "anim" state, or 100 ms when that state has
            // no interval action.
            int animDurationFly = (flyScene.StateMachine.FindStateById("anim")?.EnterAction as AbstractIntervalAction)?.Duration ?? 100;
            // Fast spins double the scene's time scale and halve the flight: a 600 ms anim becomes
            // 300 ms.
            var speedMultiplier = _fastSpinsProvider.SpinSpeedValue > 1 ? 2 : 1;
            flyScene.TransformModel.TimeScale = speedMultiplier;
            var moveAnim = new LazyAction(() =>
            {
                var from = GetStartMovingScenePosition(pos, GetStartPositionOffset());
                return new InterpolateIntervalAction<Vector2D>().
                    WithParameters(animDurationFly/speedMultiplier, from, GetDestinationMovingScenePosition(),
                        Vector2D.LinearInterpolation, d =>
                        {
                            flyScene.TransformModel.Position = d;
                        });
            });

            actions.Add(new FuncIntervalAction(() =>
                {
                    flyScene.Visible = true;
                    flyScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }, true)
            );

            actions.Add(moveAnim);
            
            // The last step hides, removes and disposes the scene, so each collected symbol leaves
            // no node behind.
            actions.Add(new FuncIntervalAction(() =>
            {
                flyScene.Visible = false;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                flyScene.Parent.RemoveChild(flyScene);
                flyScene.Dispose();
                flyScene = null;
            }, true));


            if (!actions.Any())
            {
                return new EmptyIntervalAction(0);
            }
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Keeps only the "CollectPositions" groups and yields an empty sequence when the response
        /// has no groups.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> ProgressiveBonusSymbols(ISpinResponse response) =>
            response.SpecialSymbolGroups == null
                ? Enumerable.Empty<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(group => group.Type == "CollectPositions").ToList();

        /// <summary>
        /// Reads the remaining count from the collect quest group's PreviousSymbolId. Without that
        /// group it returns _collectCount, which makes the progress fraction 0.
        /// </summary>
        protected int RemainingProgressiveBonusSymbols(ISpinResponse response)
        {
            var remainingGroup = response.SpecialSymbolGroups?.FirstOrDefault(group =>
                group.Type == "QuestInfoGroup" && group.SubType == "collectPrizeSymbols");
            return remainingGroup == null ? _collectCount : remainingGroup.PreviousSymbolId.GetValueOrDefault();
        }

        protected bool IsBonusTriggered(ISpinResponse response)
        {
            return false;
        }

        /// <summary>
        /// Builds the collect animation started on Stop: staggered symbol flights and the collect
        /// sound in parallel, then the character animation and the bar fill in sequence.
        /// </summary>
        private AbstractAction ProgressAction()
        {
            // A response with no special groups gives a zero-length action, so the activator
            // finishes at once.
            if (CurrentResponse != null && CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            // Only the first CollectPositions group is animated.
            var remainingBonusSymbols = ProgressiveBonusSymbols(this.CurrentResponse).FirstOrDefault();
            if (remainingBonusSymbols == null || remainingBonusSymbols.Positions == null )
            {
                return new EmptyIntervalAction(0);
            }
            
            var scene = _container.GetService<ISlotGame>().GameNode;
            var progressBar = scene?.FindById<ProgressBarNode>("progress_bar");
            if (progressBar == null) return new EmptyIntervalAction(0);
            var fastActions = new List<AbstractAction>();
            var waitActions = new List<AbstractAction>();

            var i = 0;
            foreach (var position in remainingBonusSymbols.Positions)
            {
                // Each flight starts 50 ms after the previous one: the third symbol waits 100 ms.
                waitActions.Add(new SequenceAction(
                    new EmptyIntervalAction(i * 50),
                    CreateFlyAnimAction(position.GetValueOrDefault()))
                );
                // One zero-length action is added per position, alongside the waiting branch.
                fastActions.Add(new EmptyIntervalAction(0));
                i++;
            }

            // The sound is stopped before it is played, so it restarts instead of overlapping a
            // previous play.
            waitActions.Add(
                new FuncIntervalAction(() =>
                {
                    var soundKey = "collect";
                    _reelsSoundModel.GetSoundInstance(soundKey)?.Stop();
                    _reelsSoundModel.GetSoundInstance(soundKey)?.Play();
                }, true)
            );
            var actions = new List<AbstractAction>
            {
                new ParallelAction(
                    new ParallelAction(fastActions),
                    new ParallelAction(waitActions)
                )
            };

            
            //perk anim
            var perk = _barNode.FindById<Node>("Progress_chatacter").FindById<Node>("character");
            var animState = "character_anim";
            // When the response carries the next quest group, the character plays its finish state
            // instead of the usual collect animation.
            if (CurrentResponse.SpecialSymbolGroups.Any(g => g.Type != null && g.Type == "NextQuestInfoGroup"))
            {
                animState = "character_finish";
            }
            // The bar fill lasts as long as the chosen character state, or 100 ms when none is
            // found.
            var duration = (perk.StateMachine?.FindStateById(animState)?.EnterAction as AbstractIntervalAction)?.Duration ?? 100;
            
            List<AbstractAction> progressActions = new List<AbstractAction>();
            progressActions.Add(new FuncIntervalAction(() =>
            {
                perk.StateMachine.SendEvent(new ParamEvent<string>(animState));
            }, true));
            
            // Fills from the current bar value to (collectCount - remaining) / collectCount, for
            // example 10 and 4 remaining give 0.6.
            progressActions.Add(
                new InterpolateIntervalAction<float>()
                    .WithParameters(duration,progressBar.Numeric.Value, 
                        (float)(_collectCount - RemainingProgressiveBonusSymbols(this.CurrentResponse)) / _collectCount,
                        MathHelper.LinearInterpolation, d =>
                        {
                            progressBar.Numeric.Value = d;
                        })
            );
            
            progressActions.Add( //play transition anim
                new FuncIntervalAction(() =>
                {
                    _root.FindById<Node>("collectAnim")?.StateMachine?.SendEvent(new ParamEvent<string>("collect_anim_show"));
                }, true)
            );
            
            actions.Add(new SequenceAction(progressActions));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Sets the bar straight away from the next quest's PreviousSymbolId while the action is
        /// being built. The action it returns has no steps.
        /// </summary>
        private AbstractAction ProgressOverfillAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            if (CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            var scene = _container.GetService<ISlotGame>().GameNode;
            var progressBar = scene.FindById<ProgressBarNode>("progress_bar");
            
            
            var nextGroup =  CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");
            if (nextGroup == null) return new EmptyIntervalAction(0);
            // For example, a collect count of 10 with a PreviousSymbolId of 3 sets 0.7.
            float progressValue =  (float)(_collectCount - nextGroup.PreviousSymbolId.GetValueOrDefault()) / _collectCount;
            progressBar.Numeric.Value = progressValue;

            if (!actions.Any())
            {
                return new EmptyIntervalAction(0);
            }
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Restores the bar value on Init, but only when the response carries the collect quest
        /// group.
        /// </summary>
        private AbstractAction RecoveryAction()
        {
            var actions = new List<AbstractAction>();
            if (CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            var remainingGroup2 = CurrentResponse.SpecialSymbolGroups != null ? CurrentResponse.SpecialSymbolGroups.Where(group =>
                group.Type == "QuestInfoGroup" && group.SubType == "collectPrizeSymbols") : Enumerable.Empty<SpecialSymbolGroup>();
            if (remainingGroup2 == null || !remainingGroup2.Any())
            {
                return new EmptyIntervalAction(0);
            }
            var scene = _container.GetService<ISlotGame>().GameNode;
            var progressBar = scene.FindById<ProgressBarNode>("progress_bar");
            // The value is read again from CurrentResponse when the step runs, not when it is
            // built.
            actions.Add(new FuncIntervalAction(() =>
                progressBar.Numeric.Value = (float) (_collectCount - RemainingProgressiveBonusSymbols(this.CurrentResponse)) /
                                            _collectCount, true
            ));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// When the response starts a next quest, opens the map, moves it to the new step and hooks
        /// closing and re-stepping onto later state changes.
        /// </summary>
        private AbstractAction FinishQuest()
        {
            var actions = new List<AbstractAction>();
            // The response is captured here so the hooks later act on this spin's data even after
            // CurrentResponse changes.
            var response = CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
            {
                return new EmptyIntervalAction(0);
            }

            var nextGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");
            if (nextGroup != null)
            {
                // A missing or non-positive CollectCount falls back to step 100.
                var step = nextGroup.CollectCount > 0 ? nextGroup.CollectCount.GetValueOrDefault() : 100;
                actions.Add(new FuncIntervalAction(()=>
                    {
                        _mapComponent.OpenMapOnStep(step);
                    }, true)
                );
                // The map is held open 1 s before moving and 2 s after, so the step change can be
                // seen.
                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(new FuncIntervalAction(()=>
                    {
                        _mapComponent.SetMapStep(step);
                    }, true));
                actions.Add(new EmptyIntervalAction(2000));
                
                actions.Add(new FuncIntervalAction(() =>
                    {
                        //Вешаем хук на закрытие карты
                        
                        if (response.IsBonus)
                        { 
                            System.Action hook = null;
                            // Each hook unsubscribes itself, so it fires only once per finished
                            // quest.
                            hook = () =>
                            {
                                _mapComponent.CloseMap();
                                _gameStateMachine.EndBonus.Exited -= hook;
                            };
                            _gameStateMachine.EndBonus.Exited += hook;
                        }
                        else
                        {
                            System.Action hook = null;
                            hook = () =>
                            {
                                _mapComponent.CloseMap();
                                _gameStateMachine.BeginFreeSpinsPopup.Entered -= hook;
                            };
                            _gameStateMachine.BeginFreeSpinsPopup.Entered += hook;    
                        }
                    }, true)
                );
                
                actions.Add(new FuncIntervalAction(() =>
                    {
                        // The map step is applied again after the same bonus exit or, otherwise,
                        // after the popup is exited, using the raw CollectCount with 0 for a
                        // missing value.
                        if (response.IsBonus)
                        { 
                            System.Action hook = null;
                            hook = () =>
                            {
                                _mapComponent.SetMapStep(nextGroup.CollectCount.GetValueOrDefault());
                                _gameStateMachine.EndBonus.Exited -= hook;
                            };
                            _gameStateMachine.EndBonus.Exited += hook;
                        }
                        else
                        {
                            System.Action hook = null;
                            hook = () =>
                            {
                                _mapComponent.SetMapStep(nextGroup.CollectCount.GetValueOrDefault());
                                _gameStateMachine.BeginFreeSpinsPopup.Exited -= hook;
                            };
                            _gameStateMachine.BeginFreeSpinsPopup.Exited += hook;    
                        }
                    }, true)
                );
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
        /// <summary>
        /// Stops any running collect sequence and drops the activator, which also releases the
        /// BeginBonus and BeginScatter waits.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();
            _activator?.End();
            _activator = null;
        }
    }
}
