/*
 * Forwards named string events to the state machines of six child elements held in fields: three
 * bonus-win elements and three matching XP-duration elements. Each event has up to two entry
 * points. The plain method logs and hands the send to ContextMarshaller.MarshalAsync. The _Sync
 * method uses its marshal flag to choose between ContextMarshaller.Marshal with a log line and a
 * direct SendEvent on the caller's thread with no log line. Every send wraps a string literal in a
 * new ParamEvent<string>, so that literal is the only thing that tells the events apart. The
 * methods keep no state of their own and only read the target fields.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Particles;
using Pulse.Renderers;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelEpicWheelViewBase : Node
	{
		/// <summary>
		/// The marshal parameter defaults to true, so a call with no arguments logs and goes
		/// through ContextMarshaller.Marshal with Game as the context. Passing false is the only
		/// way to reach the inline send in the else branch.
		/// </summary>
		public void BonusWin_9_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				// The log line is written before the delegate is handed to the marshaller, so it
				// records that the send was requested, not that the state machine has handled the
				// event.
				Log.Info("Sending event BonusWin_9 contest_booster");
				// The lambda captures this rather than the field's current value, so _bonusWin_9
				// is read only when the delegate runs. If the field is reassigned before then, the
				// newer object receives the event.
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
			    // This branch skips both logging and ContextMarshaller, so the event is delivered
			    // on whatever thread or context the caller happens to be on.
			    _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}
		
		/// <summary>
		/// Takes no flag and always goes through MarshalAsync, so unlike the _Sync variant it has
		/// no inline path.
		/// </summary>
		public void BonusWin_9_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_9 xp_booster_timer");
			// Game is the context argument on every marshalled call in this file, whether through
			// Marshal or MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		/// <summary>
		/// Each branch builds its own ParamEvent from its own literal, so an edit to the event name
		/// has to be made in both branches, and in the plain method and both log strings as well,
		/// to keep them in step.
		/// </summary>
		public void BonusWin_9_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_9 xp_booster_timer");
				// Here Marshal is used instead of the MarshalAsync in the method above. That
				// choice of ContextMarshaller entry point is the only difference between the two
				// marshalled paths for the same event.
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
			    _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}
		
		/// <summary>
		/// contest_booster_multiplier is a separate literal from contest_booster. The state machine
		/// receives the whole string, so as far as this code goes, the two are unrelated events.
		/// </summary>
		public void BonusWin_9_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_9 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		/// <summary>
		/// Example: BonusWin_9_contest_booster_multiplier_Sync() logs "Sending event BonusWin_9
		/// contest_booster_multiplier" and sends through Marshal.
		/// BonusWin_9_contest_booster_multiplier_Sync(false) sends the same event to _bonusWin_9 at
		/// once and logs nothing.
		/// </summary>
		public void BonusWin_9_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_9 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
			    _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		
		/// <summary>
		/// Like every plain method here, it returns void and exposes no handle to the queued
		/// delegate, so a caller cannot tell from this method when the mega_wheel event has been
		/// delivered.
		/// </summary>
		public void BonusWin_9_mega_wheel()
		{
			Log.Info("Sending event BonusWin_9 mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		public void BonusWin_9_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_9 mega_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
			    _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}
		
		/// <summary>
		/// The coins event carries no amount. ParamEvent&lt;string&gt; holds only the literal
		/// "coins", so any quantity has to reach the state machine by some other route.
		/// </summary>
		public void BonusWin_9_coins()
		{
			Log.Info("Sending event BonusWin_9 coins");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		public void BonusWin_9_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_9 coins");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
			    _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
		
		/// <summary>
		/// The XPDuration methods send to _bonusWin_9XPDuration, a different field from
		/// _bonusWin_9. Sending hours here does not pass anything to _bonusWin_9's state machine.
		/// </summary>
		public void BonusWin_9XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_9XPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		/// <summary>
		/// The marshal flag works as in the other _Sync methods. With false, the hours event
		/// reaches _bonusWin_9XPDuration inline and without a log line.
		/// </summary>
		public void BonusWin_9XPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_9XPDuration hours");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
			    _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}
		
		/// <summary>
		/// The minutes event targets the same XPDuration field as hours. Which of the two is sent
		/// last is decided only by the caller's call order, since neither method checks the other.
		/// </summary>
		public void BonusWin_9XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_9XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		public void BonusWin_9XPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_9XPDuration minutes");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
			    _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
		
		/// <summary>
		/// The BonusWin_8 block repeats the BonusWin_9 pattern with _bonusWin_8 as the target.
		/// Copying a block for another index means changing the field in all three SendEvent calls
		/// and the index in both log strings.
		/// </summary>
		public void BonusWin_8_jackpot()
		{
			Log.Info("Sending event BonusWin_8 jackpot");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
		/// <summary>
		/// If this method runs with marshal true while a MarshalAsync send for the same field is
		/// still queued, the relative order of the two deliveries depends on ContextMarshaller, not
		/// on this code.
		/// </summary>
		public void BonusWin_8_jackpot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 jackpot");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}
		
		/// <summary>
		/// xp_booster, xp_booster_multiplier and xp_booster_timer are three independent literals
		/// sent to the same _bonusWin_8 state machine. No method here sends more than one of them.
		/// </summary>
		public void BonusWin_8_xp_booster()
		{
			Log.Info("Sending event BonusWin_8 xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
		public void BonusWin_8_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 xp_booster");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}
		
		public void BonusWin_8_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_8 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
		/// <summary>
		/// The marshal=false branch is the only path in this method that sends without first
		/// writing a log entry.
		/// </summary>
		public void BonusWin_8_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}
		
		/// <summary>
		/// bonus_wheel, epic_wheel and mega_wheel are all sent to _bonusWin_8. Their methods differ
		/// only in the literal.
		/// </summary>
		public void BonusWin_8_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_8 bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
		public void BonusWin_8_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 bonus_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}
		
		public void BonusWin_8_epic_wheel()
		{
			Log.Info("Sending event BonusWin_8 epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
		/// <summary>
		/// Example: BonusWin_8_epic_wheel_Sync(true) logs "Sending event BonusWin_8 epic_wheel" and
		/// passes a delegate to Marshal. When that delegate runs, it builds
		/// ParamEvent&lt;string&gt;("epic_wheel") and sends it to _bonusWin_8.
		/// </summary>
		public void BonusWin_8_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 epic_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}
		
		public void BonusWin_8_contest_booster()
		{
			Log.Info("Sending event BonusWin_8 contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
		public void BonusWin_8_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 contest_booster");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}
		
		/// <summary>
		/// xp_booster_timer is sent to _bonusWin_8's own state machine, not to
		/// _bonusWin_8XPDuration. Hours and minutes go to that separate element through their own
		/// methods below.
		/// </summary>
		public void BonusWin_8_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_8 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		public void BonusWin_8_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}
		
		public void BonusWin_8_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_8 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		public void BonusWin_8_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		
		public void BonusWin_8_mega_wheel()
		{
			Log.Info("Sending event BonusWin_8 mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		/// <summary>
		/// Each call creates a new ParamEvent, so calling this twice in a row hands two separate
		/// mega_wheel events to the state machine, not one shared instance.
		/// </summary>
		public void BonusWin_8_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 mega_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}
		
		public void BonusWin_8_coins()
		{
			Log.Info("Sending event BonusWin_8 coins");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		/// <summary>
		/// Example: BonusWin_8_coins_Sync(false) sends ParamEvent&lt;string&gt;("coins") straight
		/// to _bonusWin_8 with no log entry. BonusWin_8_coins_Sync() logs "Sending event BonusWin_8
		/// coins" and sends through Marshal.
		/// </summary>
		public void BonusWin_8_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8 coins");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
			    _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
		
		/// <summary>
		/// This method targets _bonusWin_8XPDuration. Its log text names that element, so log lines
		/// show which of the six fields an event was sent to.
		/// </summary>
		public void BonusWin_8XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_8XPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		public void BonusWin_8XPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8XPDuration hours");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
			    _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}
		
		public void BonusWin_8XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_8XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		/// <summary>
		/// This is the last method for index 8. The minutes event goes to the same XPDuration field
		/// as hours, through the same three paths.
		/// </summary>
		public void BonusWin_8XPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_8XPDuration minutes");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
			    _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
		
		/// <summary>
		/// The BonusWin_7 block sends the same event literals as the BonusWin_8 block, in the same
		/// order, with _bonusWin_7 as the target.
		/// </summary>
		public void BonusWin_7_jackpot()
		{
			Log.Info("Sending event BonusWin_7 jackpot");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
		/// <summary>
		/// With marshal false, the jackpot event reaches _bonusWin_7 inline. With the default true,
		/// it goes through ContextMarshaller.Marshal after the log line.
		/// </summary>
		public void BonusWin_7_jackpot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 jackpot");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}
		
		public void BonusWin_7_xp_booster()
		{
			Log.Info("Sending event BonusWin_7 xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
		public void BonusWin_7_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 xp_booster");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}
		
		/// <summary>
		/// The log string and the event literal are typed separately. Only the literal inside
		/// ParamEvent affects the state machine; the log text has no effect on it.
		/// </summary>
		public void BonusWin_7_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_7 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
		public void BonusWin_7_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}
		
		public void BonusWin_7_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_7 bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
		public void BonusWin_7_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 bonus_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}
		
		/// <summary>
		/// The epic_wheel event has a plain and a _Sync entry point, as every event for index 7
		/// does here.
		/// </summary>
		public void BonusWin_7_epic_wheel()
		{
			Log.Info("Sending event BonusWin_7 epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
		public void BonusWin_7_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 epic_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}
		
		public void BonusWin_7_contest_booster()
		{
			Log.Info("Sending event BonusWin_7 contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
		public void BonusWin_7_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 contest_booster");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}
		
		/// <summary>
		/// The lambda reads _bonusWin_7 when it executes. Until the marshaller runs it, the field
		/// has not been touched.
		/// </summary>
		public void BonusWin_7_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_7 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		public void BonusWin_7_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}
		
		public void BonusWin_7_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_7 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		/// <summary>
		/// In the inline branch, the caller's own thread delivers the multiplier event.
		/// </summary>
		public void BonusWin_7_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		
		public void BonusWin_7_mega_wheel()
		{
			Log.Info("Sending event BonusWin_7 mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		public void BonusWin_7_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 mega_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}
		
		/// <summary>
		/// The coins event for index 7 carries only its literal, like the coins events for the
		/// other indexes.
		/// </summary>
		public void BonusWin_7_coins()
		{
			Log.Info("Sending event BonusWin_7 coins");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		public void BonusWin_7_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7 coins");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
			    _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
		
		/// <summary>
		/// The hours event goes to _bonusWin_7XPDuration, which is separate from _bonusWin_7. The
		/// two elements receive their events independently.
		/// </summary>
		public void BonusWin_7XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_7XPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		public void BonusWin_7XPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7XPDuration hours");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
			    _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}
		
		public void BonusWin_7XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_7XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		/// <summary>
		/// This is the final _Sync method. Marshal versus inline delivery for the minutes event
		/// depends only on the marshal argument.
		/// </summary>
		public void BonusWin_7XPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_7XPDuration minutes");
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
			    _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
	}
}
