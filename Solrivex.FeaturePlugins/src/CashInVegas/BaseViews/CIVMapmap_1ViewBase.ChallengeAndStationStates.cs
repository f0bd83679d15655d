/*
 * Forwards named string events to several state machines owned by the view's child elements, such
 * as the challenge position, chip animation, timer, indicator, chip type, station and coin
 * elements, so that game code can switch their visual states by calling a plain method. Each event
 * is wrapped in a new ParamEvent<string> carrying a fixed literal and passed to SendEvent on the
 * StateMachine of the matching underscore field. Most events come in two forms: one that logs and
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with Game as the context, and a _Sync
 * form that either logs and goes through Marshal or, when told not to marshal, calls SendEvent at
 * once. The methods share no state beyond those element fields and Game, and no method here
 * depends on another having been called first.
 */
using Pulse.Scene;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public partial class CIVMapmap_1ViewBase : Node
	{
		#region Fields

		#endregion

		#region Elements

		#endregion

		#region Data Properties

		#endregion

		#region Translation Properties

		#endregion

		#region Public methods
		/// <summary>
		/// Writes the log line on the caller's thread first, then hands the send to MarshalAsync;
		/// whatever MarshalAsync returns is discarded, so this method does not wait for the event
		/// to be delivered before it returns.
		/// </summary>
		public void challengePositionStates_challenge_show_11()
		{
			// The log text is a separate literal from the event name below, so renaming the event
			// means editing both strings; changing only one leaves the log reporting an event that
			// is no longer sent.
			Log.Info("Sending event challengePositionStates challenge_show_11");
			// The lambda captures this and reads _challengePositionStates when the marshalled call
			// runs rather than when this method is called, so if the field is replaced in between,
			// the new element's state machine receives the event.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_11")));
		}
		/// <summary>
		/// With the default marshal = true this logs and routes through Marshal, the form without
		/// the Async suffix; passing false skips both the log and the marshaller. For example,
		/// challengePositionStates_challenge_show_11_Sync() logs "Sending event
		/// challengePositionStates challenge_show_11" and then marshals, while
		/// challengePositionStates_challenge_show_11_Sync(false) logs nothing and sends straight
		/// away.
		/// </summary>
		public void challengePositionStates_challenge_show_11_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengePositionStates challenge_show_11");
			// Same lambda and Game context as the async form; the only difference on this path is
			// that Marshal is called in place of MarshalAsync, and any value it returns is also
			// ignored.
			Pulse.ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_11")));
			}
			else{
			// This path is taken only when the caller passes false: SendEvent runs directly on the
			// calling thread with no context handoff and no log entry, so it suits callers that
			// already run in Game's context, for instance code that is itself inside a marshalled
			// callback.
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_11"));
			}
		}
		/// <summary>
		/// The string "challenge_show_16" is the only thing that tells this method apart from the
		/// show_11 pair; the number in the name has no meaning in this code beyond being part of
		/// that literal.
		/// </summary>
		public void challengePositionStates_challenge_show_16()
		{
			Log.Info("Sending event challengePositionStates challenge_show_16");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_16")));
		}
		/// <summary>
		/// Mirrors the show_11 _Sync method: marshal true logs and uses Marshal, marshal false
		/// sends at once with no log.
		/// </summary>
		public void challengePositionStates_challenge_show_16_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengePositionStates challenge_show_16");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_16")));
			}
			else{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_16"));
			}
		}
		/// <summary>
		/// Each call builds a fresh ParamEvent, so repeated or interleaved calls such as hide_9
		/// followed by hide_8 send two independent events, and the state machine sees them in the
		/// order they reach it.
		/// </summary>
		public void challengePositionStates_challenge_hide_9()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_9")));
		}
		/// <summary>
		/// On the false path nothing is logged, so a trace of marshalled sends will not show events
		/// delivered this way.
		/// </summary>
		public void challengePositionStates_challenge_hide_9_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengePositionStates challenge_hide_9");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_9")));
			}
			else{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_9"));
			}
		}
		/// <summary>
		/// Targets the same _challengePositionStates machine as the show and hide_9 methods; only
		/// the literal "challenge_hide_8" differs.
		/// </summary>
		public void challengePositionStates_challenge_hide_8()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")));
		}
		public void challengePositionStates_challenge_hide_8_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengePositionStates challenge_hide_8");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")));
			}
			else{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8"));
			}
		}
		/// <summary>
		/// Sends "challenge_static_12" to the challenge position state machine through the
		/// asynchronous marshal path.
		/// </summary>
		public void challengePositionStates_challenge_static_12()
		{
			Log.Info("Sending event challengePositionStates challenge_static_12");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_12")));
		}
		/// <summary>
		/// Synchronous counterpart of challenge_static_12; the event literal must stay identical in
		/// all three SendEvent calls of the pair, since each branch builds its own ParamEvent.
		/// </summary>
		public void challengePositionStates_challenge_static_12_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengePositionStates challenge_static_12");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_12")));
			}
			else{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_12"));
			}
		}
		/// <summary>
		/// Sends "challenge_empty", the last of the position events in this file, using the same
		/// log-then-MarshalAsync order as the others.
		/// </summary>
		public void challengePositionStates_challenge_empty()
		{
			Log.Info("Sending event challengePositionStates challenge_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
		}
		/// <summary>
		/// Passing false here, as with every _Sync method in this file, bypasses
		/// Pulse.ContextMarshaller entirely.
		/// </summary>
		public void challengePositionStates_challenge_empty_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengePositionStates challenge_empty");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
			}
			else{
			_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
			}
		}
		/// <summary>
		/// Starts the events for _challengeChipAnimStates. The literal "dis" is also sent to the
		/// station machines further down, but each method reaches only its own field's
		/// StateMachine, so there is no crossover between them.
		/// </summary>
		public void challengeChipAnimStates_dis()
		{
			Log.Info("Sending event challengeChipAnimStates dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// A caller picks between this and challengeChipAnimStates_dis by whether it needs the
		/// Marshal path or a direct send; all of them deliver the same "dis" event to the same
		/// machine.
		/// </summary>
		public void challengeChipAnimStates_dis_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates dis");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "up" to the chip animation machine via MarshalAsync.
		/// </summary>
		public void challengeChipAnimStates_up()
		{
			Log.Info("Sending event challengeChipAnimStates up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// Synchronous pair for "up"; marshal defaults to true, so a call with no argument still
		/// logs and marshals.
		/// </summary>
		public void challengeChipAnimStates_up_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates up");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Sends "chip_show_anim" to the chip animation state machine.
		/// </summary>
		public void challengeChipAnimStates_chip_show_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_show_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")));
		}
		public void challengeChipAnimStates_chip_show_anim_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates chip_show_anim");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
			}
		}
		/// <summary>
		/// Sends "chip_win_anim"; like the other chip animation events, nothing here checks the
		/// machine's current state before sending.
		/// </summary>
		public void challengeChipAnimStates_chip_win_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_win_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")));
		}
		public void challengeChipAnimStates_chip_win_anim_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates chip_win_anim");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
			}
		}
		/// <summary>
		/// Sends "chip_idle" to the chip animation machine through the async marshal path.
		/// </summary>
		public void challengeChipAnimStates_chip_idle()
		{
			Log.Info("Sending event challengeChipAnimStates chip_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")));
		}
		public void challengeChipAnimStates_chip_idle_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates chip_idle");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
			}
		}
		/// <summary>
		/// "chip_hide_anim" and the later "chip_hide" are distinct literals, so they reach the
		/// machine as two different events.
		/// </summary>
		public void challengeChipAnimStates_chip_hide_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")));
		}
		public void challengeChipAnimStates_chip_hide_anim_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
			}
		}
		/// <summary>
		/// Sends "chip_static" via MarshalAsync with Game as the context.
		/// </summary>
		public void challengeChipAnimStates_chip_static()
		{
			Log.Info("Sending event challengeChipAnimStates chip_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")));
		}
		public void challengeChipAnimStates_chip_static_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates chip_static");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
			}
		}
		/// <summary>
		/// Sends "chip_hide", the last chip animation event in this file.
		/// </summary>
		public void challengeChipAnimStates_chip_hide()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")));
		}
		/// <summary>
		/// Same branch layout as the other _Sync methods: logging happens only on the marshalled
		/// branch.
		/// </summary>
		public void challengeChipAnimStates_chip_hide_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeChipAnimStates chip_hide");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")));
			}
			else{
			_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
			}
		}
		/// <summary>
		/// Starts the events for _challengeTimerStates; this group has three events,
		/// last_day_timer, hide_timer and default_timer, each in an async and a _Sync form.
		/// </summary>
		public void challengeTimerStates_last_day_timer()
		{
			Log.Info("Sending event challengeTimerStates last_day_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		/// <summary>
		/// Synchronous pair for "last_day_timer"; with marshal false the event is sent from
		/// whatever thread the caller is on.
		/// </summary>
		public void challengeTimerStates_last_day_timer_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeTimerStates last_day_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
		/// <summary>
		/// Sends "hide_timer" to the timer machine; the plain "hide" sent by
		/// indicatorChallenge_hide is a different literal going to a different field.
		/// </summary>
		public void challengeTimerStates_hide_timer()
		{
			Log.Info("Sending event challengeTimerStates hide_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
		}
		public void challengeTimerStates_hide_timer_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeTimerStates hide_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
			}
			else{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
		}
		/// <summary>
		/// Sends "default_timer" to the timer state machine through MarshalAsync.
		/// </summary>
		public void challengeTimerStates_default_timer()
		{
			Log.Info("Sending event challengeTimerStates default_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}
		public void challengeTimerStates_default_timer_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event challengeTimerStates default_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		/// <summary>
		/// Starts the _indicatorChallenge events: hide, static and show, each sent with the same
		/// pattern as above.
		/// </summary>
		public void indicatorChallenge_hide()
		{
			Log.Info("Sending event indicatorChallenge hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// Marshal true logs and calls Marshal; marshal false calls SendEvent("hide") directly.
		/// </summary>
		public void indicatorChallenge_hide_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event indicatorChallenge hide");
			Pulse.ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else{
			_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Sends "static" to the indicator machine via the async marshal path.
		/// </summary>
		public void indicatorChallenge_static()
		{
			Log.Info("Sending event indicatorChallenge static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")));
		}
		public void indicatorChallenge_static_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event indicatorChallenge static");
			Pulse.ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")));
			}
			else{
			_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
			}
		}
		/// <summary>
		/// Sends "show" to the indicator state machine.
		/// </summary>
		public void indicatorChallenge_show()
		{
			Log.Info("Sending event indicatorChallenge show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void indicatorChallenge_show_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event indicatorChallenge show");
			Pulse.ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else{
			_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Starts the _chip_type events CHIP_1 to CHIP_5. They are declared in the order 3, 2, 5,
		/// 4, 1, but order of declaration has no effect; which chip is chosen comes only from the
		/// string literal each method sends.
		/// </summary>
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}
		/// <summary>
		/// Synchronous pair for "CHIP_3"; the capitalised literal is passed exactly as written, so
		/// changing its case changes the event the machine receives.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}
		/// <summary>
		/// Sends "CHIP_2" to the chip type machine.
		/// </summary>
		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
		}
		public void chip_type_CHIP_2_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}
		/// <summary>
		/// Sends "CHIP_5" through MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
		}
		public void chip_type_CHIP_5_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}
		/// <summary>
		/// Sends "CHIP_4" to the chip type state machine.
		/// </summary>
		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
		}
		public void chip_type_CHIP_4_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}
		/// <summary>
		/// Sends "CHIP_1", the last chip type event in this file.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
		}
		public void chip_type_CHIP_1_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else{
			_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}
		/// <summary>
		/// Starts the station events: four fields, _station_3 down to _station_0, each take the
		/// same two literals "reached" and "dis". The field named in the method picks the station;
		/// the event text alone does not.
		/// </summary>
		public void station_3_reached()
		{
			Log.Info("Sending event station_3 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("reached")));
		}
		/// <summary>
		/// For example, station_3_reached_Sync(false) sends "reached" only to _station_3's machine
		/// at once, leaving stations 0 to 2 untouched.
		/// </summary>
		public void station_3_reached_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_3 reached");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("reached")));
			}
			else{
			_station_3.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		/// <summary>
		/// Sends "dis" to station 3; the log text includes the station name, which is the only way
		/// to tell these sends apart in the log.
		/// </summary>
		public void station_3_dis()
		{
			Log.Info("Sending event station_3 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void station_3_dis_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_3 dis");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else{
			_station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Same "reached" literal as station_3_reached, sent to _station_2.
		/// </summary>
		public void station_2_reached()
		{
			Log.Info("Sending event station_2 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")));
		}
		public void station_2_reached_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_2 reached");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")));
			}
			else{
			_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		/// <summary>
		/// Sends "dis" to _station_2's state machine.
		/// </summary>
		public void station_2_dis()
		{
			Log.Info("Sending event station_2 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void station_2_dis_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_2 dis");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else{
			_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "reached" to station 1 via MarshalAsync.
		/// </summary>
		public void station_1_reached()
		{
			Log.Info("Sending event station_1 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")));
		}
		public void station_1_reached_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_1 reached");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")));
			}
			else{
			_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		/// <summary>
		/// Sends "dis" to station 1.
		/// </summary>
		public void station_1_dis()
		{
			Log.Info("Sending event station_1 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void station_1_dis_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_1 dis");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else{
			_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "reached" to station 0 via MarshalAsync.
		/// </summary>
		public void station_0_reached()
		{
			Log.Info("Sending event station_0 reached");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")));
		}
		public void station_0_reached_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_0 reached");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")));
			}
			else{
			_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		/// <summary>
		/// Sends "dis" to station 0, the last of the station events.
		/// </summary>
		public void station_0_dis()
		{
			Log.Info("Sending event station_0 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void station_0_dis_Sync(bool marshal = true){
		if (marshal){
			Log.Info("Sending event station_0 dis");
			Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else{
			_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends "active_static" to _coin_12's state machine through MarshalAsync; only this
		/// asynchronous form is declared here, so there is no direct-send option for this event in
		/// this file.
		/// </summary>
		public void coin_12_active_static()
		{
			Log.Info("Sending event coin_12 active_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		#endregion
	}
}
