/*
 * Plays a scene along a reel line for each special symbol group that matches the marker, as a
 * substitute icon animation. The constructor precomputes one start position per line from the
 * icons holder and that line's start reel node. It also hooks Accelerate so that scenes left from
 * earlier animations are hidden and disposed. For each group, the first symbol position picks the
 * line. A fresh copy of the scene is then loaded, drawn on top under the slot node's first child,
 * offset to that line and sent to its anim state, with all groups running in parallel.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponents;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class MoveSceneOverLineProvider : SubstituteIconProvider
    {        
        protected readonly Vector2D[] _startPositions;
        protected readonly GameResourcesProvider _gameResourceProvider;
        protected readonly string _movieSceneName;
        protected readonly ISlotContentManagerProvider _slotContentManagerProvider;

        /// <summary>
        /// movieSceneName also serves as the node Id, which lets the Accelerate handler find every
        /// spawned copy.
        /// </summary>
        public MoveSceneOverLineProvider(ServiceContainer container, List<SubstituteIconItem> substituteIconItems, 
            string movieSceneName = "feature_mobile.scene", string marker = "substituteIconGroup") : 
            base(container, substituteIconItems, false, marker, "anim",  null, true, false, hideBeforeAnimation: true)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var slotGameParams = container.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
            var reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _movieSceneName = movieSceneName;

            _startPositions = new Vector2D[slotGameParams.LinesCount];
            for (int lineIndex = 0; lineIndex < slotGameParams.LinesCount; lineIndex++)
            {
                var startReelPosition = _gameResourceProvider.FindStartReelNode(lineIndex).TransformModel.Position;
                _startPositions[lineIndex] =
                    _gameResourceProvider.SlotIconsHolder.TransformModel.Position +
                    new Vector2D(0, startReelPosition.Y + reelsConfig.SymbolSize.Y * lineIndex);
            }

            // On entering Accelerate, removes every scene copy carrying the Id set in
            // PreSubstituteAction.
            gameStateMachine.Accelerate.Entered += () =>
            {
                var symbols = _gameResourceProvider.SlotNode.FindAllById<Node>(movieSceneName);
                foreach (var sym in symbols)
                {
                    sym.Visible = false;
                    _gameResourceProvider.SlotNode.Children[0].RemoveChild(sym, ComponentRemoveMode.Dispose);
                }
            };
        }        

        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // A null group list yields an empty interval action, while a list with no matches
            // yields an empty parallel action.
            var iconGroups = CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == marker);
            if (iconGroups != null)
            {
                foreach (var group in iconGroups)
                {
                    actions.Add(new SequenceAction(
                        PreSubstituteAction(group)
                    ));
                }

                return new ParallelAction(actions);
            }
            return new EmptyIntervalAction();
        }

        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            var iconPos = symbol.Positions.First().GetValueOrDefault();
            var lineIndex = IconAnimationHelper.GetLineIndex(iconPos);

            var shakeImageScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), _movieSceneName);

            // Maximum draw order keeps the scene above the reels, and the Id lets the Accelerate
            // handler find it later.
            shakeImageScene.DrawOrder = int.MaxValue;
            shakeImageScene.Id = _movieSceneName;

            _gameResourceProvider.SlotNode.Children[0].RemoveChild(shakeImageScene, ComponentRemoveMode.Dispose);
            _gameResourceProvider.SlotNode.Children[0].AddChild(shakeImageScene);

            var animState = shakeImageScene.StateMachine.FindStateById<BaseState>("anim");

            // The offset is added to the scene's own position, so any offset authored in the scene
            // file is kept.
            shakeImageScene.TransformModel.Position += _startPositions[lineIndex];

            List<AbstractAction> shakesAction = new List<AbstractAction>();
            shakesAction.Add(new FuncIntervalAction(() => shakeImageScene.StateMachine.SendEvent(new ParamEvent<string>(animState.Id)), true));

            return new SequenceAction(shakesAction);            
        }
    }
}
