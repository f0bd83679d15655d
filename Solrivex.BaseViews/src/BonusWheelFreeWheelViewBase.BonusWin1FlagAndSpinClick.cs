/*
 * Sends named string events to the state machines of four child elements (_bonusWin_1,
 * _bonusWin_1XPDuration, _flag and _flag_content), and relays spin button clicks to the
 * spinBtnClicked subscribers. Each event has two entry points. The plain method logs, then hands
 * the send to ContextMarshaller.MarshalAsync for the Game context. The _Sync method goes through
 * ContextMarshaller.Marshal when marshal is true, or calls SendEvent directly on the calling
 * thread when it is false. Dispose removes the click handler before handing off to the base class.
 */
namespace Solrivex.BaseViews
{
	using MetroLog;


	using Pulse;
	
	using Pulse.Events;
	using Pulse.Utils;
	using Pulse.Scene;
	
	public partial class BonusWheelFreeWheelViewBase : Node 
	{
		/// <summary>
		/// Static, so one logger under the class name is shared by every instance; all the send
		/// methods below log through it before dispatching.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelFreeWheelViewBase");

		/// <summary>
		/// The lambda captures this rather than the field value, so _bonusWin_1 is read when the
		/// marshalled delegate runs, not when this method is called. The event name travels as the
		/// payload of a ParamEvent&lt;string&gt;.
		/// </summary>
		public void BonusWin_1_xp_booster()
		{
			Log.Info("Sending event BonusWin_1 xp_booster");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
		/// <summary>
		/// The default of true goes through the Game context, while false leaves the choice of
		/// thread to the caller. Only the marshalled branch writes the log line.
		/// </summary>
		public void BonusWin_1_xp_booster_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 xp_booster");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
			}
			else
			{
				// Direct path: SendEvent runs on whatever thread called this method, with no
				// marshalling and no log entry.
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Same pattern as xp_booster, carrying "xp_booster_multiplier" to _bonusWin_1.
		/// </summary>
		public void BonusWin_1_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
		/// <summary>
		/// Marshals by default; with marshal set to false it sends directly and does not log.
		/// </summary>
		public void BonusWin_1_xp_booster_multiplier_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_1 through the asynchronous marshaller.
		/// </summary>
		public void BonusWin_1_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_1 bonus_wheel");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
		/// <summary>
		/// The boolean only picks between the Game-context dispatch and a direct call; the event
		/// itself is the same on both paths.
		/// </summary>
		public void BonusWin_1_bonus_wheel_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 bonus_wheel");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_1 through the asynchronous marshaller.
		/// </summary>
		public void BonusWin_1_epic_wheel()
		{
			Log.Info("Sending event BonusWin_1 epic_wheel");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "epic_wheel"; only the marshalled branch logs.
		/// </summary>
		public void BonusWin_1_epic_wheel_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 epic_wheel");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_1 through the asynchronous marshaller.
		/// </summary>
		public void BonusWin_1_contest_booster()
		{
			Log.Info("Sending event BonusWin_1 contest_booster");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "contest_booster"; false bypasses the Game context.
		/// </summary>
		public void BonusWin_1_contest_booster_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 contest_booster");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to _bonusWin_1 through the asynchronous marshaller.
		/// </summary>
		public void BonusWin_1_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_1 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "xp_booster_timer".
		/// </summary>
		public void BonusWin_1_xp_booster_timer_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 xp_booster_timer");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier" to _bonusWin_1 through the asynchronous marshaller.
		/// </summary>
		public void BonusWin_1_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "contest_booster_multiplier"; the direct branch skips
		/// logging.
		/// </summary>
		public void BonusWin_1_contest_booster_multiplier_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_1 through the asynchronous marshaller.
		/// </summary>
		public void BonusWin_1_mega_wheel()
		{
			Log.Info("Sending event BonusWin_1 mega_wheel");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "mega_wheel".
		/// </summary>
		public void BonusWin_1_mega_wheel_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 mega_wheel");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_1, the last of the events aimed at that element.
		/// </summary>
		public void BonusWin_1_coins()
		{
			Log.Info("Sending event BonusWin_1 coins");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "coins".
		/// </summary>
		public void BonusWin_1_coins_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1 coins");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
			}
			else
			{
				_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Targets a separate element, _bonusWin_1XPDuration, with "hours"; its state machine is
		/// driven independently of _bonusWin_1, so callers send each one its own event.
		/// </summary>
		public void BonusWin_1XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_1XPDuration hours");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "hours"; false sends on the caller's thread without a log
		/// entry.
		/// </summary>
		public void BonusWin_1XPDuration_hours_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1XPDuration hours");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
			}
			else
			{
				_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" to _bonusWin_1XPDuration, the other of its two events here.
		/// </summary>
		public void BonusWin_1XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_1XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "minutes".
		/// </summary>
		public void BonusWin_1XPDuration_minutes_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event BonusWin_1XPDuration minutes");
			ContextMarshaller.Marshal(Game,()=>
			{
					_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
			}
			else
			{
				_bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The method name joins the target (flag) with the event (flag_on), which is why "flag"
		/// appears twice; the log text follows the same target-then-event form.
		/// </summary>
		public void flag_flag_on()
		{
			Log.Info("Sending event flag flag_on");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "flag_on".
		/// </summary>
		public void flag_flag_on_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event flag flag_on");
			ContextMarshaller.Marshal(Game,()=>
			{
					_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
			});
			}
			else
			{
				_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
			}
		}

		/// <summary>
		/// Sends "flag_off" to the same _flag element that flag_flag_on drives.
		/// </summary>
		public void flag_flag_off()
		{
			Log.Info("Sending event flag flag_off");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "flag_off".
		/// </summary>
		public void flag_flag_off_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event flag flag_off");
			ContextMarshaller.Marshal(Game,()=>
			{
					_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
			});
			}
			else
			{
				_flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
			}
		}

		/// <summary>
		/// Targets _flag_content, a different element from _flag, with the "sale" event.
		/// </summary>
		public void flag_content_sale()
		{
			Log.Info("Sending event flag_content sale");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "sale"; only the marshalled branch logs.
		/// </summary>
		public void flag_content_sale_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event flag_content sale");
			ContextMarshaller.Marshal(Game,()=>
			{
					_flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
			});
			}
			else
			{
				_flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
			}
		}

		/// <summary>
		/// Sends "multiplier" to _flag_content through the asynchronous marshaller.
		/// </summary>
		public void flag_content_multiplier()
		{
			Log.Info("Sending event flag_content multiplier");
			ContextMarshaller.MarshalAsync(Game,()=>
			{
				_flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
			});
		}
		/// <summary>
		/// Synchronous counterpart for "multiplier".
		/// </summary>
		public void flag_content_multiplier_Sync(bool marshal=true)
		{
			if(marshal)
			{
			Log.Info("Sending event flag_content multiplier");
			ContextMarshaller.Marshal(Game,()=>
			{
					_flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
			});
			}
			else
			{
				_flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
			}
		}

        /// <summary>
        /// Handler attached to _spinBtn.Clicked and detached in Dispose. It logs every click but
        /// forwards it only when spinBtnClicked has subscribers.
        /// </summary>
        protected virtual void OnspinBtnClicked()
		{
			Log.Info("spinBtnClicked");
			// Invoking a delegate with no subscribers throws NullReferenceException, so the null
			// check turns a click with no listeners into a logged no-op.
			if(spinBtnClicked != null)
			{
				spinBtnClicked();
			}
		}

        /// <summary>
        /// Detaches the click handler first, so _spinBtn no longer holds a delegate into this view,
        /// then runs the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
		// The null check covers a view whose _spinBtn was never assigned; removing a handler that
		// is not attached leaves the event unchanged.
		if(_spinBtn != null)_spinBtn.Clicked -= OnspinBtnClicked;
			base.Dispose(disposing);
		}
	}
}
