/*
 * Turns named method calls into string events sent to the state machines of child nodes held in
 * fields of this partial class: _fakeSector, _sectors, _bonusWin_0_new, _bonusWin_0_newXPDuration
 * and _bonusWin_15_new. Every event has a _Sync method, and all but sector_12 also have a plain
 * method. The plain method logs and hands the send to ContextMarshaller.MarshalAsync. The _Sync
 * method either logs and goes through ContextMarshaller.Marshal, or, when marshal is false, sends
 * straight from the calling thread with no log. Every marshalled send passes this.Game as the
 * context, each call builds a fresh ParamEvent<string> carrying the event name, and no state is
 * kept between calls.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

// Disable CAPS naming warnings
#pragma warning disable 3008
#pragma warning disable 3009
#pragma warning disable 109
#pragma warning disable 162

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		// Defined method for FakeSector
		public void fakeSector_sector_12_Sync(bool marshal = true)
		{
			// The default of true means a call with no argument takes the logged, marshalled path,
			// and only an explicit false skips both. For example, fakeSector_sector_12_Sync() logs
			// and marshals, while fakeSector_sector_12_Sync(false) does neither and sends at once.
			if (marshal == true)
			{
				// The log line is written on the caller's thread before the lambda is handed to
				// ContextMarshaller, so it records that the event was requested, not the moment
				// the state machine receives it.
				Log.Info("Sending event fakeSector sector_12", null);
				// The lambda captures this rather than the current value of _fakeSector, so the
				// field is read when the lambda runs. A reassignment made between this call and
				// that run is therefore seen, and a null field fails inside the marshalled call
				// instead of here.
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
			}
			else
			{
				// The direct path writes no log entry, so sends made with marshal set to false
				// leave no trace in the log. Any exception from SendEvent, or from a null
				// _fakeSector, reaches the caller of this method directly.
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_10()
		{
			// Unlike the _Sync form, this variant has no switch, so every call logs before the
			// send is queued.
			Log.Info("Sending event fakeSector sector_10", null);
			// This lambda is the same as the one the _Sync twin passes to Marshal, and the two
			// differ only in which ContextMarshaller method receives it. Any difference in when
			// the caller regains control therefore comes from ContextMarshaller, not from this
			// code.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_10_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_10", null);
				// Both marshalled forms pass this.Game as the context, so they all depend on the
				// Game property being set when they are called.
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
			}
			else
			{
				// A new ParamEvent is built on each call, so repeated calls send separate event
				// objects that carry the same "sector_10" string.
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_11()
		{
			Log.Info("Sending event fakeSector sector_11", null);
			// The event name appears twice as separate literals, once in the log text and once in
			// the ParamEvent. Renaming an event means editing both, or the log will name a
			// different event from the one actually sent.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_11_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_11", null);
				// The event string is the only thing that changes between these methods, so a typo
				// here sends an unexpected name to the state machine, and nothing in this class
				// checks it.
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_13()
		{
			Log.Info("Sending event fakeSector sector_13", null);
			// The order of these methods in the file (12, 10, 11, 13 down to 0) has no effect,
			// because each one is independent of the others.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_13_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_13", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_14()
		{
			Log.Info("Sending event fakeSector sector_14", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_14_Sync(bool marshal = true)
		{
			// Comparing marshal == true behaves the same as testing marshal alone, because a bool
			// has only two values and false takes the else branch.
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_14", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_15()
		{
			Log.Info("Sending event fakeSector sector_15", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_15_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_15", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_9()
		{
			Log.Info("Sending event fakeSector sector_9", null);
			// The _fakeSector events run from sector_0 to sector_15 plus default, which gives
			// seventeen distinct strings. Adding a sector means adding a new method pair with the
			// new literal in both the log text and the event.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_9_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_9", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
			}
			else
			{
				// As in every else branch here, only the send happens, with no log and no
				// marshalling, so the caller alone decides which thread delivers the event.
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_8()
		{
			Log.Info("Sending event fakeSector sector_8", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_8_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_8", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_7()
		{
			Log.Info("Sending event fakeSector sector_7", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_7_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_7", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_6()
		{
			Log.Info("Sending event fakeSector sector_6", null);
			// Each call queues one event, so calling two of these methods in a row queues two
			// events. Their delivery order is then up to ContextMarshaller.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_6_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_6", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_5()
		{
			Log.Info("Sending event fakeSector sector_5", null);
			// Log.Info is passed null as its second argument, so no exception or extra object is
			// attached to the log entry.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_5_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_5", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_4()
		{
			Log.Info("Sending event fakeSector sector_4", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_4_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_4", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_3()
		{
			Log.Info("Sending event fakeSector sector_3", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_3_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_3", null);
				// The lambda is created anew on every call and captures this, so the instance
				// stays reachable until ContextMarshaller has finished with the lambda.
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_2()
		{
			Log.Info("Sending event fakeSector sector_2", null);
			// Like the other plain methods, this one returns nothing and gives the caller no way
			// to see the outcome of the send.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_2_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_2", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_1()
		{
			Log.Info("Sending event fakeSector sector_1", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_1_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_1", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_sector_0()
		{
			Log.Info("Sending event fakeSector sector_0", null);
			// The index 0 is just part of the event string, "sector_0", and is not a number this
			// code computes or checks.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
		}

		// Defined method for FakeSector
		public void fakeSector_sector_0_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector sector_0", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
			}
			else
			{
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
			}
		}

		// Defined method for FakeSector
		public void fakeSector_default()
		{
			Log.Info("Sending event fakeSector default", null);
			// "default" is sent as an ordinary string event in the same way as the sector names,
			// and nothing in this code treats it specially.
			ContextMarshaller.MarshalAsync(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		// Defined method for FakeSector
		public void fakeSector_default_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event fakeSector default", null);
				ContextMarshaller.Marshal(this.Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				// The unmarshalled send of "default" has the same thread and logging rules as the
				// sector sends above it.
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}


		// Defined method for Sectors
		public void sectors_multiplier()
		{
			Log.Info("Sending event sectors multiplier", null);
			// This code sends "multiplier" only to _sectors, which is a separate field from
			// _fakeSector. Switching between "multiplier" and "regular" here is therefore not tied
			// to any _fakeSector call in this class.
			ContextMarshaller.MarshalAsync(this.Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
		}

		// Defined method for Sectors
		public void sectors_multiplier_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event sectors multiplier", null);
				ContextMarshaller.Marshal(this.Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
			}
			else
			{
				_sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
			}
		}

		// Defined method for Sectors
		public void sectors_regular()
		{
			Log.Info("Sending event sectors regular", null);
			// "regular" and "multiplier" are the only two events this class sends to _sectors.
			ContextMarshaller.MarshalAsync(this.Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}

		// Defined method for Sectors
		public void sectors_regular_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event sectors regular", null);
				ContextMarshaller.Marshal(this.Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}


		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_jackpot()
		{
			Log.Info("Sending event BonusWin_0_new jackpot", null);
			// The string "jackpot" is also sent to _bonusWin_15_new further down. Each field is
			// driven by its own methods, so calling one never sends to the other.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new jackpot", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_0_new xp_booster", null);
			// "xp_booster" and "xp_booster_multiplier" are separate literal event strings, not a
			// base event plus a modifier, and each call sends exactly one string.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new xp_booster", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_0_new xp_booster_multiplier", null);
			// The log text repeats the event name exactly, so a search for "xp_booster_multiplier"
			// finds both the logged marshalled sends and this literal.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new xp_booster_multiplier", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_0_new bonus_wheel", null);
			// The bonus_wheel, epic_wheel and mega_wheel events all go to the same _bonusWin_0_new
			// state machine. They differ only in the string they carry.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new bonus_wheel", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_0_new epic_wheel", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new epic_wheel", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_0_new contest_booster", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new contest_booster", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_0_new xp_booster_timer", null);
			// "xp_booster_timer" goes to _bonusWin_0_new. The hours and minutes events further
			// down go to the separate _bonusWin_0_newXPDuration field, and this class never sends
			// both in one call.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new xp_booster_timer", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_0_new contest_booster_multiplier", null);
			// "contest_booster_multiplier" is built the same way as "xp_booster_multiplier": it is
			// one literal string and is not composed from "contest_booster".
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new contest_booster_multiplier", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_0_new mega_wheel", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new mega_wheel", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_coins()
		{
			Log.Info("Sending event BonusWin_0_new coins", null);
			// "coins" is the last of the ten _bonusWin_0_new events. Like the others, it is sent
			// without any amount, because ParamEvent here carries only the name string.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		// Defined method for BonusWin_0_new
		public void BonusWin_0_new_coins_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_new coins", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}


		// Defined method for BonusWin_0_newXPDuration
		public void BonusWin_0_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_0_newXPDuration hours", null);
			// The XPDuration node receives only two events from this class, "hours" and "minutes".
			// Choosing between them is left to the caller, since nothing here looks at a duration
			// value.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		// Defined method for BonusWin_0_newXPDuration
		public void BonusWin_0_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_newXPDuration hours", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				// On the unmarshalled path the "hours" event is sent before this method returns,
				// on the caller's own thread.
				_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		// Defined method for BonusWin_0_newXPDuration
		public void BonusWin_0_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_0_newXPDuration minutes", null);
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		// Defined method for BonusWin_0_newXPDuration
		public void BonusWin_0_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_0_newXPDuration minutes", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				// Apart from the target field, the unmarshalled "minutes" send is built exactly
				// like every other direct send in this class.
				_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}


		// Defined method for BonusWin_15_new
		public void BonusWin_15_new_jackpot()
		{
			Log.Info("Sending event BonusWin_15_new jackpot", null);
			// _bonusWin_15_new gets only the "jackpot" event from this class, through this method
			// and its _Sync twin.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		// Defined method for BonusWin_15_new
		public void BonusWin_15_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal == true)
			{
				Log.Info("Sending event BonusWin_15_new jackpot", null);
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				// This send matches the direct branches above it. A null _bonusWin_15_new throws
				// here, in the caller, rather than inside ContextMarshaller.
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

	}
}
