/*
 * Animates bouncing wilds on the reels from the special symbol groups in each spin response.
 * Position values are flat cell indexes, split into a reel (value % ReelCount) and a line (value /
 * ReelCount). The constructor registers three entity systems and puts a lazily built wild action
 * in front of the enter actions of several state machine states, so each action reads the response
 * current when its state is entered. The actions create, move, animate and unregister marked
 * entities through the reels engine. The stop action also plays placeholder, fall and directional
 * move animations in sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.Actions;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	/// <summary>
	/// Provides bouncing wild animation.
	/// </summary>
	public class NorbeliaBouncingWildAnimationProvider : GameComponentProvider
	{
		#region Private Fields

		readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
		readonly IconAnimationHelper _iconAnimationHelper;
		/// <summary>
		/// One marked entity is handled for each of these drawable indexes at every wild position,
		/// so every loop below runs once per index.
		/// </summary>
		readonly int[] _drawableAnimationIndexes;

		readonly string _startMarker;
		/// <summary>
		/// Type string that selects the wild groups in a response; it is also the marker component
		/// name used to create, find and remove wild entities.
		/// </summary>
		readonly string _bouncingMarker;
		/// <summary>
		/// Type string of the groups whose wilds play a directional move toward a placeholder in
		/// the stop action.
		/// </summary>
		readonly string _multipliedMarker;
		readonly IIconsSoundModel _iconSoundModel;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NorbeliaBouncingWildAnimationProvider"/> class.
		/// </summary>
		/// <param name="container">The container of services.</param>
		/// <param name="startMarker">Spetial symbol type which used to mark source symbol.</param>
		/// <param name="bouncingMarker">Spetial symbol type which used to mark wild.</param>
		public NorbeliaBouncingWildAnimationProvider(ServiceContainer container, string startMarker = "FreeSpinsCombination", string bouncingMarker = "BouncingWild", string multipliedMarker = "MultipliedSymbol", params int[] drawableAnimationIndexes)
			: base(container)
		{
			var s = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_startMarker = startMarker;

			_bouncingMarker = bouncingMarker;
			_multipliedMarker = multipliedMarker;
			_drawableAnimationIndexes = drawableAnimationIndexes;

			// Registers the systems for the bouncing marker before any state action can create
			// marked entities.
			CreateSystems(_bouncingMarker);

			// Removes every entity carrying the bouncing marker once the end of free spins popup
			// is shown.
			s.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_bouncingMarker);
			// Each hook keeps the existing enter action and runs the wild action first; LazyAction
			// defers building it until the state is entered, when CurrentResponse holds that
			// spin's data.
			s.Stopping.EnterAction = new SequenceAction(new LazyAction(() => WildAction(s.CurrentResponse)), s.Stopping.EnterAction);
			s.BeginFreeSpins.EnterAction = new SequenceAction(new LazyAction(() => WildBeginFreeSpinsAction(s.CurrentResponse)), s.BeginFreeSpins.EnterAction);
			s.Stop.EnterAction = new SequenceAction(new LazyAction(() => WildStopAction(s.CurrentResponse)), s.Stop.EnterAction);
			// Recovery rebuilds the wild entities without animation or sound, and falls back to an
			// empty action because this state may have no enter action of its own.
			s.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => WildAction(s.CurrentResponse, false)), s.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// UpdateOrder values fix where each system runs relative to the others in an update; the
		/// cache system is given only the marker's component index.
		/// </summary>
		private void CreateSystems(string marker)
		{
			new RemoveComponentsSystem(_reelEngine.EntityEngine, marker, "AccelerationInterpolate", "BrakingCalculationInfo")
				{ UpdateOrder = 101 }
				.Register();

			new BounceWildSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig)
				{ UpdateOrder = 850 }
				.Register();

			new UpdateEntityCacheSystem(
					_reelEngine.EntityEngine,
					_reelEngine.EntityCacheHolder,
					new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
					UpdateEntityCacheMode.Skip, UpdateEntityCacheMode.Skip)
				{ UpdateOrder = 501 }
				.Register();
		}

		/// <summary>
		/// Creates wild entities for wilds that appear fresh on entering free spins, meaning their
		/// previous position is -1; moved or unchanged wilds are skipped here.
		/// </summary>
		private AbstractAction WildBeginFreeSpinsAction(ISpinResponse response)
		{
			// The leading empty action keeps the parallel action valid when no wild qualifies.
			var actionList = new List<AbstractAction> { new EmptyIntervalAction() };
			var endIds = response.SpecialSymbolGroups?.Where(p => p.Type == _bouncingMarker);

			if (endIds != null)
				foreach (var item in endIds)
				{
					// With no previous positions the wilds count as unmoved (start equals end), so
					// none of them is treated as new.
					item.PreviousPositions = item.PreviousPositions ?? item.Positions;
					foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
						for (var index = 0; index < item.Positions.Count; index++)
						{
							var start = item.PreviousPositions[index] ?? 0;
							var end = item.Positions[index] ?? 0;
							var reelIndex = (int)(end % _reelEngine.ReelConfig.ReelCount);
							var lineIndex = (int)(end / _reelEngine.ReelConfig.ReelCount);

							if (start == -1)
								actionList.Add(new FuncIntervalAction(() =>
								{
									var entity = _reelEngine.CreateEntity(
										reelIndex,
										lineIndex,
										drawableAnimationIndex,
										_bouncingMarker);
									var offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
									// Screen position is the cell's symbol size times the reel and
									// line indexes, plus that reel's offset; larger line indexes
									// lie lower.
									entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X*reelIndex + offset.X, _reelEngine.ReelConfig.SymbolSize.Y*lineIndex + offset.Y));
									entity.Register();
								}, true));

						}
				}
			return new ParallelAction(actionList);
		}

		/// <summary>
		/// Updates existing wild entities for a spin: it finds each wild at its previous cell,
		/// creates it there if missing, then unregisters it when its new position is -1, or tags it
		/// to move. When animate is true, each moved wild plays "right" with a sound for 3000 ms.
		/// </summary>
		private AbstractAction WildAction(ISpinResponse response, bool animate = true)
		{
			// A single empty action is shared by every wild; each animated wild sets the same 3000
			// ms duration and adds its own Done handler to stop the animation and restore the
			// default sound.
			var ret = new EmptyIntervalAction();

			var endIds = response.SpecialSymbolGroups?.Where(p => p.Type == _bouncingMarker);

			if (endIds != null)
			{
				foreach (var item in endIds)
				{
					item.PreviousPositions = item.PreviousPositions ?? item.Positions;
					foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
						for (var index = 0; index < item.Positions.Count; index++)
						{
							var end = item.Positions[index] ?? 0;
							var reelIndex = (int)(end % _reelEngine.ReelConfig.ReelCount);
							var lineIndex = (int)(end / _reelEngine.ReelConfig.ReelCount);

							var start = item.PreviousPositions[index] ?? 0;

							Entity entity = null;
							int? reelIndexStart = null;
							int? lineIndexStart = null;
							if (start >= 0)
							{
								reelIndexStart = (int)(start % _reelEngine.ReelConfig.ReelCount);
								lineIndexStart = (int)(start / _reelEngine.ReelConfig.ReelCount);
								// The lookup uses the previous cell because the entity has not
								// moved yet.
								entity = _reelEngine.GetEntity(reelIndexStart.Value, lineIndexStart.Value, drawableAnimationIndex, _bouncingMarker);
							}

							// Only a wild that exists in both spins but has no entity, such as
							// after recovery, is created, and it is placed at its previous cell so
							// it can move from there.
							if (entity == null && end != -1 && start != -1)
							{
								entity = _reelEngine.CreateEntity(
									reelIndexStart.Value,
									lineIndexStart.Value,
									drawableAnimationIndex,
									_bouncingMarker);
								var offset = _reelEngine.InternalConfig.ReelsOffset[reelIndexStart.Value];
								entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X*reelIndexStart.Value + offset.X, _reelEngine.ReelConfig.SymbolSize.Y*lineIndexStart.Value + offset.Y));
								entity.Register();
							}

							if (entity != null)
							{
								if (animate && start != -1 && end != -1)
								{
									_reelEngine.StartAnimation(entity, "right");
									_iconSoundModel.GetIconSound(drawableAnimationIndex).Play("anim");
									ret.Duration = 3000;
									ret.Done += () =>
									{
										_iconSoundModel.GetIconSound(drawableAnimationIndex).Play("default");
										_reelEngine.StopAnimation(entity, "right");
									};
								}
								if (end == -1)
								{
									//Вайлд исчез
									entity.Unregister();
								}
								else if (start != -1 && reelIndex != _reelEngine.ReelConfig.ReelCount)
								{
									//Вайлд двигается
									entity.AddComponent("BouncingPosition", new Vector2D(1, 0));
								}
							}
						}
				}
			}
			return ret;
		}

		/// <summary>
		/// Builds the stop sequence in three steps that run one after another: new wilds land on
		/// their placeholders, wilds at FeatureStopMarker positions fall and are removed, then
		/// multiplied wilds move to their neighbouring placeholders one by one.
		/// </summary>
		private AbstractAction WildStopAction (ISpinResponse response)
		{
			var actionList = new List<AbstractAction>{ new EmptyIntervalAction() };
			var endIds = response.SpecialSymbolGroups?.Where(p => p.Type == _bouncingMarker);

			var bPSoundActions = new List<AbstractAction>();
			if (endIds != null)
				foreach (var item in endIds)
				{
					item.PreviousPositions = item.PreviousPositions ?? item.Positions;
					foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
						for (var index = 0; index < item.Positions.Count; index++)
						{
							var end = item.Positions[index] ?? 0;
							var reelIndex = (int)(end % _reelEngine.ReelConfig.ReelCount);
							var lineIndex = (int)(end / _reelEngine.ReelConfig.ReelCount);

							var start = item.PreviousPositions[index] ?? 0;

							// New wilds are animated here only outside a free spins start or
							// re-trigger; in those events WildBeginFreeSpinsAction creates them
							// instead.
							if (start == -1 && response.FreeSpinsInfo != null && response.FreeSpinsInfo.Event != "started" && response.FreeSpinsInfo.Event != "added")
							{
								// The placeholder is the stopped symbol already in the target
								// cell; its drawable index chooses the sound.
								var entityPlaceholder = _reelEngine.GetStopedEntities(reelIndex, lineIndex).FirstOrDefault();
								var drawId = entityPlaceholder.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

								bPSoundActions.Add (new SequenceAction (
									new FuncIntervalAction(() => _reelEngine.StartAnimation(entityPlaceholder, "anim"), true),
									new FuncIntervalAction(() =>_iconSoundModel.GetIconSound (drawId).Play(""), true),
									new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityPlaceholder, "anim")),
									new FuncIntervalAction(() =>{_reelEngine.StopAnimation(entityPlaceholder, "anim");}, true),
									new FuncIntervalAction(() => _iconSoundModel.GetIconSound(drawId).Stop(""), true),
									new FuncIntervalAction (() => {
										var entity = _reelEngine.CreateEntity(
											reelIndex,
											lineIndex,
											drawableAnimationIndex,
											_bouncingMarker);
										var offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
										entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X*reelIndex + offset.X, _reelEngine.ReelConfig.SymbolSize.Y*lineIndex + offset.Y));
										entity.Register();
									}, true)));
							}
						}
				}
			actionList.Add (new ParallelAction (bPSoundActions));

			var secondParallelAction = new List<AbstractAction>();
			// Positions from every FeatureStopMarker group are flattened into one list, and null
			// entries are skipped below; with no groups the list is empty.
			var symbolToWildStop = response.SpecialSymbolGroups?.Where(p => p.Type == "FeatureStopMarker").SelectMany(x => x.Positions).ToList() ?? new List<int?>();
			foreach (var symbolToStopIndex in symbolToWildStop)
			{
				if (symbolToStopIndex != null)
				{
					// Only the first drawable index is checked for falling wilds; with no indexes
					// FirstOrDefault gives 0.
					var drawableAnimationIndex = _drawableAnimationIndexes.FirstOrDefault();
					var reelIndex = (int)(symbolToStopIndex.Value % _reelEngine.ReelConfig.ReelCount);
					var lineIndex = (int)(symbolToStopIndex.Value / _reelEngine.ReelConfig.ReelCount);
					var entityWild = _reelEngine.GetEntity(reelIndex, lineIndex, drawableAnimationIndex, _bouncingMarker);
					if (entityWild == null)
						continue;
					var entityWildDrawId = entityWild.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
					secondParallelAction.Add (new SequenceAction (
						new FuncIntervalAction(() => {
							_reelEngine.StartAnimation(entityWild, "fall");
							_iconSoundModel.GetIconSound(entityWildDrawId).Play("fall");
						}, true),
						new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityWild, "fall") - 100),
						new FuncIntervalAction(() => {
							entityWild.Unregister();
							_reelEngine.StopAnimation(entityWild, "fall");
							_iconSoundModel.GetIconSound(entityWildDrawId).Play("default");
						}, true)));
				}
			}
			actionList.Add (new ParallelAction (secondParallelAction));

			var endIdsMultiplied = response.SpecialSymbolGroups?.Where(p => p.Type == _multipliedMarker);
			if (endIdsMultiplied != null)
				foreach (var item in endIdsMultiplied.Where(p => p.PreviousPositions != null))
					foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
						for (var index = 0; index < item.Positions.Count; index++){
							var end = item.Positions[index] ?? 0;
							var reelIndex = (int)(end % _reelEngine.ReelConfig.ReelCount);
							var lineIndex = (int)(end / _reelEngine.ReelConfig.ReelCount);

							var start = item.PreviousPositions[index] ?? 0;
							var reelIndexStart = (int)(start % _reelEngine.ReelConfig.ReelCount);
							var lineIndexStart = (int)(start / _reelEngine.ReelConfig.ReelCount);

							var entityWild = _reelEngine.GetEntity(reelIndexStart, lineIndexStart, drawableAnimationIndex, _bouncingMarker);
							var entityPlaceholder = _reelEngine.GetStopedEntities(reelIndex, lineIndex).FirstOrDefault();

							if (entityWild != null) {
								var entityWildDrawId = entityWild.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
								// The state number picks which "move_" animation plays, according
								// to the direction from the wild's cell to the placeholder's cell.
								var stateNumber = GetMovingState(lineWild: lineIndexStart, reelWild: reelIndexStart, linePlaceholder: lineIndex, reelPlaceholder: reelIndex);
								actionList.Add (new ParallelAction(
									new FuncIntervalAction(() => {
										_reelEngine.StartAnimation(entityWild, "move_" + stateNumber);
										_iconSoundModel.GetIconSound(entityWildDrawId).Play("move");
									}, true),//Запускаю фаю обычного вайлда
									new SequenceAction ( //Вычисляю когда сыграть аниму плэйсхолдеру
										new EmptyIntervalAction (_iconAnimationHelper.GetEntityAnimDuration (entityWild, "move_" + stateNumber) / 2),
										new FuncIntervalAction(() => _reelEngine.StartAnimation(entityPlaceholder, "anim_1"), true))));//Запускаю фаю плейсхолдера
								// This wait sits in the outer sequence, so later moves begin only
								// after this wild's full move duration has passed.
								actionList.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entityWild, "move_" + stateNumber)));
								actionList.Add (new ParallelAction(
									new FuncIntervalAction(()=> {
										_reelEngine.StopAnimation(entityWild, "move_" + stateNumber);
										_iconSoundModel.GetIconSound(entityWildDrawId).Play("default");
									}, true),
									new FuncIntervalAction(()=> _reelEngine.StopAnimation(entityPlaceholder, "anim_1"), true)));
							}
						}

			return new SequenceAction(actionList);
		}

		private int GetMovingState (int lineWild, int reelWild, int linePlaceholder, int reelPlaceholder)
		{
			var movingStates = new Dictionary<Tuple<int,int>, int> ();
			movingStates.Add (new Tuple<int,int>(1, -1), 1);
			movingStates.Add (new Tuple<int,int>(1, 0), 2);
			movingStates.Add (new Tuple<int,int>(1, 1), 3);
			movingStates.Add (new Tuple<int,int>(0, 1), 4);
			movingStates.Add (new Tuple<int,int>(-1, 1), 5);
			movingStates.Add (new Tuple<int,int>(-1, 0), 6);
			movingStates.Add (new Tuple<int,int>(-1, -1), 7);
			movingStates.Add (new Tuple<int,int>(0, -1), 0);

			// The key is (reel step, line step), in that order, matching the pairs added above.
			return movingStates [new Tuple<int,int>(reelPlaceholder - reelWild, linePlaceholder - lineWild)];
		}
		#endregion
	}
}
