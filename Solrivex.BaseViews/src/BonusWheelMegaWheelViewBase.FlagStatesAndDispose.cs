/*
 * Forwards named string events to the state machines of four child components: _bonusWin_1,
 * _bonusWin_1XPDuration, _flag and _flag_content. Each event has two methods. The plain method
 * logs and queues the send through ContextMarshaller.MarshalAsync on Game. The _Sync method uses
 * ContextMarshaller.Marshal, or sends directly when its flag is false. The class also relays
 * clicks from _spinBtn to the spinBtnClicked event, and Dispose detaches that handler before base
 * teardown.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews
{
			public partial class BonusWheelMegaWheelViewBase : Node
	{
		/// <summary>
		/// One static logger, shared by every instance. Each marshalled send writes one Info line
		/// naming the target component and the event before handing the work to the marshaller.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelMegaWheelViewBase");

		/// <summary>
		/// Fire-and-forget sender. Control returns once MarshalAsync has been called, and the
		/// lambda reads _bonusWin_1 through this. So the field's value at the moment the queued
		/// work runs is what gets the event, not its value at call time.
		/// </summary>
		public void BonusWin_1_xp_booster()
		{
			Log.Info("Sending event BonusWin_1 xp_booster");
			// A fresh ParamEvent<string> is built on each run, carrying the event name. The name
			// string is the only thing that differs between these methods.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			return;
		}

		/// <summary>
		/// With marshal true (the default), the send goes through ContextMarshaller.Marshal rather
		/// than MarshalAsync. With marshal false, the event is sent straight on the calling thread,
		/// and no log line is written.
		/// </summary>
		public void BonusWin_1_xp_booster_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 xp_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				// This direct branch bypasses ContextMarshaller entirely, so the caller decides
				// which thread touches _bonusWin_1's state machine.
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Same send pattern as above, with the event name "xp_booster_multiplier".
		/// </summary>
		public void BonusWin_1_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			return;
		}

		public void BonusWin_1_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Same pattern for "bonus_wheel". The Info text is built from the literal target and event
		/// names, so it must be edited by hand if the sent string changes.
		/// </summary>
		public void BonusWin_1_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_1 bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			return;
		}

		public void BonusWin_1_bonus_wheel_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 bonus_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Same send pattern, with the event name "epic_wheel".
		/// </summary>
		public void BonusWin_1_epic_wheel()
		{
			Log.Info("Sending event BonusWin_1 epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			return;
		}

		public void BonusWin_1_epic_wheel_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 epic_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Same send pattern, with the event name "contest_booster".
		/// </summary>
		public void BonusWin_1_contest_booster()
		{
			Log.Info("Sending event BonusWin_1 contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			return;
		}

		public void BonusWin_1_contest_booster_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 contest_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Same pattern for "xp_booster_timer", still targeting _bonusWin_1.
		/// </summary>
		public void BonusWin_1_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_1 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			return;
		}

		public void BonusWin_1_xp_booster_timer_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Same pattern for "contest_booster_multiplier", again aimed at _bonusWin_1.
		/// </summary>
		public void BonusWin_1_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			return;
		}

		public void BonusWin_1_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Same pattern for "mega_wheel" on _bonusWin_1.
		/// </summary>
		public void BonusWin_1_mega_wheel()
		{
			Log.Info("Sending event BonusWin_1 mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			return;
		}

		public void BonusWin_1_mega_wheel_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Last of the _bonusWin_1 senders, sending "coins".
		/// </summary>
		public void BonusWin_1_coins()
		{
			Log.Info("Sending event BonusWin_1 coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			return;
		}

		public void BonusWin_1_coins_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1 coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// From here the target switches to _bonusWin_1XPDuration, a separate component with its
		/// own state machine. Its events are "hours" and "minutes".
		/// </summary>
		public void BonusWin_1XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_1XPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			return;
		}

		/// <summary>
		/// Same marshal switch as the other _Sync methods. Passing false sends "hours" immediately
		/// on the current thread without logging.
		/// </summary>
		public void BonusWin_1XPDuration_hours_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1XPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" to _bonusWin_1XPDuration through the async marshaller.
		/// </summary>
		public void BonusWin_1XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_1XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			return;
		}

		public void BonusWin_1XPDuration_minutes_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event BonusWin_1XPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Targets _flag. "flag_on" and "flag_off" are separate events, and nothing here stops both
		/// from being sent in a row; ordering is whatever order the marshalled calls run in.
		/// </summary>
		public void flag_flag_on()
		{
			Log.Info("Sending event flag flag_on");
			ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on")));
			return;
		}

		public void flag_flag_on_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event flag flag_on");
				ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on")));
			}
			else
			{
				_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
			}
		}

		/// <summary>
		/// Counterpart of flag_flag_on, sending "flag_off" to the same state machine.
		/// </summary>
		public void flag_flag_off()
		{
			Log.Info("Sending event flag flag_off");
			ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off")));
			return;
		}

		public void flag_flag_off_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event flag flag_off");
				ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off")));
			}
			else
			{
				_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
			}
		}

		/// <summary>
		/// Targets _flag_content, not _flag. The log text "flag_content sale" follows the same
		/// target-then-event layout as the other messages.
		/// </summary>
		public void flag_content_sale()
		{
			Log.Info("Sending event flag_content sale");
			ContextMarshaller.MarshalAsync(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale")));
			return;
		}

		public void flag_content_sale_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event flag_content sale");
				ContextMarshaller.Marshal(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale")));
			}
			else
			{
				_flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
			}
		}

		/// <summary>
		/// Sends "multiplier" to _flag_content. This is distinct from the _bonusWin_1 events whose
		/// names merely end in multiplier.
		/// </summary>
		public void flag_content_multiplier()
		{
			Log.Info("Sending event flag_content multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
			return;
		}

		/// <summary>
		/// With marshal false, "multiplier" goes straight to _flag_content's state machine with no
		/// log line.
		/// </summary>
		public void flag_content_multiplier_Sync(bool marshal = true)
		{
			if ( marshal )
			{
				Log.Info("Sending event flag_content multiplier");
				ContextMarshaller.Marshal(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
			}
			else
			{
				_flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
			}
		}

		/// <summary>
		/// Handler for _spinBtn.Clicked. It logs, then raises spinBtnClicked. The null-conditional
		/// call makes a click with no subscribers a plain no-op. An override that skips base will
		/// neither log nor raise the event.
		/// </summary>
		protected virtual void OnspinBtnClicked()
		{
			Log.Info("spinBtnClicked");
			spinBtnClicked?.Invoke();
			
		}


		/// <summary>
		/// Teardown for the view. It unhooks the spin button before the Node base releases its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{ 
			Log.Trace("Dispose");
			// The null check covers a view whose _spinBtn was never assigned. Removing
			// OnspinBtnClicked stops later clicks from reaching this view's spinBtnClicked after
			// disposal.
			if ( _spinBtn != null ) _spinBtn.Clicked -= OnspinBtnClicked;		
			// Called after the unhook, so the handler is already gone when base cleanup runs. The
			// disposing flag is passed through unchanged.
			base.Dispose(disposing);
		}
	}
}
