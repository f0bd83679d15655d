/*
 * Swaps and animates reel icons for a slot game's free-spin round named "freeRespin" by hooking
 * steps into the enter actions of seven states of the game state machine. Every step reads the
 * state machine's CurrentResponse when it runs and checks its free-spin info, special symbol
 * groups and view reels before acting. Some steps change entity components or the response at
 * once. Others return parallel or sequenced actions that do their work when played. Ids 16 and 36
 * are swapped in both the response grid and the reel entities at different states, so the states
 * must be entered in order: ViewReels is rewritten from 16 to 36 before acceleration completes,
 * and entities shown as 36 go back to 16 at Stop when the round finishes.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

using Pulse.Entities;
using Pulse.Scene;

using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Keeps no per-spin state of its own; each hooked method reads everything from the services
    /// resolved in the constructor and the current response.
    /// </summary>
    class Game117ResponsePreprocessor
    {
		/// <summary>
		/// Supplies the reel grid size, component indices and the entities at each cell for every
		/// method below.
		/// </summary>
		protected readonly ReelsEngine _reelEngine;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly IIconsSoundModel _iconsSoundModel;
		protected readonly ServiceContainer _container;

		public Game117ResponsePreprocessor(ServiceContainer container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			// The explicit cast throws InvalidCastException if the provider's engine is not a
			// ReelsEngine.
			_reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

			// Each hook wraps the state's existing enter action in a SequenceAction, using an
			// EmptyIntervalAction when there is none, and puts the call in a lambda so it only
			// runs when the action is played. For this and the next three states the game step
			// comes first.
			this._gameStateMachine.Accelerate.EnterAction = new SequenceAction(
				new LazyAction(() => ChangeRespinRound()),
				_gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction()
			);

			this._gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
				new LazyAction(() => PreprocessResponse()),
				_gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction()
			);

			this._gameStateMachine.Stop.EnterAction = new SequenceAction(
				new LazyAction(() => RemoveLongIconsONFreeSpinsFinished()),
				_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction()
			);

			this._gameStateMachine.Animation.EnterAction = new SequenceAction(
				new LazyAction(() => ChangeIconsForStartFS()),
				_gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction()
			);

			// From here on the game step is placed after the state's existing enter action instead
			// of before it.
			this._gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
				_gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(),
				new LazyAction(() => ApplyBlankIconsOnStartFS())
			);

			this._gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
				_gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction(),
				new LazyAction(() => ChangeRespinRoundBlankIcons())
			);

			this._gameStateMachine.FreeSpinsCompletion.EnterAction = new SequenceAction(
				_gameStateMachine.FreeSpinsCompletion.EnterAction ?? new EmptyIntervalAction(),
				new LazyAction(() => ApplyBlankIconsOnStartFSRecovery())
			);

		}

		/// <summary>
		/// After free spins complete on a restored "freeRespin" round that is not just starting,
		/// queues one action per stopped entity showing 16, turning it into 36 and flagging it as
		/// single-spinning.
		/// </summary>
		private AbstractAction ApplyBlankIconsOnStartFSRecovery()
		{
			var defaultActionList = new List<AbstractAction>();
			// Seeding the list with an empty action keeps the ParallelAction non-empty when no
			// entity shows 16.
			defaultActionList.Add(new EmptyIntervalAction());

			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null 
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
				&& _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
			{
				for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
					{
						List<Entity> entities = _reelEngine.GetStopedEntities(reel, line);
						foreach (var entity in entities)
						{
							// The id is read when the action list is built; the change itself
							// happens only when the queued action plays.
							int currFinalIconId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
							if (currFinalIconId == 16)
							{
								defaultActionList.Add(
									new SequenceAction(
										new FuncIntervalAction(() =>
										{
											// Each component is added if missing and overwritten
											// otherwise, so the step works whether or not the
											// entity already carries it.
											if (!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
												entity.AddComponent<int>("DrawableIndex", 36);
											else
												entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 36);

											if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
												entity.AddComponent<bool>("SingleSpinningIndex", true);
											else
												entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), true);
										}, true)
									)
								);
							}
						}
					}
				}

				return new ParallelAction(defaultActionList);
			}

			return new EmptyIntervalAction();

		}


		/// <summary>
		/// When free spins start, turns every stopped cell not listed in a "SymbolPrice" group into
		/// 36, and where a cell showed 201 also sets the entity above that reel to 16.
		/// </summary>
		private AbstractAction ApplyBlankIconsOnStartFS()
		{
			List<int> freeSpinsSymbolPositions;
			List<AbstractAction> defaultActionList;
			List<SpecialSymbolGroup> symbolCountSpecGroups;

			// Only "groupSwitched" and "started" get past this gate, but the stricter check below
			// only does work for "started", so "groupSwitched" ends with an empty action.
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") )
			{
				return new EmptyIntervalAction();
			}

			freeSpinsSymbolPositions = new List<int>();
			defaultActionList = new List<AbstractAction>();

			symbolCountSpecGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList() ?? new List<SpecialSymbolGroup>();
			foreach (var group in symbolCountSpecGroups)
			{
				foreach (var current in group.Positions)
				{
					// A null position becomes 0, so it shields cell 0 from blanking.
					int currentItem = current.GetValueOrDefault();
					freeSpinsSymbolPositions.Add(currentItem);
				}
			}

			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
				&& _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
			{
				for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
					{
						int finalPos = _reelEngine.GetPosition(reel, line);
						List<Entity> entities = _reelEngine.GetStopedEntities(reel, line);
						foreach (var entity in entities)
						{
							// Cells holding price symbols keep their icons; all other cells are
							// queued for change.
							if (entity != null && !freeSpinsSymbolPositions.Contains(finalPos))
							{
								int currFinalIconId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
								if (currFinalIconId == 201)
								{
									// Line -1 is taken as the slot just above the visible lines of
									// this reel; only its first stopped entity is changed.
									var topEntity = _reelEngine.GetStopedEntities(reel, -1).FirstOrDefault();

									defaultActionList.Add(
										  new SequenceAction(
											new FuncIntervalAction(() =>
											{
												if (!topEntity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
													topEntity.AddComponent<int>("DrawableIndex", 16);
												else
													topEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 16);



												if (!topEntity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
													topEntity.AddComponent<bool>("SingleSpinningIndex", true);
												else
													topEntity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), true);
											  }, true
											)
										  )
									);
								}
								// Added for every non-price cell, including those that also queued
								// the top-entity change above.
								defaultActionList.Add(
									  new SequenceAction(
										new FuncIntervalAction(() =>
										{
											if (!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
												entity.AddComponent<int>("DrawableIndex", 36);
											else
												entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 36);



											if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
												entity.AddComponent<bool>("SingleSpinningIndex", true);
											else
												entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), true);
										}, true
										  )
									  )
								);
							}
						}
					}
				}
				return new ParallelAction(defaultActionList);
			}
			return new EmptyIntervalAction();
		}

		/// <summary>
		/// On a "freeRespin" start, plays the respin icon animation at every position of the first
		/// "HoldPositions" group at once.
		/// </summary>
		private AbstractIntervalAction ChangeIconsForStartFS()
		{
			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
				&& _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
			{
				SpecialSymbolGroup firstHoldSpecGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions")?.ToList()?.FirstOrDefault();
				if (firstHoldSpecGroup != null)
				{
					var listOfDefaultActions = new List<AbstractIntervalAction>();

					foreach (var position in firstHoldSpecGroup.Positions)
					{
						// Passing null for the next groups makes the animation skip its text
						// update, so only the animation and sound play.
						listOfDefaultActions.Add(GenerateAnimRespinIconsAbstractAction(position, firstHoldSpecGroup, null));
					}

					return new ParallelIntervalAction(listOfDefaultActions);
				}
			}

			return new EmptyIntervalAction();

		}

		/// <summary>
		/// On "groupSwitched", immediately replaces the icon node of every cell not listed in a
		/// "Next_SymbolPrice" group with the first "icon_36" node; the returned action is always
		/// empty.
		/// </summary>
		private AbstractAction ChangeRespinRoundBlankIcons()
		{
			List<int> nextFreeSpinsSymbolPositions;
			List<SpecialSymbolGroup> nextSymbolCountSpecGroups;

			// Here FreeSpinsInfo is read without a null check, unlike the combined check below,
			// which repeats this event test.
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
			{
				return new EmptyIntervalAction();
			}

			nextFreeSpinsSymbolPositions = new List<int>();

			nextSymbolCountSpecGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Next_SymbolPrice")?.ToList() ?? new List<SpecialSymbolGroup>();
			foreach (var group in nextSymbolCountSpecGroups)
			{
				foreach (var current in group.Positions)
				{
					int currentItem = current.GetValueOrDefault();
					nextFreeSpinsSymbolPositions.Add(currentItem);
				}
			}

			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
				&& _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched")
			{
				for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
					{
						int finalPos = _reelEngine.GetPosition(reel, line);
						// Only the first entity at the cell's final position is changed; a cell
						// with none, or one without an IconNode, is left alone.
						List<Entity> entities = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPos);
						Entity entity = entities.FirstOrDefault();
						if (entity != null && !nextFreeSpinsSymbolPositions.Contains(finalPos) &&
							entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
						{
							var drawId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            // Resolved again for each changed cell; the first node returned for
                            // "icon_36" is the one put in place.
                            var blankNode = (_container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>()
                                as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider)
                                .GetIconNodes("icon_36").FirstOrDefault();

							entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), blankNode);

							if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
								entity.AddComponent<bool>("SingleSpinningIndex", true);
							else
								entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), true);

							// DrawableIndex is set after the node swap so the entity's id matches
							// the new node.
							entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 36);

						}
					}
				}
				return new EmptyIntervalAction();
			}

			return new EmptyIntervalAction();
		}

		/// <summary>
		/// At Stop, once a "freeRespin" round reports "finished", sets DrawableIndex back to 16 on
		/// entities whose response cell is 36, undoing the swap from PreprocessResponse.
		/// </summary>
		private AbstractAction RemoveLongIconsONFreeSpinsFinished()
		{
			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
			{
				for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
					{
						// The event test sits inside the loop, so for other events the grid is
						// still scanned but nothing changes.
						if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 36 && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "finished")
						{
							int finalPos = _reelEngine.GetPosition(reel, line);
							List<Entity> entities = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPos);
							var entity = entities.FirstOrDefault();

							// A cell with no entity ends the whole scan, leaving later cells
							// unchanged.
							if (entity == null)
								return new EmptyIntervalAction();

							if (entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
							{
								entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 16);
							}

						}
					}
				}
			}

			return new EmptyIntervalAction();
		}

		/// <summary>
		/// Before acceleration completes, rewrites the response's own ViewReels from 16 to 36 on
		/// any "freeRespin" spin that is not the start, so every later state sees 36 there.
		/// </summary>
		private AbstractAction PreprocessResponse()
		{
			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
				&& _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
			{
				for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
					{
						if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 16)
							_gameStateMachine.CurrentResponse.ViewReels[reel][line] = 36;
					}
				}
			}

			return new EmptyIntervalAction();
		}

		/// <summary>
		/// As reels accelerate, turns cells showing 12 into 32 while the round is not finished,
		/// then, if next-round hold and respin groups are present, moves them into the current
		/// groups and animates the next price symbols.
		/// </summary>
		private AbstractAction ChangeRespinRound()
		{
			if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null
				&& _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
			{
				for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
					{
						// For example, with a response cell of 12 and event "groupSwitched", the
						// entity at that cell gets DrawableIndex 32 and the single-spinning flag.
						if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 12 && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "finished")
						{
							int finalPos = _reelEngine.GetPosition(reel, line);
							List<Entity> entities = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPos);
							var entity = entities.FirstOrDefault();

							// Returning here also skips the group handling below for this spin.
							if(entity == null)
								return new EmptyIntervalAction();

							if (entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
							{
								if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
									entity.AddComponent<bool>("SingleSpinningIndex", true);
								else
									entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), true);

								entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 32);
							}
						}
					}
				}
			}

			// This part runs whether or not the free-spin check above passed.
			var respinSpecGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions")?.ToList()?.FirstOrDefault();
			var endRespinSpecGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "RespinPositions")?.ToList()?.FirstOrDefault();

			var nextRespinSpecGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Next_HoldPositions")?.ToList()?.FirstOrDefault();
			var nextRespinFinalSpecGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Next_RespinPositions")?.ToList()?.FirstOrDefault();

			// Both next groups must exist; the current groups are then assumed to exist as well.
			if (nextRespinSpecGroup != null && nextRespinFinalSpecGroup != null)
			{
				var listOfDefaultActions = new List<AbstractIntervalAction>();
				// The response's current groups take over the next round's positions, so later
				// reads of "HoldPositions" and "RespinPositions" see the new layout.
				respinSpecGroup.Positions = nextRespinSpecGroup.Positions;
				endRespinSpecGroup.Positions = nextRespinFinalSpecGroup.Positions;

				var symbolCountSpecGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList();
				var nextsSymbolCountSpecGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Next_SymbolPrice")?.ToList();

				foreach (var group in nextsSymbolCountSpecGroups)
				{
					foreach (var current in group.Positions)
					{
						// The full next-group list is passed so each animation can look up its own
						// win value for the text update.
						listOfDefaultActions.Add(GenerateAnimRespinIconsAbstractAction(current, group, nextsSymbolCountSpecGroups));
					}

				}
				return new ParallelIntervalAction(listOfDefaultActions);
			}

			return new EmptyIntervalAction();
		}

		/// <summary>
		/// Builds a timed sequence for one grid position: start the text and icon animation with
		/// sound, wait for the text start animation, optionally write the win text, wait for the
		/// text end animation, then reset everything.
		/// </summary>
		private AbstractIntervalAction GenerateAnimRespinIconsAbstractAction(Nullable<int> positionList, SpecialSymbolGroup group, List<SpecialSymbolGroup> nextSymbolCountSpecGroups)
		{
			int current = positionList.GetValueOrDefault();
			int reelPos = (int)(current % _reelEngine.ReelConfig.ReelCount);
			int linePos = (int)(current / _reelEngine.ReelConfig.ReelCount);
			Index componentIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

			var targetEntity = _reelEngine.GetStopedEntities(reelPos, linePos).FirstOrDefault();
			// Both durations and the icon id are taken once, when the sequence is built, not when
			// it plays.
			var startAnimationDuration = ((targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindById("text_anim")
				.StateMachine.FindStateById("start").EnterAction) as AbstractIntervalAction).Duration;
			var endAnimationDuration = ((targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindById("text_anim")
				.StateMachine.FindStateById("end").EnterAction) as AbstractIntervalAction).Duration;
			var drawId = targetEntity.Get<int>(componentIndex);

			return new SequenceIntervalAction(
				new FuncIntervalAction(() =>
				{
					var iconNode = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
					iconNode.FindById("text_anim").StateMachine.SendEvent(new ParamEvent<string>("start"));

					_reelEngine.StartAnimation(targetEntity, "anim");
                    // Stopping before playing restarts the icon sound if it is already playing.
                    _iconsSoundModel.GetIconSound(drawId).Stop("");
					_iconsSoundModel.GetIconSound(drawId).Play("");
				}, false),
				new EmptyIntervalAction(startAnimationDuration),
				   new FuncIntervalAction(() =>
				   {
					   var iconNode = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
					   List<BitmapTextNode> textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
					   // Text is only written for groups with no SubType and when next groups are
					   // given, so calls passing null skip this step.
					   if (textNodes != null && textNodes.Any() && group.SubType == null && nextSymbolCountSpecGroups != null)
					   {
						   foreach (var node in textNodes)
						   {
							   // Matches on the group's first position, not on the current one, so
							   // every position of a group shows the same value, taken from the
							   // first group in the list that shares that first position.
							   string inputText = Format(nextSymbolCountSpecGroups.Where(p => p.Positions.FirstOrDefault() == group.Positions.FirstOrDefault()).ToList().FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 3);
							   // Format leaves fragments such as "12. " for a whole thousands
							   // value; these replacements drop them, turning "12. " plus a suffix
							   // into "12" followed directly by the suffix.
							   string fString = inputText.Replace(".0 ", "");
							   fString = fString.Replace(".00 ", "");
							   fString = fString.Replace(".000 ", "");
							   fString = fString.Replace(". ", "");
							   node.Text = fString;
						   }
					   }

				   }, false),
				new EmptyIntervalAction(endAnimationDuration),
				new FuncIntervalAction(() =>
				{
					_reelEngine.StopAnimation(targetEntity, "anim");
					_iconsSoundModel.GetIconSound(drawId).Stop("");

					var iconNode = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));

					iconNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
					iconNode.FindById("text_anim").StateMachine.SendEvent(new ParamEvent<string>("default_animTxt"));
				}, false)
			);
		}

		/// <summary>
		/// Shortens a number to about the given count of significant digits, inserting a decimal
		/// point or commas and picking a suffix character by how many times the value divides by
		/// 1000.
		/// </summary>
		private string Format(double value, int digits)
		{
			bool showRest = true;
			bool addx = true;
			double originalValue = value;
			// Indexed by the thousands count left in zeroes; index 0 is used for values under
			// 1000.
			string valueName = "0KMBtqQsSondUDTACEFONvc";
			int zeroes = 0;

			// Values below 10^digits get no suffix and keep only their integer digits; for
			// example, 250.5 with 3 digits returns "250".
			if (value < Math.Pow(10, digits))
			{
				showRest = false;
				addx = false;
				// Sets digits to the length of the integer part, so the substring below cuts off
				// any decimals.
				digits = ((int)value).ToString().ToCharArray().Count();
			}

			// For example, 12345 becomes 12.345 with zeroes 1.
			while (value >= 1000)
			{
				value /= 1000;
				zeroes++;
			}

			// Brings the raw value down to at most digits integer digits to supply them as text:
			// 12345 becomes 123.45.
			while (originalValue > Math.Pow(10, digits))
			{
				originalValue = originalValue / 10;
			}

			// The first digits characters of the scaled value: "123" for 12345.
			var valueString = originalValue.ToString().Substring(0, digits);
			value = Math.Floor(value);
			int charCount = value.ToString().ToCharArray().Count();
			int rest;
			// For 12345, digits is 3 and charCount is 2, so rest is 1 and zeroes stays 1; when the
			// difference is a multiple of 3, as for 123456, no point is added and the digits stand
			// alone.
			if ((digits - charCount) % 3 != 0)
			{
				rest = ((digits - charCount) / 3) + 1;
				zeroes = zeroes - rest + 1;
			}
			else
			{
				addx = false;
				rest = ((digits - charCount) / 3);
				zeroes = zeroes - rest;
			}

			for (int i = 0; i < rest; i++)
			{
				int pos = (4 * i) + charCount;
				// Only the last insertion becomes the decimal point when addx is set; earlier ones
				// are commas.
				if (i == rest - 1 && addx)
				{
					valueString = valueString.Insert(pos, ".");

					// A trailing zero is removed by adding a space and deleting "0 ": "12.0"
					// becomes "12.", and 1000 gives "1.00", which becomes "1.0".
					if (valueString.ToCharArray().Last() == '0')
					{
						valueString = valueString + " ";
						valueString = valueString.Replace("0 ", "");
					}
				}
				else
				{
					valueString = valueString.Insert(pos, ",");
				}
			}

			if (showRest)
			{
				// For 12345 this gives "12.3", a space and the suffix character at index 1.
				return valueString + " " + valueName[zeroes];
			}
			else
			{
				return valueString;
			}
		}
	}
}
