/*
 * Forwards fixed, named events to the state machines of eight objects held in fields of this view,
 * so callers can trigger state changes by calling one method instead of building events
 * themselves. Every method wraps a single hard-coded event name in a new ParamEvent<string> and
 * passes it to that object's StateMachine.SendEvent. Methods without a suffix always log and then
 * hand the send to ContextMarshaller.MarshalAsync together with Game. The _Sync methods take a
 * marshal flag that chooses between ContextMarshaller.Marshal with Game, after logging, and a
 * direct call that skips both. The methods keep no state of their own beyond the fields and Game
 * they read, and they enforce no order among calls.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System.Runtime.CompilerServices;
using Pulse.Platform;

namespace Solrivex.BaseViews.Panels.Contests
{
	public partial class PanelsContestsContests_verticalViewBase : Node
	{
		#region State Machine

		#region contest

		/// <summary>
		/// With marshal left at its default of true, the call logs and routes the send through
		/// ContextMarshaller.Marshal bound to Game. Passing false skips both the log line and the
		/// hand-off, so SendEvent runs at once on whichever thread made the call.
		/// </summary>
		public void contest_minimize_Sync(bool marshal = true)
		{
			// The flag only decides how the event is delivered. Both arms build the same event
			// string, so a renamed event has to be changed in both arms.
			if( marshal )
			{
				// The log call sits inside the marshal branch, so sends made with marshal set to
				// false leave no trace in the log.
				Log.Info("Sending event contest minimize", null);

				// The lambda reads the _contest field when it runs, not when it is created. If the
				// field is reassigned before the lambda executes, the newer object receives the
				// event.
				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize")));
			}
			else
			{
				// Direct path: the event is built and sent within the caller's own call stack, so
				// any exception thrown by SendEvent propagates straight back to the caller.
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize"));
			}
		}

		/// <summary>
		/// Fire-and-forget counterpart of contest_maximize_Sync. It always logs, always goes
		/// through MarshalAsync, and returns void, so the caller gets nothing to wait on or to
		/// check for completion.
		/// </summary>
		public void contest_maximize()
		{
			Log.Info("Sending event contest maximize", null);

			// The ParamEvent is created inside the lambda rather than before the call. Each
			// delivery therefore builds its own event object when it runs, even when the method is
			// called several times in a row.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
		}

		/// <summary>
		/// Same two-path shape as contest_minimize_Sync, but it sends maximize. When marshal is
		/// true it uses Marshal, not the MarshalAsync used by contest_maximize.
		/// </summary>
		public void contest_maximize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest maximize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
			}
			else
			{
				// With marshal set to false, nothing involving Game is used, so this path does not
				// depend on Game being set.
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize"));
			}
		}

		/// <summary>
		/// The multiplier_ and join_ pairs below follow the minimize and maximize pattern with
		/// different event strings. What the contest state machine does with each name is not
		/// decided by these methods.
		/// </summary>
		public void contest_multiplier_minimize()
		{
			Log.Info("Sending event contest multiplier_minimize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize")));
		}

		/// <summary>
		/// Example: contest_multiplier_minimize_Sync(false) builds
		/// ParamEvent&lt;string&gt;("multiplier_minimize") and sends it immediately without
		/// logging. contest_multiplier_minimize_Sync() logs first and passes the same send to
		/// Marshal.
		/// </summary>
		public void contest_multiplier_minimize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest multiplier_minimize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize"));
			}
		}

		/// <summary>
		/// Sends multiplier_maximize through MarshalAsync. It is the same target and pattern as
		/// contest_multiplier_minimize, with only the string changed.
		/// </summary>
		public void contest_multiplier_maximize()
		{
			Log.Info("Sending event contest multiplier_maximize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_maximize")));
		}

		/// <summary>
		/// Calling this with marshal true right after the async contest_multiplier_maximize sends
		/// the same event twice through two different marshalling calls. Nothing here prevents or
		/// merges duplicate sends.
		/// </summary>
		public void contest_multiplier_maximize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest multiplier_maximize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_maximize")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_maximize"));
			}
		}

		/// <summary>
		/// join_minimize and join_maximize are separate events on _contest, independent of the
		/// multiplier_ pair. Nothing in these methods ties one prefix to the other.
		/// </summary>
		public void contest_join_minimize()
		{
			Log.Info("Sending event contest join_minimize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize")));
		}

		/// <summary>
		/// Follows the same rule as the other _Sync methods: it logs and calls Marshal only when
		/// marshal is true, and otherwise sends directly.
		/// </summary>
		public void contest_join_minimize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest join_minimize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize"));
			}
		}

		/// <summary>
		/// Sends join_maximize asynchronously. As with every method here, the event name is a
		/// literal string, so a typo surfaces only at run time in the state machine, not at compile
		/// time.
		/// </summary>
		public void contest_join_maximize()
		{
			Log.Info("Sending event contest join_maximize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_maximize")));
		}

		/// <summary>
		/// Two-path variant for join_maximize. The log text and the event name repeat the same
		/// literal, so both must be edited together.
		/// </summary>
		public void contest_join_maximize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest join_maximize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_maximize")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_maximize"));
			}
		}

		/// <summary>
		/// The _static events differ from minimize, multiplier_minimize and join_minimize only in
		/// the string sent. Any difference in behaviour comes from the state machine, not from this
		/// code.
		/// </summary>
		public void contest_minimize_static()
		{
			Log.Info("Sending event contest minimize_static", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_static")));
		}

		/// <summary>
		/// Marshal variant of minimize_static, following the same flag rule as
		/// contest_minimize_Sync.
		/// </summary>
		public void contest_minimize_static_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest minimize_static", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_static")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_static"));
			}
		}

		/// <summary>
		/// Sends multiplier_minimize_static to _contest through MarshalAsync, logging first.
		/// </summary>
		public void contest_multiplier_minimize_static()
		{
			Log.Info("Sending event contest multiplier_minimize_static", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize_static")));
		}

		/// <summary>
		/// With marshal false, the event reaches _contest synchronously on the calling thread and
		/// nothing is logged.
		/// </summary>
		public void contest_multiplier_minimize_static_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest multiplier_minimize_static", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize_static")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize_static"));
			}
		}

		/// <summary>
		/// Asynchronous sender for join_minimize_static, the last of the three _static minimize
		/// events on _contest.
		/// </summary>
		public void contest_join_minimize_static()
		{
			Log.Info("Sending event contest join_minimize_static", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize_static")));
		}

		/// <summary>
		/// Same flag-controlled choice between Marshal and a direct SendEvent call, for
		/// join_minimize_static.
		/// </summary>
		public void contest_join_minimize_static_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest join_minimize_static", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize_static")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize_static"));
			}
		}

		/// <summary>
		/// Sends the literal event name default. It is an ordinary string here, unrelated to the C#
		/// default keyword or to the default value of the marshal parameter.
		/// </summary>
		public void contest_default()
		{
			Log.Info("Sending event contest default", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
		}

		/// <summary>
		/// Example: contest_default_Sync() logs "Sending event contest default" and calls Marshal.
		/// contest_default_Sync(false) only calls _contest.StateMachine.SendEvent.
		/// </summary>
		public void contest_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event contest default", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
			}
			else
			{
				_contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
			}
		}
		#endregion contest

		#region InfoPopups

		/// <summary>
		/// The same pattern, retargeted at _infoPopups. These methods never touch _contest, so info
		/// popup events and contest events go to separate state machines.
		/// </summary>
		public void InfoPopups_buy()
		{
			Log.Info("Sending event InfoPopups buy", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy")));
		}

		/// <summary>
		/// Delivers buy to _infoPopups, either through Marshal with logging or directly when
		/// marshal is false.
		/// </summary>
		public void InfoPopups_buy_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups buy", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy"));
			}
		}

		/// <summary>
		/// buy, buy_cut, buy_no_fade and buy_cut_no_fade are four distinct strings. Nothing here
		/// composes them from parts, so each one needs its own pair of methods.
		/// </summary>
		public void InfoPopups_buy_cut_no_fade()
		{
			Log.Info("Sending event InfoPopups buy_cut_no_fade", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut_no_fade")));
		}

		/// <summary>
		/// The flag does not change which event is sent. Both paths send buy_cut_no_fade.
		/// </summary>
		public void InfoPopups_buy_cut_no_fade_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups buy_cut_no_fade", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut_no_fade")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut_no_fade"));
			}
		}

		/// <summary>
		/// Sends timer to _infoPopups asynchronously, logging first.
		/// </summary>
		public void InfoPopups_timer()
		{
			Log.Info("Sending event InfoPopups timer", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
		}

		/// <summary>
		/// Synchronous-capable variant for timer, with the same two delivery paths as the other
		/// _Sync methods.
		/// </summary>
		public void InfoPopups_timer_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups timer", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer"));
			}
		}

		/// <summary>
		/// Asynchronous sender for buy_no_fade. The target object is _infoPopups, not any of the
		/// buy booster buttons further down.
		/// </summary>
		public void InfoPopups_buy_no_fade()
		{
			Log.Info("Sending event InfoPopups buy_no_fade", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_no_fade")));
		}

		public void InfoPopups_buy_no_fade_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups buy_no_fade", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_no_fade")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_no_fade"));
			}
		}

		/// <summary>
		/// Sends active to _infoPopups. Whether a popup actually becomes visible depends on the
		/// state machine's handling of that name, not on this method.
		/// </summary>
		public void InfoPopups_active()
		{
			Log.Info("Sending event InfoPopups active", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		public void InfoPopups_active_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups active", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Asynchronous sender for buy_cut on _infoPopups.
		/// </summary>
		public void InfoPopups_buy_cut()
		{
			Log.Info("Sending event InfoPopups buy_cut", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut")));
		}

		public void InfoPopups_buy_cut_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups buy_cut", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut"));
			}
		}

		/// <summary>
		/// Sends hide to _infoPopups. Because the send is deferred through MarshalAsync, the
		/// popup's state may not have changed yet when this method returns.
		/// </summary>
		public void InfoPopups_hide()
		{
			Log.Info("Sending event InfoPopups hide", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal false, hide is sent directly on the caller's thread, with no log line and
		/// no use of Game.
		/// </summary>
		public void InfoPopups_hide_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event InfoPopups hide", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			}
			else
			{
				_infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}
		#endregion InfoPopups

		#region BuyBoosterBtn_2

		/// <summary>
		/// The three booster buttons and the cancel and accept buttons each expose the same two
		/// events, click_sound_play and click_sound_default, each sent to that button's own state
		/// machine.
		/// </summary>
		public void BuyBoosterBtn_2_click_sound_play()
		{
			Log.Info("Sending event BuyBoosterBtn_2 click_sound_play", null);

			// Only the target field differs between the BuyBoosterBtn_2, _1 and _0 methods, so a
			// call on one button's method never sends anything to the others.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void BuyBoosterBtn_2_click_sound_play_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BuyBoosterBtn_2 click_sound_play", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Sends click_sound_default to _buyBoosterBtn_2, the companion event to click_sound_play
		/// on the same state machine.
		/// </summary>
		public void BuyBoosterBtn_2_click_sound_default()
		{
			Log.Info("Sending event BuyBoosterBtn_2 click_sound_default", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Marshal variant for click_sound_default on _buyBoosterBtn_2, following the usual flag
		/// rule.
		/// </summary>
		public void BuyBoosterBtn_2_click_sound_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BuyBoosterBtn_2 click_sound_default", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}
		#endregion BuyBoosterBtn_2

		#region BuyBoosterBtn_1

		/// <summary>
		/// Identical to the BuyBoosterBtn_2 pair except that it targets _buyBoosterBtn_1.
		/// </summary>
		public void BuyBoosterBtn_1_click_sound_play()
		{
			Log.Info("Sending event BuyBoosterBtn_1 click_sound_play", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// With marshal false, the event reaches _buyBoosterBtn_1 directly and is not logged.
		/// </summary>
		public void BuyBoosterBtn_1_click_sound_play_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BuyBoosterBtn_1 click_sound_play", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Asynchronous sender for click_sound_default on _buyBoosterBtn_1.
		/// </summary>
		public void BuyBoosterBtn_1_click_sound_default()
		{
			Log.Info("Sending event BuyBoosterBtn_1 click_sound_default", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void BuyBoosterBtn_1_click_sound_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BuyBoosterBtn_1 click_sound_default", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}
		#endregion BuyBoosterBtn_1

		#region BuyBoosterBtn_0

		/// <summary>
		/// Identical pattern, targeting _buyBoosterBtn_0.
		/// </summary>
		public void BuyBoosterBtn_0_click_sound_play()
		{
			Log.Info("Sending event BuyBoosterBtn_0 click_sound_play", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void BuyBoosterBtn_0_click_sound_play_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BuyBoosterBtn_0 click_sound_play", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Sends click_sound_default to _buyBoosterBtn_0 through MarshalAsync.
		/// </summary>
		public void BuyBoosterBtn_0_click_sound_default()
		{
			Log.Info("Sending event BuyBoosterBtn_0 click_sound_default", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void BuyBoosterBtn_0_click_sound_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BuyBoosterBtn_0 click_sound_default", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}
		#endregion BuyBoosterBtn_0

		#region CancelBtn

		/// <summary>
		/// The cancel button receives the same two event names as the booster buttons, on its own
		/// state machine _cancelBtn.
		/// </summary>
		public void CancelBtn_click_sound_play()
		{
			Log.Info("Sending event CancelBtn click_sound_play", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void CancelBtn_click_sound_play_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event CancelBtn click_sound_play", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Asynchronous sender for click_sound_default on _cancelBtn.
		/// </summary>
		public void CancelBtn_click_sound_default()
		{
			Log.Info("Sending event CancelBtn click_sound_default", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void CancelBtn_click_sound_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event CancelBtn click_sound_default", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}
		#endregion CancelBtn

		#region AcceptBtn

		/// <summary>
		/// The accept button pair mirrors the cancel button pair, with _acceptBtn as the target.
		/// </summary>
		public void AcceptBtn_click_sound_play()
		{
			Log.Info("Sending event AcceptBtn click_sound_play", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void AcceptBtn_click_sound_play_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event AcceptBtn click_sound_play", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Sends click_sound_default to _acceptBtn asynchronously, logging first.
		/// </summary>
		public void AcceptBtn_click_sound_default()
		{
			Log.Info("Sending event AcceptBtn click_sound_default", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Same two-path delivery for _acceptBtn: Marshal with logging by default, or a direct send
		/// when marshal is false.
		/// </summary>
		public void AcceptBtn_click_sound_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event AcceptBtn click_sound_default", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
			}
		}
		#endregion AcceptBtn

		#region playerPosition

		/// <summary>
		/// The playerPosition events combine a place name with an optional _maximize or _minimize
		/// suffix. Each combination is a separate literal sent to _playerPosition.
		/// </summary>
		public void playerPosition_third_maximize()
		{
			Log.Info("Sending event playerPosition third_maximize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximize")));
		}

		public void playerPosition_third_maximize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event playerPosition third_maximize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximize")));
			}
			else
			{
				_playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximize"));
			}
		}

		/// <summary>
		/// Sends third_minimize, the counterpart of third_maximize on the same state machine.
		/// </summary>
		public void playerPosition_third_minimize()
		{
			Log.Info("Sending event playerPosition third_minimize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimize")));
		}

		public void playerPosition_third_minimize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event playerPosition third_minimize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimize")));
			}
			else
			{
				_playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimize"));
			}
		}

		/// <summary>
		/// Sends first_minimize to _playerPosition through MarshalAsync.
		/// </summary>
		public void playerPosition_first_minimize()
		{
			Log.Info("Sending event playerPosition first_minimize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_minimize")));
		}

		public void playerPosition_first_minimize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event playerPosition first_minimize", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_minimize")));
			}
			else
			{
				_playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_minimize"));
			}
		}

		/// <summary>
		/// The event sent here is plain second, with no suffix, and it is distinct from
		/// second_minimize below.
		/// </summary>
		public void playerPosition_second()
		{
			Log.Info("Sending event playerPosition second", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second")));
		}

		/// <summary>
		/// With marshal false, second is sent to _playerPosition immediately on the calling thread.
		/// </summary>
		public void playerPosition_second_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event playerPosition second", null);

				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second")));
			}
			else
			{
				_playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second"));
			}
		}

		/// <summary>
		/// Like every method without a suffix, it always logs and defers through MarshalAsync. It
		/// returns without any indication of whether the event was delivered.
		/// </summary>
		public void playerPosition_second_minimize()
		{
			Log.Info("Sending event playerPosition second_minimize", null);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second_minimize")));
		}
		#endregion playerPosition
		#endregion State Machine
	}
}
