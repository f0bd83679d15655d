/*
 * Plays a movie scene before a substitute icon group is replaced. PreSubstituteAction loads a
 * fresh copy of the scene, adds it to the game node above everything else and returns a sequence.
 * The sequence enters "anim", moves the scene in a straight line down onto the symbol, then enters
 * a "boom_N" state chosen by the icon's length. Each scene copy is tagged with the scene name as
 * its id. When the Accelerate state is entered, every node with that id is hidden and removed from
 * the game node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class IconExplosionAnimationProvider : SubstituteIconProvider
    {
        /// <summary>
        /// Distance per duration unit: moveDuration is the travel length divided by this. A 70-unit
        /// move gives (int)(70 / 0.7f) = 100.
        /// </summary>
        private const float MoveSpeed = 0.7f;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly string _movieSceneName;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelsConfig _reelsConfig;

        public IconExplosionAnimationProvider(ServiceContainer container, List<SubstituteIconItem> substituteIconItems,
            string movieSceneName = "feature.scene", string marker = "substituteIconGroup",
            string substituteStateName = "boom")
            : base(container, substituteIconItems, false, marker, substituteStateName)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _movieSceneName = movieSceneName;

            // Cleanup matches the movieSceneName parameter, which is also the id
            // PreSubstituteAction assigns to each scene it adds.
            gameStateMachine.Accelerate.Entered += () =>
            {
                // Remove animation if they were not removed!
                var list = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(movieSceneName);
                foreach (Node node in list)
                {
                    node.Visible = false;
                    Container.GetService<ISlotGame>().GameNode.RemoveChild(node);
                }
            };
        }

        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // Only the group's first position is used; a null first position falls back to 0.
            int symbolPosition = symbol.Positions.First() ?? 0;
            var ind = IconAnimationHelper.GetDrawIndexes(symbolPosition);
            var entities = IconAnimationHelper.GetEntities(symbolPosition);
            // This is the first entity's position component, in coordinates local to
            // AnimIconsHolder; the holder's world position is added below.
            var pos = entities.FirstOrDefault().Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
            // The icon index is the first draw index divided by 100 with integer division, so a
            // draw index of 712 matches the LongIcons entry with IconIndex 7.
            var iconDescr = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == ind.FirstOrDefault() / 100);
            // A long icon's Length selects the boom state; icons not found in LongIcons use 1,
            // giving "boom_1".
            int duration = iconDescr?.Length ?? 1;

            Node scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_movieSceneName);
            // Int32.MaxValue puts the scene above all other draw orders. The id is what the
            // Accelerate cleanup searches for.
            scene.DrawOrder = Int32.MaxValue;
            scene.Id = _movieSceneName;
            Container.GetService<ISlotGame>().GameNode.AddChild(scene);

            // The start keeps the target's X. Its Y is the holder's world Y minus two symbol
            // heights, regardless of the symbol's own Y. Example: holder at (100, 300), symbol at
            // (50, 200), SymbolSize.Y 150 gives from = (150, 0) and to = (150, 500).
            var from = new Vector2D(pos.X + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition.X,
                _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition.Y - 2 * _reelsConfig.SymbolSize.Y);
            var to = pos + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            // For the example above, the distance is 500, so moveDuration is (int)(500 / 0.7f) =
            // 714.
            int moveDuration = (int)((to - from).Length() / MoveSpeed);

            // Each interpolation step writes the scene's local Position with the world-based
            // value.
            var alphaAction = new InterpolateIntervalAction<Vector2D>().WithParameters
                (moveDuration, from, to, Vector2D.LinearInterpolation,
                d => scene.TransformModel.Position = d);

            // Both states are resolved when the action is built; only their Ids are used when the
            // events fire.
            BaseState animState = scene.StateMachine.FindStateById<BaseState>("anim");
            BaseState boomState = scene.StateMachine.FindStateById<BaseState>("boom_" + duration);

            // The scene is put into "anim" before the move starts, so the flight plays that
            // animation.
            actions.Add(new FuncIntervalAction(() => scene.StateMachine.SendEvent(new ParamEvent<string>(animState.Id))));
            actions.Add(alphaAction);
            // The boom event is sent only after the move interval completes.
            actions.Add(new FuncIntervalAction(() => scene.StateMachine.SendEvent(new ParamEvent<string>(boomState.Id))));

            return new SequenceAction(actions);
        }
    }
}
