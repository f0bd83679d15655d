/*
 * Plays a pre-bonus animation in which a feature scene flies from each overlay cell of the stopped
 * reels to a center placeholder. The constructor builds one hidden scene per reel cell under the
 * anim icons holder and places each at its grid spot. It then appends MovingSceneAction to the
 * bonus entry action of the game state machine. When that action runs, it clears the icon values
 * and animates the scenes of every overlay position in parallel. At the end it puts every scene
 * back on the grid, so the next bonus starts from the same layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using IGameResourcesProvider = ReelEngine.GameComponentsProviders.IGameResourcesProvider;
using ISlotGame = reelengine.pcl.ISlotGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game101PreBonusFeatureProvider
    {
        private readonly ServiceContainer _container;

        //fields
        private GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly Node _root;
        protected readonly IGameResourcesProvider _gameResourceProvider;

        //GameComponents
        protected readonly Game101IconWithValuesProvider _abstractIconWithValuesProvider;

        /// <summary>
        /// One scene per reel cell, indexed by cell number (reel + row * ReelCount).
        /// MovingSceneAction looks scenes up by the cell numbers in the response, so those numbers
        /// must stay below ReelCount * LineCount.
        /// </summary>
        private List<Node> _movingScenes = new List<Node>();

        //constructor
        public Game101PreBonusFeatureProvider(ServiceContainer container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;

            _abstractIconWithValuesProvider =
                _container.GetService<AbstractIconWithValuesProvider>() as Game101IconWithValuesProvider;
            _root = container.GetService<ISlotGame>().GameNode;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();

            // InitMovingScenes must run before SetInitialPositions, which only positions scenes
            // already held in _movingScenes.
            InitMovingScenes();

            SetInitialPositions();

            // The previous bonus enter action runs first, and then the
            // flying sequence starts.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(new[]
            {
                _gameStateMachine.BeginBonus.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(MovingSceneAction)
            });
        }

        private void InitMovingScenes()
        {
            // One scene per visible cell: for 5 reels of 3 lines this makes 15 scenes.
            uint objectCount = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;

            for (int i = 0; i < objectCount; i++)
            {
                Node movingScn = CreateMovingScene();
                _root.FindById<Node>("anim_icons_holder").AddChild(movingScn);
                _movingScenes.Add(movingScn);
            }
        }

        private void SetInitialPositions()
        {
            for (int i = 0; i < _movingScenes.Count(); i++)
            {
                // Cells are numbered reel-first. With 5 reels, cell 7 is reel 2, row 1, so its
                // scene sits at (2 * SymbolSize.X, 1 * SymbolSize.Y).
                int reelNumber = i % (int) _reelEngine.ReelConfig.ReelCount;
                int positionOnReel = i / (int) _reelEngine.ReelConfig.ReelCount;

                Index posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");

                Vector2D pos = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * reelNumber,
                    _reelEngine.InternalConfig.SymbolSize.Y * positionOnReel);

                _movingScenes[i].TransformModel.Position = pos;
            }
        }

        private Node CreateMovingScene()
        {
            var node = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            // Drawn above everything else and kept hidden until MovingSceneAction makes it visible
            // at the start of its move.
            node.DrawOrder = int.MaxValue;
            node.Visible = false;
            node.Active = true;

            return node;
        }

        private AbstractIntervalAction GetMovingAction(Node movingScene, int positionOnReels, int duration)
        {
            // Moves the scene linearly from the stopped symbol's position to the center
            // placeholder over the given duration, writing each interpolated point straight into
            // the scene's position.
            return new InterpolateIntervalAction<Vector2D>().WithParameters(duration,
                GetStartMovingScenePosition(positionOnReels), GetDestinationMovingScenePosition(), Vector2D.LinearInterpolation,
                d => movingScene.TransformModel.Position = d);
        }


        /// <summary>
        /// Builds the whole flight from the response that is current when it is invoked. A missing
        /// response, missing groups or no overlay groups give a zero-length action.
        /// </summary>
        public AbstractAction MovingSceneAction()
        {
            // Icon values are cleared before the group check, so they are cleared even when there
            // is nothing to animate.
            _abstractIconWithValuesProvider.ClearAllValues();

            List<AbstractIntervalAction> parallelActions = new List<AbstractIntervalAction>();

            List<ReelEngine.NetAPI.SpecialSymbolGroup> specGroups = _gameStateMachine.CurrentResponse?
                .SpecialSymbolGroups?
                .Where(x => x.Type == "Overlay")
                .ToList();

            if ((specGroups == null) || (specGroups.Count == 0)) return new EmptyIntervalAction(0);

            foreach (ReelEngine.NetAPI.SpecialSymbolGroup specGroup in specGroups)
            {
                foreach (int? index in specGroup.Positions)
                {
                    // A null position counts as cell 0.
                    int cell = index.GetValueOrDefault();
                    int reelNumber = (int) (cell % _reelEngine.ReelConfig.ReelCount);
                    int positionOnReel = (int) (cell / _reelEngine.ReelConfig.ReelCount);
                    // The entity is looked up while the action is built, so the closure below
                    // removes the value from the symbol stopped at this cell at that moment.
                    Entity entity = _reelEngine.GetStopedEntities(reelNumber, positionOnReel).FirstOrDefault();

                    Node movingScene = _movingScenes[cell];

                    int duration = 1000;
                    AbstractIntervalAction moveAction = GetMovingAction(movingScene, cell, duration);
                    moveAction.Duration = duration;

                    // Each cell's sequence shows its scene, strips the value description from the
                    // stopped symbol, flies the scene to the center and hides it again. All cells
                    // run side by side.
                    parallelActions.Add(new SequenceIntervalAction(new FuncIntervalAction(() =>
                    {
                        movingScene.Visible = true;
                    }, false), new FuncIntervalAction(() => { entity.RemoveComponent("IconValueDescription"); }, false), moveAction,
                        new FuncIntervalAction(() => { movingScene.Visible = false; }, false)));
                }
            }

            // Once the longest flight ends, the scenes are returned to the grid, because the move
            // left them at the center.
            AbstractAction seqAction = new SequenceIntervalAction(new ParallelIntervalAction(parallelActions),
                new FuncIntervalAction(SetInitialPositions));

            return seqAction;
        }

        private Vector2D GetStartMovingScenePosition(int positionOnReels)
        {
            int reelNumber = positionOnReels % (int) _reelEngine.ReelConfig.ReelCount;
            int positionOnReel = positionOnReels / (int) _reelEngine.ReelConfig.ReelCount;

            Index posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");

            Entity stopedEntity = _reelEngine.GetStopedEntities(reelNumber, positionOnReel).FirstOrDefault();
            // The start point is the symbol's Position component offset by the position of the
            // provider's AnimIconsHolder node.
            Vector2D position = stopedEntity.Get<Vector2D>(posIndex);
            Vector2D posdssda = _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
            return position + posdssda;
        }

        private Vector2D GetDestinationMovingScenePosition()
        {
            // The destination is read on every call, so moving the placeholder node changes where
            // later flights end.
            Node centerTransform = _root.FindById<Node>("center_placeholder");

            return centerTransform.TransformModel.Position;
        }
    }
}
