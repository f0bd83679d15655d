/*
 * Sends named string events to the state machines of several bonus-win nodes, each held in a field
 * such as _bonusWin_15_new or _bonusWin_14_newXPDuration. Most events get a pair of methods. One
 * logs and passes the send to ContextMarshaller.MarshalAsync with Game as the context. The _Sync
 * form logs and uses ContextMarshaller.Marshal, or skips both logging and marshalling when its
 * marshal flag is false. No state is kept here: every call reads a field when it runs, builds a
 * fresh ParamEvent<string> and calls SendEvent on that field's StateMachine.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase: Node
    {
		/// <summary>
		/// Logs on the calling thread, then hands a closure to MarshalAsync with Game as the
		/// context. It ignores whatever MarshalAsync returns, so the caller gets no handle from
		/// this method to wait on or to see the send finish.
		/// </summary>
		public void BonusWin_15_new_xp_booster()
        {
			// The log line is written before the send is handed off, so it records that a send was
			// requested, not that the state machine handled it. The log text and the event string
			// are separate literals, so renaming an event means editing both by hand.
			Log.Info("Sending event BonusWin_15_new xp_booster", null);
			
			// The lambda captures this, not the field's value, so _bonusWin_15_new is read when
			// the closure runs rather than when this method is called. If the field is reassigned
			// in between, the new node gets the event.
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				// A new ParamEvent<string> is built for each send, and its string payload is the
				// only data this call gives the state machine.
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
        }
		
		/// <summary>
		/// With marshal left at its default of true, this calls ContextMarshaller.Marshal instead
		/// of MarshalAsync. With false, it calls SendEvent directly on the caller's own thread.
		/// </summary>
		public void BonusWin_15_new_xp_booster_Sync(bool marshal = true)
        {
			// For example, BonusWin_15_new_xp_booster_Sync() logs "Sending event BonusWin_15_new
			// xp_booster" and marshals. BonusWin_15_new_xp_booster_Sync(false) does neither, so a
			// caller that needs the log trace must not pass false.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new xp_booster", null);
			
				// Marshal's return value is not used either. Any difference in timing from the
				// MarshalAsync method above comes from ContextMarshaller, not from anything this
				// method does.
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				// On the unmarshalled path, the caller takes the place of whatever context Marshal
				// would otherwise supply. Any exception thrown by SendEvent propagates straight
				// out of this method to the caller.
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
        }
		
		/// <summary>
		/// Same shape as the xp_booster pair. Only the payload differs: xp_booster_multiplier
		/// shares a prefix with xp_booster but is sent as a different string.
		/// </summary>
		public void BonusWin_15_new_xp_booster_multiplier()
        {
			Log.Info("Sending event BonusWin_15_new xp_booster_multiplier", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
        }
		
		/// <summary>
		/// The flag works as in every _Sync method here: true logs and marshals, false sends
		/// directly with no log line.
		/// </summary>
		public void BonusWin_15_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new xp_booster_multiplier", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				// The direct send builds its own ParamEvent instance, just as the marshalled
				// branch does inside its lambda, so no event object is shared between the two
				// paths.
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
        }
		
		/// <summary>
		/// bonus_wheel, epic_wheel and mega_wheel all go to the same _bonusWin_15_new state machine
		/// as the booster events. The event name is the only thing that tells these methods apart.
		/// </summary>
		public void BonusWin_15_new_bonus_wheel()
        {
			Log.Info("Sending event BonusWin_15_new bonus_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
        }
		
		public void BonusWin_15_new_bonus_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new bonus_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
        }
		
		/// <summary>
		/// The async sender returns as soon as MarshalAsync does, so two async calls made back to
		/// back leave the order of their sends to ContextMarshaller.
		/// </summary>
		public void BonusWin_15_new_epic_wheel()
        {
			Log.Info("Sending event BonusWin_15_new epic_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
        }
		
		public void BonusWin_15_new_epic_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new epic_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
        }
		
		/// <summary>
		/// contest_booster and contest_booster_multiplier mirror the xp_booster pair but use their
		/// own payload strings on the same field.
		/// </summary>
		public void BonusWin_15_new_contest_booster()
        {
			Log.Info("Sending event BonusWin_15_new contest_booster", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
        }
		
		public void BonusWin_15_new_contest_booster_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new contest_booster", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
        }
		
		/// <summary>
		/// xp_booster_timer is just another string event here. This code passes no timer value or
		/// duration with it; the ParamEvent carries only the name.
		/// </summary>
		public void BonusWin_15_new_xp_booster_timer()
        {
			Log.Info("Sending event BonusWin_15_new xp_booster_timer", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
        }
		
		public void BonusWin_15_new_xp_booster_timer_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new xp_booster_timer", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
        }
		
		/// <summary>
		/// Reads _bonusWin_15_new inside the lambda, so a null field fails only when the marshalled
		/// closure runs, not when this method is called.
		/// </summary>
		public void BonusWin_15_new_contest_booster_multiplier()
        {
			Log.Info("Sending event BonusWin_15_new contest_booster_multiplier", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
        }
		
		public void BonusWin_15_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new contest_booster_multiplier", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
        }
		
		/// <summary>
		/// mega_wheel is sent exactly as bonus_wheel and epic_wheel are. No extra work is done here
		/// for it.
		/// </summary>
		public void BonusWin_15_new_mega_wheel()
        {
			Log.Info("Sending event BonusWin_15_new mega_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
        }
		
		public void BonusWin_15_new_mega_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new mega_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
        }
		
		/// <summary>
		/// coins is the last event in the _bonusWin_15_new group. Like every other event here, it
		/// is only a name, with no amount passed along.
		/// </summary>
		public void BonusWin_15_new_coins()
        {
			Log.Info("Sending event BonusWin_15_new coins", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
        }
		
		public void BonusWin_15_new_coins_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new coins", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
        }
		
		/// <summary>
		/// The XPDuration methods target a second field, _bonusWin_15_newXPDuration. Sending hours
		/// here goes to that node's state machine, not to _bonusWin_15_new.
		/// </summary>
		public void BonusWin_15_newXPDuration_hours()
        {
			Log.Info("Sending event BonusWin_15_newXPDuration hours", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				// hours and minutes are the only payloads sent to the XPDuration fields in this
				// file, and each sends just the unit name.
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
        }
		
		/// <summary>
		/// With marshal true, this logs "Sending event BonusWin_15_newXPDuration hours" before
		/// calling Marshal. With false, it sends hours silently.
		/// </summary>
		public void BonusWin_15_newXPDuration_hours_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_newXPDuration hours", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				// The direct path reads _bonusWin_15_newXPDuration on the caller's thread at the
				// moment of the call, with no deferred closure involved.
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
        }
		
		public void BonusWin_15_newXPDuration_minutes()
        {
			Log.Info("Sending event BonusWin_15_newXPDuration minutes", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
        }
		
		/// <summary>
		/// The minutes pair mirrors the hours pair. The same rule holds: only the true branch
		/// writes a log line.
		/// </summary>
		public void BonusWin_15_newXPDuration_minutes_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_newXPDuration minutes", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
        }
		
		/// <summary>
		/// The 14 group repeats the 15 pattern against _bonusWin_14_new and starts with a jackpot
		/// event. Calling a 15 method never touches a 14 field, so each group is addressed
		/// separately.
		/// </summary>
		public void BonusWin_14_new_jackpot()
        {
			Log.Info("Sending event BonusWin_14_new jackpot", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
        }
		
		/// <summary>
		/// Sync form of the jackpot send. Passing false skips both the log and the marshalling,
		/// exactly as in the 15 methods.
		/// </summary>
		public void BonusWin_14_new_jackpot_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new jackpot", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
        }
		
		/// <summary>
		/// Same payload as BonusWin_15_new_xp_booster but a different target field, so the two
		/// calls reach different nodes' state machines.
		/// </summary>
		public void BonusWin_14_new_xp_booster()
        {
			Log.Info("Sending event BonusWin_14_new xp_booster", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
        }
		
		public void BonusWin_14_new_xp_booster_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new xp_booster", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
        }
		
		public void BonusWin_14_new_xp_booster_multiplier()
        {
			Log.Info("Sending event BonusWin_14_new xp_booster_multiplier", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
        }
		
		public void BonusWin_14_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new xp_booster_multiplier", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
        }
		
		/// <summary>
		/// The 14 wheel senders reuse the 15 event names on _bonusWin_14_new. A node receives only
		/// the strings sent to its own field here.
		/// </summary>
		public void BonusWin_14_new_bonus_wheel()
        {
			Log.Info("Sending event BonusWin_14_new bonus_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
        }
		
		public void BonusWin_14_new_bonus_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new bonus_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
        }
		
		public void BonusWin_14_new_epic_wheel()
        {
			Log.Info("Sending event BonusWin_14_new epic_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
        }
		
		public void BonusWin_14_new_epic_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new epic_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
        }
		
		/// <summary>
		/// The log message names the group and the event, so a log line can be traced to the method
		/// that wrote it: "Sending event BonusWin_14_new contest_booster" comes from this method or
		/// its _Sync partner with marshal true.
		/// </summary>
		public void BonusWin_14_new_contest_booster()
        {
			Log.Info("Sending event BonusWin_14_new contest_booster", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
        }
		
		public void BonusWin_14_new_contest_booster_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new contest_booster", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
        }
		
		/// <summary>
		/// Async sender. The caller gets no completion signal from this method, just as with the 15
		/// timer sender.
		/// </summary>
		public void BonusWin_14_new_xp_booster_timer()
        {
			Log.Info("Sending event BonusWin_14_new xp_booster_timer", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
        }
		
		public void BonusWin_14_new_xp_booster_timer_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new xp_booster_timer", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
        }
		
		public void BonusWin_14_new_contest_booster_multiplier()
        {
			Log.Info("Sending event BonusWin_14_new contest_booster_multiplier", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
        }
		
		/// <summary>
		/// The marshal default of true means a plain call takes the logged, marshalled path. Direct
		/// sending happens only when the caller asks for it.
		/// </summary>
		public void BonusWin_14_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new contest_booster_multiplier", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
        }
		
		public void BonusWin_14_new_mega_wheel()
        {
			Log.Info("Sending event BonusWin_14_new mega_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
        }
		
		public void BonusWin_14_new_mega_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new mega_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
        }
		
		/// <summary>
		/// Sends coins to _bonusWin_14_new. A fresh ParamEvent is created inside the lambda each
		/// time the closure runs.
		/// </summary>
		public void BonusWin_14_new_coins()
        {
			Log.Info("Sending event BonusWin_14_new coins", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
        }
		
		public void BonusWin_14_new_coins_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_new coins", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
        }
		
		/// <summary>
		/// The 14 duration methods target _bonusWin_14_newXPDuration, which is separate from both
		/// _bonusWin_14_new and the 15 duration field.
		/// </summary>
		public void BonusWin_14_newXPDuration_hours()
        {
			Log.Info("Sending event BonusWin_14_newXPDuration hours", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
        }
		
		public void BonusWin_14_newXPDuration_hours_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_newXPDuration hours", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
        }
		
		public void BonusWin_14_newXPDuration_minutes()
        {
			Log.Info("Sending event BonusWin_14_newXPDuration minutes", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
        }
		
		/// <summary>
		/// With false, minutes is sent directly on the caller's thread and nothing is logged.
		/// </summary>
		public void BonusWin_14_newXPDuration_minutes_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14_newXPDuration minutes", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
        }
		
		/// <summary>
		/// The 13 group targets _bonusWin_13_new and uses the same event names in the same order as
		/// the 14 group, from jackpot through xp_booster_timer.
		/// </summary>
		public void BonusWin_13_new_jackpot()
        {
			Log.Info("Sending event BonusWin_13_new jackpot", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
        }
		
		/// <summary>
		/// For example, BonusWin_13_new_jackpot_Sync(true) logs "Sending event BonusWin_13_new
		/// jackpot", then sends jackpot through Marshal with Game as the context.
		/// </summary>
		public void BonusWin_13_new_jackpot_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13_new jackpot", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
        }
		
		/// <summary>
		/// Same payload as the 14 and 15 xp_booster senders. The target field is the only thing
		/// that changes.
		/// </summary>
		public void BonusWin_13_new_xp_booster()
        {
			Log.Info("Sending event BonusWin_13_new xp_booster", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
        }
		
		public void BonusWin_13_new_xp_booster_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13_new xp_booster", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
        }
		
		public void BonusWin_13_new_xp_booster_multiplier()
        {
			Log.Info("Sending event BonusWin_13_new xp_booster_multiplier", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
        }
		
		public void BonusWin_13_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13_new xp_booster_multiplier", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
        }
		
		/// <summary>
		/// Queues bonus_wheel for _bonusWin_13_new. The field is read only when the marshalled
		/// closure runs.
		/// </summary>
		public void BonusWin_13_new_bonus_wheel()
        {
			Log.Info("Sending event BonusWin_13_new bonus_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
        }
		
		public void BonusWin_13_new_bonus_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13_new bonus_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
        }
		
		/// <summary>
		/// The epic_wheel sender follows the same pattern, with the log line written before the
		/// handoff.
		/// </summary>
		public void BonusWin_13_new_epic_wheel()
        {
			Log.Info("Sending event BonusWin_13_new epic_wheel", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
        }
		
		public void BonusWin_13_new_epic_wheel_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13_new epic_wheel", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
        }
		
		/// <summary>
		/// contest_booster goes to _bonusWin_13_new. Its _Sync partner below offers the same
		/// true/false choice as every other _Sync method here.
		/// </summary>
		public void BonusWin_13_new_contest_booster()
        {
			Log.Info("Sending event BonusWin_13_new contest_booster", null);
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
        }
		
		public void BonusWin_13_new_contest_booster_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13_new contest_booster", null);
			
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
        }
		
		/// <summary>
		/// Sends xp_booster_timer to _bonusWin_13_new through MarshalAsync and returns without
		/// using MarshalAsync's result, so the caller cannot tell from here when the event is
		/// handled.
		/// </summary>
		public void BonusWin_13_new_xp_booster_timer()
        {
			Log.Info("Sending event BonusWin_13_new xp_booster_timer", null);
			
			// Game is passed as the marshalling context here, as in every sender in this file. All
			// groups are dispatched against the same Game value.
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
        }
    }
}
