/*
 * Spawns random-wild symbol entities on the reels and plays their reveal animation while the reels
 * wait for acceleration to finish. The constructor hooks state-machine events so the effect runs
 * at the right moments. When WaitAccelerationComplete is entered, BuildRandomWildAction reads the
 * current spin response, creates hidden entities for the positions in special groups matching the
 * marker, and returns a timed sequence that reveals them reel by reel. The spawned entities are
 * tagged with the marker and RandomWildMarker, so Accelerate and EndFreeSpinsPopup can remove them
 * by that filter. Fast-spin mode scales the rainbow animation and every wait by the spin speed.
 */
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
	public class Game102RandomWildProvider : GameComponentProvider
	{
		/// <summary>
		/// Second tag on every entity this provider creates; it is used together with _marker as
		/// the filter for removal.
		/// </summary>
		private const string RandomWildMarker = "ReplacedSymbols";
		private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IIconsSoundModel _iconSoundModel;
		private readonly string _marker;
		private readonly int _iconAnimationDelay;
		/// <summary>
		/// Filled on free-spins recovery and after each spin that has random wilds, and emptied
		/// when free spins end.
		/// </summary>
		private readonly List<int> _existingWildPositions;

		/// <summary>
		/// Set from wildIconId at first, then replaced by the spawned icon's sound on each spin
		/// that has random wilds.
		/// </summary>
		private ISoundInstance _wildIconSound;

		private readonly Node _rainbowNode;
		private readonly Node _dragon1;
		private readonly Node _dragon2;
		private readonly Node _fire;

		private readonly GameTimeAccelerationProvider _fastSpinsProvider;

		public Game102RandomWildProvider(
			ServiceContainer container,
			string marker,
			int wildIconId,
			bool runParallel = true,
			int iconAnimationDelay = 0) : base(container)
		{
			_existingWildPositions = new List<int>();
			_marker = marker;
			_iconAnimationDelay = iconAnimationDelay;

			_reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
			_gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

			var gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
			_rainbowNode = gameNode.FindById("random_wild");
			_dragon1 = gameNode.FindById("dragon_0");
			_dragon2 = gameNode.FindById("dragon_1");
			_fire = gameNode.FindById("fire_reel");

			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

			// Entities from the last spin are removed once the next spin accelerates or the
			// free-spins end popup closes.
			_gameStateMachine.Accelerate.Entered += () => _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);
			_gameStateMachine.EndFreeSpinsPopup.Exited += () => _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);
			_gameStateMachine.FreeSpinsRecovery.Entering += InitExistingPositions;
			_gameStateMachine.EndFreeSpins.Entering += _existingWildPositions.Clear;
			// LazyAction defers BuildRandomWildAction until the state is entered, so it reads that
			// spin's response. The wild reveal either runs alongside the existing enter action or
			// runs before it, and a missing action is replaced by an empty one.
			_gameStateMachine.WaitAccelerationComplete.EnterAction = runParallel
				? new ParallelAction(
					new LazyAction(BuildRandomWildAction),
					_gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction())
				: new SequenceAction(
					new LazyAction(BuildRandomWildAction),
					_gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction());
			// The wild sound is stopped before the existing immediate-stop action runs.
			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
				new FuncIntervalAction(() => _wildIconSound.Stop()),
				_gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction());
			_gameStateMachine.Stop.Entered += () => _fire.StateMachine.SendEvent(new ParamEvent<string>("hide"));

			CreateSystems();
		}

		private void CreateSystems()
		{
			// Registered on the reels' entity engine with the marker and the two component names,
			// at update order 101.
			var system = new RemoveComponentsSystem(
				_reelsEngine.EntityEngine,
				_marker,
				"AccelerationInterpolate",
				"BrakingCalculationInfo")
			{
				UpdateOrder = 101
			};
			system.Register();
		}

		private void InitExistingPositions()
		{
			// Positions from every group whose Type equals the marker are flattened, and null
			// positions become 0. The list is replaced only when at least one matching group
			// exists, so otherwise it keeps its old contents.
			var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
				.Where(g => g.Type == _marker);
			if (specialGroup != null && specialGroup.Any())
			{
				var positions = specialGroup.SelectMany(s => s.Positions.Select(p => p ?? 0));
				_existingWildPositions.Clear();
				_existingWildPositions.AddRange(positions);
			}
		}

		private AbstractAction BuildRandomWildAction()
		{
			var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
			if (specialGroup == null || !specialGroup.Any())
				return new EmptyIntervalAction();

			var positions = specialGroup
				.SelectMany(s => s.Positions.Select(p => p ?? 0))
				.ToList();

			if (!positions.Any())
				return new EmptyIntervalAction();

			_existingWildPositions.AddRange(positions);

			var reels = new Dictionary<int, List<Entity>>();
			// The icon id is the first matching group's SymbolId plus 12, so SymbolId 3 gives 15
			// and a null SymbolId gives 12. Every position uses this icon.
			var iconId = (specialGroup.FirstOrDefault().SymbolId ?? 0) + 12;
			foreach (var position in positions)
			{
				var reel = _reelsEngine.GetReelByPosition(position);
				var line = _reelsEngine.GetLineByPosition(position);

				if (!reels.ContainsKey(reel))
				{
					reels.Add(reel, new List<Entity>());
				}

				_wildIconSound = _iconSoundModel.GetIconSound(iconId);
				var entity = _reelsEngine.CreateEntity(reel, line, iconId, _marker, RandomWildMarker);
				var offset = _reelsEngine.InternalConfig.ReelsOffset[reel];
				// Entities start hidden and unregistered, and the animation reveals them later.
				entity.AddComponent("Visible", false);
				entity.AddComponent(
					"Position",
					new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * line + offset.Y));

				reels[reel].Add(entity);
			}

			// Sorting by reel index makes the reveal run through the reels in ascending order.
			var sortedReels = reels
				.OrderBy(key => key.Key)
				.ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);

			var rootActions = new List<AbstractAction>();
			// Normal speed adds a dragon intro, a 1500 wait and then the fire effect. Fast spins
			// skip these.
			if (!_fastSpinsProvider.IsFastSpinsEnabled)
			{
				rootActions.Add(new FuncIntervalAction(
					() =>
					{
						_dragon1.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
						_dragon2.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
					}));
				rootActions.Add(new EmptyIntervalAction(1500));
				rootActions.Add(new FuncIntervalAction(() =>
				{
					_fire.StateMachine.SendEvent(new ParamEvent<string>("random_wild"));
				}));
			}

			if (_fastSpinsProvider.IsFastSpinsEnabled)
			{
				// Speeds up the rainbow node's animation to match the spin speed. It is set back
				// to 1 at the end of the sequence.
				rootActions.Add(new FuncIntervalAction(
					() => _rainbowNode.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue));
			}

			foreach (var randomReel in sortedReels)
			{
				var animations = new List<AbstractAction>();
				foreach (var entity in randomReel.Value)
				{
					animations.Add(new SequenceAction(
						new FuncIntervalAction(() =>
						{
							entity.Register();
							entity.AddComponent("Visible", true);
						})));
				}

				animations.Add(
					new FuncIntervalAction(
						() =>
						{
							// Restarted once per reel, so each reel's reveal replays the sound
							// from its start.
							_wildIconSound.Stop();
							_wildIconSound.Play();
						}));

				if (_fastSpinsProvider.IsFastSpinsEnabled)
				{
					// Each reel step lasts the duration of the reel_0 state's enter action, split
					// around the reveal. With duration 1000, delay 400 and speed 2, it waits 200,
					// reveals, then waits 300.
					rootActions.Add(new SequenceAction(
						new FuncIntervalAction(() => _rainbowNode.StateMachine.SendEvent(new ParamEvent<string>($"reel_{randomReel.Key}"))),
						new EmptyIntervalAction(_iconAnimationDelay / _fastSpinsProvider.SpinSpeedValue),
						new ParallelAction(animations),
						new EmptyIntervalAction((((_rainbowNode.StateMachine.FindStateById("reel_0").EnterAction as
							AbstractIntervalAction).Duration - _iconAnimationDelay) / _fastSpinsProvider.SpinSpeedValue))));
				}
				else
				{
					// The same split happens at normal speed. With duration 1000 and delay 400, it
					// waits 400, reveals, then waits 600.
					rootActions.Add(new SequenceAction(
						new FuncIntervalAction(() => _rainbowNode.StateMachine.SendEvent(new ParamEvent<string>($"reel_{randomReel.Key}"))),
						new EmptyIntervalAction(_iconAnimationDelay),
						new ParallelAction(animations),
						new EmptyIntervalAction(((_rainbowNode.StateMachine.FindStateById("reel_0").EnterAction as
							AbstractIntervalAction).Duration - _iconAnimationDelay))));
				}
			}

			if (_fastSpinsProvider.IsFastSpinsEnabled)
			{
				rootActions.Add(new FuncIntervalAction(
					() => _rainbowNode.TransformModel.TimeScale = 1));
			}

			return new SequenceAction(
				new SequenceAction(rootActions)
			);
		}
	}
}
