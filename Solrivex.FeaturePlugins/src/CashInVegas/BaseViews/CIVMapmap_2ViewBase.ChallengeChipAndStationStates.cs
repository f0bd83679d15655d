/*
 * Sends named events to several state machines owned by this view: challenge position, chip
 * animation, challenge timer, challenge indicator, chip type, four stations and one coin. Most
 * events get a pair of methods. The plain one logs the event and queues the send through
 * ContextMarshaller.MarshalAsync against Game. The _Sync one, by default, logs and goes through
 * ContextMarshaller.Marshal, or, with marshal set to false, skips both the log and the marshaller
 * and sends at once on the calling thread. Every send wraps a fixed string in a new
 * ParamEvent<string> and passes it to the target field's StateMachine.SendEvent, so the literal
 * alone picks the event. The methods share only those state-machine fields and never call one
 * another, so callers decide the order of events.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	using Autofac;
	using Solrivex.BaseViews;
	using Solrivex.Common.Services;
	using Pulse;
	using Pulse.Audio;
	using Pulse.Components;
	using Pulse.Events;
	using Pulse.Scene;
	using MetroLog;

	using Solrivex.Machines;

	public partial class CIVMapmap_2ViewBase : Node
	{
	  /// <summary>
	  /// Queues event "challenge_show_11" for the challenge position state machine. The log line
	  /// runs before the marshal call, so it records when the request was made, which can be
	  /// earlier than when the state machine receives the event.
	  /// </summary>
	  public void challengePositionStates_challenge_show_11 ()
		{
			Log.Info("Sending event challengePositionStates challenge_show_11");
			// The lambda reads _challengePositionStates when it runs, not when it is queued. If
			// the field is reassigned in between, the event goes to whatever machine the field
			// holds at that time. The ParamEvent is also built inside the lambda, at delivery
			// time.
			ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_11")); }
			);
		}
	  /// <summary>
	  /// Calling with no argument takes the marshalled branch, because marshal defaults to true.
	  /// The only difference from the plain method in that branch is ContextMarshaller.Marshal
	  /// instead of MarshalAsync.
	  /// </summary>
	  public void challengePositionStates_challenge_show_11_Sync (bool marshal = true)
		{
			// With marshal false, the log line is skipped as well as the marshaller, so events
			// sent this way leave no "Sending event" trace.
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_11");
				ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_11")); }
				);
			}
			else
			{
			// Calls SendEvent directly on the caller's thread. The caller therefore has to already
			// be in whatever context the state machine expects, since nothing here switches to
			// Game.
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_11"));
			}
		}
	  /// <summary>
	  /// Same shape as challenge_show_11 but requests "challenge_show_16". Only the literal
	  /// differs, so changing it changes which event the position machine receives.
	  /// </summary>
	  public void challengePositionStates_challenge_show_16 ()
		{
			Log.Info("Sending event challengePositionStates challenge_show_16");
			ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_16")); }
			);
		}
	  /// <summary>
	  /// Blocking-path counterpart of challengePositionStates_challenge_show_16. The marshal flag
	  /// chooses between routing through ContextMarshaller.Marshal with a log line, or a direct
	  /// unlogged send.
	  /// </summary>
	  public void challengePositionStates_challenge_show_16_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_16");
				ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_16")); }
				);
			}
			else
			{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_16"));
			}
		}
	  /// <summary>
	  /// Requests "challenge_hide_9" on the position machine through the queued path. Nothing here
	  /// checks the machine's current state; whether the event causes a transition is up to the
	  /// machine.
	  /// </summary>
	  public void challengePositionStates_challenge_hide_9 ()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_9");
			ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_9")); }
			);
		}
	  /// <summary>
	  /// With marshal true, logs and sends "challenge_hide_9" via ContextMarshaller.Marshal. With
	  /// false, it sends directly on the current thread.
	  /// </summary>
	  public void challengePositionStates_challenge_hide_9_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_9");
				ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_9")); }
				);
			}
			else
			{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_9"));
			}
		}
	  /// <summary>
	  /// Queues "challenge_hide_8". It is independent of the hide_9 method, so a caller wanting
	  /// both must call each; nothing chains them here.
	  /// </summary>
	  public void challengePositionStates_challenge_hide_8 ()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_8");
			ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")); }
			);
		}
	  public void challengePositionStates_challenge_hide_8_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_8");
				ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")); }
				);
			}
			else
			{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8"));
			}
		}
	  /// <summary>
	  /// Queues "challenge_static_12" for the position machine, following the same
	  /// log-then-MarshalAsync order as the other plain methods.
	  /// </summary>
	  public void challengePositionStates_challenge_static_12 ()
		{
			Log.Info("Sending event challengePositionStates challenge_static_12");
			ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_12")); }
			);
		}
	  public void challengePositionStates_challenge_static_12_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_12");
				ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_12")); }
				);
			}
			else
			{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_12"));
			}
		}
	  /// <summary>
	  /// Queues "challenge_empty" on the position machine. Like every method here, it passes the
	  /// event name as a string rather than a typed value, so a misspelt literal would still
	  /// compile.
	  /// </summary>
	  public void challengePositionStates_challenge_empty ()
		{
			Log.Info("Sending event challengePositionStates challenge_empty");
			ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")); }
			);
		}
	  /// <summary>
	  /// Sync variant for "challenge_empty". The default true argument routes through
	  /// ContextMarshaller.Marshal; pass false only when already running in the Game context.
	  /// </summary>
	  public void challengePositionStates_challenge_empty_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_empty");
				ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")); }
				);
			}
			else
			{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
			}
		}
	  /// <summary>
	  /// First of the chip animation events: queues "dis" on _challengeChipAnimStates. The same
	  /// literal "dis" is also sent to the station machines, but each call targets only its own
	  /// field's machine.
	  /// </summary>
	  public void challengeChipAnimStates_dis ()
		{
			Log.Info("Sending event challengeChipAnimStates dis");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
			);
		}
	  /// <summary>
	  /// Sync variant for the chip animation "dis" event, with the usual choice between a
	  /// marshalled, logged send and a direct, unlogged one.
	  /// </summary>
	  public void challengeChipAnimStates_dis_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates dis");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
				);
			}
			else
			{
			// Direct send with no log, so this path is not visible in the "Sending event" log
			// output.
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	  /// <summary>
	  /// Queues "up" on the chip animation machine through ContextMarshaller.MarshalAsync against
	  /// Game.
	  /// </summary>
	  public void challengeChipAnimStates_up ()
		{
			Log.Info("Sending event challengeChipAnimStates up");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")); }
			);
		}
	  public void challengeChipAnimStates_up_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates up");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
	  /// <summary>
	  /// Queues "chip_show_anim" on the chip animation machine. Sending it together with
	  /// chip_hide_anim or others from separate calls relies on the marshaller's delivery order,
	  /// which is not controlled here.
	  /// </summary>
	  public void challengeChipAnimStates_chip_show_anim ()
		{
			Log.Info("Sending event challengeChipAnimStates chip_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")); }
			);
		}
	  /// <summary>
	  /// Sync variant of chip_show_anim. The marshalled branch logs first, then hands the send to
	  /// ContextMarshaller.Marshal.
	  /// </summary>
	  public void challengeChipAnimStates_chip_show_anim_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_show_anim");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
			}
		}
	  /// <summary>
	  /// Queues "chip_win_anim" on the chip animation machine, in the same log-then-marshal order.
	  /// </summary>
	  public void challengeChipAnimStates_chip_win_anim ()
		{
			Log.Info("Sending event challengeChipAnimStates chip_win_anim");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")); }
			);
		}
	  public void challengeChipAnimStates_chip_win_anim_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_win_anim");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
			}
		}
	  /// <summary>
	  /// Queues "chip_idle" on the chip animation machine.
	  /// </summary>
	  public void challengeChipAnimStates_chip_idle ()
		{
			Log.Info("Sending event challengeChipAnimStates chip_idle");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")); }
			);
		}
	  public void challengeChipAnimStates_chip_idle_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_idle");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
			}
		}
	  /// <summary>
	  /// Queues "chip_hide_anim" on the chip animation machine. It is a separate event from
	  /// "chip_hide" below; the two literals are different, and each has its own method pair.
	  /// </summary>
	  public void challengeChipAnimStates_chip_hide_anim ()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")); }
			);
		}
	  public void challengeChipAnimStates_chip_hide_anim_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
			}
		}
	  /// <summary>
	  /// Queues "chip_static" on the chip animation machine.
	  /// </summary>
	  public void challengeChipAnimStates_chip_static ()
		{
			Log.Info("Sending event challengeChipAnimStates chip_static");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")); }
			);
		}
	  public void challengeChipAnimStates_chip_static_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_static");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
			}
		}
	  /// <summary>
	  /// Queues "chip_hide" on the chip animation machine. Compare chip_hide_anim, which sends a
	  /// different event name.
	  /// </summary>
	  public void challengeChipAnimStates_chip_hide ()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")); }
			);
		}
	  public void challengeChipAnimStates_chip_hide_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide");
				ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")); }
				);
			}
			else
			{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
			}
		}
	  /// <summary>
	  /// Start of the timer events: queues "last_day_timer" on _challengeTimerStates, using the
	  /// same marshalling pattern as the other groups.
	  /// </summary>
	  public void challengeTimerStates_last_day_timer ()
		{
			Log.Info("Sending event challengeTimerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); }
			);
		}
	  /// <summary>
	  /// Sync variant for last_day_timer. Passing false sends immediately from the calling thread,
	  /// without logging.
	  /// </summary>
	  public void challengeTimerStates_last_day_timer_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeTimerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); }
				);
			}
			else
			{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
	  /// <summary>
	  /// Queues "hide_timer" on the challenge timer machine.
	  /// </summary>
	  public void challengeTimerStates_hide_timer ()
		{
			Log.Info("Sending event challengeTimerStates hide_timer");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); }
			);
		}
	  public void challengeTimerStates_hide_timer_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeTimerStates hide_timer");
				ContextMarshaller.Marshal(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); }
				);
			}
			else
			{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
		}
	  /// <summary>
	  /// Queues "default_timer" on the challenge timer machine. The three timer events are
	  /// independent calls; nothing here enforces that only one is active.
	  /// </summary>
	  public void challengeTimerStates_default_timer ()
		{
			Log.Info("Sending event challengeTimerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); }
			);
		}
	  public void challengeTimerStates_default_timer_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event challengeTimerStates default_timer");
				ContextMarshaller.Marshal(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); }
				);
			}
			else
			{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
	  /// <summary>
	  /// Start of the indicator events: queues "hide" on _indicatorChallenge. The bare literals
	  /// "hide", "static" and "show" reach only this machine, because the target field is fixed in
	  /// each lambda.
	  /// </summary>
	  public void indicatorChallenge_hide ()
		{
			Log.Info("Sending event indicatorChallenge hide");
			ContextMarshaller.MarshalAsync(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")); }
			);
		}
	  public void indicatorChallenge_hide_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorChallenge hide");
				ContextMarshaller.Marshal(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")); }
				);
			}
			else
			{
			_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	  /// <summary>
	  /// Queues "static" on the indicator machine. The method name needs the indicatorChallenge_
	  /// prefix because a bare static would be a C# keyword, but the event string itself is just
	  /// "static".
	  /// </summary>
	  public void indicatorChallenge_static ()
		{
			Log.Info("Sending event indicatorChallenge static");
			ContextMarshaller.MarshalAsync(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")); }
			);
		}
	  public void indicatorChallenge_static_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorChallenge static");
				ContextMarshaller.Marshal(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")); }
				);
			}
			else
			{
			_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
			}
		}
	  /// <summary>
	  /// Queues "show" on the indicator machine.
	  /// </summary>
	  public void indicatorChallenge_show ()
		{
			Log.Info("Sending event indicatorChallenge show");
			ContextMarshaller.MarshalAsync(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")); }
			);
		}
	  public void indicatorChallenge_show_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event indicatorChallenge show");
				ContextMarshaller.Marshal(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")); }
				);
			}
			else
			{
			_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	  /// <summary>
	  /// Start of the chip type events: queues "CHIP_3" on _chip_type. The methods in this group
	  /// are not in numeric order, but each sends exactly the literal named in its method.
	  /// </summary>
	  public void chip_type_CHIP_3 ()
		{
			Log.Info("Sending event chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); }
			);
		}
	  /// <summary>
	  /// Sync variant for CHIP_3. The marshalled branch logs, then calls ContextMarshaller.Marshal
	  /// with Game as the context.
	  /// </summary>
	  public void chip_type_CHIP_3_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_3");
				ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); }
				);
			}
			else
			{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}
	  public void chip_type_CHIP_2 ()
		{
			Log.Info("Sending event chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); }
			);
		}
	  public void chip_type_CHIP_2_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_2");
				ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); }
				);
			}
			else
			{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}
	  public void chip_type_CHIP_5 ()
		{
			Log.Info("Sending event chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); }
			);
		}
	  public void chip_type_CHIP_5_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_5");
				ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); }
				);
			}
			else
			{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}
	  public void chip_type_CHIP_4 ()
		{
			Log.Info("Sending event chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); }
			);
		}
	  public void chip_type_CHIP_4_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_4");
				ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); }
				);
			}
			else
			{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}
	  /// <summary>
	  /// Queues "CHIP_1" on the chip type machine. As with the other CHIP_n methods, selecting a
	  /// type is just sending its event, and no previous type is cleared here first.
	  /// </summary>
	  public void chip_type_CHIP_1 ()
		{
			Log.Info("Sending event chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); }
			);
		}
	  public void chip_type_CHIP_1_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_1");
				ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); }
				);
			}
			else
			{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}
	  /// <summary>
	  /// Start of the station events: queues "reached" on _station_0. Each station field has its
	  /// own machine, so reaching station 0 does not notify stations 1 to 3.
	  /// </summary>
	  public void station_0_reached ()
		{
			Log.Info("Sending event station_0 reached");
			ContextMarshaller.MarshalAsync(Game, () => { _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
			);
		}
	  /// <summary>
	  /// Sync variant of station_0_reached. It logs only when marshal is true.
	  /// </summary>
	  public void station_0_reached_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_0 reached");
				ContextMarshaller.Marshal(Game, () => { _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
				);
			}
			else
			{
			_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
	  /// <summary>
	  /// Queues "dis" on station 0's machine.
	  /// </summary>
	  public void station_0_dis ()
		{
			Log.Info("Sending event station_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => { _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
			);
		}
	  public void station_0_dis_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_0 dis");
				ContextMarshaller.Marshal(Game, () => { _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
				);
			}
			else
			{
			_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	  /// <summary>
	  /// Queues "reached" on _station_1. It is identical to the station 0 method apart from the
	  /// target field, so copying it for another station means changing the field in both the
	  /// lambda and the direct branch of the Sync variant.
	  /// </summary>
	  public void station_1_reached ()
		{
			Log.Info("Sending event station_1 reached");
			ContextMarshaller.MarshalAsync(Game, () => { _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
			);
		}
	  public void station_1_reached_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_1 reached");
				ContextMarshaller.Marshal(Game, () => { _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
				);
			}
			else
			{
			_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
	  public void station_1_dis ()
		{
			Log.Info("Sending event station_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => { _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
			);
		}
	  public void station_1_dis_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_1 dis");
				ContextMarshaller.Marshal(Game, () => { _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
				);
			}
			else
			{
			_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	  /// <summary>
	  /// Queues "reached" on _station_2.
	  /// </summary>
	  public void station_2_reached ()
		{
			Log.Info("Sending event station_2 reached");
			ContextMarshaller.MarshalAsync(Game, () => { _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
			);
		}
	  public void station_2_reached_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_2 reached");
				ContextMarshaller.Marshal(Game, () => { _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
				);
			}
			else
			{
			_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
	  public void station_2_dis ()
		{
			Log.Info("Sending event station_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => { _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
			);
		}
	  public void station_2_dis_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_2 dis");
				ContextMarshaller.Marshal(Game, () => { _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
				);
			}
			else
			{
			_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	  /// <summary>
	  /// Queues "reached" on _station_3, the highest-numbered station handled in this file.
	  /// </summary>
	  public void station_3_reached ()
		{
			Log.Info("Sending event station_3 reached");
			ContextMarshaller.MarshalAsync(Game, () => { _station_3.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
			);
		}
	  public void station_3_reached_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_3 reached");
				ContextMarshaller.Marshal(Game, () => { _station_3.StateMachine.SendEvent(new ParamEvent<string>("reached")); }
				);
			}
			else
			{
			_station_3.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
	  public void station_3_dis ()
		{
			Log.Info("Sending event station_3 dis");
			ContextMarshaller.MarshalAsync(Game, () => { _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
			);
		}
	  public void station_3_dis_Sync (bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event station_3 dis");
				ContextMarshaller.Marshal(Game, () => { _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
				);
			}
			else
			{
			_station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	  /// <summary>
	  /// Queues "active_static" on _coin_12 through ContextMarshaller.MarshalAsync. Unlike the
	  /// other events, it has only this queued form, so there is no direct or Marshal-based way to
	  /// send it from this class.
	  /// </summary>
	  public void coin_12_active_static ()
		{
			Log.Info("Sending event coin_12 active_static");
			// As elsewhere, _coin_12 is read when the queued lambda executes. It is not read at
			// the time of this call.
			ContextMarshaller.MarshalAsync(Game, () => { _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")); }
			);
		}
	}
}
