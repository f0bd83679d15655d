/*
 * Animates collected symbols flying from their reel cells to a destination for the progressive
 * bonus, using a pool of preloaded mobile scenes. Thirty scenes are loaded and attached at
 * construction; each move takes one from the pool, or loads a new one when the pool is empty. Each
 * move plays the scene's anim state and interpolates its position over the same duration, then
 * returns the scene to the pool and resets every pooled scene to hidden and default. Stopping
 * animations reads the current response's SymbolCount win positions and stops icon animations and
 * icon sounds at each of those cells.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    public class Game99ProgressiveCollectActionsProvider : ProgressiveBonusActionsProvider
    {
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Pool of idle moving scenes; capacity matches the thirty preloaded in InitMovingScenes.
        /// </summary>
        private readonly List<Pulse.Scene.Node> _movingScenes = new List<Pulse.Scene.Node>(30);

        public Game99ProgressiveCollectActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName, int moveAnimDuration = 500, bool progressiveLogo = false, Node hiddenNode = null, bool playIconSound = true) : 
            base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, playIconSound)
        {
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            InitMovingScenes();
        }

        private void InitMovingScenes()
        {
            for (int i = 0; i < 30; i++)
            {
                var movingScene = CreateMovingScene();
                // Null results are skipped, so the pool may hold fewer than thirty scenes.
                if (movingScene == null) continue;
                _root.AddChild(movingScene);
                _movingScenes.Add(movingScene);
            }
        }

        private Node CreateMovingScene()
        {
            var movingScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature_mobile.scene");
            // Maximum draw order keeps the moving scene above everything else it is drawn with.
            movingScene.DrawOrder = int.MaxValue;
            if (movingScene.StateMachine == null) movingScene.StateMachine = new ExclusiveState();
            // Starting in the default state lets a later anim event run the enter action that
            // MovingSceneAction reads its duration from.
            movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            movingScene.Visible = false;
            movingScene.Active = true;
            return movingScene;
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            // Offset of half a symbol, so a 200x160 symbol gives (100, 80) and the move can start
            // at the cell centre rather than its corner.
            var startPositionOffset = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
            var movingScene = GetMovingScene();
            var movingAnimationState = movingScene.StateMachine.FindStateById("anim");
            // The flight duration is the length of the anim state's enter action, so movement and
            // animation end together; that action must be an interval action.
            var movingAnimationStateDuration = (movingAnimationState.EnterAction as AbstractIntervalAction).Duration;
            LazyAction movingAction = GetMovingAction(movingScene, position, movingAnimationStateDuration, startPositionOffset);
            movingAction.Duration = movingAnimationStateDuration;

            // Sequence: show and start anim, fly to destination, put the scene back in the pool,
            // then hide and reset all pooled scenes, including this one.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    movingScene.Visible = true;
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }),
                movingAction,
                new FuncIntervalAction(() => _movingScenes.Add(movingScene), true),
                new FuncIntervalAction(HideMovingScene));
        }

        /// <summary>
        /// LazyAction defers computing start and destination until the action runs, so positions
        /// reflect the layout at play time rather than at creation.
        /// </summary>
        private LazyAction GetMovingAction(Node movingScene, int positionOnReels, int duration, Vector2D startPositionOffset)
        {
            var action = new LazyAction(() =>
            {
                var startPosition = GetStartMovingScenePosition(positionOnReels, startPositionOffset);
                var destinationPosition = GetDestinationMovingScenePosition();
                var p = new InterpolateIntervalAction<Vector2D>()
                .WithParameters(duration, startPosition, destinationPosition, Vector2D.LinearInterpolation,
                position =>
                {
                    movingScene.TransformModel.Position = position;
                });
                return p;
            });
            return action;
        }

        /// <summary>
        /// Takes the first pooled scene and removes it, so a scene in flight cannot be handed out
        /// twice; an empty pool yields a freshly loaded scene.
        /// </summary>
        private Node GetMovingScene()
        {
            if (_movingScenes.Count == 0)
            {
                return CreateMovingScene();
            }

            var movingScene = _movingScenes.First();
            _movingScenes.Remove(movingScene);
            return movingScene;
        }

        /// <summary>
        /// Only scenes currently in the pool are hidden; scenes taken out for a move are not
        /// touched.
        /// </summary>
        public override void HideMovingScene()
        {
            foreach (var movingScene in _movingScenes)
            {
                if (movingScene != null)
                {
                    movingScene.Visible = false;
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        public override void StopAllAnimations(string _featureMarker)
        {
            if (_gameStateMachine.CurrentResponse.WinPositions == null) return;
            var symbolCountWinPosition = _gameStateMachine.CurrentResponse.WinPositions.FirstOrDefault(x => x.Type == "SymbolCount");
            if (symbolCountWinPosition == null) return;

            foreach (var globalPosition in symbolCountWinPosition.Positions)
            {
                // Win positions are row-major indices: with 5 reels, position 12 maps to reel 12 %
                // 5 = 2 and row 12 / 5 = 2.
                int reelNum = (int)(globalPosition % _reelEngine.ReelConfig.ReelCount);
                int rowNum = (int)(globalPosition / _reelEngine.ReelConfig.ReelCount);

                var stopedEntities = _reelEngine.GetStopedEntities(reelNum, rowNum, true);

                if (stopedEntities != null && stopedEntities.Any())
                {
                    foreach (var entity in stopedEntities)
                    {
                        _iconAnimationHelper.StopAnimOnEntity(entity, "anim", false);
                    }
                }

                // Sounds are looked up by the global position, and only IDs the sound model knows
                // are stopped.
                var soundIds = _reelEngine.GetSoundIconIds(globalPosition);

                if (soundIds != null && soundIds.Any())
                {
                    foreach (var id in soundIds)
                    {
                        if (_iconSoundModel.HasSound(id))
                        {
                            _iconSoundModel.GetIconSound(id).Stop();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The body is empty, so no progressive state is restored for Game99 and the base logic is
        /// not run.
        /// </summary>
        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
        }
    }
}
