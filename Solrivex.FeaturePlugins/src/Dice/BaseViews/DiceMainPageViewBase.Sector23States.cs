/*
 * Sends fixed string events to the state machines held by several sector fields of this view:
 * _sector_0sectorPrizeStatesprizeStates, _sector_0sectorColorStates, _sector_23,
 * _sector_23sectorPrizeStates, _sector_23sectorPrizeStatesprizeStates, _sector_23sectorColorStates
 * and _sector_1. Every event has a pair of entry points. The plain method logs, then passes a
 * lambda to ContextMarshaller.MarshalAsync together with Game. The _Sync method either logs and
 * passes the same lambda to ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent
 * directly with no log. No method reads the current state, checks a field for null or holds any
 * state of its own, so callers alone decide the order in which events arrive.
 */
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

#pragma warning disable 109

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
	public partial class DiceMainPageViewBase : Node
	{
		/// <summary>
		/// Hands the prize_coins event for the sector_0 prize state machine to
		/// ContextMarshaller.MarshalAsync and returns void, so the caller gets no result or
		/// completion signal. Every other method without the _Sync suffix below follows this same
		/// log-then-MarshalAsync shape and differs only in the target field and the event literal.
		/// </summary>
		public void sector_0sectorPrizeStatesprizeStates_prize_coins()
		{
			// The log is written when this method is called, not when the event reaches the state
			// machine, so log order shows call order rather than delivery order.
			Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_coins");
	 
			// The lambda captures this, not the field's value, so
			// _sector_0sectorPrizeStatesprizeStates is read only when ContextMarshaller runs the
			// lambda. If the field is reassigned in between, the new instance receives the event;
			// if it is null then, the NullReferenceException is raised inside the marshalled
			// delegate rather than here. Each run builds a new ParamEvent<string> whose only
			// payload is the literal.
			ContextMarshaller.MarshalAsync(Game, () => _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}

		/// <summary>
		/// Sends the same event as the method above, but the caller picks the path. The default
		/// true goes through ContextMarshaller.Marshal; false bypasses the marshaller. Every _Sync
		/// method in this class has this identical two-branch body.
		/// </summary>
		public void sector_0sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
		{
			// marshal is the only input that changes behaviour. Both branches send the identical
			// literal to the identical field.
			if (marshal)
			{
				// Only the marshalled branch logs. A trace that lacks this line for a sent event
				// therefore points to a marshal: false call.
				Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_coins");
				// Same log and lambda as the plain method. The only visible difference is that the
				// lambda goes to ContextMarshaller.Marshal instead of MarshalAsync, and its result
				// is not used either.
				ContextMarshaller.Marshal(Game, () => _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				// Skips both the log and ContextMarshaller. The field is read right now and
				// SendEvent runs on the calling thread before this method returns, so a null field
				// throws straight to the caller.
				_sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}
 
		/// <summary>
		/// Sends sectorColor_2 to the sector_0 colour state machine. sectorColor_1 and
		/// sectorColor_0 follow as separate methods that differ only in the literal's suffix. No
		/// method takes the colour as a number, so supporting another colour means adding another
		/// method pair.
		/// </summary>
		public void sector_0sectorColorStates_sectorColor_2()
		{
			Log.Info("Sending event sector_0sectorColorStates sectorColor_2");
	 
			// The field is read inside the lambda, so the colour machine in place when the
			// marshaller runs the delegate is the one that receives the event.
			ContextMarshaller.MarshalAsync(Game, () => _sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}

		/// <summary>
		/// With marshal true, this logs and uses ContextMarshaller.Marshal. With false, it sends
		/// directly without logging.
		/// </summary>
		public void sector_0sectorColorStates_sectorColor_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_0sectorColorStates sectorColor_2");
				ContextMarshaller.Marshal(Game, () => _sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
			}
			else
			{
				_sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
			}
		}
 
		/// <summary>
		/// Same shape as sectorColor_2, with the literal sectorColor_1 sent to
		/// _sector_0sectorColorStates.
		/// </summary>
		public void sector_0sectorColorStates_sectorColor_1()
		{
			Log.Info("Sending event sector_0sectorColorStates sectorColor_1");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}

		/// <summary>
		/// The unmarshalled branch runs synchronously, so two calls with marshal false reach the
		/// state machine in call order.
		/// </summary>
		public void sector_0sectorColorStates_sectorColor_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_0sectorColorStates sectorColor_1");
				ContextMarshaller.Marshal(Game, () => _sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
			}
			else
			{
				_sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
			}
		}
 
		/// <summary>
		/// Same shape, with the literal sectorColor_0. No code here stops several colour events
		/// being sent one after another; each is a separate SendEvent on the same machine.
		/// </summary>
		public void sector_0sectorColorStates_sectorColor_0()
		{
			Log.Info("Sending event sector_0sectorColorStates sectorColor_0");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}

		/// <summary>
		/// The paired synchronous entry point for sectorColor_0, with the usual marshal switch.
		/// </summary>
		public void sector_0sectorColorStates_sectorColor_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_0sectorColorStates sectorColor_0");
				ContextMarshaller.Marshal(Game, () => _sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
			}
			else
			{
				_sector_0sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
			}
		}
 
		/// <summary>
		/// Sends sector_win_anim to the state machine of _sector_23 itself, not to its prize or
		/// colour sub-machines, which have fields of their own. The same four literals
		/// (sector_win_anim, sector_change_start, sector_change_end, sector_static) are later sent
		/// to _sector_1 by identical code.
		/// </summary>
		public void sector_23_sector_win_anim()
		{
			Log.Info("Sending event sector_23 sector_win_anim");
	 
			// The literal must match exactly what the receiving machine expects. Nothing here
			// validates it, and a mismatch shows up only in what SendEvent does with an unknown
			// event.
			ContextMarshaller.MarshalAsync(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}

		/// <summary>
		/// The paired entry point for sector_win_anim. Passing false skips logging and sends
		/// directly.
		/// </summary>
		public void sector_23_sector_win_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23 sector_win_anim");
				ContextMarshaller.Marshal(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
			}
			else
			{
				_sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
			}
		}
 
		/// <summary>
		/// sector_change_start and sector_change_end are separate, independent methods. No code
		/// here requires start to come before end or checks whether a change is in progress, so
		/// callers must keep that order.
		/// </summary>
		public void sector_23_sector_change_start()
		{
			Log.Info("Sending event sector_23 sector_change_start");
	 
			// Mixing this call with _Sync calls that pass false can deliver events out of call
			// order. The direct branch sends immediately, while this one goes through
			// MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}

		/// <summary>
		/// The paired entry point for sector_change_start, with the usual marshal switch.
		/// </summary>
		public void sector_23_sector_change_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23 sector_change_start");
				ContextMarshaller.Marshal(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
			}
			else
			{
				_sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
			}
		}
 
		/// <summary>
		/// Sends sector_change_end to _sector_23. It is the counterpart of sector_change_start, but
		/// no state is shared between the two methods.
		/// </summary>
		public void sector_23_sector_change_end()
		{
			Log.Info("Sending event sector_23 sector_change_end");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}

		/// <summary>
		/// The paired entry point for sector_change_end, with the usual marshal switch.
		/// </summary>
		public void sector_23_sector_change_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23 sector_change_end");
				ContextMarshaller.Marshal(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
			}
			else
			{
				_sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
			}
		}
 
		/// <summary>
		/// Sends sector_static to _sector_23 through the same log-then-MarshalAsync path.
		/// </summary>
		public void sector_23_sector_static()
		{
			Log.Info("Sending event sector_23 sector_static");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}

		/// <summary>
		/// With marshal false, no log line is written for sector_static, which keeps direct sends
		/// out of the trace.
		/// </summary>
		public void sector_23_sector_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23 sector_static");
				ContextMarshaller.Marshal(Game, () => _sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
			}
			else
			{
				_sector_23.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
			}
		}
 
		/// <summary>
		/// Sends sectorPrize_hide to _sector_23sectorPrizeStates, a state machine separate from
		/// _sector_23. Its six events use the sectorPrize_ prefix: hide, empty, show, change_start,
		/// change_end and static. Sending one here does not affect _sector_23.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_hide()
		{
			Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_hide");
	 
			// The event name string is built into the lambda, so each marshalled run creates its
			// own ParamEvent<string>. No event object is shared between calls.
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}

		/// <summary>
		/// The paired entry point for sectorPrize_hide, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_hide");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
			}
			else
			{
				_sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
			}
		}
 
		/// <summary>
		/// Sends sectorPrize_empty to the sector_23 prize machine, using the same pattern as
		/// sectorPrize_hide.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_empty()
		{
			Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_empty");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}

		/// <summary>
		/// The paired entry point for sectorPrize_empty, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_empty");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
			}
			else
			{
				_sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
			}
		}
 
		/// <summary>
		/// Sends sectorPrize_show. It is independent of sectorPrize_hide, and nothing here stops
		/// both being sent in either order.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_show()
		{
			Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_show");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}

		/// <summary>
		/// The paired entry point for sectorPrize_show, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_show");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
			}
			else
			{
				_sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
			}
		}
 
		/// <summary>
		/// sectorPrize_change_start and sectorPrize_change_end mirror the sector-level change pair
		/// but target the prize machine. As with that pair, callers must send start before end.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_change_start()
		{
			Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_change_start");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}

		/// <summary>
		/// The paired entry point for sectorPrize_change_start, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_change_start");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
			}
			else
			{
				_sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
			}
		}
 
		/// <summary>
		/// Sends sectorPrize_change_end to _sector_23sectorPrizeStates.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_change_end()
		{
			Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_change_end");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}

		/// <summary>
		/// The paired entry point for sectorPrize_change_end, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_change_end");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
			}
			else
			{
				_sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
			}
		}
 
		/// <summary>
		/// Sends sectorPrize_static to the sector_23 prize machine.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_static()
		{
			Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_static");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
		}

		/// <summary>
		/// The paired entry point for sectorPrize_static, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStates sectorPrize_static");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
			}
			else
			{
				_sector_23sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
			}
		}
 
		/// <summary>
		/// Sends prize_dice to _sector_23sectorPrizeStatesprizeStates, a third state machine below
		/// the prize-state one. It receives nine prize_ events: dice, cake, cake_upgrade,
		/// doubleCharge, dice_upgrade, flask, wheel, flask_upgrade and coins.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_dice()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_dice");
	 
			// Selecting a prize kind and showing or hiding it are sent to different machines.
			// Callers may need both a prize_ event here and a sectorPrize_ event on
			// _sector_23sectorPrizeStates.
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}

		/// <summary>
		/// The paired entry point for prize_dice, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_dice");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
			}
		}
 
		/// <summary>
		/// Sends prize_cake to the sector_23 prize-kind machine.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_cake()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_cake");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
		}

		/// <summary>
		/// The paired entry point for prize_cake, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_cake");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
			}
		}
 
		/// <summary>
		/// prize_cake_upgrade is its own literal, not a parameter on prize_cake. The machine
		/// receives it as a distinct event.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_cake_upgrade()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_cake_upgrade");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
		}

		/// <summary>
		/// The paired entry point for prize_cake_upgrade, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_cake_upgrade");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
			}
		}
 
		/// <summary>
		/// Sends prize_doubleCharge. This literal, unlike the others, uses camel case, and it must
		/// be spelled exactly as the receiving machine expects.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_doubleCharge()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_doubleCharge");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
		}

		/// <summary>
		/// The paired entry point for prize_doubleCharge, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_doubleCharge");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
			}
		}
 
		/// <summary>
		/// Sends prize_dice_upgrade, which is distinct from prize_dice in the same way that
		/// prize_cake_upgrade is distinct from prize_cake.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_dice_upgrade()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_dice_upgrade");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
		}

		/// <summary>
		/// The paired entry point for prize_dice_upgrade, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_dice_upgrade");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
			}
		}
 
		/// <summary>
		/// Sends prize_flask to the sector_23 prize-kind machine.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_flask()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_flask");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
		}

		/// <summary>
		/// The paired entry point for prize_flask, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_flask");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
			}
		}
 
		/// <summary>
		/// Sends prize_wheel through the same log-then-MarshalAsync path.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_wheel()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_wheel");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
		}

		/// <summary>
		/// The paired entry point for prize_wheel, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_wheel");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
			}
		}
 
		/// <summary>
		/// Sends prize_flask_upgrade, the upgrade counterpart of prize_flask.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_flask_upgrade()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_flask_upgrade");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
		}

		/// <summary>
		/// The paired entry point for prize_flask_upgrade, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_flask_upgrade");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
			}
		}
 
		/// <summary>
		/// The same prize_coins literal is also sent by the first method in this class, but to
		/// _sector_0sectorPrizeStatesprizeStates. Only the target field tells the two apart, and
		/// the log text names the target to make that visible.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_coins()
		{
			Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_coins");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}

		/// <summary>
		/// The paired entry point for prize_coins on sector_23, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorPrizeStatesprizeStates prize_coins");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				_sector_23sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}
 
		/// <summary>
		/// Sends sectorColor_2 to _sector_23sectorColorStates, using the same literals as the
		/// sector_0 colour methods but a different machine.
		/// </summary>
		public void sector_23sectorColorStates_sectorColor_2()
		{
			Log.Info("Sending event sector_23sectorColorStates sectorColor_2");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}

		/// <summary>
		/// The paired entry point for sectorColor_2 on sector_23, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorColorStates_sectorColor_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorColorStates sectorColor_2");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
			}
			else
			{
				_sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
			}
		}
 
		/// <summary>
		/// Sends sectorColor_1 to the sector_23 colour machine.
		/// </summary>
		public void sector_23sectorColorStates_sectorColor_1()
		{
			Log.Info("Sending event sector_23sectorColorStates sectorColor_1");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}

		/// <summary>
		/// The paired entry point for sectorColor_1, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorColorStates_sectorColor_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorColorStates sectorColor_1");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
			}
			else
			{
				_sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
			}
		}
 
		/// <summary>
		/// Sends sectorColor_0 to the sector_23 colour machine.
		/// </summary>
		public void sector_23sectorColorStates_sectorColor_0()
		{
			Log.Info("Sending event sector_23sectorColorStates sectorColor_0");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}

		/// <summary>
		/// The paired entry point for sectorColor_0, with the usual marshal switch.
		/// </summary>
		public void sector_23sectorColorStates_sectorColor_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_23sectorColorStates sectorColor_0");
				ContextMarshaller.Marshal(Game, () => _sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
			}
			else
			{
				_sector_23sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
			}
		}
 
		/// <summary>
		/// Sends sector_win_anim to _sector_1. The body is the same as sector_23_sector_win_anim
		/// except for the field, so a change to one sector's handling has to be repeated for the
		/// other.
		/// </summary>
		public void sector_1_sector_win_anim()
		{
			Log.Info("Sending event sector_1 sector_win_anim");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}

		/// <summary>
		/// The paired entry point for sector_win_anim on sector_1, with the usual marshal switch.
		/// </summary>
		public void sector_1_sector_win_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1 sector_win_anim");
				ContextMarshaller.Marshal(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
			}
			else
			{
				_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
			}
		}
 
		/// <summary>
		/// Sends sector_change_start to _sector_1. As with sector_23, callers must later send
		/// sector_change_end themselves.
		/// </summary>
		public void sector_1_sector_change_start()
		{
			Log.Info("Sending event sector_1 sector_change_start");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}

		/// <summary>
		/// The paired entry point for sector_change_start on sector_1, with the usual marshal
		/// switch.
		/// </summary>
		public void sector_1_sector_change_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1 sector_change_start");
				ContextMarshaller.Marshal(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
			}
			else
			{
				_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
			}
		}
 
		/// <summary>
		/// Sends sector_change_end to _sector_1.
		/// </summary>
		public void sector_1_sector_change_end()
		{
			Log.Info("Sending event sector_1 sector_change_end");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}

		/// <summary>
		/// The paired entry point for sector_change_end on sector_1, with the usual marshal switch.
		/// </summary>
		public void sector_1_sector_change_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1 sector_change_end");
				ContextMarshaller.Marshal(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
			}
			else
			{
				_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
			}
		}
 
		/// <summary>
		/// Sends sector_static to _sector_1 through MarshalAsync.
		/// </summary>
		public void sector_1_sector_static()
		{
			Log.Info("Sending event sector_1 sector_static");
	 
			ContextMarshaller.MarshalAsync(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}

		/// <summary>
		/// The last pair in this class. With marshal false, sector_static reaches _sector_1
		/// immediately and without logging.
		/// </summary>
		public void sector_1_sector_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event sector_1 sector_static");
				ContextMarshaller.Marshal(Game, () => _sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
			}
			else
			{
				_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
			}
		}
	}
}
