/*
 * Replaces the symbols of marked special groups with substitute icon entities after the short win
 * lines and at the end of free spins. For each group position, SubstituteAction creates a new
 * entity at that reel cell. It optionally hides the entities already there, plays the substitute
 * animation state when an animated node has that state, and then updates the entity cache. The
 * sequences for one group's positions run in parallel between the group's pre-substitute step and
 * a cleanup step. All groups run in parallel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using Pulse.Fsm;
using Pulse.Actions.Interval;
using reelengine.pcl;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.Actions;
using reelengine.pcl.EntitySystems;
using Solrivex.Machines.Slots.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game70
{
	public class Game70SubstituteIconProvider : SubstituteIconProvider
	{
		/// <summary>
		/// The substitute item table and the behavior flags are passed unchanged to the base
		/// provider.
		/// </summary>
		public Game70SubstituteIconProvider(ServiceContainer container) :
			base(container,
			new List<SubstituteIconItem>
			{
				new SubstituteIconItem(3, 300, 3, 1),
				new SubstituteIconItem(4, 400, 3, 1),
				new SubstituteIconItem(5, 500, 3, 1),
				new SubstituteIconItem(6, 600, 3, 1),
				new SubstituteIconItem(7, 7, 1, 1),
				new SubstituteIconItem(8, 8, 1, 1),
				new SubstituteIconItem(9, 9, 1, 1),
				new SubstituteIconItem(10, 10, 1, 1),
				new SubstituteIconItem(11, 11, 1, 1)
			},
			true, "ExpandingWild", "empty", null, true, false, true, null, true, false){}

		protected override void SubscribeActions(string marker, string substituteStateName, bool useInStrategy)
		{
			// Both hooks run any existing entry action first and build the substitution only when
			// the state is entered, so it uses the response current at that time.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
				_gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),
				new LazyAction(() => SubstituteAction(marker, substituteStateName))
			);

			_gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
				_gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(),
				new LazyAction(() => SubstituteAction(marker, substituteStateName))
			);
		}

		protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
		{
			var respinOptions = CurrentResponse.AdditionalData as InternalRespinSpecGroup;
			// When a respin has started, groups come from the respin's current round rather than
			// the spin response. If substitution on respin is off, nothing happens.
			if (respinOptions != null && respinOptions.RespinStarted && !_substituteOnRespin) {
				return new EmptyIntervalAction();
			}
			var symbolGroups =
				respinOptions != null && respinOptions.RespinStarted ?
				GetSpecialSymbolsByMarker(respinOptions.CurrentRound, marker).ToArray() :
				GetSpecialSymbolsByMarker(CurrentResponse, marker).ToArray();
			var listAction = new List<AbstractAction>();
			if (symbolGroups != null && symbolGroups.Any())
			{ 
				// This snapshot of entities that have both a reel index and a line index is taken
				// once. Every hide step below matches against it by cell.
				var filter2 = ReelEngine.EntityEngine.GetFilterByIndex(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex"), ReelEngine.EntityEngine.GetComponentIndex("LineIndex"));
				var hideableEntities = ReelEngine.EntityEngine.GetEntities(filter2).Array;
				foreach (var symbolGroup in symbolGroups)
				{
					List<AbstractAction> substituteActions = new List<AbstractAction>();
					var substitutedEntities = new List<Entity>();

					for (int i = 0; i < symbolGroup.Positions.Count; ++i)
					{
						var pos = symbolGroup.Positions[i];
						int r = (int)(pos % ReelEngine.ReelConfig.ReelCount);  //client drawId notation
						int l = (int)(pos / ReelEngine.ReelConfig.ReelCount);  //client drawId notation

						int drawId = IconAnimationHelper.GetDrawIndexes(pos.GetValueOrDefault()).FirstOrDefault();
						// The item is chosen by the search rule from the group's SymbolId and
						// position count. The optional fallback uses the first table entry.
						SubstituteIconItem substituteIconItem = _substituteSymbols.FirstOrDefault(x=>_searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));

						if (_takeFirstSubstituteIconIfNull) {
							substituteIconItem = substituteIconItem ?? _substituteSymbols.First();
						}

						if (substituteIconItem != null)
						{
							ReelEngine.DefaultGame.GameComponents.IconDescr icon_info = substituteIconItem.IconDescr;
							// A long icon is found by dividing the draw id by 100: a draw id of
							// 300 gives icon index 3. A normal icon counts as length 1.
							ReelEngine.DefaultGame.GameComponents.IconDescr long_icon_info = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
							int long_icon_length = long_icon_info == null ? 1 : long_icon_info.Length;
							int icon_length = icon_info.Length;
							// The source entity, whose position the new entity copies, comes from
							// the animation helper only when the long icon is no longer than the
							// substitute, partial substitution is off, and hiding is on. In every
							// other case it is the stopped entity at the cell.
							Entity beforeSubstituteStoppedEntity = (long_icon_length <= icon_length && !_allowPartialSubstitution && _hideBeforeAnimation) ?
								IconAnimationHelper.GetEntities(pos.GetValueOrDefault()).FirstOrDefault() :
								ReelEngine.GetStopedEntities(r, l).FirstOrDefault();
							substitutedEntities.Add(beforeSubstituteStoppedEntity);
							var entityPosition = beforeSubstituteStoppedEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
							// A substitute longer than the covered icon uses one segment per
							// position. With icon index 300, the third position (i = 2) draws 302.
							drawId = long_icon_length >= icon_length ? icon_info.IconIndex : icon_info.IconIndex + i;

							List<AbstractAction> innerActions = new List<AbstractAction>();
							var entity = ReelEngine.CreateEntity(r, l, drawId, symbolGroup.Type);
							List<Node> substituteNodes = _iconModel.GetAnimIcon(drawId);
							// The new entity is positioned and made invisible before it is
							// registered, so it is not shown before its animation or reveal step.
							innerActions.Add(new FuncIntervalAction(() => entity.AddComponent("Position", entityPosition), true));
							innerActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", false), true));
							innerActions.Add(new FuncIntervalAction(() => entity.Register(), true));

							// The animated path runs only if at least one animation node for the
							// draw id defines the substitute state.
							if (substituteNodes != null && substituteNodes.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null))
							{
								if (_hideBeforeAnimation) {
									List<AbstractAction> hideActions = new List<AbstractAction>();
									foreach (var hiddedEntity in hideableEntities)
									{
										if (hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == r && hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("LineIndex")) == l)
										{
											// Hidden entities are also added to
											// substitutedEntities, so the group's cleanup step can
											// unregister them.
											hideActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false), true));
											substitutedEntities.Add(hiddedEntity);
										}
									}
									innerActions.Add(new ParallelAction(hideActions));
								}
								innerActions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(entity, substituteStateName), false));
								innerActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true), true));
								// The wait is as long as the entity's animation in that state, so
								// StopAnimation runs after it has played.
								innerActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(entity, substituteStateName)));
								innerActions.Add(new FuncIntervalAction(() => ReelEngine.StopAnimation(entity, substituteStateName), true));
								// Sound actions go into the position-level list, so they run in
								// parallel with the substitution sequences, not after them.
								ProcessSubstitudeSymbolSounds(substituteActions, drawId);
							}
							else
							{
								if (_hideBeforeAnimation)
								{ 
									List<AbstractAction> hideActions = new List<AbstractAction>();
									foreach (var hiddedEntity in hideableEntities)
									{
										if (hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == r && hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("LineIndex")) == l)
										{
											hideActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false), true));
											substitutedEntities.Add(hiddedEntity);
										}
									}
									innerActions.Add(new ParallelAction(hideActions));
								}
								// Without the substitute state, the entity is shown at once after
								// the optional hide, with no timed animation.
								innerActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true), true));
							}

							innerActions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
							substituteActions.Add(new SequenceAction(innerActions));
						}
					}

					// Unregistering happens only after all parallel substitutions finish. When
					// hiding is on, the replaced entities stay registered but invisible.
					listAction.Add(new SequenceAction(
						PreSubstituteAction(symbolGroup),
						new ParallelAction(substituteActions),
						new FuncIntervalAction(() =>
						{    // not hide before animation mean unregister spin-up entity during substitude animation
							if (!_hideBeforeAnimation)
							{
								substitutedEntities.ForEach(e => e.Unregister());
							}
						}, true)
					));
				}
				// The groups run in parallel, and the call returns an empty action when there are
				// no groups.
				return new ParallelAction(listAction);
			}
			return new EmptyIntervalAction();
		}
	}
}
