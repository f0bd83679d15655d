
/*
 * Turns fixed string events into calls on six state-machine fields of this partial class:
 * _fakeSectorValue, _normalWin, _normalWinXPDuration, _redWin, _redWinXPDuration and _fakeSector.
 * Each public method sends exactly one new ParamEvent<string>, and its payload is a string literal
 * written into that method. Most events come as a pair. The plain method logs and passes the send
 * to ContextMarshaller.MarshalAsync together with Game. The _Sync method takes a marshal flag: it
 * either logs and goes through ContextMarshaller.Marshal, or calls SendEvent directly without
 * logging. Every method returns void, so no caller gets a result back showing whether a state
 * machine acted on the event.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		/// <summary>
		/// The marshal flag chooses the dispatch path. With true, the default, the send goes
		/// through ContextMarshaller.Marshal with Game, the blocking-named counterpart of the
		/// MarshalAsync used by the plain methods. With false, SendEvent runs immediately on
		/// whatever thread or context the caller is in, so pass false only from code that is
		/// already where _fakeSectorValue may be driven.
		/// </summary>
		public void fakeSectorValue_sector_6_Sync ( bool marshal = true ) 
		{
			// Only this branch writes a log line. A call made with marshal false leaves no
			// "Sending event" entry, so logs alone undercount sends made that way.
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_6" );
				// The lambda captures this, not the field's value, so _fakeSectorValue is read
				// when the marshaller runs the lambda, not when it is queued. If the field is
				// reassigned or nulled in between, the event reaches whatever object the field
				// holds at run time.
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_6" ) ) );
			}
			else
			{
				// This is a direct call with no marshaller and no logging. A null _fakeSectorValue
				// or StateMachine throws straight into the caller here. On the marshalled path,
				// that failure happens inside the lambda instead.
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_6" ) );
			}
		}

		/// <summary>
		/// This is the fire-through-marshaller form of sector_5. The shown code neither awaits nor
		/// keeps anything MarshalAsync may return, so control comes back to the caller without any
		/// sign of when or whether the event was delivered.
		/// </summary>
		public void fakeSectorValue_sector_5 (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue sector_5" );
			// The log is written before the send is handed off, so the log line records the
			// request, not its delivery. If the queued lambda later fails, the log still reads as
			// if the event went out.
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_5" ) ) );
		}

		public void fakeSectorValue_sector_5_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_5" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_5" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_5" ) );
			}
		}

		/// <summary>
		/// Same shape as the sector_5 pair. Only the literal "sector_4" differs, and that string is
		/// the whole payload. The compiler does not check it against anything, so a typo here or in
		/// the state machine just makes the event not match.
		/// </summary>
		public void fakeSectorValue_sector_4 (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue sector_4" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_4" ) ) );
		}

		/// <summary>
		/// The marshal parameter works the same way as in the other _Sync methods: true logs and
		/// uses Marshal, false sends directly and unlogged.
		/// </summary>
		public void fakeSectorValue_sector_4_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_4" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_4" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_4" ) );
			}
		}

		/// <summary>
		/// Sends "sector_3" to the same _fakeSectorValue machine as the other sector methods. Which
		/// state this leads to depends entirely on how that machine handles the string.
		/// </summary>
		public void fakeSectorValue_sector_3 (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue sector_3" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_3" ) ) );
		}

		public void fakeSectorValue_sector_3_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_3" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_3" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_3" ) );
			}
		}

		/// <summary>
		/// The sector methods differ only in the number in their literal. A new sector needs a new
		/// method pair with its own literal, because nothing here builds the string from a
		/// parameter.
		/// </summary>
		public void fakeSectorValue_sector_2 (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue sector_2" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_2" ) ) );
		}

		public void fakeSectorValue_sector_2_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_2" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_2" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_2" ) );
			}
		}

		public void fakeSectorValue_sector_1 (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue sector_1" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_1" ) ) );
		}

		public void fakeSectorValue_sector_1_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_1" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_1" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_1" ) );
			}
		}

		/// <summary>
		/// "sector_0" is the lowest sector literal this file sends to _fakeSectorValue. The methods
		/// run downward from sector_6 to sector_0.
		/// </summary>
		public void fakeSectorValue_sector_0 (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue sector_0" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_0" ) ) );
		}

		public void fakeSectorValue_sector_0_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue sector_0" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_0" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_0" ) );
			}
		}

		/// <summary>
		/// "default" here is an ordinary string payload, not the C# default keyword. It goes to the
		/// same _fakeSectorValue machine as the numbered sector events.
		/// </summary>
		public void fakeSectorValue_default (  ) 
		{
			Log.Info ( "Sending event fakeSectorValue default" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "default" ) ) );
		}

		/// <summary>
		/// Like every _Sync method here, it logs only on the marshalled path. Call it with marshal
		/// false only where touching _fakeSectorValue directly is already allowed.
		/// </summary>
		public void fakeSectorValue_default_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event fakeSectorValue default" );
				ContextMarshaller.Marshal ( Game, ( ) => _fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "default" ) ) );
			}
			else
			{
				_fakeSectorValue.StateMachine.SendEvent ( new ParamEvent<string> ( "default" ) );
			}
		}

		/// <summary>
		/// Sends to _normalWin. RedWin_jackpot sends the identical literal "jackpot" to _redWin.
		/// The target field is the only thing that tells the two apart, so copying a method between
		/// the groups without changing the field sends the event to the wrong machine.
		/// </summary>
		public void NormalWin_jackpot (  ) 
		{
			Log.Info ( "Sending event NormalWin jackpot" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "jackpot" ) ) );
		}

		public void NormalWin_jackpot_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin jackpot" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "jackpot" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "jackpot" ) );
			}
		}

		/// <summary>
		/// "xp_booster" is its own literal, separate from "xp_booster_multiplier" and
		/// "xp_booster_timer" below. Each method sends its complete string, and none of the three
		/// is built from another.
		/// </summary>
		public void NormalWin_xp_booster (  ) 
		{
			Log.Info ( "Sending event NormalWin xp_booster" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster" ) ) );
		}

		public void NormalWin_xp_booster_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin xp_booster" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster" ) );
			}
		}

		public void NormalWin_xp_booster_multiplier (  ) 
		{
			Log.Info ( "Sending event NormalWin xp_booster_multiplier" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_multiplier" ) ) );
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal with Game. With
		/// false, _normalWin receives "xp_booster_multiplier" immediately, and nothing is logged.
		/// </summary>
		public void NormalWin_xp_booster_multiplier_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin xp_booster_multiplier" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_multiplier" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_multiplier" ) );
			}
		}

		/// <summary>
		/// "bonus_wheel", "epic_wheel" and "mega_wheel" are three separate events for _normalWin.
		/// Each has its own method pair.
		/// </summary>
		public void NormalWin_bonus_wheel (  ) 
		{
			Log.Info ( "Sending event NormalWin bonus_wheel" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "bonus_wheel" ) ) );
		}

		public void NormalWin_bonus_wheel_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin bonus_wheel" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "bonus_wheel" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "bonus_wheel" ) );
			}
		}

		public void NormalWin_epic_wheel (  ) 
		{
			Log.Info ( "Sending event NormalWin epic_wheel" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "epic_wheel" ) ) );
		}

		public void NormalWin_epic_wheel_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin epic_wheel" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "epic_wheel" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "epic_wheel" ) );
			}
		}

		/// <summary>
		/// "contest_booster" and "contest_booster_multiplier" (further down) are separate literals
		/// that share a prefix. Editing one method leaves the other untouched.
		/// </summary>
		public void NormalWin_contest_booster (  ) 
		{
			Log.Info ( "Sending event NormalWin contest_booster" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster" ) ) );
		}

		public void NormalWin_contest_booster_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin contest_booster" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster" ) );
			}
		}

		/// <summary>
		/// This event goes to _normalWin. The hours and minutes events below go to the separate
		/// _normalWinXPDuration machine, so they are not sent through this method.
		/// </summary>
		public void NormalWin_xp_booster_timer (  ) 
		{
			Log.Info ( "Sending event NormalWin xp_booster_timer" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_timer" ) ) );
		}

		public void NormalWin_xp_booster_timer_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin xp_booster_timer" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_timer" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_timer" ) );
			}
		}

		public void NormalWin_contest_booster_multiplier (  ) 
		{
			Log.Info ( "Sending event NormalWin contest_booster_multiplier" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster_multiplier" ) ) );
		}

		public void NormalWin_contest_booster_multiplier_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin contest_booster_multiplier" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster_multiplier" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster_multiplier" ) );
			}
		}

		/// <summary>
		/// The NormalWin group sends ten literals: jackpot, xp_booster, xp_booster_multiplier,
		/// bonus_wheel, epic_wheel, contest_booster, xp_booster_timer, contest_booster_multiplier,
		/// mega_wheel and coins. The RedWin group repeats all ten in the same order.
		/// </summary>
		public void NormalWin_mega_wheel (  ) 
		{
			Log.Info ( "Sending event NormalWin mega_wheel" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "mega_wheel" ) ) );
		}

		public void NormalWin_mega_wheel_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin mega_wheel" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "mega_wheel" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "mega_wheel" ) );
			}
		}

		/// <summary>
		/// "coins" is the last literal in the NormalWin group. Like the others, it is sent as a new
		/// ParamEvent&lt;string&gt; on each call, with no caching or reuse.
		/// </summary>
		public void NormalWin_coins (  ) 
		{
			Log.Info ( "Sending event NormalWin coins" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "coins" ) ) );
		}

		public void NormalWin_coins_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWin coins" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "coins" ) ) );
			}
			else
			{
				_normalWin.StateMachine.SendEvent ( new ParamEvent<string> ( "coins" ) );
			}
		}

		/// <summary>
		/// Targets _normalWinXPDuration, a different field from _normalWin. Sending "hours" here
		/// has no link in this code to any event sent to _normalWin. Any coordination between the
		/// two machines has to come from the caller's order of calls.
		/// </summary>
		public void NormalWinXPDuration_hours (  ) 
		{
			Log.Info ( "Sending event NormalWinXPDuration hours" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "hours" ) ) );
		}

		/// <summary>
		/// With marshal false, "hours" reaches _normalWinXPDuration directly on the caller's
		/// context and is not logged. With true, it is logged and passed to
		/// ContextMarshaller.Marshal.
		/// </summary>
		public void NormalWinXPDuration_hours_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWinXPDuration hours" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "hours" ) ) );
			}
			else
			{
				_normalWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "hours" ) );
			}
		}

		/// <summary>
		/// Sends "minutes" to _normalWinXPDuration. Together with "hours", these are the only two
		/// literals this file sends to that machine.
		/// </summary>
		public void NormalWinXPDuration_minutes (  ) 
		{
			Log.Info ( "Sending event NormalWinXPDuration minutes" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _normalWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "minutes" ) ) );
		}

		public void NormalWinXPDuration_minutes_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event NormalWinXPDuration minutes" );
				ContextMarshaller.Marshal ( Game, ( ) => _normalWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "minutes" ) ) );
			}
			else
			{
				_normalWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "minutes" ) );
			}
		}

		/// <summary>
		/// The RedWin group mirrors the NormalWin group literal for literal, but every lambda reads
		/// _redWin. Changes made to one group's literals have to be repeated in the other, or the
		/// two will diverge.
		/// </summary>
		public void RedWin_jackpot (  ) 
		{
			Log.Info ( "Sending event RedWin jackpot" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "jackpot" ) ) );
		}

		/// <summary>
		/// The two paths differ only in dispatch and logging. With true, the call is logged and
		/// goes through Marshal. With false, it goes straight to _redWin's state machine without
		/// logging.
		/// </summary>
		public void RedWin_jackpot_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin jackpot" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "jackpot" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "jackpot" ) );
			}
		}

		public void RedWin_xp_booster (  ) 
		{
			Log.Info ( "Sending event RedWin xp_booster" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster" ) ) );
		}

		public void RedWin_xp_booster_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin xp_booster" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster" ) );
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _redWin, which is separate from the NormalWin method
		/// that sends the same string to _normalWin.
		/// </summary>
		public void RedWin_xp_booster_multiplier (  ) 
		{
			Log.Info ( "Sending event RedWin xp_booster_multiplier" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_multiplier" ) ) );
		}

		public void RedWin_xp_booster_multiplier_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin xp_booster_multiplier" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_multiplier" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_multiplier" ) );
			}
		}

		public void RedWin_bonus_wheel (  ) 
		{
			Log.Info ( "Sending event RedWin bonus_wheel" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "bonus_wheel" ) ) );
		}

		public void RedWin_bonus_wheel_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin bonus_wheel" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "bonus_wheel" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "bonus_wheel" ) );
			}
		}

		/// <summary>
		/// The RedWin wheel events ("bonus_wheel", "epic_wheel", "mega_wheel") each go to _redWin
		/// through their own pair, in the same layout as in the NormalWin group.
		/// </summary>
		public void RedWin_epic_wheel (  ) 
		{
			Log.Info ( "Sending event RedWin epic_wheel" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "epic_wheel" ) ) );
		}

		public void RedWin_epic_wheel_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin epic_wheel" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "epic_wheel" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "epic_wheel" ) );
			}
		}

		public void RedWin_contest_booster (  ) 
		{
			Log.Info ( "Sending event RedWin contest_booster" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster" ) ) );
		}

		public void RedWin_contest_booster_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin contest_booster" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster" ) );
			}
		}

		/// <summary>
		/// "xp_booster_timer" goes to _redWin. Any duration shown with it is handled by the
		/// separate _redWinXPDuration methods below.
		/// </summary>
		public void RedWin_xp_booster_timer (  ) 
		{
			Log.Info ( "Sending event RedWin xp_booster_timer" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_timer" ) ) );
		}

		public void RedWin_xp_booster_timer_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin xp_booster_timer" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_timer" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "xp_booster_timer" ) );
			}
		}

		public void RedWin_contest_booster_multiplier (  ) 
		{
			Log.Info ( "Sending event RedWin contest_booster_multiplier" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster_multiplier" ) ) );
		}

		public void RedWin_contest_booster_multiplier_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin contest_booster_multiplier" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster_multiplier" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "contest_booster_multiplier" ) );
			}
		}

		public void RedWin_mega_wheel (  ) 
		{
			Log.Info ( "Sending event RedWin mega_wheel" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "mega_wheel" ) ) );
		}

		/// <summary>
		/// The fallback path skips both the marshaller and the log. An exception thrown from
		/// _redWin's state machine therefore reaches this caller directly.
		/// </summary>
		public void RedWin_mega_wheel_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin mega_wheel" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "mega_wheel" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "mega_wheel" ) );
			}
		}

		public void RedWin_coins (  ) 
		{
			Log.Info ( "Sending event RedWin coins" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "coins" ) ) );
		}

		/// <summary>
		/// The last event pair for _redWin. On the marshalled path the log and the send use the
		/// same literal "coins", so the log line matches what was dispatched.
		/// </summary>
		public void RedWin_coins_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWin coins" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "coins" ) ) );
			}
			else
			{
				_redWin.StateMachine.SendEvent ( new ParamEvent<string> ( "coins" ) );
			}
		}

		/// <summary>
		/// Sends "hours" to _redWinXPDuration, which is the counterpart of _normalWinXPDuration for
		/// the RedWin group. The literal is the same as in NormalWinXPDuration_hours, but the
		/// target machine is different.
		/// </summary>
		public void RedWinXPDuration_hours (  ) 
		{
			Log.Info ( "Sending event RedWinXPDuration hours" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "hours" ) ) );
		}

		public void RedWinXPDuration_hours_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWinXPDuration hours" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "hours" ) ) );
			}
			else
			{
				_redWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "hours" ) );
			}
		}

		public void RedWinXPDuration_minutes (  ) 
		{
			Log.Info ( "Sending event RedWinXPDuration minutes" );
			ContextMarshaller.MarshalAsync ( Game, ( ) => _redWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "minutes" ) ) );
		}

		/// <summary>
		/// Marshalled or direct dispatch of "minutes" to _redWinXPDuration, following the same flag
		/// rules as every other _Sync method in this class.
		/// </summary>
		public void RedWinXPDuration_minutes_Sync ( bool marshal = true ) 
		{
			if( marshal )
			{
				Log.Info ( "Sending event RedWinXPDuration minutes" );
				ContextMarshaller.Marshal ( Game, ( ) => _redWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "minutes" ) ) );
			}
			else
			{
				_redWinXPDuration.StateMachine.SendEvent ( new ParamEvent<string> ( "minutes" ) );
			}
		}

		/// <summary>
		/// Targets _fakeSector, a different field from _fakeSectorValue, which receives "sector_0"
		/// through "sector_6". "sector_12" sent here goes only to _fakeSector, and no method in
		/// this file sends it to _fakeSectorValue.
		/// </summary>
		public void fakeSector_sector_12 (  ) 
		{
			Log.Info ( "Sending event fakeSector sector_12" );
			// Like the other plain methods, this logs first, then queues the lambda. The lambda
			// reads _fakeSector when it runs, not when MarshalAsync is called.
			ContextMarshaller.MarshalAsync ( Game, ( ) => _fakeSector.StateMachine.SendEvent ( new ParamEvent<string> ( "sector_12" ) ) );
		}
	}
}
