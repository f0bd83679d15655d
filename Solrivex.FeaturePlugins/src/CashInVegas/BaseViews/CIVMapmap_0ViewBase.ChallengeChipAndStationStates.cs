/*
 * Sends named string events to the state machines held by several scene members: challenge
 * position, chip animation, timer, challenge indicator, chip type, four stations and one coin.
 * Most events get a pair of entry points. The plain method logs the request and passes a delegate
 * to ContextMarshaller.MarshalAsync with Game. The _Sync method takes a marshal flag: when set, it
 * logs and passes the same delegate to ContextMarshaller.Marshal; otherwise it calls SendEvent
 * inline. The methods share no state of their own; they only read the member fields, and each call
 * builds a new ParamEvent<string> that carries the event name.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	using Pulse;
	using Pulse.Scene;

	public partial class CIVMapmap_0ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Hands the SendEvent call to ContextMarshaller.MarshalAsync together with Game instead of
		/// calling the state machine here, so the marshaller controls where and when the event
		/// reaches _challengePositionStates.
		/// </summary>
		public void challengePositionStates_challenge_show_11()
		{
			// The log entry is written when this method is called, before the delegate runs. It
			// records that the event was requested, not that the state machine accepted or handled
			// it.
			Log.Info("Sending event challengePositionStates challenge_show_11");
			// The lambda captures this, so _challengePositionStates is read when the delegate
			// executes, not when this method is called. If the field is null at that point, the
			// NullReferenceException is raised inside the delegate rather than here.
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_show_11")));
		}
		
		/// <summary>
		/// Sends the same event as the method above, but the caller picks the route. Because
		/// marshal defaults to true, a bare call such as
		/// challengePositionStates_challenge_show_11_Sync() takes the logged
		/// ContextMarshaller.Marshal path.
		/// </summary>
		public void challengePositionStates_challenge_show_11_Sync(bool marshal = true)
		{
			// Worked cases: _Sync() or _Sync(true) logs and calls ContextMarshaller.Marshal;
			// _Sync(false) skips both and calls SendEvent directly on the caller's context.
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_11");
				// Passes Game and a lambda identical to the MarshalAsync version. On this route
				// the two public entry points differ only in which ContextMarshaller method
				// receives the delegate.
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_show_11")));
			}
			else
			{
				// Direct branch: SendEvent runs immediately on whatever context called this
				// method, bypassing ContextMarshaller and Log.Info. Events sent this way leave no
				// log entry, and a null field throws here in the caller.
				_challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_show_11"));
			}
		}
		
		/// <summary>
		/// Same pattern as the show_11 pair. The string literal is the only value that differs, and
		/// it appears in the log text and in both send calls of each method, so renaming an event
		/// means editing all five occurrences to keep logs and behaviour consistent.
		/// </summary>
		public void challengePositionStates_challenge_show_16()
		{
			Log.Info("Sending event challengePositionStates challenge_show_16");
			// A new ParamEvent<string> is constructed inside the delegate on every invocation, so
			// no event instance is shared between calls or between the two entry points.
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_show_16")));
		}
		
		/// <summary>
		/// With marshal set to false, this method emits the event with no log line, unlike every
		/// marshalled path in this class.
		/// </summary>
		public void challengePositionStates_challenge_show_16_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_16");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_show_16")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_show_16"));
			}
		}
		
		/// <summary>
		/// Hide events go to the same _challengePositionStates machine as the show events. Which
		/// hide is valid after which show is decided by that machine; nothing here tracks or checks
		/// the current state.
		/// </summary>
		public void challengePositionStates_challenge_hide_9()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_9");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_hide_9")));
		}
		
		/// <summary>
		/// Mirrors the other _Sync methods: the marshal flag alone selects between the logged
		/// Marshal route and the unlogged inline SendEvent.
		/// </summary>
		public void challengePositionStates_challenge_hide_9_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_9");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_hide_9")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_hide_9"));
			}
		}
		
		/// <summary>
		/// Sends "challenge_hide_8" through MarshalAsync. Calling this and the hide_9 method back
		/// to back queues two separate delegates; their relative timing depends on
		/// ContextMarshaller.
		/// </summary>
		public void challengePositionStates_challenge_hide_8()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_8");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_hide_8")));
		}
		
		public void challengePositionStates_challenge_hide_8_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_8");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_hide_8")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_hide_8"));
			}
		}
		
		/// <summary>
		/// The static event targets the same position state machine and follows the same
		/// log-then-MarshalAsync order.
		/// </summary>
		public void challengePositionStates_challenge_static_12()
		{
			Log.Info("Sending event challengePositionStates challenge_static_12");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_static_12")));
		}
		
		/// <summary>
		/// The direct path in this method can be used when the caller is already on the context
		/// that Marshal would switch to; this code does not check the context itself.
		/// </summary>
		public void challengePositionStates_challenge_static_12_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_12");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_static_12")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_static_12"));
			}
		}
		
		/// <summary>
		/// Sends "challenge_empty", the only event in the position group with no number in its
		/// name. It travels the same path as the numbered ones.
		/// </summary>
		public void challengePositionStates_challenge_empty()
		{
			Log.Info("Sending event challengePositionStates challenge_empty");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_empty")));
		}
		
		/// <summary>
		/// On the direct path, any exception thrown by SendEvent propagates straight out of this
		/// method, because no delegate or marshaller sits between them.
		/// </summary>
		public void challengePositionStates_challenge_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_empty");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_empty")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_empty"));
			}
		}
		
		/// <summary>
		/// Starts the chip animation group, which uses _challengeChipAnimStates, a different member
		/// from _challengePositionStates. The "dis" literal is also sent by the station methods,
		/// but each call reaches only its own field's state machine.
		/// </summary>
		public void challengeChipAnimStates_dis()
		{
			Log.Info("Sending event challengeChipAnimStates dis");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}
		
		/// <summary>
		/// The marshal parameter applies only to this single call; no flag or mode is stored on the
		/// instance.
		/// </summary>
		public void challengeChipAnimStates_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates dis");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sends "up" to the chip animation machine. Like every plain method here, it returns as
		/// soon as MarshalAsync returns, without reading any result from SendEvent.
		/// </summary>
		public void challengeChipAnimStates_up()
		{
			Log.Info("Sending event challengeChipAnimStates up");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}
		
		public void challengeChipAnimStates_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates up");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Show, win, idle, hide and static chip events all share one target field, so they all
		/// drive a single state machine; any sequencing among them is left to the caller.
		/// </summary>
		public void challengeChipAnimStates_chip_show_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_show_anim")));
		}
		
		/// <summary>
		/// Example: chip_show_anim_Sync(false) sends "chip_show_anim" inline with no log;
		/// chip_show_anim_Sync() logs "Sending event challengeChipAnimStates chip_show_anim" and
		/// marshals.
		/// </summary>
		public void challengeChipAnimStates_chip_show_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_show_anim");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_show_anim")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_show_anim"));
			}
		}
		
		/// <summary>
		/// The win animation event follows the same log-then-MarshalAsync order as the rest of the
		/// chip group.
		/// </summary>
		public void challengeChipAnimStates_chip_win_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_win_anim");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_win_anim")));
		}
		
		public void challengeChipAnimStates_chip_win_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_win_anim");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_win_anim")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_win_anim"));
			}
		}
		
		/// <summary>
		/// Sends "chip_idle". The event name is fixed at compile time; these methods take no
		/// parameters that could change it.
		/// </summary>
		public void challengeChipAnimStates_chip_idle()
		{
			Log.Info("Sending event challengeChipAnimStates chip_idle");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_idle")));
		}
		
		public void challengeChipAnimStates_chip_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_idle");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_idle")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_idle"));
			}
		}
		
		/// <summary>
		/// "chip_hide_anim" and "chip_hide" further down are distinct literals sent by distinct
		/// methods, so each reaches the machine as a separate event.
		/// </summary>
		public void challengeChipAnimStates_chip_hide_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_hide_anim")));
		}
		
		public void challengeChipAnimStates_chip_hide_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_hide_anim")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_hide_anim"));
			}
		}
		
		/// <summary>
		/// Sends "chip_static" through the same marshalled path; the Game argument is read when
		/// this method runs, while the state machine field is read later, inside the delegate.
		/// </summary>
		public void challengeChipAnimStates_chip_static()
		{
			Log.Info("Sending event challengeChipAnimStates chip_static");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_static")));
		}
		
		public void challengeChipAnimStates_chip_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_static");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_static")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_static"));
			}
		}
		
		/// <summary>
		/// Sends the plain "chip_hide" event, as opposed to "chip_hide_anim" above.
		/// </summary>
		public void challengeChipAnimStates_chip_hide()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_hide")));
		}
		
		public void challengeChipAnimStates_chip_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_hide")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chip_hide"));
			}
		}
		
		/// <summary>
		/// Starts the timer group, routed to _challengeTimerStates; the last-day, hide and default
		/// timer events all target that one member.
		/// </summary>
		public void challengeTimerStates_last_day_timer()
		{
			Log.Info("Sending event challengeTimerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
		}
		
		public void challengeTimerStates_last_day_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeTimerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"));
			}
		}
		
		/// <summary>
		/// Sends "hide_timer" with the usual logging before it hands the call to MarshalAsync.
		/// </summary>
		public void challengeTimerStates_hide_timer()
		{
			Log.Info("Sending event challengeTimerStates hide_timer");
			ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_timer")));
		}
		
		/// <summary>
		/// The _Sync variant lets a caller already inside a marshalled callback pass false and
		/// avoid marshalling a second time.
		/// </summary>
		public void challengeTimerStates_hide_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeTimerStates hide_timer");
				ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_timer")));
			}
			else
			{
				_challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_timer"));
			}
		}
		
		/// <summary>
		/// Sends "default_timer"; this code never sends a timer event on its own, only when a
		/// caller invokes one of these methods.
		/// </summary>
		public void challengeTimerStates_default_timer()
		{
			Log.Info("Sending event challengeTimerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
		}
		
		public void challengeTimerStates_default_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeTimerStates default_timer");
				ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
			}
			else
			{
				_challengeTimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"));
			}
		}
		
		/// <summary>
		/// Starts the indicator group, routed to _indicatorChallenge. Its event names "hide",
		/// "static" and "show" are plain words without the prefixes used by the challenge groups.
		/// </summary>
		public void indicatorChallenge_hide()
		{
			Log.Info("Sending event indicatorChallenge hide");
			ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}
		
		public void indicatorChallenge_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorChallenge hide");
				ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			}
			else
			{
				_indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "static" to the indicator's machine through MarshalAsync.
		/// </summary>
		public void indicatorChallenge_static()
		{
			Log.Info("Sending event indicatorChallenge static");
			ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("static")));
		}
		
		public void indicatorChallenge_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorChallenge static");
				ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("static")));
			}
			else
			{
				_indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("static"));
			}
		}
		
		/// <summary>
		/// Sends "show" to the indicator's machine. The log text reads "indicatorChallenge show",
		/// which is how these calls can be found in the log.
		/// </summary>
		public void indicatorChallenge_show()
		{
			Log.Info("Sending event indicatorChallenge show");
			ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}
		
		public void indicatorChallenge_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorChallenge show");
				ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
			}
			else
			{
				_indicatorChallenge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}
		
		/// <summary>
		/// Starts the chip type group, routed to _chip_type. The methods appear in the order 3, 2,
		/// 5, 4, 1; declaration order has no effect, since each method sends only its own literal.
		/// </summary>
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
		}
		
		/// <summary>
		/// Example: chip_type_CHIP_3_Sync(true) logs "Sending event chip_type CHIP_3" and marshals
		/// an event named "CHIP_3"; passing false sends the same name inline.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_3");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
			}
		}
		
		/// <summary>
		/// Each chip number has its own method pair, and no method here maps an integer to one of
		/// these event names.
		/// </summary>
		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
		}
		
		public void chip_type_CHIP_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_2");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
			}
		}
		
		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
		}
		
		public void chip_type_CHIP_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_5");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
			}
		}
		
		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
		}
		
		public void chip_type_CHIP_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_4");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
			}
		}
		
		/// <summary>
		/// CHIP_1 follows the same pattern; these event names are upper-case, unlike the lower-case
		/// names in the other groups.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
		}
		
		public void chip_type_CHIP_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_1");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
			}
		}
		
		/// <summary>
		/// Starts the station group: station_0 to station_3 are four separate fields, each sent the
		/// same two literals, "reached" and "dis". The method name selects the field, not the
		/// event.
		/// </summary>
		public void station_0_reached()
		{
			Log.Info("Sending event station_0 reached");
			ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
		}
		
		/// <summary>
		/// Log text includes the station field name, so a "reached" entry shows which of the four
		/// stations was targeted.
		/// </summary>
		public void station_0_reached_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_0 reached");
				ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
			}
			else
			{
				_station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to station_0 only; the other stations are not affected by this call.
		/// </summary>
		public void station_0_dis()
		{
			Log.Info("Sending event station_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}
		
		public void station_0_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_0 dis");
				ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Same "reached" event as station_0 but delivered to _station_1's state machine; a
		/// maintainer copying a station method must change the field in all three send calls, not
		/// just the log text.
		/// </summary>
		public void station_1_reached()
		{
			Log.Info("Sending event station_1 reached");
			ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
		}
		
		public void station_1_reached_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_1 reached");
				ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
			}
			else
			{
				_station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _station_1 through MarshalAsync.
		/// </summary>
		public void station_1_dis()
		{
			Log.Info("Sending event station_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}
		
		public void station_1_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_1 dis");
				ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Station 2's pair follows the same layout; a null _station_2 surfaces inside the delegate
		/// on the marshalled paths and in the caller on the direct path.
		/// </summary>
		public void station_2_reached()
		{
			Log.Info("Sending event station_2 reached");
			ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
		}
		
		public void station_2_reached_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_2 reached");
				ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
			}
			else
			{
				_station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _station_2.
		/// </summary>
		public void station_2_dis()
		{
			Log.Info("Sending event station_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}
		
		public void station_2_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_2 dis");
				ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Station 3 is the highest-numbered station field used in this class.
		/// </summary>
		public void station_3_reached()
		{
			Log.Info("Sending event station_3 reached");
			ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
		}
		
		public void station_3_reached_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_3 reached");
				ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached")));
			}
			else
			{
				_station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _station_3 with the usual logging.
		/// </summary>
		public void station_3_dis()
		{
			Log.Info("Sending event station_3 dis");
			ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}
		
		public void station_3_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_3 dis");
				ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sends "active_static" to _coin_10's state machine through the same log-then-MarshalAsync
		/// path as the other plain methods.
		/// </summary>
		public void coin_10_active_static()
		{
			Log.Info("Sending event coin_10 active_static");
			// As elsewhere, _coin_10 is dereferenced only when the marshalled delegate executes.
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}
	}
}
