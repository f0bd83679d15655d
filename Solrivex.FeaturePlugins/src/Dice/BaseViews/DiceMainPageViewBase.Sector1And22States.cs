/*
 * Forwards named string events to six state machines held by the page view, with one public method
 * per event so callers can trigger a transition without building event objects themselves. Every
 * event has a pair of methods: the plain one logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync keyed on Game, while the _Sync one either logs and uses
 * Marshal (the default) or, with marshal false, sends immediately on the caller's thread without
 * logging. The target fields are _sector_1sectorPrizeStates,
 * _sector_1sectorPrizeStatesprizeStates, _sector_1sectorColorStates, _sector_22,
 * _sector_22sectorPrizeStates and _sector_22sectorPrizeStatesprizeStates, and each needs a usable
 * StateMachine by the time its send runs. No method reads state back or returns a result, so any
 * sequencing between events is left to the callers and to how the marshaller runs queued work.
 */
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.BaseViews;
using Pulse.Json;
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
	public partial class DiceMainPageViewBase: Node
	{
		/// <summary>
		/// Each method name is the field name without its leading underscore, an underscore, then
		/// the event string. Both the targeted field and the event can be read off the name; this
		/// one sends sectorPrize_hide to _sector_1sectorPrizeStates.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_hide()
		{
			// Logging runs on the calling thread before any dispatch, so this entry records that a
			// send was requested, not that the state machine received or acted on it.
			Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_hide");
			// The lambda reads _sector_1sectorPrizeStates when it runs, not when this method is
			// called, so a field reassigned in between receives the event instead. Nothing
			// returned by MarshalAsync is awaited or checked here.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}
		/// <summary>
		/// The default of true means a call with no argument takes the marshalled branch, which
		/// differs from the plain method only in using Marshal instead of MarshalAsync.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_hide_Sync(bool marshal=true)
		{
			// With false, the send runs on whatever thread made this call, so this flag decides
			// where the state machine's handling of the event executes.
			if (marshal)
			{
				// The log text is identical to the plain method's, so the log alone cannot show
				// which of the two variants sent the event.
				Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
				// This return keeps the event from being sent a second time by the direct send
				// below, which would otherwise follow the marshalled one.
				return;
			}
			// On the direct path no log entry is written. If the field is null, the
			// NullReferenceException reaches the caller at once rather than surfacing inside
			// marshalled work.
			_sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
			return;
		}
		/// <summary>
		/// Sends sectorPrize_empty to the same state machine as the hide pair. The plain and _Sync
		/// versions differ only in how the send is dispatched, not in what is sent.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_empty()
		{
			Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}
		public void sector_1sectorPrizeStates_sectorPrize_empty_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
				return;
			}
			_sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
			return;
		}
		/// <summary>
		/// Every call builds a fresh ParamEvent&lt;string&gt;, so no event object is shared between
		/// calls or between the two variants.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_show()
		{
			Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}
		public void sector_1sectorPrizeStates_sectorPrize_show_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
				return;
			}
			_sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
			return;
		}
		/// <summary>
		/// sectorPrize_change_start and sectorPrize_change_end are separate events. Nothing here
		/// links them, so a caller that sends the start is responsible for sending the end when one
		/// is wanted.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_change_start()
		{
			Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_change_start");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}
		public void sector_1sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_change_start");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
				return;
			}
			_sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
			return;
		}
		/// <summary>
		/// When this is sent through MarshalAsync right after sectorPrize_change_start, the
		/// relative order of the two sends depends on how Pulse.ContextMarshaller queues work,
		/// which this code does not control.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_change_end()
		{
			Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_change_end");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}
		public void sector_1sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_change_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
				return;
			}
			_sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
			return;
		}
		/// <summary>
		/// Last event routed to _sector_1sectorPrizeStates. The methods that follow address
		/// _sector_1sectorPrizeStatesprizeStates, a different field with its own StateMachine, and
		/// this code sends each event to one field only.
		/// </summary>
		public void sector_1sectorPrizeStates_sectorPrize_static()
		{
			Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
		}
		public void sector_1sectorPrizeStates_sectorPrize_static_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStates sectorPrize_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
				return;
			}
			_sector_1sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
			return;
		}
		/// <summary>
		/// Start of the prize_ events for _sector_1sectorPrizeStatesprizeStates. That field name
		/// differs from _sector_1sectorPrizeStates only by the prizeStates suffix, which is easy to
		/// mix up when editing these methods.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_dice()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_dice");
			// The event string is a literal that the compiler does not check against anything, so
			// a misspelling here still compiles and still logs normally.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}
		/// <summary>
		/// With marshal false, prize_dice is sent immediately and the log is skipped, so the
		/// MetroLog output shows no trace of that send.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_dice");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
			return;
		}
		/// <summary>
		/// prize_cake and prize_cake_upgrade are distinct strings sent as separate events, and
		/// neither method sends the other.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_cake()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_cake");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_cake");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
			return;
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_cake_upgrade()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_cake_upgrade");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_cake_upgrade");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
			return;
		}
		/// <summary>
		/// prize_doubleCharge keeps its camel-case spelling in both the method name and the event
		/// string. Renaming the method leaves the string untouched, and changing the string leaves
		/// the name untouched.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_doubleCharge()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_doubleCharge");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_doubleCharge");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
			return;
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_dice_upgrade()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_dice_upgrade");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_dice_upgrade");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
			return;
		}
		/// <summary>
		/// Each prize_ method sends exactly one event, so the choice of which prize event to send
		/// is made by the caller when it picks the method.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_flask()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_flask");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_flask");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
			return;
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_wheel()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
			return;
		}
		/// <summary>
		/// Both variants capture this rather than the StateMachine itself, so the marshalled send
		/// depends on the view still holding a usable field when the work item runs.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_flask_upgrade()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_flask_upgrade");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_flask_upgrade");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
			return;
		}
		/// <summary>
		/// prize_coins follows the same three paths as every other prize_ event, and the Game
		/// instance used for marshalling is the same one used by all the methods here.
		/// </summary>
		public void sector_1sectorPrizeStatesprizeStates_prize_coins()
		{
			Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_coins");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}
		public void sector_1sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorPrizeStatesprizeStates prize_coins");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
				return;
			}
			_sector_1sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			return;
		}
		/// <summary>
		/// _sector_1sectorColorStates receives sectorColor_0, sectorColor_1 and sectorColor_2. The
		/// number is part of the event string rather than a parameter, so each additional colour
		/// needs its own method pair.
		/// </summary>
		public void sector_1sectorColorStates_sectorColor_2()
		{
			Log.Info("Sending event sector_1sectorColorStates sectorColor_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}
		public void sector_1sectorColorStates_sectorColor_2_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorColorStates sectorColor_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
				return;
			}
			// Direct send of sectorColor_2 on the calling thread. Nothing here catches exceptions,
			// so anything thrown by SendEvent propagates straight to the caller.
			_sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
			return;
		}
		public void sector_1sectorColorStates_sectorColor_1()
		{
			Log.Info("Sending event sector_1sectorColorStates sectorColor_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}
		public void sector_1sectorColorStates_sectorColor_1_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorColorStates sectorColor_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
				return;
			}
			_sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
			return;
		}
		/// <summary>
		/// The colour methods appear in the order 2, 1, 0, and that order has no effect on
		/// behaviour because each method sends only its own fixed string.
		/// </summary>
		public void sector_1sectorColorStates_sectorColor_0()
		{
			Log.Info("Sending event sector_1sectorColorStates sectorColor_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}
		public void sector_1sectorColorStates_sectorColor_0_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1sectorColorStates sectorColor_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
				return;
			}
			_sector_1sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
			return;
		}
		/// <summary>
		/// _sector_22 is addressed through its own StateMachine rather than through a sub-state
		/// field. Its events use a sector_ prefix instead of sectorPrize_, and the two prefixes go
		/// to different fields.
		/// </summary>
		public void sector_22_sector_win_anim()
		{
			Log.Info("Sending event sector_22 sector_win_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}
		/// <summary>
		/// With marshal true, this uses Pulse.ContextMarshaller.Marshal on Game, the same target
		/// that the plain method passes to MarshalAsync.
		/// </summary>
		public void sector_22_sector_win_anim_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22 sector_win_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
				return;
			}
			// The false branch bypasses both the log and Game, so this path does not read Game at
			// all.
			_sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
			return;
		}
		/// <summary>
		/// sector_change_start and sector_change_end for _sector_22 parallel the
		/// sectorPrize_change_ events but are different strings sent to a different field.
		/// </summary>
		public void sector_22_sector_change_start()
		{
			Log.Info("Sending event sector_22 sector_change_start");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}
		public void sector_22_sector_change_start_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22 sector_change_start");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
				return;
			}
			_sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
			return;
		}
		/// <summary>
		/// As with the prize-state change events, any pairing of start and end is up to the caller,
		/// because this method sends only sector_change_end.
		/// </summary>
		public void sector_22_sector_change_end()
		{
			Log.Info("Sending event sector_22 sector_change_end");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}
		public void sector_22_sector_change_end_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22 sector_change_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
				return;
			}
			_sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
			return;
		}
		/// <summary>
		/// sector_static is the last of the _sector_22 events in this group. After it, the
		/// sectorPrize_ and prize_ event names reappear for sector 22's own state fields.
		/// </summary>
		public void sector_22_sector_static()
		{
			Log.Info("Sending event sector_22 sector_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}
		public void sector_22_sector_static_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22 sector_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
				return;
			}
			_sector_22.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
			return;
		}
		/// <summary>
		/// This repeats sector 1's sectorPrize_ events against _sector_22sectorPrizeStates. The
		/// strings are identical, so the field alone decides which sector reacts.
		/// </summary>
		public void sector_22sectorPrizeStates_sectorPrize_hide()
		{
			Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}
		/// <summary>
		/// The marshal flag and branches behave exactly as in the sector 1 prize-state methods;
		/// only the target field differs.
		/// </summary>
		public void sector_22sectorPrizeStates_sectorPrize_hide_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
				return;
			}
			// A null _sector_22sectorPrizeStates throws NullReferenceException here on the direct
			// path, the same behaviour as the sector 1 methods.
			_sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
			return;
		}
		public void sector_22sectorPrizeStates_sectorPrize_empty()
		{
			Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}
		public void sector_22sectorPrizeStates_sectorPrize_empty_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
				return;
			}
			_sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
			return;
		}
		/// <summary>
		/// Showing sector 22's prize this way does not touch _sector_1sectorPrizeStates; each
		/// sector's prize state is driven only through its own methods.
		/// </summary>
		public void sector_22sectorPrizeStates_sectorPrize_show()
		{
			Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}
		public void sector_22sectorPrizeStates_sectorPrize_show_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
				return;
			}
			_sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
			return;
		}
		/// <summary>
		/// Starting a prize change on sector 22 sends nothing to sector 22's other fields, such as
		/// _sector_22 or _sector_22sectorPrizeStatesprizeStates.
		/// </summary>
		public void sector_22sectorPrizeStates_sectorPrize_change_start()
		{
			Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_change_start");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}
		public void sector_22sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_change_start");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
				return;
			}
			_sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
			return;
		}
		public void sector_22sectorPrizeStates_sectorPrize_change_end()
		{
			Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_change_end");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}
		public void sector_22sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_change_end");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
				return;
			}
			_sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
			return;
		}
		/// <summary>
		/// Last of sector 22's sectorPrize_ events. As in every plain method here, the send is
		/// handed to MarshalAsync without waiting for the state machine to handle it.
		/// </summary>
		public void sector_22sectorPrizeStates_sectorPrize_static()
		{
			Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
		}
		public void sector_22sectorPrizeStates_sectorPrize_static_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStates sectorPrize_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
				return;
			}
			_sector_22sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
			return;
		}
		/// <summary>
		/// Sends prize_dice to _sector_22sectorPrizeStatesprizeStates, the sector 22 counterpart of
		/// _sector_1sectorPrizeStatesprizeStates. It uses the same event string as sector 1's
		/// prize_dice.
		/// </summary>
		public void sector_22sectorPrizeStatesprizeStates_prize_dice()
		{
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_dice");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}
		/// <summary>
		/// With the default marshal true, this logs and then sends through Marshal on Game; with
		/// false, it sends directly and writes no log entry.
		/// </summary>
		public void sector_22sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_dice");
				Pulse.ContextMarshaller.Marshal(Game, () => _sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
				return;
			}
			// The direct send builds its own ParamEvent<string> rather than reusing one from the
			// marshalled branch, because only one branch runs on each call.
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
			return;
		}
	}
}
