/*
 * Forwards named string events to the state machines behind the dice page's sector views, with one
 * method per machine and event pair. Each call wraps the event name in a new ParamEvent<string>
 * and sends it through the StateMachine of one sector field: _sector_9,
 * _sector_9sectorPrizeStates, _sector_9sectorPrizeStatesprizeStates, _sector_9sectorColorStates,
 * _sector_14 or _sector_14sectorPrizeStates. Plain methods always log and pass the send to
 * ContextMarshaller.MarshalAsync with Game as the context. _Sync methods either log and go through
 * ContextMarshaller.Marshal, or, when marshal is false, send directly without logging.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
		public partial class DiceMainPageViewBase : Node
		{
		#region sector_9
		
		/// <summary>
		/// marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal. Passing
		/// false sends the event on the calling thread before the method returns. For example,
		/// sector_9_sector_change_start_Sync(false) delivers "sector_change_start" at once and
		/// writes no log line.
		/// </summary>
		public void sector_9_sector_change_start_Sync(bool marshal = true)
		{
				// The log line is written only on this marshalled branch. A direct send in the
				// else branch leaves no entry, so logs alone do not show every event the machine
				// received.
				if (marshal)
				{
					Log.Info("Sending event sector_9 sector_change_start");
					// The lambda reads the _sector_9 field when it runs, not when it is created.
					// If the field is replaced in between, the new object gets the event. A null
					// field is only dereferenced at that later point, inside the marshalled call.
					ContextMarshaller.Marshal(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
				}
				else
				{
					// Each call builds a new ParamEvent whose only payload is the event name. The
					// string literal alone tells this method apart from its siblings, so editing
					// it changes which event the machine receives.
					_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
				}
		}
		
		/// <summary>
		/// Fire-and-forget form with no marshal switch. It always logs and always goes through
		/// MarshalAsync. Nothing from MarshalAsync is passed back, so the caller cannot observe
		/// when the send happens.
		/// </summary>
		public void sector_9_sector_change_end()
		{
				Log.Info("Sending event sector_9 sector_change_end");
				// Uses the same Game context as the _Sync form. The two forms aim at one context
				// and differ only in calling MarshalAsync instead of Marshal.
				ContextMarshaller.MarshalAsync(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}
		
		/// <summary>
		/// Same shape as the other _Sync methods: the marshal flag picks between a logged,
		/// marshalled send and an unlogged direct send of "sector_change_end" to _sector_9.
		/// </summary>
		public void sector_9_sector_change_end_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9 sector_change_end");
					// The lambda closes over this, not over a copy of _sector_9, so the field's
					// current value at run time decides the target.
					ContextMarshaller.Marshal(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
				}
				else
				{
					// The direct branch runs synchronously, so events sent this way reach the
					// machine in the order the calls are made. No ordering is set here between
					// these sends and sends queued through MarshalAsync.
					_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
				}
		}
		
		/// <summary>
		/// Queues "sector_static" for _sector_9. The log is written before the send is queued, so a
		/// log entry shows the call was made, not that the event was handled.
		/// </summary>
		public void sector_9_sector_static()
		{
				Log.Info("Sending event sector_9 sector_static");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}
		
		/// <summary>
		/// Call with no argument to get the logged, marshalled path. Use false only where a send on
		/// the current thread is wanted, since that branch skips ContextMarshaller entirely.
		/// </summary>
		public void sector_9_sector_static_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9 sector_static");
					ContextMarshaller.Marshal(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
				}
				else
				{
					_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
				}
		}
		
		#endregion sector_9

		#region sector_9sectorPrizeStates
		
		/// <summary>
		/// Targets _sector_9sectorPrizeStates, a different field from _sector_9, so these
		/// prize-slot events never reach the sector's own machine. The log prefix names the field
		/// so the two can be told apart.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_hide()
		{
				Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_hide");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}
		
		/// <summary>
		/// The marshal flag works here as in every _Sync method: true logs and calls Marshal, false
		/// sends "sectorPrize_hide" directly with no log.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_hide");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
				}
				else
				{
					_sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
				}
		}
		
		/// <summary>
		/// Sends "sectorPrize_empty" through MarshalAsync. Like each plain method in this file, it
		/// does not check the machine's current state before sending.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_empty()
		{
				Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_empty");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sectorPrize_empty". The event object is created inside the
		/// lambda, so a marshalled call allocates it only when the lambda runs.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_empty");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
				}
				else
				{
					_sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
				}
		}
		
		/// <summary>
		/// Asynchronous send of "sectorPrize_show" to the prize-slot machine of sector 9.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_show()
		{
				Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_show");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}
		
		/// <summary>
		/// Either form sends the same event. The flag only decides whether the log entry is written
		/// and whether ContextMarshaller is involved.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_show");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
				}
				else
				{
					_sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_change_start". The matching end event is a separate call, and
		/// nothing here makes one follow the other.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_change_start()
		{
				Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_change_start");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}
		
		/// <summary>
		/// Synchronous counterpart of the change-start send. With marshal false, a caller can send
		/// start and end back to back in a known order.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_change_start");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
				}
				else
				{
					_sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_change_end" for _sector_9sectorPrizeStates.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_change_end()
		{
				Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_change_end");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sectorPrize_change_end". The log text in the marshalled
		/// branch matches the plain method's text word for word, so the two are indistinguishable
		/// in logs.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_change_end");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
				}
				else
				{
					_sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_static" for the sector 9 prize-slot machine.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_static()
		{
				Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_static");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
		}
		
		/// <summary>
		/// _Sync form of the static event, choosing Marshal or a direct send by the flag.
		/// </summary>
		public void sector_9sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStates sectorPrize_static");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
				}
				else
				{
					_sector_9sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
				}
		}
		
		#endregion sector_9sectorPrizeStates

		#region sector_9sectorPrizeStatesprizeStates
		
		/// <summary>
		/// Sends to _sector_9sectorPrizeStatesprizeStates, a third machine for sector 9 that is
		/// separate from the prize-slot machine. Prize-kind events such as "prize_dice" go here,
		/// not to _sector_9sectorPrizeStates.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_dice()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_dice");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}
		
		/// <summary>
		/// The marshal flag selects between a logged Marshal call and a silent direct send of
		/// "prize_dice".
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_dice");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
				}
		}
		
		/// <summary>
		/// Queues "prize_cake". Each prize event is its own method, so the prize kind is fixed at
		/// the call site rather than passed as a parameter.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_cake()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_cake");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
		}
		
		/// <summary>
		/// _Sync send of "prize_cake" to the sector 9 prize-kind machine.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_cake");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
				}
		}
		
		/// <summary>
		/// Queues "prize_cake_upgrade". This is a distinct event string from "prize_cake", so
		/// sending one never implies the other.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_cake_upgrade()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_cake_upgrade");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "prize_cake_upgrade".
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_cake_upgrade");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
				}
		}
		
		/// <summary>
		/// Queues "prize_doubleCharge". The camel-case part of the string is sent exactly as
		/// written.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_doubleCharge()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_doubleCharge");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
		}
		
		/// <summary>
		/// _Sync send of "prize_doubleCharge", logged only on the marshalled branch.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_doubleCharge");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
				}
		}
		
		/// <summary>
		/// Queues "prize_dice_upgrade" for the prize-kind machine.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_dice_upgrade()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_dice_upgrade");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "prize_dice_upgrade".
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_dice_upgrade");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
				}
		}
		
		/// <summary>
		/// Queues "prize_flask" through MarshalAsync.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_flask()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_flask");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
		}
		
		/// <summary>
		/// _Sync send of "prize_flask", with the flag deciding whether ContextMarshaller is used.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_flask");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
				}
		}
		
		/// <summary>
		/// Queues "prize_wheel" for the sector 9 prize-kind machine.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_wheel()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_wheel");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "prize_wheel".
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_wheel");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
				}
		}
		
		/// <summary>
		/// Queues "prize_flask_upgrade", which is separate from "prize_flask".
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_flask_upgrade()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_flask_upgrade");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
		}
		
		/// <summary>
		/// _Sync send of "prize_flask_upgrade".
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_flask_upgrade");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
				}
		}
		
		/// <summary>
		/// Queues "prize_coins" for _sector_9sectorPrizeStatesprizeStates.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_coins()
		{
				Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_coins");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "prize_coins". This is the last prize-kind event for sector
		/// 9 in this file.
		/// </summary>
		public void sector_9sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorPrizeStatesprizeStates prize_coins");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
				}
				else
				{
					_sector_9sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
				}
		}
		
		#endregion sector_9sectorPrizeStatesprizeStates

		#region sector_9sectorColorStates
		
		/// <summary>
		/// Targets _sector_9sectorColorStates. The digit is part of the event string
		/// "sectorColor_2" and is not computed from any value, so picking a color means calling the
		/// matching method.
		/// </summary>
		public void sector_9sectorColorStates_sectorColor_2()
		{
				Log.Info("Sending event sector_9sectorColorStates sectorColor_2");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}
		
		/// <summary>
		/// _Sync send of "sectorColor_2". With marshal false, the color event is applied on the
		/// caller's thread without a log entry.
		/// </summary>
		public void sector_9sectorColorStates_sectorColor_2_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorColorStates sectorColor_2");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
				}
				else
				{
					_sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
				}
		}
		
		/// <summary>
		/// Queues "sectorColor_1" for the sector 9 color machine.
		/// </summary>
		public void sector_9sectorColorStates_sectorColor_1()
		{
				Log.Info("Sending event sector_9sectorColorStates sectorColor_1");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sectorColor_1".
		/// </summary>
		public void sector_9sectorColorStates_sectorColor_1_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorColorStates sectorColor_1");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
				}
				else
				{
					_sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
				}
		}
		
		/// <summary>
		/// Queues "sectorColor_0". The color methods are declared from 2 down to 0, and that order
		/// has no effect on behavior.
		/// </summary>
		public void sector_9sectorColorStates_sectorColor_0()
		{
				Log.Info("Sending event sector_9sectorColorStates sectorColor_0");
				ContextMarshaller.MarshalAsync(Game, () => _sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sectorColor_0".
		/// </summary>
		public void sector_9sectorColorStates_sectorColor_0_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_9sectorColorStates sectorColor_0");
					ContextMarshaller.Marshal(Game, () => _sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
				}
				else
				{
					_sector_9sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
				}
		}
		
		#endregion sector_9sectorColorStates

		#region sector_14
		
		/// <summary>
		/// Switches to _sector_14, which takes "sector_win_anim" in addition to the change and
		/// static events that sector 9's methods send. It is queued through MarshalAsync like the
		/// other plain methods.
		/// </summary>
		public void sector_14_sector_win_anim()
		{
				Log.Info("Sending event sector_14 sector_win_anim");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}
		
		/// <summary>
		/// _Sync send of "sector_win_anim". For example, sector_14_sector_win_anim_Sync() logs
		/// "Sending event sector_14 sector_win_anim" and then calls Marshal.
		/// </summary>
		public void sector_14_sector_win_anim_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14 sector_win_anim");
					ContextMarshaller.Marshal(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
				}
				else
				{
					_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
				}
		}
		
		/// <summary>
		/// Queues "sector_change_start" for _sector_14. The event name is the same as sector 9's,
		/// but the target field differs, so the two sectors stay independent.
		/// </summary>
		public void sector_14_sector_change_start()
		{
				Log.Info("Sending event sector_14 sector_change_start");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sector_change_start" to sector 14.
		/// </summary>
		public void sector_14_sector_change_start_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14 sector_change_start");
					ContextMarshaller.Marshal(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
				}
				else
				{
					_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
				}
		}
		
		/// <summary>
		/// Queues "sector_change_end" for _sector_14.
		/// </summary>
		public void sector_14_sector_change_end()
		{
				Log.Info("Sending event sector_14 sector_change_end");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}
		
		/// <summary>
		/// _Sync send of "sector_change_end" to sector 14, logged only on the marshalled branch.
		/// </summary>
		public void sector_14_sector_change_end_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14 sector_change_end");
					ContextMarshaller.Marshal(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
				}
				else
				{
					_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
				}
		}
		
		/// <summary>
		/// Queues "sector_static" for _sector_14.
		/// </summary>
		public void sector_14_sector_static()
		{
				Log.Info("Sending event sector_14 sector_static");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sector_static" to sector 14.
		/// </summary>
		public void sector_14_sector_static_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14 sector_static");
					ContextMarshaller.Marshal(Game, () => _sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
				}
				else
				{
					_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
				}
		}
		
		#endregion sector_14

		#region sector_14sectorPrizeStates
		
		/// <summary>
		/// Targets _sector_14sectorPrizeStates with the same six prize-slot event names used for
		/// sector 9. Only the field and the log prefix differ.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_hide()
		{
				Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_hide");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}
		
		/// <summary>
		/// _Sync send of "sectorPrize_hide" for sector 14.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_hide");
					ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
				}
				else
				{
					_sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_empty" for the sector 14 prize-slot machine.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_empty()
		{
				Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_empty");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sectorPrize_empty".
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_empty");
					ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
				}
				else
				{
					_sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_show" for sector 14.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_show()
		{
				Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_show");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}
		
		/// <summary>
		/// _Sync send of "sectorPrize_show", with the flag deciding between Marshal and a direct
		/// send.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_show");
					ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
				}
				else
				{
					_sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_change_start" for sector 14. As with sector 9, the matching end
		/// event is a separate call.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_change_start()
		{
				Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_change_start");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "sectorPrize_change_start".
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_change_start");
					ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
				}
				else
				{
					_sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
				}
		}
		
		/// <summary>
		/// Queues "sectorPrize_change_end" for _sector_14sectorPrizeStates.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_change_end()
		{
				Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_change_end");
				ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}
		
		/// <summary>
		/// _Sync send of "sectorPrize_change_end". With marshal false, it can be paired in order
		/// with a direct change-start send.
		/// </summary>
		public void sector_14sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
		{
				if (marshal)
				{
					Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_change_end");
					ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
				}
				else
				{
					_sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
				}
		}
		
		#endregion sector_14sectorPrizeStates
}
}
