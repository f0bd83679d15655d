/*
 * Sets up an assembled character and a perk vessel in the scene from the special symbol groups of
 * the current spin response, and keeps that setup in step with the game state machine. The
 * constructor wraps several states' enter actions in sequences, so that the character and perk
 * actions run before each state's existing enter action. It also adds Entered handlers that change
 * the icon enumerator's ReplaceId. Each action method reads CurrentResponse when it is called and
 * picks a branch from IsFreeSpins and the free spins name and event. It returns interval actions
 * whose callbacks find nodes by id under the game node and send string events to their state
 * machines, with the filter and predicate methods at the end deciding which event each part
 * receives.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
	/// <summary>
	/// Holds only the services, the game node and two id lists. Every choice is made again from the
	/// current response each time an action method is called.
	/// </summary>
	internal class Game128MainCharController
	{
		/// <summary>
		/// Assigned with an as cast, so it is null when the engine provider returns any other
		/// engine type.
		/// </summary>
		protected readonly MultiSceneReelsEngine _reelEngine;
		private ServiceContainer _container;
		private GameStateMachine<ISpinResponse> _gameStateMachine;
		private Node _root;
		/// <summary>
		/// Assigned with an as cast in the constructor. The Entered handlers write its ReplaceId
		/// directly.
		/// </summary>
		private LongStoppingIconEnumerator _iconEnumerator;
		/// <summary>
		/// Node ids of the character's five part nodes. The monster branch of CharRecoveryAction
		/// resets each one to "default" and, when a LEGS group is present, sends "anim" to each.
		/// </summary>
		private List<string> _partIds = new List<string> { "LEFT_ARM", "RIGHT_ARM", "HEAD", "BODY", "LEGS" };
		/// <summary>
		/// Perk node ids under the vessel node. They are used only when monster free spins have
		/// finished, to hide every perk and blank its win text.
		/// </summary>
		private List<string> _perkIds = new List<string> { "perk_free", "perk_upgrade", "perk_wild", "perk_credits", "perk_mult" };

		/// <summary>
		/// The four services must already be registered in the container. The wrapping below must
		/// also happen before the state machine enters any of these states, or the extra actions
		/// are skipped for that entry.
		/// </summary>
		public Game128MainCharController(ServiceContainer container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_root = container.GetService<ISlotGame>().GameNode;
			_iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator as LongStoppingIconEnumerator;
			_reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;

			// The previous EnterAction is kept as the last step, so the state's own behaviour
			// still runs after the character and then the perk setup. The methods are passed as
			// delegates rather than called here, so no response is read while the object is
			// constructed.
			_gameStateMachine.Init.EnterAction = new SequenceAction(
				new LazyAction(CharRecoveryAction),
				new LazyAction(PerkRecoveryAction),
				_gameStateMachine.Init.EnterAction
				);

			// Resuming free spins only restores the character and vessel through
			// RecoverCharAction; perk texts are not set on this path.
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				new LazyAction(RecoverCharAction),
				_gameStateMachine.FreeSpinsRecovery.EnterAction
				);

			// Hides the character and vessel before the free spins popup, but only in the cases
			// HideCharAction allows.
			_gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
				new LazyAction(HideCharAction),
				_gameStateMachine.BeginFreeSpinsPopup.EnterAction
				);
			
			// EndScatter gets the same conditional hide as the begin popup.
			_gameStateMachine.EndScatter.EnterAction = new SequenceAction(
				new LazyAction(HideCharAction),
				_gameStateMachine.EndScatter.EnterAction
				);

			// Rebuying free spins rebuilds the character and perks exactly as Init does, and in
			// the same order.
			_gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
				new LazyAction(CharRecoveryAction),
				new LazyAction(PerkRecoveryAction),
				_gameStateMachine.ReBuyFreeSpinsPopup.EnterAction
				);

			// Sets ReplaceId to 6 only when the free spins name is exactly
			// "free_monster_upgraded"; for any other name the value it already had is left
			// unchanged.
			_gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
			{
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free_monster_upgraded")
				{
					_iconEnumerator.ReplaceId = 6;
				}
			};

			// Repeats the begin-popup rule on recovery, so a resumed "free_monster_upgraded"
			// session gets the same ReplaceId.
			_gameStateMachine.FreeSpinsRecovery.Entered += () =>
			{
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free_monster_upgraded")
				{
					_iconEnumerator.ReplaceId = 6;
				}
			};

			// Sets ReplaceId back to 12 at the end popup, whatever the free spins name.
			_gameStateMachine.EndFreeSpinsPopup.Entered += () =>
			{
				_iconEnumerator.ReplaceId = 12;
			};

		}

		/// <summary>
		/// Has two paths: monster free spins, or everything else. The part groups are copied to a
		/// list now. The recovery groups stay a lazy filter over the response's collection and are
		/// enumerated only when the callback runs.
		/// </summary>
		public AbstractAction CharRecoveryAction()
		{
			var groups = GetSpecGroups(_gameStateMachine.CurrentResponse).ToList();
			var recgroups = GetRecSpecGroups(_gameStateMachine.CurrentResponse);

			// Short-circuit evaluation means FreeSpinsInfo is read only when IsFreeSpins is true.
			// Contains is case-sensitive, so a name such as "free_monster_upgraded" takes this
			// branch.
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
			{
				// The pause between hiding and rebuilding: 1200 when the free spins event is
				// "finished", otherwise 0. For example, event "finished" gives hide, wait 1200,
				// then reset and show.
				int length = 0;
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
				{
					length = 1200;
				}
				return new SequenceAction(
					new FuncIntervalAction(() =>
					{
						// The event is checked again when the callback runs, so the hide depends
						// on the response current at that moment.
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
						{
							var chara = _root.FindById("character");
							chara.StateMachine.SendEvent(new ParamEvent<string>("hide"));
							var vessel = _root.FindById("vessel");
							foreach (var pert in _perkIds)
							{
								var parts = vessel.FindById(pert);
								// Perk nodes without a state machine are skipped for the event,
								// but their win text is still cleared.
								if (parts.StateMachine != null)
								{
									parts.StateMachine.SendEvent(new ParamEvent<string>("hide_perk"));
								}
								var win_txt = parts.FindAllById<BitmapTextNode>("win_txt");
								if (win_txt != null && win_txt.Any())
								{
									foreach (var hui in win_txt)
									{
										hui.Text = "";
									}
								}
							}

						}
					}, true),
					new EmptyIntervalAction(length),
					new FuncIntervalAction(() =>
					{
						// Every part goes back to "default" and the figure to "idle" first, so a
						// part that has no group in this response does not keep an old variant.
						var chara = _root.FindById("character");
						var char_pers = chara.FindById("character_pers");
						char_pers.StateMachine.SendEvent(new ParamEvent<string>("idle"));
						foreach (var name in _partIds)
						{
							var parts = chara.FindById(name);
							parts.StateMachine.SendEvent(new ParamEvent<string>("default"));
						}
						// Uses the spin's part groups only when there are no recovery groups and
						// the free spins have not finished. Otherwise the recovery groups are
						// used. When the event is "finished" and there are no recovery groups, the
						// loop below does nothing and only "show" is sent.
						if ((recgroups == null || recgroups.Count() == 0) && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"))
						{
							foreach (var group in groups)
							{
								// The group's Type is used directly as the node id, so it must
								// match one of the part ids.
								var node = _root.FindById(group.Type);
								// Conditions are tried in order and the first match wins. The
								// predicates look at BODY and HEAD groups anywhere in the
								// response. For example, LEFT_ARM/Mummy with a BODY/Vampire group
								// sends "little_Mummy", while LEFT_ARM/Vampire with a BODY/Mummy
								// group sends "Vampire_mummy". A BODY/Mummy group with a
								// HEAD/Frankenstein group sends "Mummy_big". A group matched by no
								// condition sends its SubType unchanged.
								if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedVampArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedBridArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedVampArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedBridArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Bride" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Bride" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Scarecrow" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Scarecrow_mummy"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if (group.Type == "BODY" && group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedFrankensteinArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_frankenstein"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
								else
									node.StateMachine.SendEvent(new ParamEvent<string>(group.SubType));
							}
							// A LEGS group in the spin groups makes every part play "anim" after
							// its variant is set.
							if (groups.Any(g => g.Type == "LEGS"))
							{
								foreach (var name in _partIds)
								{
									var parts = chara.FindById(name);
									parts.StateMachine.SendEvent(new ParamEvent<string>("anim"));
								}
							}
						}
						else
						{
							// The recovery groups select the same variants, but the predicates
							// still read the non-recovery BODY and HEAD groups, because
							// "BODY_recovery" never equals "BODY".
							foreach (var group in recgroups)
							{
								// Gets the node id by removing the suffix, for example
								// "RIGHT_ARM_recovery" becomes "RIGHT_ARM".
								var type = group.Type.Replace("_recovery", "");
								var node = _root.FindById(type);
								// Same ordered, first-match mapping as for the spin groups, keyed
								// on the stripped type.
								if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedVampArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedBridArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedVampArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedBridArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Bride" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Bride" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Scarecrow" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Scarecrow_mummy"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if (type == "BODY" && group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedFrankensteinArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_frankenstein"));
								else if ((type == "LEFT_ARM" || type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
								else
									node.StateMachine.SendEvent(new ParamEvent<string>(group.SubType));
							}
							// "show" is sent only on this recovery-groups path, after the parts
							// are set. The spin-groups path above sends no "show".
							chara.StateMachine.SendEvent(new ParamEvent<string>("show"));
						}
					}, true)
					);
			}
			else
			{
				// Outside monster free spins with no part groups, only "show" is sent. No part is
				// reset, so each part keeps whatever state it already had.
				if (groups == null || !groups.Any())
					return new SequenceAction(
						new FuncIntervalAction(() =>
						{
							var chara_1 = _root.FindById("character");
							chara_1.StateMachine.SendEvent(new ParamEvent<string>("show"));
						}, true)
						);
				else
					return new SequenceAction(
						new FuncIntervalAction(() =>
						{
							// Here "show" comes before the parts, and there is no reset to
							// "default" first.
							var chara = _root.FindById("character");
							chara.StateMachine.SendEvent(new ParamEvent<string>("show"));
							foreach (var group in groups)
							{
								var node = _root.FindById(group.Type);
								if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedVampArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedBridArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedVampArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedBridArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Frankenstein" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Bride" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Bride" && IsNeedScareArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Scarecrow" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Scarecrow_mummy"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
								else if (group.Type == "BODY" && group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedFrankensteinArms(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_frankenstein"));
								else if ((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse))
									node.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
								else
									node.StateMachine.SendEvent(new ParamEvent<string>(group.SubType));
							}
							// In this path a LEGS group sends "revived" to the figure node, not
							// "anim" to each part.
							if (groups.Any(g => g.Type == "LEGS"))
							{
								var resurect = chara.FindById("character_pers");
								resurect.StateMachine.SendEvent(new ParamEvent<string>("revived"));
							}
						}, true)
						);
			}
		}

		/// <summary>
		/// Each group's SubType is a perk node id, and its TotalJackPotWin becomes that perk's win
		/// text. "perk_free" is shown with "10" first and may be overwritten by a matching group.
		/// </summary>
		public AbstractAction PerkRecoveryAction()
		{
			var groups = GetPercGroups(_gameStateMachine.CurrentResponse);
			var recgroups = GetRecPercGroups(_gameStateMachine.CurrentResponse);
			// In the monster free spins branch the vessel gets no "show" event; the other two
			// branches send one.
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
			{
				return new SequenceAction(
					new FuncIntervalAction(() =>
					{
						var vessel = _root.FindById("vessel");
						// "perk_free" is looked up from the game node, not from under the vessel.
						var free = _root.FindById("perk_free");
						if (free.StateMachine != null)
							free.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
						var win_txt = free.FindAllById<BitmapTextNode>("win_txt");
						if (win_txt != null && win_txt.Any())
						{
							foreach (var hui in win_txt)
							{
								hui.Text = "10";
							}
						}
						// Same rule as for the character: spin perk groups only when there are no
						// recovery perk groups and the free spins have not finished. Otherwise the
						// recovery perk groups are used, and that set may be empty.
						if ((recgroups == null || recgroups.Count() == 0) && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"))
						{
							foreach (var group in groups)
							{
								// The node id comes from SubType, so a SubType that names no perk
								// node stops the loop at this lookup.
								var node = _root.FindById(group.SubType);
								if (node.StateMachine != null)
									node.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
								var win_txts = node.FindAllById<BitmapTextNode>("win_txt");
								if (win_txts != null && win_txts.Any())
								{
									foreach (var hui in win_txts)
									{
										// "perk_free" adds the base 10 to its value, so a
										// TotalJackPotWin of 5 shows "15". Any other perk shows
										// the raw value, so 3 shows "3".
										if (group.SubType == "perk_free")
											hui.Text = (10 + group.TotalJackPotWin).ToString();
										else
											hui.Text = group.TotalJackPotWin.ToString();
									}
								}
							}
						}
						else
						{
							// For recovery perk groups only the Type carries the suffix; the
							// SubType is used as the node id unchanged.
							foreach (var group in recgroups)
							{
								var node = _root.FindById(group.SubType);
								if (node.StateMachine != null)
									node.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
								var win_txts = node.FindAllById<BitmapTextNode>("win_txt");
								if (win_txts != null && win_txts.Any())
								{
									foreach (var hui in win_txts)
									{
										if (group.SubType == "perk_free")
											hui.Text = (10 + group.TotalJackPotWin).ToString();
										else
											hui.Text = group.TotalJackPotWin.ToString();
									}
								}
							}
						}
					}, true)
					);
			}
			else if (groups == null || !groups.Any())
				return new SequenceAction(
					new FuncIntervalAction(() =>
					{
						// With no perk groups the vessel is shown and only "perk_free" is set,
						// with the base text "10".
						var vessel = _root.FindById("vessel");
						vessel.StateMachine.SendEvent(new ParamEvent<string>("show"));
						var free = _root.FindById("perk_free");
						if (free.StateMachine != null)
							free.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
						var win_txt = free.FindAllById<BitmapTextNode>("win_txt");
						if (win_txt != null && win_txt.Any())
						{
							foreach (var hui in win_txt)
							{
								hui.Text = "10";
							}
						}
					}, true)
					);
			else
				return new SequenceAction(
					new FuncIntervalAction(() =>
					{
						// Shows the vessel and sets "perk_free" to "10", then applies each perk
						// group. A "perk_free" group overwrites that text with 10 plus its value.
						var vessel = _root.FindById("vessel");
						vessel.StateMachine.SendEvent(new ParamEvent<string>("show"));
						var free = _root.FindById("perk_free");
						if (free.StateMachine != null)
							free.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
						var win_txt = free.FindAllById<BitmapTextNode>("win_txt");
						if (win_txt != null && win_txt.Any())
						{
							foreach (var hui in win_txt)
							{
								hui.Text = "10";
							}
						}
						foreach (var group in groups)
						{
							var node = _root.FindById(group.SubType);
							if (node.StateMachine != null)
								node.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
							var win_txts = node.FindAllById<BitmapTextNode>("win_txt");
							if (win_txts != null && win_txts.Any())
							{
								foreach (var hui in win_txts)
								{
									if (group.SubType == "perk_free")
										hui.Text = (10 + group.TotalJackPotWin).ToString();
									else
										hui.Text = group.TotalJackPotWin.ToString();
								}
							}
						}
					}, true)
					);
		}

		/// <summary>
		/// Hides the character and vessel only when free spins have just "started" and the name
		/// lacks "monster". Every other case returns a zero-length action, so the wrapped enter
		/// action runs at once. For example, "free_monster_upgraded" with "started" hides nothing.
		/// </summary>
		public AbstractAction HideCharAction()
		{
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				return new EmptyIntervalAction(0);
			}
			else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
			{
				return new EmptyIntervalAction(0);
			}
			else return new SequenceAction(
				new FuncIntervalAction(() =>
				{
					var chara = _root.FindById("character");
					chara.StateMachine.SendEvent(new ParamEvent<string>("hide"));
					var vessel = _root.FindById("vessel");
					vessel.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}, true)
				);
		}

		/// <summary>
		/// Sends "recovery" to the character and vessel only for free spins whose name lacks
		/// "monster"; outside free spins it returns a zero-length action.
		/// </summary>
		public AbstractAction RecoverCharAction()
		{
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
			{
				return new EmptyIntervalAction(0);
			}
			else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
			{
				return new EmptyIntervalAction(0);
			}
			else return new SequenceAction(
				new FuncIntervalAction(() =>
				{
					var chara = _root.FindById("character");
					chara.StateMachine.SendEvent(new ParamEvent<string>("recovery"));
					var vessel = _root.FindById("vessel");
					vessel.StateMachine.SendEvent(new ParamEvent<string>("recovery"));
				}, true)
				);
		}

		/// <summary>
		/// A null response or a null group collection gives an empty sequence. Otherwise the result
		/// is a lazy filter keeping only the five part types, and it is evaluated each time it is
		/// enumerated.
		/// </summary>
		public IEnumerable<SpecialSymbolGroup> GetSpecGroups(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? Enumerable.Empty<SpecialSymbolGroup>()
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && (s.Type == "HEAD" || s.Type == "LEFT_ARM" || s.Type == "RIGHT_ARM" || s.Type == "BODY" || s.Type == "LEGS"));

		/// <summary>
		/// Same filter with the "_recovery" suffix on each part type. The caller removes the suffix
		/// to get the node id.
		/// </summary>
		public IEnumerable<SpecialSymbolGroup> GetRecSpecGroups(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? Enumerable.Empty<SpecialSymbolGroup>()
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && (s.Type == "HEAD_recovery" || s.Type == "LEFT_ARM_recovery" || s.Type == "RIGHT_ARM_recovery" || s.Type == "BODY_recovery" || s.Type == "LEGS_recovery"));

		/// <summary>
		/// Keeps only groups of Type "AvailablePerks". Each such group names one perk in its
		/// SubType.
		/// </summary>
		public IEnumerable<SpecialSymbolGroup> GetPercGroups(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? Enumerable.Empty<SpecialSymbolGroup>()

			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "AvailablePerks");

		/// <summary>
		/// Recovery form of the perk filter, keeping only groups of Type "AvailablePerks_recovery".
		/// </summary>
		public IEnumerable<SpecialSymbolGroup> GetRecPercGroups(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? Enumerable.Empty<SpecialSymbolGroup>()

			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "AvailablePerks_recovery");

		/// <summary>
		/// True when at least one group in the response has Type "BODY" and SubType "Vampire". A
		/// null response or collection gives false. The arm mapping uses this to choose the
		/// "little_" variants.
		/// </summary>
		public bool IsNeedVampArms(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? false
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Vampire").Count() != 0;

		/// <summary>
		/// Same check for a BODY group with SubType "Bride".
		/// </summary>
		public bool IsNeedBridArms(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? false
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Bride").Count() != 0;

		/// <summary>
		/// Same check for a BODY group with SubType "Mummy"; it leads to the "_double" and "_mummy"
		/// arm variants.
		/// </summary>
		public bool IsNeedMummyArms(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? false
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Mummy").Count() != 0;

		/// <summary>
		/// Same check for a BODY group with SubType "Scarecrow".
		/// </summary>
		public bool IsNeedScareArms(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? false
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Scarecrow").Count() != 0;

		/// <summary>
		/// Same check for a BODY group with SubType "Frankenstein"; it leads to
		/// "Mummy_frankenstein" for Mummy arms.
		/// </summary>
		public bool IsNeedFrankensteinArms(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? false
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Frankenstein").Count() != 0;

		/// <summary>
		/// Unlike the others, this checks HEAD groups: true when any HEAD group has SubType "Mummy"
		/// or "Frankenstein". A Mummy body or Mummy arm then takes "Mummy_big" if no earlier
		/// condition matched.
		/// </summary>
		public bool IsNeedBigMummyBody(ISpinResponse response) =>
			response == null || response.SpecialSymbolGroups == null ? false
			: response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "HEAD" && (s.SubType == "Mummy" || s.SubType == "Frankenstein")).Count() != 0;
	}
}
