/*
 * Sends named string events to six state machines, each reached through a field of this partial
 * node class: prize, prize-type and color machines for the 16-sector wheel, and a sector,
 * sector-prize and prize-type machine for the 8-sector wheel. Most events come in a pair of
 * methods. The plain method logs and hands the send to ContextMarshaller.MarshalAsync together
 * with Game. The _Sync method hands it to ContextMarshaller.Marshal instead, or, when marshal is
 * false, sends on the caller's own thread without logging. The methods keep no state of their own,
 * and the state machines decide what each event does.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
	public partial class DiceMainPageViewBase : Node
	{
		#region States

		/// <summary>
		/// Sends "sectorPrize_static" to the 16-sector prize machine. With the default marshal =
		/// true it goes through ContextMarshaller.Marshal. Passing false is for callers that are
		/// already in the context Game stands for, and skips both the marshaller and the log line.
		/// </summary>
		public void sector_16sectorPrizeStates_sectorPrize_static_Sync(
			bool marshal = true)
		{
			// The log call sits inside this branch, so only marshalled sends show up in the log. A
			// direct send with marshal = false leaves no trace in it.
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_static", null);
				// The lambda captures this, not the field's current value.
				// _sector_16sectorPrizeStates is read only when ContextMarshaller runs the lambda,
				// so reassigning the field before then changes which state machine gets the event.
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
			}
			else
			{
				// Runs synchronously on the calling thread. Any exception from SendEvent reaches
				// the caller directly rather than passing through the marshaller.
				_sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
			}
		}

		/// <summary>
		/// This is the fire-and-forget form of the prize_dice event for the 16-sector prize-type
		/// machine. It logs first and then passes the send to MarshalAsync. There is no marshal
		/// flag, so every call goes through the marshaller.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_dice()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_dice", null);
			// Whatever MarshalAsync returns is discarded, and the method is void. The caller
			// therefore cannot await the send or learn from this method when or whether the
			// machine handled it.
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}
		/// <summary>
		/// Same event as the method above, but it calls Marshal instead of MarshalAsync. The
		/// marshal flag lets a caller bypass ContextMarshaller entirely.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_dice_Sync(
			bool marshal = true)
		{
			// The flag defaults to true, so a call with no argument takes this marshalled, logged
			// path.
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_dice", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
			}
			else
			{
				// Trace for sector_16sectorPrizeStatesprizeStates_prize_dice_Sync(false): no log
				// entry is written, and a new ParamEvent<string> carrying "prize_dice" goes
				// straight to _sector_16sectorPrizeStatesprizeStates.StateMachine before the
				// method returns.
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
			}
		}

		/// <summary>
		/// Targets the same 16-sector prize-type machine as the prize_dice methods but sends
		/// "prize_cake". These methods only send events and read nothing back, so this code does
		/// not track which prize the machine currently shows.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_cake()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_cake", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
		}
		/// <summary>
		/// Follows the same marshal/direct split as the other _Sync methods. The log text and the
		/// event string are written out separately, so changing one literal does not change the
		/// other.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_cake_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_cake", null);
				// A new ParamEvent is built inside the lambda, so each marshalled call sends its
				// own event object.
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
			}
		}

		/// <summary>
		/// Sends "prize_cake_upgrade" through MarshalAsync. It is a separate event name from
		/// "prize_cake", not a flag on it, so showing a cake and its upgrade means sending
		/// whichever of the two events is needed.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_cake_upgrade()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_cake_upgrade", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
		}
		/// <summary>
		/// Marshal(false) is only meaningful when the caller is already where SendEvent may be
		/// called. Otherwise, keep the default and let ContextMarshaller handle it.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_cake_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
			}
		}

		/// <summary>
		/// Sends "prize_doubleCharge" to the 16-sector prize-type machine. The capital C is part of
		/// the string literal and must match the event name exactly as written here.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_doubleCharge()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_doubleCharge", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
		}
		/// <summary>
		/// The direct branch of this method performs the identical SendEvent call as the marshalled
		/// branch. Only the route and the logging differ.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_doubleCharge", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
			}
		}

		/// <summary>
		/// Sends "prize_dice_upgrade". Like every async variant in this file, it takes no
		/// arguments, and the event carries nothing but this fixed string.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_dice_upgrade()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_dice_upgrade", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
		}
		/// <summary>
		/// With marshal = true, the log line is written before Marshal is called. The log therefore
		/// records the attempt even if the marshalled send later throws.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_dice_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
			}
		}

		/// <summary>
		/// Sends "prize_flask" to the 16-sector prize-type machine through MarshalAsync. The event
		/// is built only when the marshaller invokes the lambda.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_flask()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_flask", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
		}
		/// <summary>
		/// Same pattern as the other _Sync methods: true gives a logged send via Marshal, and false
		/// gives an unlogged direct send.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_flask_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_flask", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
			}
		}

		/// <summary>
		/// Sends "prize_wheel" to _sector_16sectorPrizeStatesprizeStates. In this code only the
		/// 16-sector prize-type machine gets this event.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_wheel()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
		}
		/// <summary>
		/// Choose this over the plain method when the caller wants Marshal rather than
		/// MarshalAsync, or wants to skip marshalling with false.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_wheel_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_wheel", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
			}
		}

		/// <summary>
		/// Sends "prize_flask_upgrade", which is separate from "prize_flask" in the same way the
		/// cake and dice upgrades are separate events.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_flask_upgrade()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_flask_upgrade", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
		}
		/// <summary>
		/// Example: a call with no argument logs "Sending event
		/// sector_16sectorPrizeStatesprizeStates prize_flask_upgrade" and then passes the send to
		/// Marshal.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_flask_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
			}
		}

		/// <summary>
		/// Sends "prize_coins" to the 16-sector prize-type machine. In this code it is the last of
		/// the prize-type events for that machine.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_coins()
		{
			Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_coins", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}
		/// <summary>
		/// The direct branch reads _sector_16sectorPrizeStatesprizeStates at call time. The
		/// marshalled branch reads it only when the lambda runs.
		/// </summary>
		public void sector_16sectorPrizeStatesprizeStates_prize_coins_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorPrizeStatesprizeStates prize_coins", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				_sector_16sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}

		/// <summary>
		/// The color machine for the 16-sector wheel gets one method pair per color index. The
		/// index is part of the literal "sectorColor_2", not a parameter, so picking a color at run
		/// time means choosing among these methods.
		/// </summary>
		public void sector_16sectorColorStates_sectorColor_2()
		{
			Log.Info("Sending event sector_16sectorColorStates sectorColor_2", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}
		/// <summary>
		/// Sends "sectorColor_2" to _sector_16sectorColorStates. That is a separate machine from
		/// the prize machines, so color and prize events do not interact through these methods.
		/// </summary>
		public void sector_16sectorColorStates_sectorColor_2_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorColorStates sectorColor_2", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
			}
			else
			{
				_sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
			}
		}

		/// <summary>
		/// Same as the sectorColor_2 pair except for the literal. The three color methods differ
		/// only in the digit inside their event string.
		/// </summary>
		public void sector_16sectorColorStates_sectorColor_1()
		{
			Log.Info("Sending event sector_16sectorColorStates sectorColor_1", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}
		/// <summary>
		/// With marshal = false, sectorColor_1 reaches the color machine immediately. Any sends
		/// this class previously queued through MarshalAsync are not waited for here.
		/// </summary>
		public void sector_16sectorColorStates_sectorColor_1_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorColorStates sectorColor_1", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
			}
			else
			{
				_sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
			}
		}

		/// <summary>
		/// Sends "sectorColor_0". Together with the 1 and 2 methods, the color events in this code
		/// cover indices 0 through 2.
		/// </summary>
		public void sector_16sectorColorStates_sectorColor_0()
		{
			Log.Info("Sending event sector_16sectorColorStates sectorColor_0", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}
		/// <summary>
		/// The default of true routes through Marshal with logging, matching the other color _Sync
		/// methods.
		/// </summary>
		public void sector_16sectorColorStates_sectorColor_0_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_16sectorColorStates sectorColor_0", null);
				ContextMarshaller.Marshal(Game, () => _sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
			}
			else
			{
				_sector_16sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
			}
		}

		/// <summary>
		/// The events from here on target _sector_8 itself, not a prize or color sub-machine.
		/// Calling this method sends "sector_win_anim" to that machine via MarshalAsync.
		/// </summary>
		public void sector_8_sector_win_anim()
		{
			Log.Info("Sending event sector_8 sector_win_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}
		/// <summary>
		/// Synchronous or direct form of "sector_win_anim". As with every _Sync method here, false
		/// skips the log.
		/// </summary>
		public void sector_8_sector_win_anim_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8 sector_win_anim", null);
				ContextMarshaller.Marshal(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
			}
			else
			{
				_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
			}
		}

		/// <summary>
		/// "sector_change_start" and "sector_change_end" are independent calls. Nothing in this
		/// class pairs them, so a caller that starts a change is responsible for sending the end
		/// event.
		/// </summary>
		public void sector_8_sector_change_start()
		{
			Log.Info("Sending event sector_8 sector_change_start", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}
		/// <summary>
		/// When marshal is true, Marshal receives the lambda. Whether it blocks until the send
		/// finishes depends on ContextMarshaller, not on this method.
		/// </summary>
		public void sector_8_sector_change_start_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8 sector_change_start", null);
				ContextMarshaller.Marshal(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
			}
			else
			{
				_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
			}
		}

		/// <summary>
		/// Sends "sector_change_end" to _sector_8. This method imposes no ordering relative to an
		/// earlier sector_change_start call.
		/// </summary>
		public void sector_8_sector_change_end()
		{
			Log.Info("Sending event sector_8 sector_change_end", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}
		/// <summary>
		/// Direct or marshalled end-of-change send; use false only from a context where SendEvent
		/// may be called directly.
		/// </summary>
		public void sector_8_sector_change_end_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8 sector_change_end", null);
				ContextMarshaller.Marshal(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
			}
			else
			{
				_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
			}
		}

		/// <summary>
		/// Sends "sector_static" to _sector_8 through MarshalAsync.
		/// </summary>
		public void sector_8_sector_static()
		{
			Log.Info("Sending event sector_8 sector_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}
		/// <summary>
		/// Example: sector_8_sector_static_Sync(false) writes no log line and sends "sector_static"
		/// before returning.
		/// </summary>
		public void sector_8_sector_static_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8 sector_static", null);
				ContextMarshaller.Marshal(Game, () => _sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
			}
			else
			{
				_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
			}
		}

		/// <summary>
		/// The next group targets _sector_8sectorPrizeStates, the prize machine of the 8-sector
		/// wheel. This method sends "sectorPrize_hide" to it.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_hide()
		{
			Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}
		/// <summary>
		/// Each sectorPrize event goes to _sector_8sectorPrizeStates through the same
		/// marshal-or-direct choice.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_hide_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_hide", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
			}
			else
			{
				_sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
			}
		}

		/// <summary>
		/// Sends "sectorPrize_empty". It is a distinct event from "sectorPrize_hide"; this code
		/// does not relate the two.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_empty()
		{
			Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_empty", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}
		public void sector_8sectorPrizeStates_sectorPrize_empty_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_empty", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
			}
			else
			{
				_sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
			}
		}

		/// <summary>
		/// Sends "sectorPrize_show" to the 8-sector prize machine via MarshalAsync.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_show()
		{
			Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}
		public void sector_8sectorPrizeStates_sectorPrize_show_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_show", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
			}
			else
			{
				_sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
			}
		}

		/// <summary>
		/// Prize-change start and end are separate events on this machine, just as
		/// sector_change_start and sector_change_end are on _sector_8. The caller sends both.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_change_start()
		{
			Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_change_start", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}
		public void sector_8sectorPrizeStates_sectorPrize_change_start_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_change_start", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
			}
			else
			{
				_sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
			}
		}

		/// <summary>
		/// Sends "sectorPrize_change_end" through MarshalAsync. The returned value is not kept.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_change_end()
		{
			Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_change_end", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}
		public void sector_8sectorPrizeStates_sectorPrize_change_end_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_change_end", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
			}
			else
			{
				_sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
			}
		}

		/// <summary>
		/// Sends "sectorPrize_static" to the 8-sector prize machine. The 16-sector prize machine
		/// receives the same event name, but each method sends to its own field.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_static()
		{
			Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
		}
		/// <summary>
		/// The direct branch is meant for a caller already in the right context. The default path
		/// logs and marshals.
		/// </summary>
		public void sector_8sectorPrizeStates_sectorPrize_static_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStates sectorPrize_static", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
			}
			else
			{
				_sector_8sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
			}
		}

		/// <summary>
		/// This last group targets _sector_8sectorPrizeStatesprizeStates, the prize-type machine of
		/// the 8-sector wheel. Its event names match the 16-sector ones, but only this field
		/// receives them.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_dice()
		{
			Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_dice", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}
		/// <summary>
		/// Sends "prize_dice" to the 8-sector prize-type machine. The log text names the machine
		/// field so the two wheels can be told apart in the log.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_dice_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_dice", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
			}
			else
			{
				_sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
			}
		}

		/// <summary>
		/// Sends "prize_cake" through MarshalAsync to the 8-sector prize-type machine.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_cake()
		{
			Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_cake", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
		}
		/// <summary>
		/// With marshal = false, the event goes to the 8-sector prize-type machine immediately on
		/// the calling thread.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_cake_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_cake", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
			}
			else
			{
				_sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
			}
		}

		/// <summary>
		/// Sends "prize_cake_upgrade" for the 8-sector wheel. To update both wheels, a caller has
		/// to call this method and its 16-sector counterpart.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_cake_upgrade()
		{
			Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_cake_upgrade", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
		}
		public void sector_8sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_cake_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
			}
			else
			{
				_sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
			}
		}

		/// <summary>
		/// Sends "prize_doubleCharge" to the 8-sector prize-type machine via MarshalAsync.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_doubleCharge()
		{
			Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_doubleCharge", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
		}
		public void sector_8sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_doubleCharge", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
			}
			else
			{
				_sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
			}
		}

		/// <summary>
		/// Sends "prize_dice_upgrade" to the 8-sector prize-type machine via MarshalAsync.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_dice_upgrade()
		{
			Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_dice_upgrade", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
		}
		public void sector_8sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_dice_upgrade", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
			}
			else
			{
				_sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
			}
		}

		/// <summary>
		/// Sends "prize_flask" to the 8-sector prize-type machine. This pair is the last method
		/// pair in the file.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_flask()
		{
			Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_flask", null);
			ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
		}
		/// <summary>
		/// Marshalled or direct send of "prize_flask". As everywhere else in this file, only the
		/// marshalled path logs.
		/// </summary>
		public void sector_8sectorPrizeStatesprizeStates_prize_flask_Sync(
			bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_flask", null);
				ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
			}
			else
			{
				_sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
			}
		}

		#endregion
	}
}
