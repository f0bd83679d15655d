/*
 * Plays a travelling explosion scene over each substituted icon group before the base substitute
 * provider swaps its icons. For each group, PreSubstituteAction loads a fresh copy of the movie
 * scene and attaches it under contestMovingNode. It returns a sequence that starts the scene's
 * anim state, slides the scene straight down onto the group's first icon, fires the matching boom
 * state and records the scene in _finishedScenes. Recorded scenes are detached when the next group
 * starts, and entering Accelerate hides and removes every game-node child carrying the scene name
 * as id.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using ReelsSlotGameParams = ReelEngine.DefaultGame.GameComponents.ReelsSlotGameParams;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class IconExplosionAnimationProvider : SubstituteIconProvider
    {
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly string _movieSceneName;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelsConfig _reelsConfig;
        // Scenes whose explosion has been triggered; detached when the next substitution starts.
        private readonly List<Node> _finishedScenes = new List<Node>();

        private const float MoveSpeed = 0.7f;

        public IconExplosionAnimationProvider(ServiceContainer container, List<SubstituteIconItem> substituteIconItems,
            string movieSceneName = "feature_mobile.scene",
            string marker = "substituteIconGroup",
            string substituteStateName = "boom") 
            : base(container, substituteIconItems, false, marker, substituteStateName)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _movieSceneName = movieSceneName;

            // Finds scenes only because PreSubstituteAction sets each scene's Id to the scene
            // name.
            gameStateMachine.Accelerate.Entered += () =>
            {
                var movingNodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(movieSceneName);
                foreach (var movingNode in movingNodes)
                {
                    movingNode.Visible = false;
                    Container.GetService<ISlotGame>().GameNode.RemoveChild(movingNode);
                }
            };
        }

        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            var actions = new List<AbstractAction>();
            // Only the group's first position is used, so Positions must be non-empty or First
            // throws; a null entry reads as 0.
            var id = symbol.Positions.First().GetValueOrDefault();
            var drawIndexes = IconAnimationHelper.GetDrawIndexes(id);
            var entities = IconAnimationHelper.GetEntities(id);
            var entityPosition = entities.FirstOrDefault().Get<Pulse.Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
            // Integer division by 100 turns the first draw index into an icon index, e.g. 1203
            // becomes 12. A matching long icon makes its Length the slot count, otherwise it is 1.
            var ssd = ReelsSlotGameParams.LongIcons
                .FirstOrDefault(p => p.IconIndex == drawIndexes.FirstOrDefault() / 100);
            var slotsCount = ssd == null ? 1 : ssd.Length;
            var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), _movieSceneName);
            scene.DrawOrder = int.MaxValue;
            scene.Id = _movieSceneName;
            var contestMovingNode = Container.GetService<ISlotGame>().GameNode.FindById<Node>("contestMovingNode");
            // Scenes recorded by earlier sequences are detached before the new one is added.
            foreach (var finishedScene in _finishedScenes)
                contestMovingNode.RemoveChild(finishedScene);
            _finishedScenes.Clear();
            contestMovingNode.AddChild(scene);
            // Start and end share the same X, so the flight is vertical, starting two scaled
            // symbol heights off the holder's world Y.
            var startPosition = new Vector2D(entityPosition.X * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.X
                + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition.X,
                _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition.Y
                - _reelsConfig.SymbolSize.Y * 2 * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.Y);
            var endPosition = entityPosition
                          *_gameResourceProvider.SlotNode.Children[0].TransformModel.Scale
                          + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            // A 350-unit flight at MoveSpeed 0.7 gives (int)(350 / 0.7) = 500 as the duration; the
            // cast drops fractions.
            var moveTime = (int)((endPosition - startPosition).Length()/MoveSpeed);
            var moveAction = new InterpolateIntervalAction<Vector2D>()
                .WithParameters(moveTime, startPosition, endPosition, Vector2D.LinearInterpolation,
                    value => { scene.TransformModel.Position = value; });
            var animState = scene.StateMachine.FindStateById<BaseState>("anim");
            var boomState = scene.StateMachine.FindStateById<BaseState>("boom"+"_" + slotsCount);
            // The anim state starts first, and boom_N (e.g. boom_3 for a three-slot long icon)
            // fires only after the move. The scene is recorded last, so the next call detaches it.
            actions.Add(new FuncIntervalAction(() => scene.StateMachine.SendEvent(new ParamEvent<string>(animState.Id))));
            
            actions.Add(moveAction);
            actions.Add(new FuncIntervalAction(() => scene.StateMachine.SendEvent(new ParamEvent<string>(boomState.Id))));
            actions.Add(new FuncIntervalAction(() => _finishedScenes.Add(scene)));
            
            return new SequenceAction(actions);
        }
    }
}
