using System.Linq;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;
namespace Solrivex.BaseViews
{
	/// <summary>
	/// This is the base for the view that will appear for the message queue section [BonusWheelFreeWheel] when BonusWheelFreeWheel activates in layout section OneTimeBroadcast_B
	/// </summary>
	public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node 
	{
				
/// <summary>
        /// Event to force transition contest_booster for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_contest_booster_Sync(bool marshal = true)
        {        
			// With marshal left at its default of true, the event goes through
			// ContextMarshaller.Marshal rather than MarshalAsync. Pass false only when the caller
			// already runs on the game thread, because the else branch calls the state machine
			// directly on whatever thread calls this method.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 contest_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9.StateMachine.SendEvent(
						new ParamEvent<string>("contest_booster")));
			}
			else
			{
				// This direct path writes no log line, unlike the marshalled path above. A trace
				// of sent events therefore shows only the marshalled sends for this element.
				_bonusWin_9.StateMachine.SendEvent(
					new ParamEvent<string>("contest_booster"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster_timer for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_xp_booster_timer()
        {        
            // The log line is written on the calling thread, before the hand-off. It records that
            // the event was queued, not that the state machine has taken the transition.
            Log.Info("Sending event BonusWin_9 xp_booster_timer");
            // The event name is matched as a plain string by the element's state machine, so the
            // compiler does not check it. It must stay identical to the transition name defined
            // for the Closed Nine Spin Win element, or the send has no matching transition.
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_9.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster_timer")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster_timer for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_xp_booster_timer_Sync(bool marshal = true)
        {        
			// Same event as BonusWin_9_xp_booster_timer, but the caller chooses between Marshal
			// and an in-place send. Passing false skips the thread hand-off, so it belongs only on
			// the game thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 xp_booster_timer");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				// This branch runs on the caller's thread and is not logged.
				_bonusWin_9.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster_timer"));
			}	
        }
				
/// <summary>
        /// Event to force transition contest_booster_multiplier for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_contest_booster_multiplier()
        {        
            // This queues the contest_booster_multiplier transition for the ninth-spin panel
            // through MarshalAsync. The lambda reads _bonusWin_9 when it runs, not when this
            // method is called.
            Log.Info("Sending event BonusWin_9 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_9.StateMachine.SendEvent(
                    new ParamEvent<string>("contest_booster_multiplier")));

        }
        
			
/// <summary>
        /// Event to force transition contest_booster_multiplier for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_contest_booster_multiplier_Sync(bool marshal = true)
        {        
			// With marshal true, the send goes through Marshal. With false, it runs inline, so a
			// non-game-thread caller must keep the default.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9.StateMachine.SendEvent(
						new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				// This inline send bypasses both the marshaller and the log.
				_bonusWin_9.StateMachine.SendEvent(
					new ParamEvent<string>("contest_booster_multiplier"));
			}	
        }
				
/// <summary>
        /// Event to force transition mega_wheel for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_mega_wheel()
        {        
            // The mega_wheel literal must match the state machine's transition name exactly. A
            // renamed transition fails only at runtime.
            Log.Info("Sending event BonusWin_9 mega_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_9.StateMachine.SendEvent(
                    new ParamEvent<string>("mega_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition mega_wheel for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_mega_wheel_Sync(bool marshal = true)
        {        
			// The marshal flag selects Marshal or a direct, unlogged send on the current thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 mega_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9.StateMachine.SendEvent(
						new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(
					new ParamEvent<string>("mega_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition coins for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_coins()
        {        
            // The coins event for the ninth-spin panel is handed to the game thread with
            // MarshalAsync. This method does not wait for the send to take place.
            Log.Info("Sending event BonusWin_9 coins");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_9.StateMachine.SendEvent(
                    new ParamEvent<string>("coins")));

        }
        
			
/// <summary>
        /// Event to force transition coins for the Closed Nine Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9_coins_Sync(bool marshal = true)
        {        
			// Keep marshal true unless the call already comes from the game thread. The false
			// branch touches the state machine directly.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9 coins");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9.StateMachine.SendEvent(
						new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_9.StateMachine.SendEvent(
					new ParamEvent<string>("coins"));
			}	
        }
				
/// <summary>
        /// Event to force transition hours for the Closed 9 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9XPDuration_hours()
        {        
            // This targets _bonusWin_9XPDuration, the duration panel, not _bonusWin_9. Hours and
            // minutes are separate transitions on that panel's own state machine, so switching the
            // spin-win panel does not change the duration display.
            Log.Info("Sending event BonusWin_9XPDuration hours");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_9XPDuration.StateMachine.SendEvent(
                    new ParamEvent<string>("hours")));

        }
        
			
/// <summary>
        /// Event to force transition hours for the Closed 9 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9XPDuration_hours_Sync(bool marshal = true)
        {        
			// The marshal flag picks Marshal or an inline, unlogged send, the same as for the
			// other _Sync methods.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9XPDuration hours");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9XPDuration.StateMachine.SendEvent(
						new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_9XPDuration.StateMachine.SendEvent(
					new ParamEvent<string>("hours"));
			}	
        }
				
/// <summary>
        /// Event to force transition minutes for the Closed 9 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9XPDuration_minutes()
        {        
            // The minutes transition on the ninth duration panel is queued through MarshalAsync.
            // Only the queuing is logged here.
            Log.Info("Sending event BonusWin_9XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_9XPDuration.StateMachine.SendEvent(
                    new ParamEvent<string>("minutes")));

        }
        
			
/// <summary>
        /// Event to force transition minutes for the Closed 9 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_9XPDuration_minutes_Sync(bool marshal = true)
        {        
			// Passing false sends on the caller's thread with no log entry.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9XPDuration minutes");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_9XPDuration.StateMachine.SendEvent(
						new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_9XPDuration.StateMachine.SendEvent(
					new ParamEvent<string>("minutes"));
			}	
        }
				
/// <summary>
        /// Event to force transition jackpot for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_jackpot()
        {        
            // The eighth-spin panel uses _bonusWin_8. Copying a method between panels without
            // changing the field sends the event to the wrong panel's state machine.
            Log.Info("Sending event BonusWin_8 jackpot");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("jackpot")));

        }
        
			
