/*
 * Sends fixed-name events to the state machines of several profile-popup nodes: the column 2 and
 * column 3 VIPtierStates machines, the column 3 tier, golden-tier, default and tierUp machines,
 * and the column 4 golden-tier machine. Every method builds a new ParamEvent<string> with a
 * literal event name and passes it to the StateMachine of one node field of this partial class.
 * Methods without a suffix log and hand the send to ContextMarshaller.MarshalAsync with Game as
 * the context. The _Sync variants take a marshal flag: true logs and goes through
 * ContextMarshaller.Marshal, false calls SendEvent directly with no log. No method returns a
 * result, reads the current state, or depends on another call having run first.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups {
	public partial class PopupsProfileProfileViewBase : Pulse.Scene.Node {
		#region Methods
		#region Public

		#endregion Public
		#region Public Sync
		/// <summary>
		/// With marshal at its default of true, this logs and hands a closure to
		/// ContextMarshaller.Marshal. With false, it calls SendEvent at once on the caller's thread
		/// and writes nothing to the log. The target is _column_2_statesVIPtierStates, not the
		/// column 3 machine that receives an event with the same "off" name further down.
		/// </summary>
		public void column_2_statesVIPtierStates_off_Sync(bool marshal = true)
		{
			if (marshal) {
			// The log entry is written before the send is handed to ContextMarshaller, so it
			// records that a send was requested, not that the state machine acted on it.
			Log.Info("Sending event column_2_statesVIPtierStates off");
				// The closure reads _column_2_statesVIPtierStates when it runs, not when it is
				// created, so the event goes to whatever node the field holds at that moment.
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_2_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"))
				);
				
			} else {
				// Direct branch: the ParamEvent is created and sent in one expression, with no
				// marshalling context involved. If the field is null, the NullReferenceException
				// is thrown from this method itself.
				_column_2_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));
				
			}
		}
		#endregion Public Sync
		#region Public Async
		/// <summary>
		/// Counterpart of the _Sync method below that always goes through MarshalAsync and has no
		/// flag to skip marshalling. It returns void, so the caller gets no report of whether
		/// "golden_tier_6" was accepted.
		/// </summary>
		public void column_3_states_golden_tier_6()
		{
			Log.Info("Sending event column_3_states golden_tier_6");
			// Game is the marshalling context for every call in this file. The lambda captures
			// this instance, so _column_3_states is looked up on it only when the delegate runs,
			// and any null dereference happens inside the delegate.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"))
			);
		}
		/// <summary>
		/// Same event and target as column_3_states_golden_tier_6; the flag only changes how the
		/// call reaches SendEvent. Example: column_3_states_golden_tier_6_Sync(false) skips both
		/// the log line and ContextMarshaller and sends "golden_tier_6" straight to
		/// _column_3_states.StateMachine.
		/// </summary>
		public void column_3_states_golden_tier_6_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_6");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"))
				);
				
			} else {
				// The event name is written out here a second time. Both copies in this method,
				// plus the one in the async method above, must be changed together, or the two
				// paths will send different events.
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"));
				
			}
		}
		/// <summary>
		/// The method suffix mirrors the literal exactly, so golden_tier_7 sends "golden_tier_7".
		/// The tier methods are not in numeric order, and only the suffix, not a method's position
		/// in the file, decides which event is sent.
		/// </summary>
		public void column_3_states_golden_tier_7()
		{
			Log.Info("Sending event column_3_states golden_tier_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"))
			);
		}
		/// <summary>
		/// Each call creates its own ParamEvent; nothing is cached or reused between calls. Two
		/// calls in a row therefore reach SendEvent twice, because nothing here drops duplicate
		/// events.
		/// </summary>
		public void column_3_states_golden_tier_7_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_7");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"))
				);
				
			} else {
				// Unmarshalled path: the event reaches the state machine before this method
				// returns, on the thread that called it.
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"));
				
			}
		}
		/// <summary>
		/// Golden tier 4 event for column 3. It is built and sent the same way as every other
		/// golden_tier_N method and differs only in the literal.
		/// </summary>
		public void column_3_states_golden_tier_4()
		{
			Log.Info("Sending event column_3_states golden_tier_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"))
			);
		}
		public void column_3_states_golden_tier_4_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_4");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"))
				);
				
			} else {
				// Like every direct branch in this file, this skips Log.Info, so only the
				// marshalled paths leave a trace in the log.
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
				
			}
		}
		/// <summary>
		/// Sends "golden_tier_5" to _column_3_states. This is the same state machine that receives
		/// the tier_N and "default" events below.
		/// </summary>
		public void column_3_states_golden_tier_5()
		{
			Log.Info("Sending event column_3_states golden_tier_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"))
			);
		}
		public void column_3_states_golden_tier_5_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_5");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
				
			}
		}
		/// <summary>
		/// The golden_tier_2 event travels the asynchronous path: the log entry first, then
		/// MarshalAsync with Game.
		/// </summary>
		public void column_3_states_golden_tier_2()
		{
			Log.Info("Sending event column_3_states golden_tier_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"))
			);
		}
		public void column_3_states_golden_tier_2_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_2");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"))
				);
				
			} else {
				// Example: column_3_states_golden_tier_2_Sync(false) makes a single SendEvent call
				// with "golden_tier_2" and produces no log output.
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
				
			}
		}
		public void column_3_states_golden_tier_3()
		{
			Log.Info("Sending event column_3_states golden_tier_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"))
			);
		}
		public void column_3_states_golden_tier_3_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_3");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
				
			}
		}
		/// <summary>
		/// golden_tier_0 is the lowest of the nine golden-tier events, numbered 0 to 8, that this
		/// file defines for column 3.
		/// </summary>
		public void column_3_states_golden_tier_0()
		{
			Log.Info("Sending event column_3_states golden_tier_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"))
			);
		}
		/// <summary>
		/// Passing true, or omitting the argument, matches the async method's logging but uses
		/// Marshal instead of MarshalAsync for the handoff.
		/// </summary>
		public void column_3_states_golden_tier_0_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_0");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
				
			}
		}
		/// <summary>
		/// Sends "golden_tier_1" to _column_3_states through MarshalAsync. The caller gets nothing
		/// back to wait on.
		/// </summary>
		public void column_3_states_golden_tier_1()
		{
			Log.Info("Sending event column_3_states golden_tier_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"))
			);
		}
		public void column_3_states_golden_tier_1_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_1");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
				
			}
		}
		/// <summary>
		/// golden_tier_8 is the highest golden-tier number that column 3 exposes here.
		/// </summary>
		public void column_3_states_golden_tier_8()
		{
			Log.Info("Sending event column_3_states golden_tier_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"))
			);
		}
		/// <summary>
		/// Marshalled or direct, the target and the event name stay the same; only the delivery
		/// path and the logging differ.
		/// </summary>
		public void column_3_states_golden_tier_8_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states golden_tier_8");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
				
			}
		}
		/// <summary>
		/// Plain tier events start here. "tier_7" is a different literal from "golden_tier_7", even
		/// though both are sent to the same _column_3_states machine.
		/// </summary>
		public void column_3_states_tier_7()
		{
			Log.Info("Sending event column_3_states tier_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"))
			);
		}
		/// <summary>
		/// The flag decides whether "tier_7" goes through ContextMarshaller or is delivered on the
		/// caller's thread.
		/// </summary>
		public void column_3_states_tier_7_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_7");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"))
				);
				
			} else {
				// Direct SendEvent with "tier_7". A null _column_3_states throws here, in the
				// caller's frame.
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
				
			}
		}
		public void column_3_states_tier_6()
		{
			Log.Info("Sending event column_3_states tier_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"))
			);
		}
		public void column_3_states_tier_6_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_6");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
				
			}
		}
		/// <summary>
		/// Sends "tier_5" to column 3 asynchronously through MarshalAsync.
		/// </summary>
		public void column_3_states_tier_5()
		{
			Log.Info("Sending event column_3_states tier_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"))
			);
		}
		public void column_3_states_tier_5_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_5");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"));
				
			}
		}
		public void column_3_states_tier_4()
		{
			Log.Info("Sending event column_3_states tier_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"))
			);
		}
		public void column_3_states_tier_4_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_4");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"));
				
			}
		}
		/// <summary>
		/// The tier_3 event follows the same log-then-MarshalAsync pattern as every unsuffixed
		/// method.
		/// </summary>
		public void column_3_states_tier_3()
		{
			Log.Info("Sending event column_3_states tier_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"))
			);
		}
		public void column_3_states_tier_3_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_3");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"));
				
			}
		}
		public void column_3_states_tier_2()
		{
			Log.Info("Sending event column_3_states tier_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"))
			);
		}
		public void column_3_states_tier_2_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_2");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"));
				
			}
		}
		/// <summary>
		/// Sends "tier_1". Like all the methods here, it does not check which tier the machine is
		/// in at the moment.
		/// </summary>
		public void column_3_states_tier_1()
		{
			Log.Info("Sending event column_3_states tier_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"))
			);
		}
		public void column_3_states_tier_1_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_1");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"));
				
			}
		}
		/// <summary>
		/// tier_0 is the lowest plain tier event, in the range 0 to 8, that this file defines for
		/// column 3.
		/// </summary>
		public void column_3_states_tier_0()
		{
			Log.Info("Sending event column_3_states tier_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"))
			);
		}
		public void column_3_states_tier_0_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_0");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"));
				
			}
		}
		/// <summary>
		/// tier_8 is the highest plain tier event defined for column 3.
		/// </summary>
		public void column_3_states_tier_8()
		{
			Log.Info("Sending event column_3_states tier_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"))
			);
		}
		public void column_3_states_tier_8_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states tier_8");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"))
				);
				
			} else {
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"));
				
			}
		}
		/// <summary>
		/// "default" is sent to _column_3_states like any tier event. Nothing in this file sends it
		/// automatically or calls it before other events.
		/// </summary>
		public void column_3_states_default()
		{
			Log.Info("Sending event column_3_states default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"))
			);
		}
		/// <summary>
		/// The marshal flag here works exactly as it does for the tier methods; "default" gets no
		/// special handling.
		/// </summary>
		public void column_3_states_default_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_states default");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"))
				);
				
			} else {
				// Direct branch for "default", unlogged.
				_column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
				
			}
		}
		/// <summary>
		/// Targets _column_3_statestierUpStates, a separate field from _column_3_states. Tier-up
		/// events therefore leave the tier machine's event stream untouched.
		/// </summary>
		public void column_3_statestierUpStates_tierUp_on()
		{
			Log.Info("Sending event column_3_statestierUpStates tierUp_on");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"))
			);
		}
		/// <summary>
		/// Example: column_3_statestierUpStates_tierUp_on_Sync() uses the default marshal=true, so
		/// it logs and calls Marshal with Game and a closure that sends "tierUp_on".
		/// </summary>
		public void column_3_statestierUpStates_tierUp_on_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_statestierUpStates tierUp_on");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"))
				);
				
			} else {
				_column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"));
				
			}
		}
		/// <summary>
		/// Counterpart of tierUp_on on the same tierUp machine. Sending on and then off makes two
		/// independent calls, with no pairing enforced here.
		/// </summary>
		public void column_3_statestierUpStates_tierUp_off()
		{
			Log.Info("Sending event column_3_statestierUpStates tierUp_off");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"))
			);
		}
		public void column_3_statestierUpStates_tierUp_off_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_statestierUpStates tierUp_off");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"))
				);
				
			} else {
				// Direct send of "tierUp_off", with no log entry.
				_column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"));
				
			}
		}
		/// <summary>
		/// Sends "on" to _column_3_statesVIPtierStates. The short name "on" is not tied to any one
		/// column, and only the field chosen sets which machine gets it.
		/// </summary>
		public void column_3_statesVIPtierStates_on()
		{
			Log.Info("Sending event column_3_statesVIPtierStates on");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"))
			);
		}
		/// <summary>
		/// Synchronous "on" for the column 3 VIP machine. With marshal=false, it runs on the
		/// caller's thread.
		/// </summary>
		public void column_3_statesVIPtierStates_on_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_statesVIPtierStates on");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"))
				);
				
			} else {
				_column_3_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));
				
			}
		}
		/// <summary>
		/// Sends "off" to the column 3 VIP machine. The same literal, sent through
		/// column_2_statesVIPtierStates_off_Sync, reaches the column 2 machine instead.
		/// </summary>
		public void column_3_statesVIPtierStates_off()
		{
			Log.Info("Sending event column_3_statesVIPtierStates off");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_3_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"))
			);
		}
		/// <summary>
		/// Example: column_3_statesVIPtierStates_off_Sync(false) calls SendEvent("off") on
		/// _column_3_statesVIPtierStates directly and writes no log line.
		/// </summary>
		public void column_3_statesVIPtierStates_off_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_3_statesVIPtierStates off");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_3_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"))
				);
				
			} else {
				// The direct branch reads the field right away, unlike the marshalled closures,
				// which read it only when they run.
				_column_3_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));
				
			}
		}
		/// <summary>
		/// Column 4 uses the same golden_tier_N event names as column 3 but targets
		/// _column_4_states. Renaming one column's literal does not change the other's.
		/// </summary>
		public void column_4_states_golden_tier_6()
		{
			Log.Info("Sending event column_4_states golden_tier_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"))
			);
		}
		/// <summary>
		/// The flag works as it does for column 3: true logs and marshals, false sends directly
		/// without logging.
		/// </summary>
		public void column_4_states_golden_tier_6_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_6");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"));
				
			}
		}
		public void column_4_states_golden_tier_7()
		{
			Log.Info("Sending event column_4_states golden_tier_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"))
			);
		}
		public void column_4_states_golden_tier_7_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_7");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"));
				
			}
		}
		/// <summary>
		/// Sends "golden_tier_4" to column 4 through MarshalAsync with Game.
		/// </summary>
		public void column_4_states_golden_tier_4()
		{
			Log.Info("Sending event column_4_states golden_tier_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"))
			);
		}
		public void column_4_states_golden_tier_4_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_4");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
				
			}
		}
		public void column_4_states_golden_tier_5()
		{
			Log.Info("Sending event column_4_states golden_tier_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"))
			);
		}
		public void column_4_states_golden_tier_5_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_5");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
				
			}
		}
		/// <summary>
		/// Golden tier 2 event for column 4, sent asynchronously.
		/// </summary>
		public void column_4_states_golden_tier_2()
		{
			Log.Info("Sending event column_4_states golden_tier_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"))
			);
		}
		public void column_4_states_golden_tier_2_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_2");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
				
			}
		}
		public void column_4_states_golden_tier_3()
		{
			Log.Info("Sending event column_4_states golden_tier_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"))
			);
		}
		public void column_4_states_golden_tier_3_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_3");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
				
			}
		}
		/// <summary>
		/// golden_tier_0 for column 4. The lambda captures this instance and reads _column_4_states
		/// when it runs.
		/// </summary>
		public void column_4_states_golden_tier_0()
		{
			Log.Info("Sending event column_4_states golden_tier_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"))
			);
		}
		/// <summary>
		/// Example: column_4_states_golden_tier_0_Sync(true) logs "Sending event column_4_states
		/// golden_tier_0" and then passes the send to Marshal.
		/// </summary>
		public void column_4_states_golden_tier_0_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_0");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"))
				);
				
			} else {
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
				
			}
		}
		/// <summary>
		/// Sends "golden_tier_1" to column 4 asynchronously.
		/// </summary>
		public void column_4_states_golden_tier_1()
		{
			Log.Info("Sending event column_4_states golden_tier_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"))
			);
		}
		/// <summary>
		/// The flag chooses between the marshalled, logged path and a direct, unlogged SendEvent to
		/// _column_4_states.
		/// </summary>
		public void column_4_states_golden_tier_1_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event column_4_states golden_tier_1");
				Pulse.ContextMarshaller.Marshal(Game, () => 
						_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"))
				);
				
			} else {
				// Direct send of "golden_tier_1"; a null _column_4_states throws from this method.
				_column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
				
			}
		}
		#endregion Public Async
		#endregion Methods
	}
}
