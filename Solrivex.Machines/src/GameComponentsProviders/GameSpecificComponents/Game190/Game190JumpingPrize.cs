/*
 * Animates prizes that hop across the reels, once for every "Jump" group in the current spin
 * response. JumpingAction joins the groups into one sequence and puts a step that turns off the
 * reel fade in front of it. SingleJumpingAction expands each group lazily into one stage per hop,
 * plus a final flight to a holder scene on the left or right of the machine. Every hop arcs along
 * a Bezier curve through the shared fly helper. On landing it swaps the icon underneath and plays
 * a particle burst from PlayParticles.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    class Game190JumpingPrize
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly FlyActionHelper _flyActionHelper;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Node _rootNode;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        private const string ShowAnim = "show";

        public Game190JumpingPrize(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _rootNode = serviceContainer.GetService<ISlotGame>().GameNode;
            _fadeReelsProvider = serviceContainer.GetService<IFadeReelsProvider>();
        }

        public AbstractAction JumpingAction()
        {
            var response = _gameStateMachine.CurrentResponse;            
            if (response.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction();
            }
            // Each group is wrapped in a LazyAction, so its scene loading and entity lookups
            // happen only when the sequence reaches that group.
            var actions = response.SpecialSymbolGroups.Where(group => group.Type == "Jump").Select
                (group => (AbstractAction)new LazyAction(() => SingleJumpingAction(group))).ToList();
            if (actions.Count != 0)
            {
                // The fade is turned off only when there is at least one jump; with none, the
                // empty list goes straight to ToSequence.
                actions.Insert(0, new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)));
            }
            return actions.ToSequence();
        }

        public AbstractAction SingleJumpingAction(SpecialSymbolGroup specialGroup)
        {
            if(specialGroup == null)
            {
                return new EmptyIntervalAction();
            }
            // The scene is loaded only to read the length of its "prize" state and is then
            // disposed. That length becomes both the duration of each hop and the interval between
            // stages.
            var sceneName = "feature_jumping_prize.scene";
            var sceneNode = _flyActionHelper.LoadSceneToSlot(sceneName);            
            var singleJumpDuration = sceneNode.GetStateDuration("prize");
            sceneNode.TransformModel.Scale = new Vector2D(1f,1f);
            sceneNode.Visible = false;
            sceneNode.Dispose();
            // Positions lists the landing cells in order, and PreviousPositions holds, index for
            // index, the icon id to show at each landing cell. SymbolId is the starting cell and
            // PreviousSymbolId the prize icon shown there. PreviousPositions needs at least as
            // many entries as Positions, and a null Value throws.
            var nextPositions = specialGroup.Positions;
            var prizeId = specialGroup.PreviousSymbolId.Value;
            var previousPositions = specialGroup.PreviousPositions;
            var startPosition = specialGroup.SymbolId.Value;
            var previousPosition = startPosition;
            List<AbstractAction> tweenStageActions = new List<AbstractAction>();            
            Vector2D startOffset = Vector2D.Zero - _flyActionHelper.GetIconCenterPossitionOffset();

            for (int i = 0; i < nextPositions.Count; i++)
            {
                var replaceWithIcon = previousPositions[i].Value;
                var nextPosition = nextPositions[i].Value;
                int currentLine = _reelsEngine.GetLineByPosition(previousPosition);
                int nextLine = _reelsEngine.GetLineByPosition(nextPosition);
                int currentReel = _reelsEngine.GetReelByPosition(previousPosition);
                int nextReel = _reelsEngine.GetReelByPosition(nextPosition);
                // The arc's control point sits on the current reel one row above the higher of the
                // two rows, clamped to row 0. A hop from row 2 to row 1 uses row 0, and a hop from
                // row 0 also uses row 0.
                int minLine = System.Math.Min(currentLine, nextLine);
                int maxLine = _reelsEngine.GetPosition(currentReel, minLine == 0 ? 0 : minLine - 1);
                Vector2D midPoint =  _flyActionHelper.GetStartMovingScenePosition(maxLine, Vector2D.Zero);

                // The landing entity is fetched while the stage is built, and First throws if that
                // cell has no stopped entity.
                var startEntity = _reelsEngine.GetReelStopedEntities(nextPosition,true).First();
                // When the hop lands, the icon at the landing cell becomes replaceWithIcon and is
                // marked NeedUpdate, and then particles play there.
                var viewEndTransitionToNextPrize = new LazyAction(() =>
                {                    
                    
                    return new SequenceAction(
                        new FuncIntervalAction(() => 
                        {
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider,startEntity,replaceWithIcon);
                            startEntity.AddComponent("NeedUpdate", true);
                        }),
                        PlayParticles(nextPosition)

                    );
                });
                // previousPosition is reassigned at the end of each pass, so the flight lambda
                // needs its own copy of this hop's value.
                var playerPositionCopy = previousPosition;
                var nextPositionCopy = nextPosition;
                var transitionToNextPrize = new LazyAction(() =>
                {
                    // InterpolationFunction is shared state on the fly helper. Each hop therefore
                    // installs its own curve just before it requests its flight, and the final
                    // stage replaces the curve again.
                    _flyActionHelper.InterpolationFunction = (start, end, value) =>
                    {
                        return Vector2D.SquaredBezieInterpolation(start, midPoint, end, value);
                    };
                    return _flyActionHelper.CollectFromIconToIcon(playerPositionCopy , nextPositionCopy, 0, false, featureSceneName: sceneName,
                    startOffset: startOffset, endOffset: startOffset , duration: singleJumpDuration).ToSequence();
                });
                // Only the first hop also turns the starting icon into the prize icon, in parallel
                // with its flight and before the landing step.
                if (previousPosition == startPosition)
                {
                    var localStartEntity = _reelsEngine.GetReelStopedEntities(previousPosition, true).First();
                    var viewStartTransitionToNextPrize = new FuncIntervalAction(() =>
                    {
                        Game141HelperComponent.ReplaceEntityId(_reelsEngine,_iconResourceProvider,localStartEntity, prizeId);
                        localStartEntity.AddComponent("NeedUpdate", true);
                    });

                    tweenStageActions.Add(new SequenceAction(new ParallelAction(transitionToNextPrize, viewStartTransitionToNextPrize),viewEndTransitionToNextPrize));
                }
                else
                {
                    tweenStageActions.Add(new SequenceAction(transitionToNextPrize, viewEndTransitionToNextPrize));
                }
                previousPosition = nextPosition;
            }

            // The last flight goes from the final landing cell to a holder scene. With 5 reels,
            // ReelCount / 2 is 2, so reels 0 and 1 pick "jumping_prize_final_left" and reels 2 to
            // 4 pick "jumping_prize_final_right".
            var lastStageDisplayAction = new LazyAction(() => {
                var reel = _reelsEngine.GetReelByPosition(previousPosition);
                _flyActionHelper.InterpolationFunction = (start, end, value) =>
                {
                    // A control point at (start.X, end.Y) makes the path leave the icon vertically
                    // and reach the holder horizontally.
                    return Vector2D.SquaredBezieInterpolation(start, new Vector2D(start.X,end.Y), end, value);
                };
                string scene = "jumping_prize_final_" + ((reel + 1 <= _reelsEngine.ReelConfig.ReelCount / 2 ? "left" : "right"));
                var endPosition = _flyActionHelper.GetDestinationMovingScenePosition(scene);
                return _flyActionHelper.CollectFromIconToMachineHolder(previousPosition, endPosition, 0, false,
                    featureSceneName: sceneName, startOffset: startOffset,
                    duration: singleJumpDuration, drawOrder: 100000).ToSequence();
            });
            tweenStageActions.Add(lastStageDisplayAction);
            // There is one stage per hop plus the final flight, so three landing cells give four
            // stages. ToParallelWithInterval combines them using the hop duration as its interval.
            return tweenStageActions.ToParallelWithInterval(singleJumpDuration);
        }

        
        
        /// <summary>
        /// Places a particle scene over the given cell at draw order 710, plays its "anim" state to
        /// the end and then removes the scene. It is called inside the landing LazyAction, so the
        /// scene is created only when the hop lands.
        /// </summary>
        AbstractAction PlayParticles(int position)
        {
            var endPosition = _flyActionHelper.GetStartMovingScenePosition(position,Vector2D.Zero);
            var scene = _flyActionHelper.LoadSceneToSlot("particles_jumping_pize.scene");
            scene.DrawOrder = 710;
            _rootNode.AddChild(scene);
            scene.Visible = true;
            scene.TransformModel.Position = endPosition;
            return new SequenceAction(new ChangeStateAndWaitDurationAction(scene,"anim"),_flyActionHelper.RemoveCreatedSceneFromSlotAction(scene));
        }
    }
}