/// <summary>
        /// Event to force transition jackpot for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_jackpot_Sync(bool marshal = true)
        {        
			// The marshal flag decides between Marshal and a direct send. The direct send must
			// happen on the game thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 jackpot");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("jackpot"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_xp_booster()
        {        
            // The xp_booster event is queued for the eighth-spin panel through MarshalAsync.
            Log.Info("Sending event BonusWin_8 xp_booster");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_xp_booster_Sync(bool marshal = true)
        {        
			// Default true marshals the send. False sends it inline and skips logging.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 xp_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster_multiplier for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_xp_booster_multiplier()
        {        
            // xp_booster_multiplier is a distinct transition name from xp_booster. Each string
            // must match its own transition.
            Log.Info("Sending event BonusWin_8 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster_multiplier")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster_multiplier for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_xp_booster_multiplier_Sync(bool marshal = true)
        {        
			// The marshal flag selects Marshal or an inline send on the calling thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster_multiplier"));
			}	
        }
				
/// <summary>
        /// Event to force transition bonus_wheel for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_bonus_wheel()
        {        
            // The bonus_wheel event is queued through MarshalAsync for the eighth-spin panel.
            Log.Info("Sending event BonusWin_8 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("bonus_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition bonus_wheel for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_bonus_wheel_Sync(bool marshal = true)
        {        
			// Leave marshal true off the game thread. The false path calls SendEvent directly and
			// logs nothing.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 bonus_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("bonus_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition epic_wheel for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_epic_wheel()
        {        
            // The epic_wheel literal must match the eighth panel's transition name.
            Log.Info("Sending event BonusWin_8 epic_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("epic_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition epic_wheel for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_epic_wheel_Sync(bool marshal = true)
        {        
			// The marshal flag chooses Marshal or a direct, unlogged send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 epic_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("epic_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition contest_booster for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_contest_booster()
        {        
            // The contest_booster event is queued through MarshalAsync for _bonusWin_8.
            Log.Info("Sending event BonusWin_8 contest_booster");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("contest_booster")));

        }
        
			
/// <summary>
        /// Event to force transition contest_booster for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_contest_booster_Sync(bool marshal = true)
        {        
			// Passing false is valid only from the game thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 contest_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("contest_booster"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster_timer for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_xp_booster_timer()
        {        
            // The xp_booster_timer event is queued through MarshalAsync for the eighth-spin panel.
            Log.Info("Sending event BonusWin_8 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster_timer")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster_timer for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_xp_booster_timer_Sync(bool marshal = true)
        {        
			// The marshal flag picks Marshal or an inline send without a log entry.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 xp_booster_timer");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster_timer"));
			}	
        }
				
/// <summary>
        /// Event to force transition contest_booster_multiplier for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_contest_booster_multiplier()
        {        
            // The contest_booster_multiplier event is queued through MarshalAsync. The string is
            // checked only by the state machine.
            Log.Info("Sending event BonusWin_8 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("contest_booster_multiplier")));

        }
        
			
/// <summary>
        /// Event to force transition contest_booster_multiplier for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_contest_booster_multiplier_Sync(bool marshal = true)
        {        
			// Passing false sends on the current thread, so the caller must be the game thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("contest_booster_multiplier"));
			}	
        }
				
/// <summary>
        /// Event to force transition mega_wheel for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_mega_wheel()
        {        
            // The mega_wheel event is queued through MarshalAsync for the eighth-spin panel.
            Log.Info("Sending event BonusWin_8 mega_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("mega_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition mega_wheel for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_mega_wheel_Sync(bool marshal = true)
        {        
			// The marshal flag selects Marshal or a direct, unlogged send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 mega_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("mega_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition coins for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_coins()
        {        
            // The coins event is queued through MarshalAsync for _bonusWin_8.
            Log.Info("Sending event BonusWin_8 coins");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8.StateMachine.SendEvent(
                    new ParamEvent<string>("coins")));

        }
        
			
/// <summary>
        /// Event to force transition coins for the Closed Eight Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8_coins_Sync(bool marshal = true)
        {        
			// Keep the default unless already on the game thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8 coins");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8.StateMachine.SendEvent(
						new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_8.StateMachine.SendEvent(
					new ParamEvent<string>("coins"));
			}	
        }
				
/// <summary>
        /// Event to force transition hours for the Closed 8 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8XPDuration_hours()
        {        
            // This targets the eighth duration panel, _bonusWin_8XPDuration, which is separate
            // from the spin-win panel's state machine.
            Log.Info("Sending event BonusWin_8XPDuration hours");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8XPDuration.StateMachine.SendEvent(
                    new ParamEvent<string>("hours")));

        }
        
			
/// <summary>
        /// Event to force transition hours for the Closed 8 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8XPDuration_hours_Sync(bool marshal = true)
        {        
			// The marshal flag picks Marshal or an inline, unlogged send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8XPDuration hours");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8XPDuration.StateMachine.SendEvent(
						new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_8XPDuration.StateMachine.SendEvent(
					new ParamEvent<string>("hours"));
			}	
        }
				
/// <summary>
        /// Event to force transition minutes for the Closed 8 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8XPDuration_minutes()
        {        
            // The minutes event is queued through MarshalAsync for the eighth duration panel.
            Log.Info("Sending event BonusWin_8XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_8XPDuration.StateMachine.SendEvent(
                    new ParamEvent<string>("minutes")));

        }
        
			
/// <summary>
        /// Event to force transition minutes for the Closed 8 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_8XPDuration_minutes_Sync(bool marshal = true)
        {        
			// Passing false bypasses the marshaller and the log.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8XPDuration minutes");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_8XPDuration.StateMachine.SendEvent(
						new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_8XPDuration.StateMachine.SendEvent(
					new ParamEvent<string>("minutes"));
			}	
        }
				
/// <summary>
        /// Event to force transition jackpot for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_jackpot()
        {        
            // The seventh-spin panel uses _bonusWin_7. The field and the log text must name the
            // same panel.
            Log.Info("Sending event BonusWin_7 jackpot");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("jackpot")));

        }
        
			
/// <summary>
        /// Event to force transition jackpot for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_jackpot_Sync(bool marshal = true)
        {        
			// The marshal flag chooses Marshal or a direct send on the calling thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 jackpot");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("jackpot"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_xp_booster()
        {        
            // The xp_booster event is queued through MarshalAsync for the seventh-spin panel.
            Log.Info("Sending event BonusWin_7 xp_booster");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_xp_booster_Sync(bool marshal = true)
        {        
			// Passing false is meant only for game-thread callers. That path is not logged.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 xp_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster_multiplier for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_xp_booster_multiplier()
        {        
            // The xp_booster_multiplier event is queued through MarshalAsync for _bonusWin_7.
            Log.Info("Sending event BonusWin_7 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster_multiplier")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster_multiplier for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_xp_booster_multiplier_Sync(bool marshal = true)
        {        
			// The marshal flag selects Marshal or an inline send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster_multiplier"));
			}	
        }
				
/// <summary>
        /// Event to force transition bonus_wheel for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_bonus_wheel()
        {        
            // The bonus_wheel event is queued through MarshalAsync for the seventh-spin panel.
            Log.Info("Sending event BonusWin_7 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("bonus_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition bonus_wheel for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_bonus_wheel_Sync(bool marshal = true)
        {        
			// Passing false sends directly and logs nothing.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 bonus_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("bonus_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition epic_wheel for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_epic_wheel()
        {        
            // The epic_wheel event is queued through MarshalAsync for _bonusWin_7.
            Log.Info("Sending event BonusWin_7 epic_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("epic_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition epic_wheel for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_epic_wheel_Sync(bool marshal = true)
        {        
			// The marshal flag picks Marshal or an inline send on the current thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 epic_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("epic_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition contest_booster for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_contest_booster()
        {        
            // The contest_booster event is queued through MarshalAsync for the seventh-spin panel.
            Log.Info("Sending event BonusWin_7 contest_booster");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("contest_booster")));

        }
        
			
/// <summary>
        /// Event to force transition contest_booster for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_contest_booster_Sync(bool marshal = true)
        {        
			// Keep marshal true unless the caller is already on the game thread.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 contest_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("contest_booster"));
			}	
        }
				
/// <summary>
        /// Event to force transition xp_booster_timer for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_xp_booster_timer()
        {        
            // The xp_booster_timer event is queued through MarshalAsync for _bonusWin_7.
            Log.Info("Sending event BonusWin_7 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("xp_booster_timer")));

        }
        
			
/// <summary>
        /// Event to force transition xp_booster_timer for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_xp_booster_timer_Sync(bool marshal = true)
        {        
			// The marshal flag selects Marshal or a direct, unlogged send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 xp_booster_timer");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("xp_booster_timer"));
			}	
        }
				
/// <summary>
        /// Event to force transition contest_booster_multiplier for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_contest_booster_multiplier()
        {        
            // The contest_booster_multiplier event is queued through MarshalAsync for the
            // seventh-spin panel.
            Log.Info("Sending event BonusWin_7 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("contest_booster_multiplier")));

        }
        
			
/// <summary>
        /// Event to force transition contest_booster_multiplier for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_contest_booster_multiplier_Sync(bool marshal = true)
        {        
			// Passing false sends inline and skips the log.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("contest_booster_multiplier"));
			}	
        }
				
/// <summary>
        /// Event to force transition mega_wheel for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_mega_wheel()
        {        
            // The mega_wheel event is queued through MarshalAsync for _bonusWin_7.
            Log.Info("Sending event BonusWin_7 mega_wheel");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("mega_wheel")));

        }
        
			
/// <summary>
        /// Event to force transition mega_wheel for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_mega_wheel_Sync(bool marshal = true)
        {        
			// The marshal flag chooses Marshal or a direct send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 mega_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("mega_wheel"));
			}	
        }
				
/// <summary>
        /// Event to force transition coins for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_coins()
        {        
            // The coins event is queued through MarshalAsync for the seventh-spin panel.
            Log.Info("Sending event BonusWin_7 coins");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7.StateMachine.SendEvent(
                    new ParamEvent<string>("coins")));

        }
        
			
/// <summary>
        /// Event to force transition coins for the Closed Seven Spin Win element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7_coins_Sync(bool marshal = true)
        {        
			// Passing false is for game-thread callers only.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7 coins");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7.StateMachine.SendEvent(
						new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_7.StateMachine.SendEvent(
					new ParamEvent<string>("coins"));
			}	
        }
				
/// <summary>
        /// Event to force transition hours for the Closed 7 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7XPDuration_hours()
        {        
            // This targets the seventh duration panel, _bonusWin_7XPDuration, not the spin-win
            // panel.
            Log.Info("Sending event BonusWin_7XPDuration hours");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7XPDuration.StateMachine.SendEvent(
                    new ParamEvent<string>("hours")));

        }
        
			
/// <summary>
        /// Event to force transition hours for the Closed 7 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7XPDuration_hours_Sync(bool marshal = true)
        {        
			// The marshal flag picks Marshal or an inline, unlogged send.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7XPDuration hours");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7XPDuration.StateMachine.SendEvent(
						new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_7XPDuration.StateMachine.SendEvent(
					new ParamEvent<string>("hours"));
			}	
        }
				
/// <summary>
        /// Event to force transition minutes for the Closed 7 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7XPDuration_minutes()
        {        
            // The minutes event is queued through MarshalAsync for the seventh duration panel.
            Log.Info("Sending event BonusWin_7XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game,
                () => _bonusWin_7XPDuration.StateMachine.SendEvent(
                    new ParamEvent<string>("minutes")));

        }
        
			
/// <summary>
        /// Event to force transition minutes for the Closed 7 XP plus Duration element.
        /// </summary>
        /// <remarks>
        /// Use this method if the event will not fire from a non-game thread.
        /// </remarks>
        public void BonusWin_7XPDuration_minutes_Sync(bool marshal = true)
        {        
			// Passing false sends on the caller's thread without logging.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_7XPDuration minutes");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_7XPDuration.StateMachine.SendEvent(
						new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_7XPDuration.StateMachine.SendEvent(
					new ParamEvent<string>("minutes"));
			}	
        }
				
	}
}
