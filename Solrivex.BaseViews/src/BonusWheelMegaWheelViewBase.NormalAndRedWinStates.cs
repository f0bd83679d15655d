/*
 * Sends one fixed string event at a time, wrapped in a new ParamEvent<string>, to the state
 * machine of one of six components this view holds: _fakeSectorValue, _normalWin,
 * _normalWinXPDuration, _redWin, _redWinXPDuration and _fakeSector. Most event names come as a
 * pair of methods. The plain method logs and then hands the send to ContextMarshaller.MarshalAsync
 * with Game. The _Sync method by default logs and goes through ContextMarshaller.Marshal, or with
 * marshal set to false sends straight from the caller's thread without logging. None of these
 * methods keeps state of its own, and no call order is enforced here, so the order in which events
 * arrive is set entirely by the callers.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase : Node
    {
        
        #region FakeSectorValue

        /// <summary>
        /// The flag picks the route. With the default true, the send is wrapped in a lambda and
        /// passed to ContextMarshaller.Marshal together with Game. With false, SendEvent runs at
        /// once on whatever thread called this method. Example:
        /// fakeSectorValue_sector_6_Sync(false) skips the log line and delivers "sector_6"
        /// directly.
        /// </summary>
        public void fakeSectorValue_sector_6_Sync(bool marshal = true)
        {
			// The log call sits inside this branch, so only marshalled sends leave a "Sending
			// event" line. A direct send with marshal false leaves no trace in the log, which
			// matters when reading logs to reconstruct the sequence of events.
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_6");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
				});
			} else {
				// In this branch the caller is responsible for already running where
				// _fakeSectorValue's state machine may be touched, because no marshalling happens
				// on this path.
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
			}
        }
        
		/// <summary>
		/// The plain form always logs first, on the calling thread, and only then passes the send
		/// to MarshalAsync. The log line is therefore written when the request is made, which can
		/// come before the event is actually delivered.
		/// </summary>
		public void fakeSectorValue_sector_5()
		{
			Log.Info("Sending event fakeSectorValue sector_5");
			// _fakeSectorValue is read inside the lambda, so the field is evaluated when the
			// marshalled work runs, not when this method is called. If the field is replaced in
			// between, the replacement receives the event.
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
			});
		}
        
        /// <summary>
        /// This method follows the same two-branch pattern as the sector_6 variant. Only the event
        /// string "sector_5" differs, so any change to the routing rule has to be repeated in every
        /// _Sync method in this file.
        /// </summary>
        public void fakeSectorValue_sector_5_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_5");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
			}
        }
        
		/// <summary>
		/// A fresh ParamEvent&lt;string&gt; is built for every send, so no event instance is ever
		/// shared between two calls or between the async and sync forms.
		/// </summary>
		public void fakeSectorValue_sector_4()
		{
			Log.Info("Sending event fakeSectorValue sector_4");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
			});
		}
        
        public void fakeSectorValue_sector_4_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_4");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
			}
        }
        
		/// <summary>
		/// Trace: a call logs "Sending event fakeSectorValue sector_3". It then passes Game and a
		/// lambda to MarshalAsync, and when that lambda runs it sends "sector_3" to
		/// _fakeSectorValue's state machine. This method itself returns nothing, so callers cannot
		/// observe when or whether delivery happened.
		/// </summary>
		public void fakeSectorValue_sector_3()
		{
			Log.Info("Sending event fakeSectorValue sector_3");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
			});
		}
        
        public void fakeSectorValue_sector_3_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_3");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
			}
        }
        
		/// <summary>
		/// The event names here are plain string literals that appear twice in each method, once in
		/// the log text and once in the event. Renaming an event means changing both so that the
		/// logs keep matching what is actually sent.
		/// </summary>
		public void fakeSectorValue_sector_2()
		{
			Log.Info("Sending event fakeSectorValue sector_2");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
			});
		}
        
        public void fakeSectorValue_sector_2_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_2");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
			}
        }
        
		/// <summary>
		/// The "sector_1" event goes to the same _fakeSectorValue machine as every other sector
		/// method above. The machine receiving the event is chosen only by the field used, never by
		/// the string.
		/// </summary>
		public void fakeSectorValue_sector_1()
		{
			Log.Info("Sending event fakeSectorValue sector_1");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
			});
		}
        
        public void fakeSectorValue_sector_1_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_1");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
			}
        }
        
		/// <summary>
		/// "sector_0" is handled the same way as the other sectors. There is no range check or
		/// mapping here, and each sector number has its own hard-coded method.
		/// </summary>
		public void fakeSectorValue_sector_0()
		{
			Log.Info("Sending event fakeSectorValue sector_0");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
			});
		}
        
        public void fakeSectorValue_sector_0_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_0");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
			}
        }
        
		/// <summary>
		/// "default" is sent to _fakeSectorValue's machine through the same path as the sector
		/// events. Nothing in this method treats it differently from a sector name.
		/// </summary>
		public void fakeSectorValue_default()
		{
			Log.Info("Sending event fakeSectorValue default");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
        
        /// <summary>
        /// This is the synchronous counterpart of fakeSectorValue_default. Calling it with marshal
        /// true and then calling fakeSectorValue_default sends "default" twice. No deduplication
        /// takes place here.
        /// </summary>
        public void fakeSectorValue_default_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue default");
				ContextMarshaller.Marshal(Game, () => {
					_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
        }
        
        #endregion

        
        #region NormalWin

        /// <summary>
        /// The NormalWin methods drive _normalWin's state machine. "jackpot" is one of nine names
        /// in this group, and the RedWin group further down uses the same nine names for its own
        /// machine.
        /// </summary>
        public void NormalWin_jackpot()
		{
			Log.Info("Sending event NormalWin jackpot");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
        
        /// <summary>
        /// Example: NormalWin_jackpot_Sync() uses the default marshal true. It logs "Sending event
        /// NormalWin jackpot" and passes the send to ContextMarshaller.Marshal with Game.
        /// NormalWin_jackpot_Sync(false) sends "jackpot" immediately and logs nothing.
        /// </summary>
        public void NormalWin_jackpot_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin jackpot");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
        }
        
		/// <summary>
		/// "xp_booster" is one of three related xp_booster names in this group, alongside
		/// xp_booster_multiplier and xp_booster_timer. Each is its own event string, and nothing
		/// here sends them together.
		/// </summary>
		public void NormalWin_xp_booster()
		{
			Log.Info("Sending event NormalWin xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
        
        public void NormalWin_xp_booster_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin xp_booster");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
        }
        
		/// <summary>
		/// The underscores in the method name simply mirror the event string, so
		/// NormalWin_xp_booster_multiplier sends exactly "xp_booster_multiplier". That makes the
		/// target event easy to find from the method name when searching.
		/// </summary>
		public void NormalWin_xp_booster_multiplier()
		{
			Log.Info("Sending event NormalWin xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
        
        public void NormalWin_xp_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
        }
        
		/// <summary>
		/// "bonus_wheel" is handed to MarshalAsync like every other plain method. Whatever the
		/// state machine does in response happens inside the marshalled lambda, not in this call.
		/// </summary>
		public void NormalWin_bonus_wheel()
		{
			Log.Info("Sending event NormalWin bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
        
        public void NormalWin_bonus_wheel_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin bonus_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
        }
        
		/// <summary>
		/// This method keeps the same shape as the other plain NormalWin methods: one log line on
		/// the calling thread, then one marshalled SendEvent on _normalWin.
		/// </summary>
		public void NormalWin_epic_wheel()
		{
			Log.Info("Sending event NormalWin epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
        
        public void NormalWin_epic_wheel_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin epic_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
        }
        
		/// <summary>
		/// Two calls of this method in a row schedule two separate sends of "contest_booster".
		/// Nothing here checks whether the machine is already in the matching state.
		/// </summary>
		public void NormalWin_contest_booster()
		{
			Log.Info("Sending event NormalWin contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
        
        public void NormalWin_contest_booster_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin contest_booster");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
        }
        
		/// <summary>
		/// "xp_booster_timer" goes only to _normalWin. Durations are driven through the separate
		/// _normalWinXPDuration machine further down, and nothing here links the two machines.
		/// </summary>
		public void NormalWin_xp_booster_timer()
		{
			Log.Info("Sending event NormalWin xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
        
        public void NormalWin_xp_booster_timer_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
        }
        
		/// <summary>
		/// Like the other plain methods, this one may return before the event reaches the machine.
		/// A caller that needs the send completed within its own flow should use the _Sync form
		/// instead.
		/// </summary>
		public void NormalWin_contest_booster_multiplier()
		{
			Log.Info("Sending event NormalWin contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
        
        public void NormalWin_contest_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
        }
        
		/// <summary>
		/// "mega_wheel" is sent to _normalWin's machine here. RedWin_mega_wheel sends the same
		/// string to _redWin instead.
		/// </summary>
		public void NormalWin_mega_wheel()
		{
			Log.Info("Sending event NormalWin mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
        
        public void NormalWin_mega_wheel_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin mega_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
        }
        
		/// <summary>
		/// "coins" is the last NormalWin event in this file. The log text and the event string are
		/// written separately and must be kept in step by hand.
		/// </summary>
		public void NormalWin_coins()
		{
			Log.Info("Sending event NormalWin coins");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
        
        /// <summary>
        /// Trace: NormalWin_coins_Sync(false) takes the else branch and calls
        /// _normalWin.StateMachine.SendEvent with "coins" at once. There is no logging and no Game
        /// context, so the caller must already be on a valid thread.
        /// </summary>
        public void NormalWin_coins_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWin coins");
				ContextMarshaller.Marshal(Game, () => {
					_normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			} else {
				_normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
        }
        
        #endregion

        
        #region NormalWinXPDuration

        /// <summary>
        /// The NormalWinXPDuration methods drive a third machine, _normalWinXPDuration, with just
        /// two events, "hours" and "minutes". Sending one does not send or cancel the other.
        /// </summary>
        public void NormalWinXPDuration_hours()
		{
			Log.Info("Sending event NormalWinXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
        
        /// <summary>
        /// Same routing rule as elsewhere: with marshal true the send is logged and passed to
        /// Marshal with Game, and with false it runs directly and logs nothing.
        /// </summary>
        public void NormalWinXPDuration_hours_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWinXPDuration hours");
				ContextMarshaller.Marshal(Game, () => {
					_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			} else {
				_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
        }
        
		/// <summary>
		/// "minutes" goes through MarshalAsync and is read from _normalWinXPDuration when the
		/// lambda runs. That matches how every other plain method here reads its field.
		/// </summary>
		public void NormalWinXPDuration_minutes()
		{
			Log.Info("Sending event NormalWinXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => {
				_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
        
        public void NormalWinXPDuration_minutes_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event NormalWinXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => {
					_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			} else {
				_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
        }
        
        #endregion

        
        #region RedWin

        /// <summary>
        /// The RedWin methods mirror the NormalWin group name for name but target _redWin. A change
        /// to the set of win events therefore has to be made in both groups.
        /// </summary>
        public void RedWin_jackpot()
		{
			Log.Info("Sending event RedWin jackpot");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
        
        /// <summary>
        /// Example: RedWin_jackpot_Sync() logs "Sending event RedWin jackpot" and marshals the send
        /// through Game. RedWin_jackpot_Sync(false) sends straight to _redWin with no log line.
        /// </summary>
        public void RedWin_jackpot_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin jackpot");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
        }
        
		/// <summary>
		/// Each of these calls only sends "xp_booster" to _redWin. Any effect on _normalWin would
		/// need a separate NormalWin call.
		/// </summary>
		public void RedWin_xp_booster()
		{
			Log.Info("Sending event RedWin xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
        
        public void RedWin_xp_booster_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin xp_booster");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
        }
        
		public void RedWin_xp_booster_multiplier()
		{
			Log.Info("Sending event RedWin xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
        
        public void RedWin_xp_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
        }
        
		/// <summary>
		/// "bonus_wheel" here is the same string as NormalWin_bonus_wheel sends. Only the _redWin
		/// field decides which component reacts.
		/// </summary>
		public void RedWin_bonus_wheel()
		{
			Log.Info("Sending event RedWin bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
        
        public void RedWin_bonus_wheel_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin bonus_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
        }
        
		public void RedWin_epic_wheel()
		{
			Log.Info("Sending event RedWin epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
        
        public void RedWin_epic_wheel_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin epic_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
        }
        
		public void RedWin_contest_booster()
		{
			Log.Info("Sending event RedWin contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
        
        public void RedWin_contest_booster_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin contest_booster");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
        }
        
		/// <summary>
		/// "xp_booster_timer" is queued on _redWin through MarshalAsync. The duration unit is set
		/// separately through the RedWinXPDuration methods.
		/// </summary>
		public void RedWin_xp_booster_timer()
		{
			Log.Info("Sending event RedWin xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
        
        public void RedWin_xp_booster_timer_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
        }
        
		public void RedWin_contest_booster_multiplier()
		{
			Log.Info("Sending event RedWin contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
        
        public void RedWin_contest_booster_multiplier_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
        }
        
		public void RedWin_mega_wheel()
		{
			Log.Info("Sending event RedWin mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
        
        public void RedWin_mega_wheel_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin mega_wheel");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
        }
        
		/// <summary>
		/// "coins" is the last RedWin event. The plain form always logs before handing off, so the
		/// log shows the request even if the marshalled send runs later.
		/// </summary>
		public void RedWin_coins()
		{
			Log.Info("Sending event RedWin coins");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
        
        public void RedWin_coins_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWin coins");
				ContextMarshaller.Marshal(Game, () => {
					_redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			} else {
				_redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
        }
        
        #endregion

        
        #region RedWinXPDuration

        /// <summary>
        /// RedWinXPDuration mirrors NormalWinXPDuration but drives _redWinXPDuration with "hours".
        /// </summary>
        public void RedWinXPDuration_hours()
		{
			Log.Info("Sending event RedWinXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
        
        public void RedWinXPDuration_hours_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWinXPDuration hours");
				ContextMarshaller.Marshal(Game, () => {
					_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			} else {
				_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
        }
        
		/// <summary>
		/// "minutes" reaches _redWinXPDuration only through the marshalled lambda. This plain form
		/// has no direct path.
		/// </summary>
		public void RedWinXPDuration_minutes()
		{
			Log.Info("Sending event RedWinXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => {
				_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
        
        /// <summary>
        /// With marshal false the caller's thread sends "minutes" at once. With the default true
        /// the send is logged and goes through Marshal with Game.
        /// </summary>
        public void RedWinXPDuration_minutes_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event RedWinXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => {
					_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			} else {
				_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
        }
        
        #endregion

        
        #region FakeSector


		/// <summary>
		/// The _fakeSector machine is driven by its own field, separate from _fakeSectorValue.
		/// "sector_12" is logged on the calling thread and then sent through MarshalAsync like the
		/// other plain methods.
		/// </summary>
		public void fakeSector_sector_12()
		{
			Log.Info("Sending event fakeSector sector_12");
			ContextMarshaller.MarshalAsync(Game, () => {
				_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
			});
		}
        
        #endregion

    }
}
