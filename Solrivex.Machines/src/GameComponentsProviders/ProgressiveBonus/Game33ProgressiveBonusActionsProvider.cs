/*
 * Drives progressive-bonus collection for a game whose engine is an AnimationBasedGameEngine,
 * working with icon nodes and their state machines instead of the reel entities the base class
 * uses. The base constructor calls InitEngineDependentComponents, which stores the engine so the
 * other overrides can look icons up by flat reel position. For each collected position,
 * IconAnimationAction plays first. MovingSceneAction then flies the moving scene from that icon to
 * the destination holder over MoveAnimDuration. The meter is driven only by state events: base
 * ProgressiveSceneAction sends "next", and both reset paths send "back" to the holder.
 */
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    /// <summary>
    /// Plays the icon animation, flies the moving scene to the meter, and resets the meter with a
    /// "back" event.
    /// </summary>
    public class Game33ProgressiveBonusActionsProvider: ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// Assigned while the base constructor is still running, through the
        /// InitEngineDependentComponents override. This class never sets the base _reelEngine or
        /// _iconAnimationHelper, so any base member that reads them would hit a null reference.
        /// </summary>
        protected AnimationBasedGameEngine.AnimationBasedGameEngine _gameEngine;
        
        /// <summary>
        /// Every argument goes straight to the base, and playIconSound is not passed, so it keeps
        /// the base default.
        /// </summary>
        public Game33ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount,
            string progressiveHolderId, string destinationHolderName, int moveAnimDuration = 500, bool progressiveLogo = false, Node hiddenNode = null) 
        : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode)
        {
        }

        /// <summary>
        /// The icon is sent "anim" and left there, because this sequence sends no stop event
        /// afterwards.
        /// </summary>
        public override AbstractAction IconAnimationAction(int position)
        {
            // The engine is set in InitEngineDependentComponents, which has to run before this
            // method.
            var iconROR = _gameEngine.GetIconByPosition(position);
            // The sound is chosen by this icon id, not by the drawable index that the base reads
            // from the reel entity.
            var iconId = _gameEngine.GetIconIdByPosition(position);
            // Waits exactly as long as the icon's "anim" state enter action, so that state's enter
            // action has to be an interval action.
            var animDuration = ((AbstractIntervalAction) iconROR.StateMachine.FindStateById("anim").EnterAction).Duration;
            
            // The sound is stopped before playing so overlapping collects restart it, not layer
            // it.
            return new SequenceAction(new FuncIntervalAction(() => iconROR.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
                                      new StopSoundAction(_iconSoundModel.GetIconSound(iconId)),
                                      new PlaySoundAction(_iconSoundModel.GetIconSound(iconId)),
                                      new EmptyIntervalAction(animDuration));
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            var startPositionOffset = GetStartPositionOffset();
            // The zero offset from GetStartPositionOffset goes in, and the LazyAction measures
            // both ends of the flight only when it starts playing.
            var movingAction = GetMovingAction(position, MoveAnimDuration, startPositionOffset);

            return new SequenceAction(new FuncIntervalAction(() =>
                                                             {
                                                                 ShowMovingScene();
                                                                 // ShowMovingScene is the base version, which swaps
                                                                 // draw orders when a hidden node was given and makes
                                                                 // the scene visible before this event is sent.
                                                                 _movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                                 // Stop then Play restarts "collect" from the start
                                                                 // for each flying symbol.
                                                                 _reelsSoundModel.GetSoundInstance("collect").Stop();
                                                                 _reelsSoundModel.GetSoundInstance("collect").Play();
                                                             }, false),
                                      movingAction,
                                      new FuncIntervalAction(HideMovingScene, false));
        }

        /// <summary>
        /// Only the "default" event is sent, and Visible is not touched, so the scene keeps the
        /// visibility that ShowMovingScene gave it.
        /// </summary>
        public override void HideMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// The holder is looked up once when the action is built, and the "back" event is sent when
        /// the action plays.
        /// </summary>
        public override AbstractAction ResetAction()
        {
            var progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
            return new FuncIntervalAction(() => progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("back")), false);
        }

        public override void Reset()
        {
            var progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
            progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("back"));
        }

        public override void StopAllAnimations(string _featureMarker)
        {
            // nothing to do
        }

        /// <summary>
        /// Only the moving scene is disposed and cleared, and the progressive scene reference is
        /// kept.
        /// </summary>
        public override void Dispose()
        {
            if (_movingScene != null)
            {
                _movingScene.Dispose();
                _movingScene = null;
            }
        }

        protected override Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // Both ends of the flight are root-relative, matching
            // GetDestinationMovingScenePosition. An icon at world (300, 200) under a root at (100,
            // 50) with zero offset starts at (200, 150).
            return _gameEngine.GetIconByPosition(positionOnReels).TransformModel.WorldPosition - _root.TransformModel.WorldPosition + offset;
        }

        protected override void InitEngineDependentComponents()
        {
            // The cast throws InvalidCastException if the registered engine is another type. This
            // runs from the base constructor, before this class's constructor body.
            _gameEngine = (AnimationBasedGameEngine.AnimationBasedGameEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        protected override Vector2D GetStartPositionOffset()
        {
            // A zero offset starts the flight exactly over the icon.
            return new Vector2D(0, 0);
        }
    }
}
