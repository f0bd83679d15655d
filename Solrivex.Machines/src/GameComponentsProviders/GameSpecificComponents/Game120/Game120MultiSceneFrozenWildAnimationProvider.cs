/*
 * Extends a multi-scene frozen wild animation provider for one game. It hooks into the game state
 * machine's free-spins states and builds action sequences that freeze, transform and finally
 * remove marker entities on the reels. Two lists kept across spins record frozen and upgraded
 * positions. PreprocessResponse rewrites each incoming response's ViewReels from those lists, and
 * PreFrozenAntionFC adds to them while it builds the freezing animations. WildAction and the exit
 * of the end-free-spins popup both remove the marked entities and clear the lists, and
 * Deinitialize unsubscribes the two handlers that AttachActionsToGameStateMachine adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Numerics;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions.Infra;
using reelengine.pcl.EntitySystems;
using Vector2D = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    public class Game120MultiSceneFrozenWildAnimationProvider : MultiSceneFrozenWildAnimationProvider
    {
        /// <summary>
        /// Hides the inherited Log with a logger named "Game120", which the stop steps of the
        /// animation sequences write to.
        /// </summary>
        private new static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game120");

        /// <summary>
        /// Flat reel positions that have been upgraded. PreprocessResponse writes 17 rather than 16
        /// into these cells, and PreFrozenAntionFC picks DefaultSymbol.Frozen_OrbWild for them; the
        /// list is cleared only by OnEndFSExitedEvent or a dispose in WildAction.
        /// </summary>
        private List<int> _upgradedPositions;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Flat positions for which PreFrozenAntionFC created a frozen marker entity;
        /// PreprocessResponse reads them on every spin.
        /// </summary>
        private List<int> _frozenPositions;
        private Node _root;

        private InGameShopController _inGameShop;
        protected Game120SelectiveJackPotPopupProvider _jackPotPopupProvider;

        /// <summary>
        /// Passes the optional parameters unchanged to the base, starts both position lists empty,
        /// and resolves the shop controller, game root node, regular-spins sound model and jackpot
        /// popup provider from the same container.
        /// </summary>
        public Game120MultiSceneFrozenWildAnimationProvider(
            ServiceContainer container,
            List<int> drawableAnimationIndexes,
            string marker = "FrozenWild",
            bool animateIcon = true,
            int preFrozenActionDuration = 0,
            string iconShowState = "anim",
            bool pauseBgSound = false) :
            base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState, pauseBgSound)
        {
            _upgradedPositions = new List<int>();
            _frozenPositions = new List<int>();

            _inGameShop = container.GetService<InGameShopController>();
            _root = container.GetService<ISlotGame>().GameNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _jackPotPopupProvider = container.GetService<Game120SelectiveJackPotPopupProvider>();
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later additions and Clear
        /// calls.
        /// </summary>
        public List<int> GetFrozenPositions()
        {
            return _frozenPositions;
        }

        /// <summary>
        /// LazyAction defers building each sequence until the state runs, so CurrentResponse is the
        /// response current at that moment, not at attach time. A null existing EnterAction is
        /// replaced by an empty interval action so every SequenceAction gets two valid parts.
        /// </summary>
        protected override void AttachActionsToGameStateMachine()
        {
            _gameStateMachine.EndFreeSpinsPopup.Exited += OnEndFSExitedEvent;
            _gameStateMachine.WaitAccelerationComplete.Entered += PreprocessResponse;

            //Событие показа замороженных символов из предыдущих фрешпинов
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => PreFrozenAntionFC(_gameStateMachine.CurrentResponse, true)),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());

            //Событие показа замороженных символов из-предыдущих фрешпинов
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(() => new SequenceAction(
					PreFrozenAntionFC(_gameStateMachine.CurrentResponse, false),
					ShowJackpotPopup(),
                    WildAction(_gameStateMachine.CurrentResponse, _animateIcon))),
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction());

            // Unlike the two states above, the existing end-free-spins action runs first, and the
            // jackpot popup here is built without the "started" check that ShowJackpotPopup
            // applies.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => new SequenceAction(
					PreFrozenAntionFC(_gameStateMachine.CurrentResponse, false),
					_jackPotPopupProvider.GetController().BuildOnStopPopupAction(_gameStateMachine.CurrentResponse),
                    WildAction(_gameStateMachine.CurrentResponse, _animateIcon))));
        }

        /// <summary>
        /// Removes every entity carrying the marker and clears both lists, so the next free-spins
        /// session starts with no frozen cells.
        /// </summary>
        private void OnEndFSExitedEvent()
        {
            _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, _marker);
            _upgradedPositions.Clear();
            _frozenPositions.Clear();
        }

        /// <summary>
        /// A null FreeSpinsInfo compares unequal to "started", so the popup is still built in that
        /// case; only the spin whose event is "started" gets an empty action.
        /// </summary>
        private AbstractAction ShowJackpotPopup()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                return _jackPotPopupProvider.GetController().BuildOnStopPopupAction(_gameStateMachine.CurrentResponse);
            else
                return new EmptyIntervalAction();
        }

        /// <summary>
        /// Runs on entering WaitAccelerationComplete and mutates CurrentResponse.ViewReels in
        /// place, so frozen cells keep showing their frozen values when the reels stop.
        /// </summary>
        private void PreprocessResponse()
        {
            if (this._gameStateMachine.CurrentResponse == null || this._gameStateMachine.CurrentResponse.ViewReels == null)
                return;

            if (_frozenPositions.Count != 0)
            {
                foreach (var FP in _frozenPositions)
                {
                    int reel = (int)(FP % _reelEngine.ReelConfig.ReelCount);
                    int line = (int)(FP / _reelEngine.ReelConfig.ReelCount);
                    // Cells already holding one of the listed symbols keep them; any other symbol
                    // in a frozen cell is overwritten.
                    if (this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int) DefaultSymbol.WILD
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int) Symbol.HourGlasses1x
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int) Symbol.HourGlasses2x
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int)Symbol.HourGlasses3x
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int) Symbol.FreeSpins
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int)Symbol.Free2
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int)Symbol.Free3
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int)Symbol.Drag
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int)Symbol.Ouroboros               
                        && this._gameStateMachine.CurrentResponse.ViewReels[reel][line] != (int)Symbol.Fish)
                    {
                        if(_upgradedPositions.Contains(FP))
                            this._gameStateMachine.CurrentResponse.ViewReels[reel][line] = 17;
                        else
                            this._gameStateMachine.CurrentResponse.ViewReels[reel][line] = 16;
                    }
                }
            }

            // Returns unless at least one group has type "UpgradeSymbolByChance"; the
            // frozen-position rewrite above has already been applied either way.
            if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || (
                    this._gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                        g.Type == "UpgradeSymbolByChance")))
                return;

            var symbols = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.Where(g => g.Type == "UpgradeSymbolByChance");

            foreach (var symbol in symbols)
            {
                var positions = symbol.Positions;

                foreach (var position in positions)
                {
                    // A null position becomes 0 through GetValueOrDefault.
                    int pos = position.GetValueOrDefault();
                    int reel = this._reelEngine.GetReelByPosition(pos);
                    int line = this._reelEngine.GetLineByPosition(pos);

                    // Chance upgrades override whatever the cell holds, including the value
                    // written by the loop above, and each position is recorded in
                    // _upgradedPositions only once.
                    this._gameStateMachine.CurrentResponse.ViewReels[reel][line] = 17;

                    if (!_upgradedPositions.Contains(pos))
                    {
                        _upgradedPositions.Add(pos);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when GetSymbols returns a non-empty set and the current group is "Free3". With
        /// a group of sub type "Dispose", it plays the unfreezing animation on all marked entities
        /// in parallel, then removes them and clears both lists. Every other case returns an empty
        /// action.
        /// </summary>
        protected override AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            IEnumerable<SpecialSymbolGroup> symbols = GetSymbols(response);
			// Checks CurrentResponse rather than the response argument; every caller in this class
			// passes CurrentResponse.
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started")
				return new EmptyIntervalAction();

			var actions = new List<AbstractAction>();
            if (symbols != null && symbols.Any() && (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3"))
			{
                List<AbstractAction> freezingActions = new List<AbstractAction>();
				if (symbols.Any(v => v.SubType == "Dispose"))
				{
					// Looks up the marker's component index, then its filter, then the matching
					// entities. The backing array can hold null slots, which the loop skips.
					var comp = _reelEngine.EntityEngine.GetComponentIndex(_marker);
					var filter = _reelEngine.EntityEngine.GetFilterByIndex(comp);
					var entities = _reelEngine.EntityEngine.GetEntities(filter);

					var unfreezingActions = new List<AbstractAction>();

					foreach (var entity in entities.Array)
					{
						if (entity == null)
							continue;

						// Per entity: restart the defrost sound, start "unfreezing", wait for that
						// animation's own duration, then stop the sound.
						unfreezingActions.Add(new SequenceAction(
							new FuncIntervalAction(() =>
							{
								this._reelsSoundModel.GetSoundInstance("Defrosting_icons").Stop();
								this._reelsSoundModel.GetSoundInstance("Defrosting_icons").Play();
								this._reelEngine.StartAnimation(entity, "unfreezing");
							}, true),
							new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "unfreezing")),
							new FuncIntervalAction(() =>
							{
								this._reelsSoundModel.GetSoundInstance("Defrosting_icons").Stop();
							}, true)
						));
					}
					// Removal runs in a sequence after the parallel unfreezing, so the animations
					// play on entities that still exist.
					freezingActions.Add(new SequenceAction(
							new FuncIntervalAction(() =>
							{
								_reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, _marker);
								_upgradedPositions.Clear();
								_frozenPositions.Clear();
							}, true)
					));

					return new SequenceAction(
						new ParallelAction(unfreezingActions),
						new SequenceAction(freezingActions)
						);
				}

				else if (freezingActions.Any())
				{
					actions.Add(new EmptyIntervalAction());
					return new SequenceAction(
						new SequenceAction(actions),
						new ParallelAction(freezingActions));
				}
				else
				{
					return new EmptyIntervalAction();
				}
			}
            else
                return new EmptyIntervalAction();
        }

        /// <summary>
        /// Builds the freeze or transform animation for the current free spin. It returns an empty
        /// action on the "started" event, outside free spins, in groups "Free1" or "Free2", and
        /// when no upgrade-by-condition groups exist. For each distinct position from GetSymbols it
        /// picks an animation state and whether to create, transform or leave a frozen entity,
        /// updating both position lists while it builds. The result is an optional character "win"
        /// step, then every item action in parallel.
        /// </summary>
        protected AbstractAction PreFrozenAntionFC(
            ISpinResponse currentResponse, bool isRecovery)
        {
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started")
				return new EmptyIntervalAction();

			IEnumerable<SpecialSymbolGroup> dispose = GetSymbols(_gameStateMachine.CurrentResponse);


            var symbolsCond = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g =>
                g.Type == "UpgradeSymbolByCondition");
            var symbolsChance = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g =>
                g.Type == "UpgradeSymbolByChance");

			if(!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free1" 
				|| _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free2"
				|| symbolsCond == null))
				return new EmptyIntervalAction();

			else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                (!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "UpgradeSymbolByCondition")
                && dispose == null))
                return new EmptyIntervalAction();

            var positionsCond = symbolsCond?.SelectMany(s => s.Positions);
            var positionsChance = symbolsChance?.SelectMany(s => s.Positions);
            var positions = dispose?.SelectMany(s => s.Positions);

            // Reads the shop status and current page; modulesInfo is captured by the character
            // step built further down.
            var modulesInfo = _inGameShop.GetActualShopStatus();
            var page = _inGameShop.GetCurrentPage();
            // Level is capped at 4, so a module at level 6 counts as level 4.
            var level = modulesInfo.Modules[page].Level> 4 ? 4 : modulesInfo.Modules[page].Level;

            Node pers = _root.FindById<Node>("holder_pers" + page);

            List<AbstractAction> actions = new List<AbstractAction>();
            List<AbstractAction> freezingActions = new List<AbstractAction>();

			// Seeded with one empty action, so Count() > 1 below means at least one item action
			// was added.
			freezingActions.Add(new EmptyIntervalAction());

            int delay = 1800;
            // Tracks positions already handled, because the same position can appear in several
            // groups.
            List<int> list = new List<int>();

			foreach (var position in positions)
			{
				int pos = position.GetValueOrDefault();
				if (!list.Contains(pos))
				{
					list.Add(pos);

					var itemActions = new List<AbstractAction>();

					int reel = this._reelEngine.GetReelByPosition(pos);
					int line = this._reelEngine.GetLineByPosition(pos);
					// Uses the first stopped entity at the cell; a cell without one is skipped
					// before any list is changed.
					var entity = _reelEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault();
					if (entity == null)
						continue;

					var state = "";
					bool withFreezing = true;
					bool addFreezeEntity = false;
					// Takes SymbolId from the first group that contains the position; a null
					// SymbolId becomes 0.
					var index = dispose.ToList().Where(v => v.Positions.Contains(pos)).FirstOrDefault().SymbolId.GetValueOrDefault();

					// First condition upgrade of a cell: "transform" under a dispose, otherwise
					// "transform_with_freeze". Marking the cell upgraded sends later spins to the
					// else branch.
					if (!_upgradedPositions.Contains(pos) && positionsCond.Contains(pos))
					{
						if (dispose.Any(v => v.SubType == "Dispose"))
							state = "transform";
						else
							state = "transform_with_freeze";

						_upgradedPositions.Add(pos);
					}
					else
					{
						// Under a dispose, the cell gets no animation (state stays empty). A
						// chance-upgraded cell that is already frozen, or a SymbolId of 17 over a
						// view value of 16, transforms the existing frozen entity instead of
						// creating one. Anything else plays "freezing".
						if (dispose.Any(v => v.SubType == "Dispose"))
						{
							withFreezing = false;
						}
						else if ((positionsChance != null &&
							positionsChance.Contains(pos) && _frozenPositions.Contains(pos)) ||
							(index == 17 && _gameStateMachine.CurrentResponse.ViewReels != null && _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 16))
						{
							state = "transform_with_freeze";
							withFreezing = false;
							addFreezeEntity = true;
						}
						else
							state = "freezing";

					}

					// A SymbolId of 17 also marks the cell upgraded, which decides finalIndex just
					// below.
					if (!_upgradedPositions.Contains(pos) && index == 17)
						_upgradedPositions.Add(pos);

					int finalIndex;

					if (_upgradedPositions.Contains(pos))
						finalIndex = (int)DefaultSymbol.Frozen_OrbWild;
					else
						finalIndex = (int)DefaultSymbol.Frozen;

					// A new marker entity is created only when none exists at the cell with
					// finalIndex, so an already frozen cell with the same index adds no action.
					if (withFreezing)
					{
						if (state != "transform")
						{
							var curEnt = _reelEngine.GetEntity(reel, line, finalIndex, _marker, FrozenWildClientMarker);

							if (curEnt == null)
							{
								_frozenPositions.Add(pos);
								var newEntity = _reelEngine.CreateEntity(reel, line, finalIndex, _iconResourceProvider,
									_marker, FrozenWildClientMarker);

								var offset = _reelEngine.InternalConfig.ReelsOffset[reel];

								newEntity.AddComponent("Position",
									new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + offset.X,
										_reelEngine.ReelConfig.SymbolSize.Y * line + offset.Y));

								// Holds the stopped entity's last frame while the state animation
								// and freezing sound play, waits for its duration (100 when there
								// is no entity), and then stops it. After that it shows the new
								// entity with a static animation for 10 ms.
								itemActions.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
									{
										if (entity != null)
										{
											entity.AddComponent("KeepLastAnimationFrame", true);

											_reelEngine.StartAnimation(entity, state);
											this._reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, state);
										}

										this._reelsSoundModel.GetSoundInstance("Freezing_icons").Stop();
										this._reelsSoundModel.GetSoundInstance("Freezing_icons").Play();
									}, true),
									new EmptyIntervalAction(entity != null ? _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, state) : 100),
                                    new FuncIntervalAction(() =>
									{
										if (entity != null)
										{
											entity.RemoveComponent("KeepLastAnimationFrame");
											Log.Info("Stop animation 1 " + state + " " + pos);
											_reelEngine.StopAnimation(entity, state);
										}
                                        // The new entity is registered only inside this deferred
                                        // step, so it appears when the animation finishes rather
                                        // than when the action is built.
                                        newEntity.Register();
                                        newEntity.AddComponent("Visible", false);
                                        newEntity.AddComponent("ShowStaticAnimation", true);
                                        newEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), true);

										this._reelsSoundModel.GetSoundInstance("Freezing_icons").Stop();
										// Background sound is restarted only when the base was
										// configured with pauseBgSound.
										if (this._pauseBgSound)
										{
											this._slotSoundController.PlayBackgroundSound();
										}
									}, true),
                                    new EmptyIntervalAction(10),
                                    new FuncIntervalAction(() =>
                                    {
                                        newEntity.RemoveComponent("ShowStaticAnimation");
                                    }, true)
								));

								if(entity != null)
								{
									// Refreshes the entity cache for the stopped entity after its
									// freeze sequence.
									itemActions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
								}

								freezingActions.Add(new SequenceAction(itemActions));
							}
						}
						else
						{
							// The "transform" state animates the stopped entity itself, then sets
							// its DrawableIndex to 17 and swaps in a fresh icon node, returning
							// the old node to the provider.
							itemActions.Add(new FuncIntervalAction(() =>
							{
								if (entity != null)
								{
									_reelEngine.StartAnimation(entity, state);
									entity.AddComponent("Visible", true);
								}
							}, true));
							itemActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, state)));
							itemActions.Add(new FuncIntervalAction(() =>
							{
								if (entity != null)
								{
									Log.Info("Stop animation 2 " + state + " " + pos);
									_reelEngine.StopAnimation(entity, state);
									entity.RemoveComponent("DrawableIndex");
									entity.AddComponent("DrawableIndex", 17);
									var newIcon =_iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}")
											.FirstOrDefault();
									// Clears every "win_txt" text node on the new icon, so it
									// shows no leftover win text.
									var textNodes = newIcon.FindAllById<BitmapTextNode>("win_txt");

									if(textNodes != null && textNodes.Any())
									{
										foreach(var txt in textNodes)
										{
											txt.Text = "";
										}
									}

									var icon = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
									this._iconResourceProvider.ReturnIcon(new List<Node>() { icon });
									entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newIcon);
								}
							}, true));
							freezingActions.Add(new SequenceAction(itemActions));
						}
					}

					// Skipped during recovery. Because withFreezing was false for this case,
					// itemActions is still empty here and holds only the three transform steps for
					// the existing frozen entity, which end with DefaultSymbol.Frozen_OrbWild as
					// its drawable index.
					if (addFreezeEntity && !isRecovery)
					{
						var entityForTransform = _reelEngine.GetEntity(reel, line, (int)DefaultSymbol.Frozen, _marker, FrozenWildClientMarker);

						if (entityForTransform != null)
						{
							itemActions.Add(new FuncIntervalAction(() =>
							{
								if (entityForTransform != null)
								{
									_reelEngine.StartAnimation(entityForTransform, state);
									entityForTransform.AddComponent("Visible", true);
								}
							}, true));
							itemActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entityForTransform, state)));
							itemActions.Add(new FuncIntervalAction(() =>
							{
								if (entityForTransform != null)
								{
									Log.Info("Stop animation 3 " + state + " " + pos);
									_reelEngine.StopAnimation(entityForTransform, state);
									entityForTransform.RemoveComponent("DrawableIndex");
									entityForTransform.AddComponent("DrawableIndex", (int)DefaultSymbol.Frozen_OrbWild);
									var newIcon = _iconResourceProvider.GetIconNodes($"icon_{entityForTransform.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}")
											.FirstOrDefault();

									var icon = entityForTransform.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
									this._iconResourceProvider.ReturnIcon(new List<Node>() { icon });
									entityForTransform.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newIcon);
								}
							}, true));
							freezingActions.Add(new SequenceAction(itemActions));
						}
					}
				}
			}

            // The character step runs only when some item action was added and this is not a
            // recovery, and it is followed by the 1800 ms delay before the freezes play.
            if (freezingActions.Count() > 1 && !isRecovery)
            {
                actions.Add(new SequenceAction(
					new FuncIntervalAction(() =>
					{
							// On a shop "NewLevel" result with next modules present, it uses the
							// node for the current capped level of module 2 and falls back to the
							// next level's node when that node is missing. Otherwise it uses the
							// current level's node directly.
							if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
							{
								if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
								{
									var newLevel = modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level;
									var nextLevel = modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level;
									if (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newLevel) != null)
										_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newLevel).StateMachine.SendEvent(new ParamEvent<string>("win"));
									else
										_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + nextLevel).StateMachine.SendEvent(new ParamEvent<string>("win"));
								}
							}
							else
							{
								if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
								{
									var newLevel = modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level;
									_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newLevel).StateMachine.SendEvent(new ParamEvent<string>("win"));
								}
							}
						}, true),
						new EmptyIntervalAction(delay)));

            }

            // The item actions run together after a leading empty action.
            actions.Add(new EmptyIntervalAction());
            actions.Add(new ParallelAction(freezingActions));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Removes the two handlers added in AttachActionsToGameStateMachine before the base
        /// cleanup runs.
        /// </summary>
        protected override void Deinitialize()
        {
            _gameStateMachine.EndFreeSpinsPopup.Exited -= OnEndFSExitedEvent;
            _gameStateMachine.WaitAccelerationComplete.Entered -= PreprocessResponse;
            base.Deinitialize();
        }
    }
}
