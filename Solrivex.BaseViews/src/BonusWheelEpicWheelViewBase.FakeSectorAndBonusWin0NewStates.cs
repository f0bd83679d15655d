/*
 * Drives the state machines of five child nodes of the bonus wheel view (fakeSector, sectors,
 * BonusWin_0_new, BonusWin_0_newXPDuration and BonusWin_15_new) by sending each one a named event
 * as a ParamEvent<string>. Most events get two methods. The plain one logs and passes the send to
 * ContextMarshaller.MarshalAsync with Game as the target. The _Sync one, when marshal is true,
 * logs and goes through ContextMarshaller.Marshal; when false, it calls SendEvent directly on the
 * calling thread with no log line. The methods share no state beyond the node fields they read,
 * and none has to be called before another, so the order of events reaching a node is entirely up
 * to the callers.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Scene;

using MetroLog;


namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_12_Sync(bool marshal = true) 
		{
			// The flag picks the delivery path. Marshal routes the send through ContextMarshaller
			// with Game as the target, while false sends it immediately on whatever thread is
			// running this method.
			if (marshal)
			{
				// The log line runs before the marshaller is asked to do anything, so it records
				// that a send was requested, not that the state machine has handled it.
				Log.Info("Sending event fakeSector sector_12");
				// _fakeSector is read inside the lambda, so the field's value when the marshaller
				// runs the delegate is used, not its value at the moment this method was called.
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
			}
			else
			{
				// This branch writes no log entry, so sends made with marshal set to false leave
				// no trace of the event name in the log.
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_10()
		{
			// The message is built from the same node and event names as the string sent below, so
			// a log search for "fakeSector sector_10" matches this method and its _Sync form.
			Log.Info("Sending event fakeSector sector_10");
			// Unlike the _Sync form, this uses MarshalAsync and has no flag, so every call goes
			// through the marshaller and there is no direct-call path.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
		}
		/// <summary>
		/// Same event as fakeSector_sector_10 above. The default of true means a bare call behaves
		/// like the plain method, except that it uses Marshal instead of MarshalAsync.
		/// </summary>
		public void fakeSector_sector_10_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_10");
				// A new ParamEvent is created on every call, so repeated calls deliver separate
				// event objects, each carrying the string "sector_10".
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
			}
			else
			{
				// The direct path skips ContextMarshaller, so SendEvent runs on the caller's
				// thread before this method returns.
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_11()
		{
			// For every fakeSector event, the text in this log message mirrors the string passed
			// to ParamEvent, e.g. "sector_11" appears in both.
			Log.Info("Sending event fakeSector sector_11");
			// Game is passed as the context argument for each marshalled send in this class, so
			// all five nodes are driven through the same target.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
		}
		/// <summary>
		/// With marshal false, the sector_11 event reaches _fakeSector immediately and without
		/// logging, the same as every other _Sync method here.
		/// </summary>
		public void fakeSector_sector_11_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_11");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_13()
		{
			Log.Info("Sending event fakeSector sector_13");
			// The event string is the only thing that differs between the fakeSector methods.
			// sector_13 goes to the same _fakeSector state machine as the others.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
		}
		/// <summary>
		/// Passing marshal as false from code already running the marshalled send avoids sending
		/// through ContextMarshaller a second time.
		/// </summary>
		public void fakeSector_sector_13_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_13");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_14()
		{
			Log.Info("Sending event fakeSector sector_14");
			// The delegate captures this, not the node, so the send reaches whichever object
			// _fakeSector refers to when it executes.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
		}
		/// <summary>
		/// Sync form for sector_14. Its marshalled and direct branches send an identical ParamEvent
		/// and differ only in the route taken and in logging.
		/// </summary>
		public void fakeSector_sector_14_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_14");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_15()
		{
			Log.Info("Sending event fakeSector sector_15");
			// Sends the sector_15 event asynchronously; control returns to the caller through
			// MarshalAsync rather than after a direct SendEvent.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
		}
		/// <summary>
		/// Apart from the event name, this has the same structure as every other fakeSector _Sync
		/// method.
		/// </summary>
		public void fakeSector_sector_15_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_15");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_9()
		{
			Log.Info("Sending event fakeSector sector_9");
			// The sector methods are not laid out in numeric order (12, 10, 11, 13 to 15, then 9
			// down to 0), but each one sends only its own event, so the layout has no effect on
			// behaviour.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
		}
		/// <summary>
		/// The marshal parameter is optional. Callers that leave it out get the logged, marshalled
		/// path.
		/// </summary>
		public void fakeSector_sector_9_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_9");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_8()
		{
			Log.Info("Sending event fakeSector sector_8");
			// Queues the sector_8 event for _fakeSector through MarshalAsync after logging it.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
		}
		/// <summary>
		/// Sends the sector_8 event either through Marshal with a log line, or directly and
		/// silently, depending on marshal.
		/// </summary>
		public void fakeSector_sector_8_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_8");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_7()
		{
			Log.Info("Sending event fakeSector sector_7");
			// Queues the sector_7 event, following the same log-then-MarshalAsync steps as the
			// other plain methods.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
		}
		/// <summary>
		/// Sync form for sector_7. Only the true branch writes the log message.
		/// </summary>
		public void fakeSector_sector_7_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_7");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_6()
		{
			Log.Info("Sending event fakeSector sector_6");
			// Queues the sector_6 event to _fakeSector through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
		}
		/// <summary>
		/// Sync form for sector_6, choosing between the marshalled and direct send by the flag.
		/// </summary>
		public void fakeSector_sector_6_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_6");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_5()
		{
			Log.Info("Sending event fakeSector sector_5");
			// Logs the sector_5 event and queues its send through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
		}
		/// <summary>
		/// Sync form for sector_5. The false branch calls SendEvent directly, without a log line.
		/// </summary>
		public void fakeSector_sector_5_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_5");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_4()
		{
			Log.Info("Sending event fakeSector sector_4");
			// Logs the sector_4 event and hands its send to MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
		}
		/// <summary>
		/// Sync form for sector_4, following the same two branches as the other sector methods.
		/// </summary>
		public void fakeSector_sector_4_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_4");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_3()
		{
			Log.Info("Sending event fakeSector sector_3");
			// Logs the sector_3 event and passes its send to MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
		}
		/// <summary>
		/// Sync form for sector_3. A default call logs and goes through Marshal.
		/// </summary>
		public void fakeSector_sector_3_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_3");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_2()
		{
			Log.Info("Sending event fakeSector sector_2");
			// Logs the sector_2 event and queues its send through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
		}
		/// <summary>
		/// Sync form for sector_2, marshalled when the flag is true and sent directly when it is
		/// false.
		/// </summary>
		public void fakeSector_sector_2_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_2");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_1()
		{
			Log.Info("Sending event fakeSector sector_1");
			// Logs the sector_1 event and queues its send through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
		}
		/// <summary>
		/// Sync form for sector_1, with the same two paths as the methods above.
		/// </summary>
		public void fakeSector_sector_1_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_1");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_sector_0()
		{
			Log.Info("Sending event fakeSector sector_0");
			// sector_0 is the lowest-numbered sector event sent here. It is queued just like the
			// others.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
		}
		/// <summary>
		/// Sync form for sector_0. Setting the flag to false skips both the log line and the
		/// marshaller.
		/// </summary>
		public void fakeSector_sector_0_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector sector_0");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
			}
		}

		/// <summary>
		/// Node name: fakeSector
		/// </summary>
		public void fakeSector_default()
		{
			Log.Info("Sending event fakeSector default");
			// Sends the event named "default" to _fakeSector, a separate event from the numbered
			// sector ones, on the same state machine.
			ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		/// <summary>
		/// Sync form for the "default" event, with the same branching as the numbered sector
		/// methods.
		/// </summary>
		public void fakeSector_default_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event fakeSector default");
				ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Node name: sectors
		/// </summary>
		public void sectors_multiplier()
		{
			Log.Info("Sending event sectors multiplier");
			// Targets _sectors, not _fakeSector. Each node's events go only to that node's own
			// state machine.
			ContextMarshaller.MarshalAsync(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
		}
		/// <summary>
		/// Sync form for multiplier on _sectors. A direct call with marshal false sends on the
		/// caller's thread.
		/// </summary>
		public void sectors_multiplier_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event sectors multiplier");
				ContextMarshaller.Marshal(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
			}
			else
			{
				_sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
			}
		}

		/// <summary>
		/// Node name: sectors
		/// </summary>
		public void sectors_regular()
		{
			Log.Info("Sending event sectors regular");
			// Sends "regular" to the _sectors state machine by way of MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}
		/// <summary>
		/// Sync form for the regular event on _sectors.
		/// </summary>
		public void sectors_regular_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event sectors regular");
				ContextMarshaller.Marshal(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_jackpot()
		{
			Log.Info("Sending event BonusWin_0_new jackpot");
			// Sends "jackpot" to _bonusWin_0_new. The same string sent later to _bonusWin_15_new
			// reaches a different state machine.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}
		/// <summary>
		/// Sync form for jackpot on _bonusWin_0_new, marshalled by default.
		/// </summary>
		public void BonusWin_0_new_jackpot_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new jackpot");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_0_new xp_booster");
			// Sends xp_booster to _bonusWin_0_new. This is a separate event from
			// xp_booster_multiplier and xp_booster_timer, even though the names share a prefix.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}
		/// <summary>
		/// Sync form for xp_booster, with the usual log-or-not split on the flag.
		/// </summary>
		public void BonusWin_0_new_xp_booster_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new xp_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_0_new xp_booster_multiplier");
			// Sends xp_booster_multiplier to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}
		/// <summary>
		/// Sync form for xp_booster_multiplier.
		/// </summary>
		public void BonusWin_0_new_xp_booster_multiplier_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_0_new bonus_wheel");
			// Sends bonus_wheel to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}
		/// <summary>
		/// Sync form for bonus_wheel. When marshal is false, the event is handled before this call
		/// returns.
		/// </summary>
		public void BonusWin_0_new_bonus_wheel_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_0_new epic_wheel");
			// Sends epic_wheel to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}
		/// <summary>
		/// Sync form for epic_wheel.
		/// </summary>
		public void BonusWin_0_new_epic_wheel_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new epic_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_0_new contest_booster");
			// Sends contest_booster to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}
		/// <summary>
		/// Sync form for contest_booster.
		/// </summary>
		public void BonusWin_0_new_contest_booster_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new contest_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_0_new xp_booster_timer");
			// Sends xp_booster_timer to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}
		/// <summary>
		/// Sync form for xp_booster_timer.
		/// </summary>
		public void BonusWin_0_new_xp_booster_timer_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_0_new contest_booster_multiplier");
			// Sends contest_booster_multiplier to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
		/// <summary>
		/// Sync form for contest_booster_multiplier.
		/// </summary>
		public void BonusWin_0_new_contest_booster_multiplier_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_0_new mega_wheel");
			// Sends mega_wheel to _bonusWin_0_new through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
		/// <summary>
		/// Sync form for mega_wheel.
		/// </summary>
		public void BonusWin_0_new_mega_wheel_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_new
		/// </summary>
		public void BonusWin_0_new_coins()
		{
			Log.Info("Sending event BonusWin_0_new coins");
			// Sends coins to _bonusWin_0_new, the last of the events sent to that node here.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
		/// <summary>
		/// Sync form for coins.
		/// </summary>
		public void BonusWin_0_new_coins_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_newXPDuration
		/// </summary>
		public void BonusWin_0_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_0_newXPDuration hours");
			// Targets _bonusWin_0_newXPDuration, a node separate from _bonusWin_0_new, with the
			// hours event.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}
		/// <summary>
		/// Sync form for hours on _bonusWin_0_newXPDuration.
		/// </summary>
		public void BonusWin_0_newXPDuration_hours_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_0_newXPDuration
		/// </summary>
		public void BonusWin_0_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_0_newXPDuration minutes");
			// Sends minutes to _bonusWin_0_newXPDuration. hours and minutes are two distinct
			// events on that one node.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}
		/// <summary>
		/// Sync form for minutes on _bonusWin_0_newXPDuration.
		/// </summary>
		public void BonusWin_0_newXPDuration_minutes_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Node name: BonusWin_15_new
		/// </summary>
		public void BonusWin_15_new_jackpot()
		{
			Log.Info("Sending event BonusWin_15_new jackpot");
			// Sends jackpot to _bonusWin_15_new. Only this one event is sent to that node here.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}
		/// <summary>
		/// Sync form for jackpot on _bonusWin_15_new. Its false branch, like every other in this
		/// class, bypasses both logging and ContextMarshaller.
		/// </summary>
		public void BonusWin_15_new_jackpot_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15_new jackpot");
				ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}
    }
}
