/*
 * Forwards named string events to the state machines held by seven node fields, whose names begin
 * with _sector_3 or _sector_20, with one public method per event. Most events have an async form
 * and a _Sync form. The async form logs the event, then hands a SendEvent call to
 * ContextMarshaller.MarshalAsync together with Game. The _Sync form uses its marshal flag to
 * choose between ContextMarshaller.Marshal and calling SendEvent directly. The only state these
 * methods share is the node fields, each read inside the lambda at the moment it runs, and no
 * method checks or enforces an order among the events.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
	using System;
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;
	using MetroLog;
	using Solrivex.Machines;

	public partial class DiceMainPageViewBase : Node
	{
		/// <summary>
		/// Sends sector_static to _sector_3's state machine. With marshal true, which is the
		/// default, the call is logged and passed to ContextMarshaller.Marshal with Game. With
		/// marshal false, SendEvent runs inline and nothing is logged, so a log-based trace of
		/// events will not show calls made this way.
		/// </summary>
		public void sector_3_sector_static_Sync(bool marshal = true)
		{
			// This flag is the only branch. Both paths build a ParamEvent carrying the same
			// string, so they differ only in how the call reaches the state machine and whether a
			// log line is written.
			if (marshal)
			{
				// The entry is written before marshalling, so it records that the caller requested
				// the event, not that the state machine has handled it.
				Log.Info("Sending event sector_3 sector_static", null);
				// The lambda reads _sector_3 when it executes, not when it is created. If the
				// field is reassigned before the marshalled delegate runs, the node assigned later
				// receives the event.
				ContextMarshaller.Marshal(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<System.String>("sector_static")));
			}
			else
			{
				// On this direct path SendEvent runs synchronously on the caller's thread and does
				// not go through ContextMarshaller or Game. Any exception thrown by the state
				// machine propagates straight to the caller.
				_sector_3.StateMachine.SendEvent(new ParamEvent<System.String>("sector_static"));
			}
		}
	/// <summary>
	/// Async form: it always logs, then passes the SendEvent delegate to
	/// ContextMarshaller.MarshalAsync. The result of MarshalAsync is discarded and the method
	/// returns void, so callers have nothing to await or inspect from here.
	/// </summary>
	public void sector_3sectorPrizeStates_sectorPrize_hide()
	{
		Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_hide", null);
		// A new ParamEvent is built inside the lambda on every call, so repeated calls never share
		// an event instance. The event is identified only by the string literal, so a misspelled
		// name still compiles.
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_hide")));
	}
		/// <summary>
		/// Sync counterpart of the method above, with the same target field and event name. Because
		/// marshal defaults to true, a call with no argument goes through
		/// ContextMarshaller.Marshal, not MarshalAsync.
		/// </summary>
		public void sector_3sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_hide", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_hide")));
			}
			else
			{
				// This direct send skips both the log line and the marshaller. A maintainer
				// comparing this path with the marshalled path should expect no log entry for it.
				_sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_hide"));
			}
		}
	/// <summary>
	/// Sends sectorPrize_empty to _sector_3sectorPrizeStates. Like every async form in this file,
	/// it logs unconditionally, whereas the _Sync form writes no log line when marshal is false.
	/// </summary>
	public void sector_3sectorPrizeStates_sectorPrize_empty()
	{
		Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_empty", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_empty")));
	}
		/// <summary>
		/// Same target and event as sector_3sectorPrizeStates_sectorPrize_empty. The marshal flag
		/// decides between the Marshal call and an inline SendEvent.
		/// </summary>
		public void sector_3sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_empty", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_empty")));
			}
			else
			{
				_sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_empty"));
			}
		}
	/// <summary>
	/// Sends sectorPrize_show to the same state machine as the hide and empty events. These methods
	/// never read that machine's current state, so show can be sent while it is already shown, and
	/// whatever the machine does with a repeated event is up to the machine itself.
	/// </summary>
	public void sector_3sectorPrizeStates_sectorPrize_show()
	{
		Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_show", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_show")));
	}
		/// <summary>
		/// Sync form of sectorPrize_show. Passing false sends the event inline on the caller's
		/// thread without logging.
		/// </summary>
		public void sector_3sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_show", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_show")));
			}
			else
			{
				_sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_show"));
			}
		}
	/// <summary>
	/// sectorPrize_change_start and sectorPrize_change_end below are independent methods with
	/// separate strings. Nothing here pairs them, so sending start without end, or end twice,
	/// reaches the state machine exactly as called.
	/// </summary>
	public void sector_3sectorPrizeStates_sectorPrize_change_start()
	{
		Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_change_start", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_start")));
	}
		/// <summary>
		/// Sync form of change_start. Callers that need the start event issued from their own
		/// thread, rather than through Marshal, pass false.
		/// </summary>
		public void sector_3sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_change_start", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_start")));
			}
			else
			{
				_sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_start"));
			}
		}
	/// <summary>
	/// Closes the change pair opened by sectorPrize_change_start only by convention of the event
	/// names. The method itself sends one string and keeps no record that a start was sent.
	/// </summary>
	public void sector_3sectorPrizeStates_sectorPrize_change_end()
	{
		Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_change_end", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_end")));
	}
		public void sector_3sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_change_end", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_end")));
			}
			else
			{
				_sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_end"));
			}
		}
	/// <summary>
	/// Sends sectorPrize_static to _sector_3sectorPrizeStates. The sector-level sector_static above
	/// goes to _sector_3 instead, so the two static events land on different state machines.
	/// </summary>
	public void sector_3sectorPrizeStates_sectorPrize_static()
	{
		Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_static", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_static")));
	}
		public void sector_3sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStates sectorPrize_static", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_static")));
			}
			else
			{
				_sector_3sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_static"));
			}
		}
	/// <summary>
	/// From here on, events target _sector_3sectorPrizeStatesprizeStates, which is a different
	/// field from _sector_3sectorPrizeStates. As a result, prize_* events and sectorPrize_* events
	/// go to separate state machines.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_dice()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_dice", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice")));
	}
		/// <summary>
		/// Sync form of prize_dice, with the same field, event string and marshal-flag behaviour as
		/// the other _Sync methods.
		/// </summary>
		public void sector_3sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_dice", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice"));
			}
		}
	/// <summary>
	/// Sends prize_cake. The event carries only its name; the ParamEvent is given no value or count
	/// beyond the string.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_cake()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_cake", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_cake")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_cake", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_cake")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_cake"));
			}
		}
	/// <summary>
	/// prize_cake_upgrade is its own event string, not prize_cake with an added modifier. Nothing
	/// is passed to link the two events.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_cake_upgrade()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_cake_upgrade", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_cake_upgrade")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_cake_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_cake_upgrade")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_cake_upgrade"));
			}
		}
	/// <summary>
	/// Sends prize_doubleCharge. The name is case-sensitive as a C# string literal, so it must be
	/// spelled exactly as written here wherever it is compared.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_doubleCharge()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_doubleCharge", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_doubleCharge")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_doubleCharge", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_doubleCharge")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_doubleCharge"));
			}
		}
	/// <summary>
	/// prize_dice_upgrade is a separate string from prize_dice and goes to the same prize-states
	/// machine.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_dice_upgrade()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_dice_upgrade", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice_upgrade")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_dice_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice_upgrade")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice_upgrade"));
			}
		}
	/// <summary>
	/// Sends prize_flask to _sector_3sectorPrizeStatesprizeStates through MarshalAsync, after a log
	/// line naming both the field and the event.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_flask()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_flask", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_flask")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_flask", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_flask")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_flask"));
			}
		}
	/// <summary>
	/// Sends prize_wheel. Like every async method here, it does not return until MarshalAsync
	/// returns, but it exposes nothing about when the delegate runs.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_wheel()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_wheel", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_wheel")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_wheel", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_wheel")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_wheel"));
			}
		}
	/// <summary>
	/// prize_flask_upgrade, like the other upgrade events, is a separate literal. Adding an upgrade
	/// for another prize type means adding a new async and _Sync pair with its own string.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_flask_upgrade()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_flask_upgrade", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_flask_upgrade")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_flask_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_flask_upgrade")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_flask_upgrade"));
			}
		}
	/// <summary>
	/// Sends prize_coins to sector 3's prize-states machine. The set of prize events this file can
	/// send is exactly the set of methods written here, since no method accepts an event name as a
	/// parameter.
	/// </summary>
	public void sector_3sectorPrizeStatesprizeStates_prize_coins()
	{
		Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_coins", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_coins")));
	}
		public void sector_3sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorPrizeStatesprizeStates prize_coins", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_coins")));
			}
			else
			{
				_sector_3sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_coins"));
			}
		}
	/// <summary>
	/// Color events for sector 3 go to _sector_3sectorColorStates. The trailing digit is part of
	/// the event name, not an argument: this method sends the literal "sectorColor_2", and no
	/// method takes a color index and builds the name from it.
	/// </summary>
	public void sector_3sectorColorStates_sectorColor_2()
	{
		Log.Info("Sending event sector_3sectorColorStates sectorColor_2", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_2")));
	}
		public void sector_3sectorColorStates_sectorColor_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorColorStates sectorColor_2", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_2")));
			}
			else
			{
				_sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_2"));
			}
		}
	/// <summary>
	/// Sends "sectorColor_1". These methods do not validate which color a sector may have, so any
	/// of the three color events can be sent at any time.
	/// </summary>
	public void sector_3sectorColorStates_sectorColor_1()
	{
		Log.Info("Sending event sector_3sectorColorStates sectorColor_1", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_1")));
	}
		public void sector_3sectorColorStates_sectorColor_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorColorStates sectorColor_1", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_1")));
			}
			else
			{
				_sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_1"));
			}
		}
	/// <summary>
	/// Sends "sectorColor_0". A zero here is simply part of the string and is not treated as a
	/// default or a null value by this code.
	/// </summary>
	public void sector_3sectorColorStates_sectorColor_0()
	{
		Log.Info("Sending event sector_3sectorColorStates sectorColor_0", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_0")));
	}
		public void sector_3sectorColorStates_sectorColor_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_3sectorColorStates sectorColor_0", null);
				ContextMarshaller.Marshal(Game, () => _sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_0")));
			}
			else
			{
				_sector_3sectorColorStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorColor_0"));
			}
		}
		/// <summary>
		/// Events from here on target _sector_20's own state machine. The names match those used
		/// for sector 3, but because the target is a separate field, sending sector_win_anim here
		/// reaches only _sector_20's machine.
		/// </summary>
		public void sector_20_sector_win_anim()
		{
			Log.Info("Sending event sector_20 sector_win_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_win_anim")));
		}
		/// <summary>
		/// Sync form of sector_win_anim. With marshal true, Marshal is given Game and the lambda;
		/// with marshal false, SendEvent is called immediately.
		/// </summary>
		public void sector_20_sector_win_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20 sector_win_anim", null);
				ContextMarshaller.Marshal(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_win_anim")));
			}
			else
			{
				_sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_win_anim"));
			}
		}
		/// <summary>
		/// Sends sector_change_start to _sector_20. As with the prize change events, nothing in
		/// these methods pairs it with sector_change_end.
		/// </summary>
		public void sector_20_sector_change_start()
		{
			Log.Info("Sending event sector_20 sector_change_start", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_change_start")));
		}
		public void sector_20_sector_change_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20 sector_change_start", null);
				ContextMarshaller.Marshal(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_change_start")));
			}
			else
			{
				_sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_change_start"));
			}
		}
		/// <summary>
		/// Sends sector_change_end to _sector_20 and records no state of its own.
		/// </summary>
		public void sector_20_sector_change_end()
		{
			Log.Info("Sending event sector_20 sector_change_end", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_change_end")));
		}
		public void sector_20_sector_change_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20 sector_change_end", null);
				ContextMarshaller.Marshal(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_change_end")));
			}
			else
			{
				_sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_change_end"));
			}
		}
		/// <summary>
		/// Sends sector_static to _sector_20, the sector-level counterpart of sectorPrize_static,
		/// which goes to _sector_20sectorPrizeStates instead.
		/// </summary>
		public void sector_20_sector_static()
		{
			Log.Info("Sending event sector_20 sector_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_static")));
		}
		public void sector_20_sector_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20 sector_static", null);
				ContextMarshaller.Marshal(Game, () => _sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_static")));
			}
			else
			{
				_sector_20.StateMachine.SendEvent(new ParamEvent<System.String>("sector_static"));
			}
		}
	/// <summary>
	/// Sector 20's prize-states events mirror sector 3's, with the same event strings sent to
	/// _sector_20sectorPrizeStates instead.
	/// </summary>
	public void sector_20sectorPrizeStates_sectorPrize_hide()
	{
		Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_hide", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_hide")));
	}
		public void sector_20sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_hide", null);
				ContextMarshaller.Marshal(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_hide")));
			}
			else
			{
				_sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_hide"));
			}
		}
	public void sector_20sectorPrizeStates_sectorPrize_empty()
	{
		Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_empty", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_empty")));
	}
		public void sector_20sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_empty", null);
				ContextMarshaller.Marshal(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_empty")));
			}
			else
			{
				_sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_empty"));
			}
		}
	/// <summary>
	/// Sends sectorPrize_show to sector 20's prize-states machine. The log text includes the field
	/// name, so entries for sector 3 and sector 20 can be told apart.
	/// </summary>
	public void sector_20sectorPrizeStates_sectorPrize_show()
	{
		Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_show", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_show")));
	}
		public void sector_20sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_show", null);
				ContextMarshaller.Marshal(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_show")));
			}
			else
			{
				_sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_show"));
			}
		}
	/// <summary>
	/// Starts sector 20's prize change. The event is routed through MarshalAsync like every other
	/// async method, and its end is a separate call.
	/// </summary>
	public void sector_20sectorPrizeStates_sectorPrize_change_start()
	{
		Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_change_start", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_start")));
	}
		public void sector_20sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_change_start", null);
				ContextMarshaller.Marshal(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_start")));
			}
			else
			{
				_sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_start"));
			}
		}
	public void sector_20sectorPrizeStates_sectorPrize_change_end()
	{
		Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_change_end", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_end")));
	}
		public void sector_20sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_change_end", null);
				ContextMarshaller.Marshal(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_end")));
			}
			else
			{
				_sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_change_end"));
			}
		}
	/// <summary>
	/// Sends sectorPrize_static to _sector_20sectorPrizeStates, following the same
	/// log-then-MarshalAsync pattern.
	/// </summary>
	public void sector_20sectorPrizeStates_sectorPrize_static()
	{
		Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_static", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_static")));
	}
		public void sector_20sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_20sectorPrizeStates sectorPrize_static", null);
				ContextMarshaller.Marshal(Game, () => _sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_static")));
			}
			else
			{
				_sector_20sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("sectorPrize_static"));
			}
		}
	/// <summary>
	/// Begins the prize_* events for _sector_20sectorPrizeStatesprizeStates. Like its sector 3
	/// counterpart, this is a separate state machine from _sector_20sectorPrizeStates, so
	/// prize_dice here does not reach the sectorPrize_* machine.
	/// </summary>
	public void sector_20sectorPrizeStatesprizeStates_prize_dice()
	{
		Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_dice", null);
		ContextMarshaller.MarshalAsync(Game, () => _sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<System.String>("prize_dice")));
	}
	}
}
