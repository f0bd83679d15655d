/*
 * Plays a multiplier bonus on spins whose response carries a "Multiplier" special symbol group. A
 * feature scene appears over the centre reel's stopped symbol and flies to the footer's total-win
 * display. The total win is then multiplied by the group's collect count, and the increase is
 * passed to the total-win controller. The constructor chains CollectMult, through a LazyAction,
 * after the existing ShortWinLines enter action, and it resets the multiplier panel whenever Stop
 * is entered. Both CollectMult and AddMult read the state machine's current response, so it must
 * already hold this spin's data when they build their sequences.
 */
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Pulse.Actions;
using Pulse.Graphics;
using Pulse.Events;
using Pulse.Components;
using System;
using Pulse.Input;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
	public class Game145MultiplyBonusComponent
	{
        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

		private readonly Node _gameNode;
		protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected ITotalWinController _totalWinController;
		protected SlotSession _slotSession;
		private readonly Node _multPanel;

		private IGameResourcesProvider _gameResourceProvider;
        
        /// <summary>
        /// Resolved from the container on first use and then cached, so the provider only has to be
        /// registered by the time a win is first collected.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        private Random _random = new Random();
		private List<int> _mults = new List<int> { 2,3,4,5,10,25,50,100 };

        public Game145MultiplyBonusComponent(ServiceContainer container, Pulse.Content.IHierarchicContentManager cm)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _gameNode = container.GetService<ISlotGame>().GameNode;

            // The `as` cast gives null unless the engine really is a MultiSceneReelsEngineV2, and
            // the reel-position code below needs that type.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _slotSession = container.GetService<SlotSession>();

            _multPanel = cm.Load<Node>("mult_icon.scene");
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            // The game scene must contain a node with id "mult_holder" to host the panel.
            _gameNode.FindById("mult_holder").AddChild(_multPanel);

            // The previous enter action runs first, so the multiplier is applied only after the
            // short win lines have been shown.
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                    new ReelEngine.Actions.Infra.LazyAction(CollectMult)
                );

            // Returning the panel and its "mult_win" child to "default" at Stop makes the next
            // spin start with the multiplier hidden.
            _gameStateMachine.Stop.Entered += () =>
            {
                _multPanel.StateMachine.SwitchToState("default");

                for (int i = 0; i < 8; ++i) {
                    _multPanel.FindById("mult_win").StateMachine.SwitchToState("default");
                }
            };
        }

        /// <summary>
        /// Returns a zero-length action when there is no Multiplier group. Otherwise the sequence
        /// starts the symbol's "win" animation and the scene's "anim" event, moves the scene for
        /// 350 ms, stops both animations, applies the multiplier and then waits 600 ms.
        /// </summary>
        public AbstractAction CollectMult() {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier")) {
                return new EmptyIntervalAction(0);
            }

            var slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;

            var text = footer.FindById("TotalWinHolder");

            Entity e = null;
            Node scene;

            var sg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier");
            var actions = new List<AbstractAction>();

            // Uses the first entity that stopped on reel index 2, or null if there is none.
            e = _reelEngine.GetReelStopedEntities(2, true).FirstOrDefault();

            var contentProvider = _container.GetService<ISlotContentManagerProvider>();

            scene = contentProvider.LoadNodeFromContentManagerByAspect(
                contentProvider.GetSlotContentManager(), "feature.scene");

            // The largest draw order keeps the flying scene drawn above the reels and the footer.
            scene.DrawOrder = Int32.MaxValue;

            _container.GetService<ISlotGame>().GameNode.AddChild(scene);

            actions.Add(new FuncIntervalAction(() => {
                _reelEngine.StartAnimation(e, "win");
                scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }, true));
            
            var reelOffset = _reelEngine.InternalConfig.ReelsOffset[2];
            // Centre of the cell two symbol widths and one and a half symbol heights past reel 2's
            // offset, shifted by the anim icons holder. For example, a 200x150 symbol with offset
            // (400,0) gives (400+400+100, 225+0+75) = (900,300) before the holder's position is
            // added.
            var symbolPos = new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[2].X * 2f + reelOffset.X, _reelEngine.ReelConfig.SymbolSizeByReel[2].Y * 1.5f + reelOffset.Y) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[2].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[2].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

            // Scales by the slot node's first child and adds that child's position. A scale of 0.5
            // and a position of (100,50) would turn (900,300) into (550,200).
            symbolPos =  new Vector2D(symbolPos.X * slotNode.Children[0].TransformModel.Scale.X, symbolPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
            scene.TransformModel.Position = symbolPos;

            // The end point is read once, when the sequence is built, so later movement of the
            // footer is not followed.
            var textPos = text.GetWorldPosition();

            var moveAction = new InterpolateIntervalAction<Vector2D> {
            	Duration = 350,
            	StartValue = symbolPos,
            	EndValue = new Vector2D(textPos.X, textPos.Y),
            	InterpolateFunction = Vector2D.LinearInterpolation
            };

            moveAction.ValueChange += (pos) => {
            	scene.TransformModel.Position = pos;
            };

            actions.Add(moveAction);
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(e, "win");
                scene.StateMachine.SwitchToState("default");
            }, true));

            
            actions.Add(new FuncIntervalAction(() => {
                // Multiplies the response in place. With TotalWin 40 and CollectCount 5, TotalWin
                // becomes 200 and the increase computed below is 200 - 200/5 = 160.
                response.TotalWin *= sg.CollectCount.Value;

                // On a free spin that is not the starting one, the increase is added to the
                // accumulated free-spins total, and that total is what gets reported. Otherwise
                // the spin's own new total is reported.
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") {
                    response.FreeSpinsInfo.TotalWin += response.TotalWin - (response.TotalWin / sg.CollectCount.Value);
                    TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, response.TotalWin, 600);
                } else {
                    TotalWinController.AddTotalWin(response.TotalWin, response.TotalWin - (response.TotalWin / sg.CollectCount.Value), 600);
                }
            }, true));

            actions.Add(new EmptyIntervalAction(600));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Uses the same guard as CollectMult. It shows the panel, waits 500 ms, switches
        /// "mult_win" to the state named after the collect count and waits for that state's enter
        /// duration plus 500 ms.
        /// </summary>
        public AbstractAction AddMult() {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier")) {
                return new EmptyIntervalAction(0);
            }

            var sg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier");

            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => {
                _multPanel.StateMachine.SwitchToState("show_panel");
            }, true));
            actions.Add(new EmptyIntervalAction(500));

            var mult_seq = new List<int>();

            // Captured once, so a count of 10 selects state "x10" both in the closure and in the
            // duration lookup.
            var card = sg.CollectCount.Value;

                actions.Add(new FuncIntervalAction(() => {
                    _multPanel.FindById("mult_win").StateMachine.SwitchToState(string.Format("x{0}", card));
                }, true));
                
                // The panel must have an "x{count}" state whose enter action is an interval
                // action. Its duration is read while the sequence is being built.
                actions.Add(new EmptyIntervalAction((_multPanel.FindById("mult_win").StateMachine.FindStateById(string.Format("x{0}", card)).EnterAction as AbstractIntervalAction).Duration + 500));

            return new SequenceAction(actions);
        }
	}
}
