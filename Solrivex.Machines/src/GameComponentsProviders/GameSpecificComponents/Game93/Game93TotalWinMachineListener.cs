/*
 * Adds a multiplier animation after the Stop state's existing enter action whenever the current
 * response carries a "MultiplyWin" special symbol group. The builder spawns a "feature_mobile"
 * scene over a stopped reel entity and shows the group's amount in the total-win display. It then
 * flies the scene to the middle of the slot node, plays its animations, flies it to the footer's
 * TotalWinHolder and shows the response's TotalWin. OnRegularSpinsEntered runs the base display
 * update only when no such group exists.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game93
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game93TotalWinMachineListener : TotalWinMachineListener
    {
        private readonly ITotalWinController _totalWinController;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Replaced each time BuildMultiplierAction finds a group. The sequence's lambdas read this
        /// field when they run, not when they are built.
        /// </summary>
        private Node _multiplierNode;

        public Game93TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _totalWinController = totalWinController;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // SequenceAction starts the multiplier steps only after the original Stop enter action
            // finishes. The builder is handed over as a delegate, so the group check is made
            // against the response current at that time.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(BuildMultiplierAction));
        }

        private Node BuildMovingScene()
        {
            var contentManager = Container.GetService<ISlotContentManagerProvider>();

            var viewInfo = new ViewInfo(
                contentManager.GetRootContentManager(), "slot/machine.zip", "feature_mobile",
                new[] { AspectType.Undefined }
            );
            var multiplierNode = Container.GetService<IViewFactory>().CreateRootScene(viewInfo, null, null, false);
            multiplierNode.DrawOrder = int.MaxValue;
            var slotGameEngine = (ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            var provider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            var stoppedEntities = slotGameEngine.GetStopedEntities(3, 1, true);
            var multiplierEntity = stoppedEntities.FirstOrDefault();
            var scene = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            var absNode = (Container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            // The entity's Position component is scaled by the slot node's first child and offset
            // by the icon holder's world position. For example, (100, 50) with a scale of 2 on
            // both axes and a holder at (10, 20) gives (210, 120).
            var position = multiplierEntity.Get<Pulse.Vector2D>(slotGameEngine.EntityEngine.GetComponentIndex("Position")) *
                           absNode.Children.FirstOrDefault().TransformModel.Scale
                           + provider.AnimIconsHolder.TransformModel.WorldPosition;
            multiplierNode.TransformModel.Position = position;
            scene.AddChild(multiplierNode);
            return multiplierNode;
        }

        private AbstractAction BuildMultiplierAction()
        {
            SpecialSymbolGroup group = null;
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MultiplyWin");
            }

            if (group != null)
            {
                _multiplierNode = BuildMovingScene();
                var contentNode = (Container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
                var position = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer.FindById("TotalWinHolder").GetWorldPosition();

                // The centre is half the slot node's bounding width and height, so a 1280 by 720
                // rect gives (640, 360); the rect's origin is not added.
                var centerAction = new InterpolateIntervalAction<Pulse.Vector2D>()
                {
                    Duration = 500,
                    StartValue = _multiplierNode.TransformModel.Position,
                    EndValue = new Vector2D(contentNode.BoundingRect.Width / 2, contentNode.BoundingRect.Height / 2),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                // Each interpolated value is written straight into the node's position, which is
                // how the move becomes visible.
                centerAction.ValueChange += (pos) =>
                {
                    _multiplierNode.TransformModel.Position = pos;
                };
                var totalWinAction = new InterpolateIntervalAction<Pulse.Vector2D>()
                {
                    Duration = 500,
                    StartValue = new Vector2D(contentNode.BoundingRect.Width / 2, contentNode.BoundingRect.Height / 2),
                    EndValue = position,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                totalWinAction.ValueChange += (pos) =>
                {
                    _multiplierNode.TransformModel.Position = pos;
                };
                // The multiplier node receives "fly", "anim", "fly_2" and "win" in that order, and
                // the waits and moves add up to 3600 ms. The display first shows the MultiplyWin
                // amount and ends with the response's TotalWin.
                return new SequenceAction(new List<AbstractAction>()
                {
                    new FuncIntervalAction(()=>_totalWinController.ShowTotalWin(group.TotalJackPotWin.Value, 600), true),
                    new EmptyIntervalAction(800),
                    new FuncIntervalAction(()=>_multiplierNode.FindById("multiplier").StateMachine.SendEvent(new ParamEvent<string>("fly")), true),
                    centerAction,
                    new FuncIntervalAction(()=>_multiplierNode.FindById("multiplier").StateMachine.SendEvent(new ParamEvent<string>("anim")), true),
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(()=>_multiplierNode.FindById("multiplier").StateMachine.SendEvent(new ParamEvent<string>("fly_2")), true),
                    totalWinAction,
                    new FuncIntervalAction(()=>_multiplierNode.FindById("multiplier").StateMachine.SendEvent(new ParamEvent<string>("win")), true),
                    new FuncIntervalAction(()=> _totalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600), true),
                    new EmptyIntervalAction(800),
                });
            }
            // With no MultiplyWin group, the Stop state gets a zero-length action and nothing is
            // spawned.
            return new EmptyIntervalAction(0);
        }

        public override void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The group is read from the state machine's current response, not from the
            // currentResponse argument.
            SpecialSymbolGroup multiplier = null;
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                multiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MultiplyWin");
            }
            if (multiplier == null)
            {
                base.OnRegularSpinsEntered(currentResponse, previousResponse);
            }
        }
    }
}
