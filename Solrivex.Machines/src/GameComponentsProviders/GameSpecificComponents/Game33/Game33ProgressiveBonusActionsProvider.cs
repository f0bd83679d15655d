/*
 * Supplies the Game33 actions for the progressive collect: an icon animation with its sound, a
 * moving scene that flies from the icon to the progressive holder, and a reset of the holder. The
 * base class supplies the moving scene, progressive scene, sound models and root that these
 * overrides share. Position-based methods use _gameEngine, which is only assigned in
 * InitEngineDependentComponents, so that must run before any icon lookup.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game33
{
    using AnimationBasedGameEngine = global::Solrivex.Machines.Slots.AnimationBasedGameEngine.AnimationBasedGameEngine;
    public class Game33ProgressiveBonusActionsProvider : Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus.ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// Set in InitEngineDependentComponents rather than in the constructor, and null until
        /// then.
        /// </summary>
        protected AnimationBasedGameEngine _gameEngine;

        public Game33ProgressiveBonusActionsProvider(
          ServiceContainer container,
          string movingSceneName,
          string progressiveSceneName,
          int stepsCount,
          string progressiveHolderId,
          string destinationHolderName,
          int moveAnimDuration = 500,
          bool progressiveLogo = false,
          Node hiddenNode = null)
          : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, true){ }

        public override AbstractAction IconAnimationAction(int position)
        {
            Node icon = _gameEngine.GetIconByPosition(position);
            int soundId = _gameEngine.GetIconIdByPosition(position);
            // The "anim" state's enter action must be an interval action, since its duration is
            // read from it, and a different action type makes the cast yield null and fails here.
            int duration = (icon.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration;

            // Sending the event returns at once, so the trailing empty action with the animation's
            // duration keeps the sequence busy until the icon animation finishes.
            return new SequenceAction(
                new FuncIntervalAction(() => icon.StateMachine.SendEvent(new ParamEvent<string>("anim")), true),
                new StopSoundAction(_iconSoundModel.GetIconSound(soundId)),
                new PlaySoundAction(_iconSoundModel.GetIconSound(soundId)),
                new EmptyIntervalAction(duration));
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            // The moving action is created when this method is called, using the zero offset from
            // GetStartPositionOffset.
            LazyAction getMovingAction = GetMovingAction(position, MoveAnimDuration, GetStartPositionOffset());

            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    ShowMovingScene();
                    _movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    // The same stop-then-play pattern restarts the "collect" sound for each
                    // flight.
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Play();
                }, false),
                 getMovingAction,
                new FuncIntervalAction(HideMovingScene, false));
        }
         /// <summary>
         /// Hiding only returns the moving scene to its "default" state, and the node itself stays
         /// in place for the next flight.
         /// </summary>
         public override void HideMovingScene() =>
            _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        /// <summary>
        /// The holder is looked up when the action is built, and the "back" event is sent only when
        /// the action runs, while Reset sends the same event immediately.
        /// </summary>
        public override AbstractAction ResetAction()
        {
            Node progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
            return new FuncIntervalAction(() => progressiveElement.StateMachine
                .SendEvent(new ParamEvent<string>("back")), true);
        }
        public override void Reset()
        {
            Node progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
            progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("back"));
        }
        public override void StopAllAnimations(string _featureMarker) { }
        public override void Dispose()
        {
            // The null check and the reset to null make repeated Dispose calls do nothing.
            if (_movingScene == null)
                return;

            _movingScene.Dispose();
            _movingScene = null;
        }

        /// <summary>
        /// Icon world position relative to the root, plus the offset, so an icon at (300,200) under
        /// a root at (100,50) with zero offset starts at (200,150).
        /// </summary>
        protected override Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset) => 
            _gameEngine.GetIconByPosition(positionOnReels).TransformModel.WorldPosition
              - _root.TransformModel.WorldPosition + offset;

        protected override void InitEngineDependentComponents() => 
            _gameEngine = (AnimationBasedGameEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
        protected override Vector2D GetStartPositionOffset() => new Vector2D(0f, 0f);
    }
}
