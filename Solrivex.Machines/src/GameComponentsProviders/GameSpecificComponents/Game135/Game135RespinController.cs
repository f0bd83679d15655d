/*
 * Drives the respin counter and icon changes of a free-spins round by adding steps to the enter
 * actions of the game state machine's Init, Accelerate, Stop and FreeSpinsRecovery states, and by
 * reacting when the end-of-free-spins popup closes. Each step reads the current spin response:
 * whether a group named freeRespin exists, and which event and group name the free-spins info
 * reports. From these it sets a counter label and the state of a respin scene node, changes the
 * drawing order of edge icons, and plays a transform animation on price symbols. The builders are
 * passed as delegates, not called in the constructor.
 */
using Solrivex.Common.Util;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using System.Numerics;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game135RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        private BitmapTextNode _respinTextNode;
        private Node _respinNode;

        protected readonly IReelSoundModel _reelsSoundModel;

        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;

        /// <summary>
        /// Looked up by id under the game node on first use and then cached; the lookup is repeated
        /// only while it keeps returning null.
        /// </summary>
        private BitmapTextNode RespinTextNode => _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>("respin_text"));
        private Node RespinNode => _respinNode ?? (_respinNode = _root.FindById("respin"));

        public Game135RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            // Cast through object to the concrete ReelsEngine, so a provider that returns another
            // engine type fails here with an InvalidCastException.
            _reelEngine = (ReelsEngine)(object)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Recovery runs PrepareReels before the state's existing enter action; a missing
            // action is replaced by a zero-length one so the sequence gets no null step.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => PrepareReels()), _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
			// On Stop the counter label is updated first, then the edge icons are restacked, then
			// the state's own action runs.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(SetFreeSpins), new LazyAction(() => PrepareReels()), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
			// On Accelerate the price-symbol transforms finish before the counter animation
			// starts.
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(TransformIcons), new LazyAction(SetFreeSpinsOnStartFs), _gameStateMachine.Accelerate.EnterAction);
			_gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(InitTransformIcons), new LazyAction(SetFreeSpinsOnRecovery), _gameStateMachine.Init.EnterAction);
            // This wraps the sequence built above, so recovery runs PrepareReels, the original
            // action, the counter restore and RemoveLongIcons, in that order.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(SetFreeSpinsOnRecovery), new LazyAction(RemoveLongIcons));
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
			{
				// When the response reports a group switch or the respin group as current, the
				// node first gets respin_end; it is always sent default afterwards.
				if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
				(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")) RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin_end"));
				RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
			};
        }

        /// <summary>
        /// Sets DrawableIndex 8 on the stopped icons in the row above and the row below on every
        /// reel, but only during a respin group or on a group switch, and only if view reels exist.
        /// </summary>
        private AbstractAction PrepareReels()
        {
            List<AbstractAction> delay = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
			|| _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched") 
            )
            {
				for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
				{
					// Runs from -1 through LineCount, so it includes one row beyond each edge;
					// with a LineCount of 3, rows -1 and 3 are the two outer rows that the next
					// check selects.
					for (int iconIndex = -1; iconIndex < _reelEngine.ReelConfig.LineCount + 1; iconIndex++)
					{
						var iconEntity = _reelEngine.GetStopedEntities(reelIndex, iconIndex, true).FirstOrDefault();
						if ((iconIndex == -1 || iconIndex == 3) && iconEntity != null)
						{
							// The component swap is deferred into the action, so it happens when
							// the parallel action runs, not while it is being built.
							delay.Add(new SequenceAction(new FuncIntervalAction(() => {
								iconEntity.RemoveComponent("DrawableIndex");
								iconEntity.AddComponent<int>("DrawableIndex", 8);
							})));
						}
					}
				}
			}
			// A zero-length placeholder, so the ParallelAction still gets one item when no icons
			// qualify.
			delay.Add(new EmptyIntervalAction(0));
			return new ParallelAction(delay);
        }

        /// <summary>
        /// Turns icons drawn with index 40 back to index 20 when a round with a respin group ends
        /// or switches to the free group; the change is made at once and an empty action is
        /// returned.
        /// </summary>
        protected virtual AbstractAction RemoveLongIcons()
        {
			if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }
			var currentGroupRe = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
			if (currentGroupRe != null)
            {
				if (CurrentResponse.FreeSpinsInfo.Event == "finished" ||
					(CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "free"))
				{
					for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
					{
						for (int iconIndex = 0; iconIndex < _reelEngine.ReelConfig.LineCount; iconIndex++)
						{
							// ViewReels is indexed by reel and then by row, and the entity is
							// found by its final position on the reels.
							if (_gameStateMachine.CurrentResponse.ViewReels[reelIndex][iconIndex] == 40)
							{
								int positionIndex = _reelEngine.GetPosition(reelIndex, iconIndex);
								Entity iconEntity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(positionIndex).FirstOrDefault();

								// The drawable is checked as well as the view reel, so an icon
								// that is already drawn as something else is left alone.
								if (iconEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 40)
								{
									iconEntity.RemoveComponent("DrawableIndex");
									iconEntity.AddComponent<int>("DrawableIndex", 20);
								}
							}
						}
					}
				}
			}
			return new EmptyIntervalAction(0);

		}

		/// <summary>
		/// Shows the respin node and sets the label to one less than the respin group's count; a
		/// count of 3 shows 2. Without a respin group only zero-length actions are returned.
		/// </summary>
		protected virtual AbstractAction SetFreeSpinsOnRecovery()
		{
			if (!CurrentResponse.IsFreeSpins)
			{
				return new EmptyIntervalAction(0);
			}
			List<AbstractAction> list2 = new List<AbstractAction>();
			list2.Add(new EmptyIntervalAction(0));
			var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
			if (rsGroup != null)
			{
				list2.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
				list2.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
			}
			else
			{
				list2.Add(new EmptyIntervalAction(0));
			}
			return new SequenceAction(list2);
		}

		/// <summary>
		/// Run on Accelerate, this plays the counter animation when respins start or the round
		/// switches into the respin group.
		/// </summary>
		protected virtual AbstractAction SetFreeSpinsOnStartFs()
		{
			if (!CurrentResponse.IsFreeSpins)
			{
				return new EmptyIntervalAction(0);
			}
			List<AbstractAction> list2 = new List<AbstractAction>();
			list2.Add(new EmptyIntervalAction(0));
			var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
			if (rsGroup != null)
			{
				if (CurrentResponse.FreeSpinsInfo.Event == "started" 
					|| (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
				{
					// With a count of 5, the label shows 5, then after the 1000 wait it shows 4,
					// the value once this spin is used.
					list2.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
					list2.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));
					list2.Add(new EmptyIntervalAction(1000));
					list2.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
				}
				// For an added event the label only gets the reduced count, with no animation.
				if (CurrentResponse.FreeSpinsInfo.Event == "added")
				{
					list2.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
				}

			}
			else
			{
				list2.Add(new EmptyIntervalAction(0));
			}
			return new SequenceAction(list2);
		}

		/// <summary>
		/// Run on Stop: an added event animates the node and shows the full new count; a finished
		/// event or a switch to the free group leaves the label as it is; any other event shows the
		/// count minus one.
		/// </summary>
		protected virtual AbstractAction SetFreeSpins()
		{
			if (!CurrentResponse.IsFreeSpins)
			{
				return new EmptyIntervalAction(0);
			}
			List<AbstractAction> list2 = new List<AbstractAction>();
			list2.Add(new EmptyIntervalAction(0));
			var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
			if (rsGroup != null)
			{
				if (CurrentResponse.FreeSpinsInfo.Event == "added")
				{
					list2.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
					list2.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));

				}
				else if (!(CurrentResponse.FreeSpinsInfo.Event == "finished" ||
					(CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "free")))
				{
					list2.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
				}

			}
			else
			{
				list2.Add(new EmptyIntervalAction(0));
			}
			return new SequenceAction(list2);
		}

		/// <summary>
		/// Plays a transform animation on price-symbol icons during a respin group, with one shared
		/// sound started before and stopped after all the icons animate in parallel.
		/// </summary>
		protected virtual AbstractAction TransformIcons()
		{
			// The first clause returns early outside free spins or on a finished event; the second
			// also skips a switch back to the free group.
			if (!(CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "finished") ||
				(CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "free"))
			{
				return new EmptyIntervalAction(0);
			}
			var response = _gameStateMachine.CurrentResponse;

			var collectPositionSg = response.SpecialSymbolGroups.Where(x => x.Type == "CollectPositions").ToList();
			var priceSg = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();

			var animationList = new List<AbstractAction>();
			animationList.Add(new EmptyIntervalAction(0));

			var currentGroupRe = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
			if (currentGroupRe != null)
			{
				if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
				{
					foreach (var group in priceSg)
					{
						// Because && binds tighter than ||, a started or groupSwitched event
						// transforms every price symbol; on other events only price symbols whose
						// first position is not in the first collect group are transformed.
						if ((CurrentResponse.FreeSpinsInfo.Event == "started"
						|| CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") 
						|| 
						(collectPositionSg != null && collectPositionSg.FirstOrDefault() != null && collectPositionSg.FirstOrDefault().Positions != null)
						&& !collectPositionSg.FirstOrDefault().Positions
							.Contains(group.Positions.FirstOrDefault()))
						{
							// Positions are counted row by row across the reels: with 5 reels,
							// position 12 gives reel 2 and row 2.
							int reelIndex = (int)(group.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
							int iconIndex = (int)(group.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

							List<Entity> iconEntites = _reelEngine.GetStopedEntities(reelIndex, iconIndex, true);

							Entity iconEntity = iconEntites.FirstOrDefault();
							// The duration is read once while the action is built, from the first
							// stopped entity at that cell.
							int animLen = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(iconEntites.FirstOrDefault(), "transform");
							animationList.Add(new SequenceAction(
								new FuncIntervalAction(() =>
								{
									var iconNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
									var winTextNodes = iconNode.FindAllById<BitmapTextNode>("winText");
									if (winTextNodes != null && winTextNodes.Any())
									{
										foreach (var winTextNode in winTextNodes)
										{
											// Every winText label on the icon shows the group's
											// jackpot win, with a missing value shown as 0.
											winTextNode.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault(), false, 0);
										}
									}
									_reelEngine.StartAnimation(iconEntity, "transform");
								}),
								new EmptyIntervalAction(animLen),
								new FuncIntervalAction(() =>
								{
									_reelEngine.StopAnimation(iconEntity, "transform");
									var iconNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
									// The icon is sent to static only when its first active state
									// is not already static.
									if (iconNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
									{
										iconNode.StateMachine.SendEvent(new ParamEvent<string>("static"));

									}
								})
								));
						}
					}
					// More than one item means at least one transform was added beside the
					// placeholder; otherwise no sound is played.
					if (animationList.Count() > 1)
					{
						return new SequenceAction(
						new FuncIntervalAction(() =>
						{
							// The sound is stopped before it plays so that it starts over from the
							// beginning.
							_reelsSoundModel.GetSoundInstance("transform").Stop("");
							_reelsSoundModel.GetSoundInstance("transform").Play("");
						}),
						new ParallelAction(animationList),
						new FuncIntervalAction(() =>
						{
							_reelsSoundModel.GetSoundInstance("transform").Stop("");
						}));
					}
					return new EmptyIntervalAction(0);
				}
			}
			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// On Init during a respin group, every price-symbol icon is put straight into its static
		/// state, with no transform animation or sound.
		/// </summary>
		protected virtual AbstractAction InitTransformIcons()
		{
			if (!CurrentResponse.IsFreeSpins)
			{
				return new EmptyIntervalAction(0);
			}
			var response = _gameStateMachine.CurrentResponse;

			var priceSg = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();

			var animationList = new List<AbstractAction>();
			animationList.Add(new EmptyIntervalAction(0));

			var currentGroupRe = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
			if (currentGroupRe != null)
			{
				if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
				{
					foreach (var group in priceSg)
					{
						{
							// Decoded the same way as in TransformIcons: position modulo the reel
							// count gives the reel, and position divided by it gives the row.
							int reelIndex = (int)(group.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
							int iconIndex = (int)(group.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

							List<Entity> iconEntites = _reelEngine.GetStopedEntities(reelIndex, iconIndex, true);

							Entity iconEntity = iconEntites.FirstOrDefault();
							animationList.Add(new SequenceAction(
								new FuncIntervalAction(() =>
								{
									var iconNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
									iconNode.StateMachine.SendEvent(new ParamEvent<string>("static"));
								})
								));
						}
					}
				}
			}
			return new ParallelAction(animationList);
		}
    }
}
