/*
 * Plays the Game102 dragon animations for the bonus and the wild-collect feature. The constructor
 * finds the two dragons, the fire reel and the two destination holders, then chains BonusAction
 * after the existing BeginBonus enter action. BuildCollectAction reads the current spin response
 * and starts two flights for each collected position in one reel column, one toward each dragon
 * holder. Each flight takes a feature scene from SceneCache through BuildScene, moves it from the
 * symbol to the holder, and puts it back in the cache when it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
	using Index = Pulse.Entities.Index;
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game102DragonFeatureComponent
	{
		/// <summary>
		/// Shared by all BuildCollectAction calls; one roll per column decides whether the dragons
		/// play "feature".
		/// </summary>
		Random _rnd = new Random();

		private ServiceContainer _container;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly SceneCache _sceneCache;
		private readonly ReelsEngine _reelEngine;

		protected readonly IGameResourcesProvider _gameResourceProvider;
		protected readonly Node _root;
		protected Node _dragon;
		protected Node _dragon2;
		protected Node _fire;

		protected Node _destinationHolder1;
		protected Node _destinationHolder2;

		public Game102DragonFeatureComponent(ServiceContainer container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

			_gameResourceProvider = container.GetService<IGameResourcesProvider>();
			_root = container.GetService<ISlotGame>().GameNode;
			_dragon = _root.FindById("dragon_0");
			_dragon2 = _root.FindById("dragon_1");
			_fire = _root.FindById("fire_reel");

			_destinationHolder1 = _root.FindById("dragon_holder_0");
			_destinationHolder2 = _root.FindById("dragon_holder_1");
			_sceneCache = container.GetService<SceneCache>();
			// The previous enter action stays first in the sequence, so BonusAction runs only
			// after it ends.
			_gameStateMachine.BeginBonus.EnterAction = new SequenceAction(_gameStateMachine.BeginBonus.EnterAction, new LazyAction(BonusAction));
		}

		/// <summary>
		/// Both dragons switch to "bonus" back to back, and the fire reel follows after a 1500 ms
		/// pause.
		/// </summary>
		private AbstractAction BonusAction()
		{
			var actions = new List<AbstractAction>();
			actions.Add(new FuncIntervalAction(() => _dragon.StateMachine.SendEvent(new ParamEvent<String>("bonus")), true));
			actions.Add(new FuncIntervalAction(() => _dragon2.StateMachine.SendEvent(new ParamEvent<String>("bonus")), true));
			actions.Add(new EmptyIntervalAction(1500));
			actions.Add(new FuncIntervalAction(() => _fire.StateMachine.SendEvent(new ParamEvent<String>("bonus")), true));
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Attaches a cached feature scene to the game node, reset to "default", hidden and given
		/// the highest draw order. Returns null when the cache yields no scene.
		/// </summary>
		private Node BuildScene(int dragonId)
		{
			Node root = _container.GetService<ISlotGame>().GameNode;

			Node scene = _sceneCache.GetScene($"slot/machine/feature_{dragonId}.scene");
			if (scene != null)
			{
				scene.DrawOrder = int.MaxValue;

				if (scene.StateMachine == null)
				{
					scene.StateMachine = new ExclusiveState();
				}

				scene.StateMachine.SendEvent(new ParamEvent<String>("default"));
				scene.Visible = false;
				scene.Active = true;
				root.AddChild(scene);
			}

			return scene;
		}

		/// <summary>
		/// Turns a flat reel position into a point: with ReelCount 5, position 12 is column 2, row
		/// 2. A stopped reel gives the real entity position, and a spinning one the grid point from
		/// the symbol size. The point is scaled by the first slot child's scale and shifted by the
		/// anim icons holder's world position.
		/// </summary>
		protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
		{
			int colIndex = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
			int rowIndex = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;
			Index entityPositionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
			Entity entity = null;
			Vector2D startPosition = Vector2D.Zero;
			if (_reelEngine.IsReelStoped(colIndex))
			{
				entity = _reelEngine.GetReelStopedEntities(colIndex, rowIndex, true).FirstOrDefault();
				startPosition = entity.Get<Vector2D>(entityPositionIndex);
			}
			else
			{
				Vector2D symbolSize = _reelEngine.ReelConfig.SymbolSize;
				startPosition = new Vector2D(symbolSize.X * colIndex, symbolSize.Y * rowIndex);
			}
			Vector2D rootOffset = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
			Vector2D localRootCorrection = startPosition * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale;
			return localRootCorrection + rootOffset;
		}

		protected virtual Vector2D GetStartPositionOffset()
		{
			return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
		}

		/// <summary>
		/// World parameters are recomputed first so the difference reflects current transforms; the
		/// result is relative to the game node that BuildScene attaches fly scenes to.
		/// </summary>
		protected Vector2D GetDestinationMovingScenePosition(Node destinationHolder)
		{
			destinationHolder.TransformModel.CalculateWorldParams(destinationHolder.Parent.TransformModel);

			_root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);

			return destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
		}
		
		/// <summary>
		/// One flight: show and animate the scene, move it for 750 ms, reset it, optionally switch
		/// the dragon to "feature", wait 1000 ms, then detach it and return it to the cache under
		/// the key it came from.
		/// </summary>
		private AbstractAction CreateFlyAnimAction(int pos, Node destenationHolder, Node dragonNode, int dragonId, bool startAnim)
		{
			var actions = new List<AbstractAction>();

			Node flyScene = BuildScene(dragonId);

			// Start and end points are computed inside this factory, not when CreateFlyAnimAction
			// runs.
			LazyAction flyAction = new LazyAction(()=>{

				Vector2D start = GetStartMovingScenePosition(pos, GetStartPositionOffset());
				return new InterpolateIntervalAction<Vector2D>().WithParameters(750, start, GetDestinationMovingScenePosition(destenationHolder),
					Vector2D.LinearInterpolation,
					(d)=>{
						flyScene.TransformModel.Position = d;
					}
				);
			});

			actions.Add(new FuncIntervalAction(()=>{
				
				flyScene.Visible = true;
				flyScene.StateMachine.SendEvent(new ParamEvent<String>("anim"));

			} , true));
			actions.Add(flyAction);
			actions.Add(new FuncIntervalAction(()=>{

				flyScene.StateMachine.SendEvent(new ParamEvent<String>("default"));

			} , true));
			if (startAnim)
			actions.Add(new FuncIntervalAction(()=>{

				dragonNode.StateMachine.SendEvent(new ParamEvent<String>("feature"));

			} , true));

			actions.Add(new EmptyIntervalAction(1000)); //anim duration

			actions.Add(new FuncIntervalAction(() => {
					flyScene.Visible = false;
					flyScene.Parent.RemoveChild(flyScene);
					_sceneCache.PutScene($"slot/machine/feature_{dragonId}.scene", flyScene);
			} , true));

			if (actions.Count == 0)
				return new EmptyIntervalAction();

			return new SequenceAction(actions);
		}

		public AbstractAction BuildCollectAction(int reel)
		{
			var actions = new List<AbstractAction>();

			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null|| _gameStateMachine.CurrentResponse.SpecialSymbolGroups.All(x => x.Type != "WildCollect"))
			{
				return new EmptyIntervalAction();
			}

			var dragonsCollectGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "WildCollect");
			// Positions are flat indices, and modulo ReelCount gives the column, so only the
			// requested reel's positions remain.
			var collectedInColumn = dragonsCollectGroup.Positions
				.Where(x => (x % _reelEngine.ReelConfig.ReelCount) == reel);
			
			if (collectedInColumn == null || !collectedInColumn.Any())
				return new EmptyIntervalAction();
			int sequence = 0;
			// Next(0, 100) gives 0 to 99, so 13 of the 100 values set startAnim, and that value
			// applies to every flight in the column.
			int prc = _rnd.Next(0, 100);
			bool startAnim = prc <= 12;
			// Flights to the first dragon start at 0, 500, 1000 ms.
			foreach (var dsp in collectedInColumn)
			{
				var animActions = new List<AbstractAction>();
				animActions.Add(CreateFlyAnimAction((int)dsp, _destinationHolder1, _dragon, 0, startAnim));
				
				actions.Add(new SequenceAction(new EmptyIntervalAction(500 * sequence++), new SequenceAction(animActions)));
			}
			sequence = 0;
			// Flights to the second dragon start one step later, 200 ms apart: 200, 400, 600 ms.
			foreach (var dsp in collectedInColumn)
			{
				var animActions = new List<AbstractAction>();
				animActions.Add(CreateFlyAnimAction((int)dsp, _destinationHolder2, _dragon2, 1, startAnim));

				actions.Add(new SequenceAction(new EmptyIntervalAction(200 * ( ++sequence )), new SequenceAction(animActions)));
			}

			// The flights run in parallel, so their staggering comes only from the leading delays.
			return new ParallelAction(actions);
		}
	}
}
