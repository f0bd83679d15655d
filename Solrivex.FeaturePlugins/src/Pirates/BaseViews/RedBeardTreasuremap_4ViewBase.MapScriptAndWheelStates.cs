/*
 * Turns named triggers into events for four state machines held in fields of this view:
 * _mapScript, _tooltipPrize, _wheelStates and _tooltipsWheel. Most triggers come as a pair. The
 * plain method logs and hands the send to ContextMarshaller.MarshalAsync together with Game. The
 * _Sync method by default logs and hands the send to ContextMarshaller.Marshal, but with marshal
 * set to false it sends directly from the caller and writes no log line. Each method name is the
 * machine's field name, an underscore and the event string, so wheelStates_wheel_anim sends
 * "wheel_anim" to _wheelStates. No method here reads the machine's state or enforces an order of
 * calls, so what an event does is decided entirely by the machine that receives it.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	using MetroLog;
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;
	
	public partial class RedBeardTreasuremap_4ViewBase : Node {
		
		/// <summary>
		/// Sends "mapScript_step_5_6" to _mapScript. Left at its default of true, it logs and
		/// passes the send to ContextMarshaller.Marshal with Game. With false it skips both the log
		/// and the marshaller and calls SendEvent itself. Among the triggers here, step_5_6 is the
		/// only one that has just this _Sync form.
		/// </summary>
		public void mapScript_mapScript_step_5_6_Sync(bool marshal = true) { 
			if ( marshal ){
				// The log line is written before the lambda is handed over, so it is already in
				// the log even if the hand-off or the send then throws.
				Log.Info("Sending event mapScript mapScript_step_5_6");
				// The lambda captures this, not the current value of the field. _mapScript is
				// read, and a new ParamEvent is built, only when the lambda runs. A field
				// reassigned before then receives the event, and a field that is null at that
				// moment throws a NullReferenceException inside that run.
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6")));
			} else {
				// On this path SendEvent runs synchronously, so the send has finished or thrown
				// before the method returns. A null _mapScript surfaces as a
				// NullReferenceException straight in the caller.
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6"));
			}
		}
		
		/// <summary>
		/// This is the plain form: it takes no flag, logs unconditionally and passes the send to
		/// MarshalAsync. Because it returns void, the caller gets nothing back that shows whether
		/// or when the machine took the event.
		/// </summary>
		public void mapScript_mapScript_step_2_3() { 
			Log.Info("Sending event mapScript mapScript_step_2_3");
			// The same event string travels through either form. The only difference between this
			// method and its _Sync twin is which ContextMarshaller method receives the lambda.
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3")));
		}
		
		/// <summary>
		/// Example: mapScript_mapScript_step_2_3_Sync() with no argument takes the first branch
		/// because marshal defaults to true. mapScript_mapScript_step_2_3_Sync(false) takes the
		/// else branch and sends without logging.
		/// </summary>
		public void mapScript_mapScript_step_2_3_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_2_3");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3"));
			}
		}
		
		/// <summary>
		/// The string is the method name with the leading "mapScript_" field prefix removed once.
		/// So mapScript_mapScript_step_island sends "mapScript_step_island", which keeps its own
		/// prefix. Renaming the method does not change what is sent.
		/// </summary>
		public void mapScript_mapScript_step_island() { 
			Log.Info("Sending event mapScript mapScript_step_island");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island")));
		}
		
		public void mapScript_mapScript_step_island_Sync(bool marshal = true) { 
			if ( marshal ){
				// The log text repeats the event string as a separate literal, so the log and the
				// event name only agree because both literals are kept in step by hand.
				Log.Info("Sending event mapScript mapScript_step_island");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island")));
			} else {
				// With false, nothing in this method moves the send off the caller's thread. The
				// state machine is driven from wherever this method is called.
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island"));
			}
		}
		
		/// <summary>
		/// The numbers in these event names are only characters in a string. Nothing here orders
		/// the steps or checks that static_6 was sent before static_7.
		/// </summary>
		public void mapScript_mapScript_step_static_7() { 
			Log.Info("Sending event mapScript mapScript_step_static_7");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7")));
		}
		
		/// <summary>
		/// Each call sends its own event and nothing here drops repeats, so calling this twice
		/// sends "mapScript_step_static_7" twice.
		/// </summary>
		public void mapScript_mapScript_step_static_7_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_7");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7"));
			}
		}
		
		public void mapScript_mapScript_step_static_6() { 
			Log.Info("Sending event mapScript mapScript_step_static_6");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6")));
		}
		
		/// <summary>
		/// The marshal flag is checked once, at entry. Only the chosen branch builds a lambda or an
		/// event.
		/// </summary>
		public void mapScript_mapScript_step_static_6_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_6");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6"));
			}
		}
		
		/// <summary>
		/// Calling the plain form and the _Sync form of one trigger once each sends the same string
		/// to the same machine twice.
		/// </summary>
		public void mapScript_mapScript_step_static_5() { 
			Log.Info("Sending event mapScript mapScript_step_static_5");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5")));
		}
		
		public void mapScript_mapScript_step_static_5_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_5");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5"));
			}
		}
		
		/// <summary>
		/// The static_N triggers differ only in their strings. Each one is a separate method rather
		/// than a single method taking the number as an argument.
		/// </summary>
		public void mapScript_mapScript_step_static_4() { 
			Log.Info("Sending event mapScript mapScript_step_static_4");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4")));
		}
		
		public void mapScript_mapScript_step_static_4_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_4");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4"));
			}
		}
		
		/// <summary>
		/// "mapScript_step_static_3", "mapScript_step_static_3_chest" and
		/// "mapScript_step_static_3_wheel" are three unrelated strings to this code. None of them
		/// contains or triggers the others.
		/// </summary>
		public void mapScript_mapScript_step_static_3() { 
			Log.Info("Sending event mapScript mapScript_step_static_3");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3")));
		}
		
		public void mapScript_mapScript_step_static_3_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_3");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3"));
			}
		}
		
		/// <summary>
		/// The event is built with new ParamEvent&lt;string&gt; on every call. No event object is
		/// cached or shared between calls.
		/// </summary>
		public void mapScript_mapScript_step_static_2() { 
			Log.Info("Sending event mapScript mapScript_step_static_2");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2")));
		}
		
		public void mapScript_mapScript_step_static_2_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_2");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2"));
			}
		}
		
		public void mapScript_mapScript_step_static_1() { 
			Log.Info("Sending event mapScript mapScript_step_static_1");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1")));
		}
		
		public void mapScript_mapScript_step_static_1_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_1");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1"));
			}
		}
		
		/// <summary>
		/// This method follows the same path as the other plain triggers: log, then MarshalAsync
		/// with Game.
		/// </summary>
		public void mapScript_mapScript_step_5_chest() { 
			Log.Info("Sending event mapScript mapScript_step_5_chest");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_chest")));
		}
		
		public void mapScript_mapScript_step_5_chest_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_5_chest");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_chest")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_chest"));
			}
		}
		
		/// <summary>
		/// Every string here is a plain literal, so the compiler does not check it against the
		/// events the machine knows. Editing one changes only what is sent.
		/// </summary>
		public void mapScript_mapScript_step_static_3_chest() { 
			Log.Info("Sending event mapScript mapScript_step_static_3_chest");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_chest")));
		}
		
		public void mapScript_mapScript_step_static_3_chest_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_3_chest");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_chest")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_chest"));
			}
		}
		
		/// <summary>
		/// These step_N_M triggers are independent methods. Calling them out of numeric order is
		/// not rejected here.
		/// </summary>
		public void mapScript_mapScript_step_3_4() { 
			Log.Info("Sending event mapScript mapScript_step_3_4");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4")));
		}
		
		public void mapScript_mapScript_step_3_4_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_3_4");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4"));
			}
		}
		
		public void mapScript_mapScript_step_6_7() { 
			Log.Info("Sending event mapScript mapScript_step_6_7");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7")));
		}
		
		public void mapScript_mapScript_step_6_7_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_6_7");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7"));
			}
		}
		
		/// <summary>
		/// This method has the same log-then-MarshalAsync structure as its neighbours, with
		/// "mapScript_step_7_8" as the string.
		/// </summary>
		public void mapScript_mapScript_step_7_8() { 
			Log.Info("Sending event mapScript mapScript_step_7_8");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8")));
		}
		
		public void mapScript_mapScript_step_7_8_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_7_8");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8"));
			}
		}
		
		public void mapScript_mapScript_step_4_5() { 
			Log.Info("Sending event mapScript mapScript_step_4_5");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5")));
		}
		
		public void mapScript_mapScript_step_4_5_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_4_5");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5"));
			}
		}
		
		/// <summary>
		/// Despite "wheel" in its name, this event goes to _mapScript. The _wheelStates machine
		/// only receives events from the wheelStates_ methods further down.
		/// </summary>
		public void mapScript_mapScript_step_3_wheel() { 
			Log.Info("Sending event mapScript mapScript_step_3_wheel");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel")));
		}
		
		public void mapScript_mapScript_step_3_wheel_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_3_wheel");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel"));
			}
		}
		
		public void mapScript_mapScript_step_static_island() { 
			Log.Info("Sending event mapScript mapScript_step_static_island");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island")));
		}
		
		public void mapScript_mapScript_step_static_island_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_island");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island"));
			}
		}
		
		/// <summary>
		/// "mapScript_end" is sent like any other step. Nothing here prevents later step events
		/// from being sent after it.
		/// </summary>
		public void mapScript_mapScript_end() { 
			Log.Info("Sending event mapScript mapScript_end");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end")));
		}
		
		public void mapScript_mapScript_end_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_end");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end"));
			}
		}
		
		public void mapScript_mapScript_step_static_5_chest_5() { 
			Log.Info("Sending event mapScript mapScript_step_static_5_chest_5");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5_chest_5")));
		}
		
		public void mapScript_mapScript_step_static_5_chest_5_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_5_chest_5");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5_chest_5")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5_chest_5"));
			}
		}
		
		/// <summary>
		/// Step_0_1 carries no special handling as a first step. Like the others, it can be called
		/// at any time.
		/// </summary>
		public void mapScript_mapScript_step_0_1() { 
			Log.Info("Sending event mapScript mapScript_step_0_1");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1")));
		}
		
		public void mapScript_mapScript_step_0_1_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_0_1");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1"));
			}
		}
		
		/// <summary>
		/// Like step_3_wheel, this is a _mapScript event; the wheel in its name does not route it
		/// to _wheelStates.
		/// </summary>
		public void mapScript_mapScript_step_static_3_wheel() { 
			Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel")));
		}
		
		public void mapScript_mapScript_step_static_3_wheel_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel"));
			}
		}
		
		public void mapScript_mapScript_step_static_0() { 
			Log.Info("Sending event mapScript mapScript_step_static_0");
			ContextMarshaller.MarshalAsync(Game,() => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0")));
		}
		
		public void mapScript_mapScript_step_static_0_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event mapScript mapScript_step_static_0");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0")));
			} else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0"));
			}
		}
		
		/// <summary>
		/// From here the target is _tooltipPrize, and the strings keep their own tooltipPrize_
		/// prefix. For example, tooltipPrize_tooltipPrize_hide sends "tooltipPrize_hide" and logs
		/// "Sending event tooltipPrize tooltipPrize_hide".
		/// </summary>
		public void tooltipPrize_tooltipPrize_hide() { 
			Log.Info("Sending event tooltipPrize tooltipPrize_hide");
			ContextMarshaller.MarshalAsync(Game,() => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide")));
		}
		
		public void tooltipPrize_tooltipPrize_hide_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event tooltipPrize tooltipPrize_hide");
				ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide")));
			} else {
				_tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide"));
			}
		}
		
		/// <summary>
		/// The show, hide and empty triggers are separate calls. This code does not stop show being
		/// sent while already shown, nor hide while hidden.
		/// </summary>
		public void tooltipPrize_tooltipPrize_show() { 
			Log.Info("Sending event tooltipPrize tooltipPrize_show");
			ContextMarshaller.MarshalAsync(Game,() => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show")));
		}
		
		public void tooltipPrize_tooltipPrize_show_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event tooltipPrize tooltipPrize_show");
				ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show")));
			} else {
				_tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show"));
			}
		}
		
		public void tooltipPrize_tooltipPrize_empty() { 
			Log.Info("Sending event tooltipPrize tooltipPrize_empty");
			ContextMarshaller.MarshalAsync(Game,() => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty")));
		}
		
		public void tooltipPrize_tooltipPrize_empty_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event tooltipPrize tooltipPrize_empty");
				ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty")));
			} else {
				_tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty"));
			}
		}
		
		/// <summary>
		/// Events for _wheelStates drop the machine name. wheelStates_wheel_hide sends
		/// "wheel_hide", and the log reads "Sending event wheelStates wheel_hide".
		/// </summary>
		public void wheelStates_wheel_hide() { 
			Log.Info("Sending event wheelStates wheel_hide");
			ContextMarshaller.MarshalAsync(Game,() => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide")));
		}
		
		public void wheelStates_wheel_hide_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event wheelStates wheel_hide");
				ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide")));
			} else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide"));
			}
		}
		
		public void wheelStates_wheel_anim() { 
			Log.Info("Sending event wheelStates wheel_anim");
			ContextMarshaller.MarshalAsync(Game,() => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim")));
		}
		
		public void wheelStates_wheel_anim_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event wheelStates wheel_anim");
				ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim")));
			} else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim"));
			}
		}
		
		/// <summary>
		/// "wheel_hide_anim" is one string of its own, not "wheel_hide" followed by "wheel_anim".
		/// Each call sends exactly one event.
		/// </summary>
		public void wheelStates_wheel_hide_anim() { 
			Log.Info("Sending event wheelStates wheel_hide_anim");
			ContextMarshaller.MarshalAsync(Game,() => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim")));
		}
		
		public void wheelStates_wheel_hide_anim_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event wheelStates wheel_hide_anim");
				ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim")));
			} else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim"));
			}
		}
		
		/// <summary>
		/// The string "wheel_default" goes to the same _wheelStates field as the other wheel
		/// events. Nothing here resets any other machine when it is sent.
		/// </summary>
		public void wheelStates_wheel_default() { 
			Log.Info("Sending event wheelStates wheel_default");
			ContextMarshaller.MarshalAsync(Game,() => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
		}
		
		public void wheelStates_wheel_default_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event wheelStates wheel_default");
				ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
			} else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default"));
			}
		}
		
		/// <summary>
		/// From here the target is _tooltipsWheel, and the strings keep the tooltipsWheel_ prefix.
		/// For example, tooltipsWheel_tooltipsWheel_top_show sends "tooltipsWheel_top_show".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_top_show() { 
			Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
			ContextMarshaller.MarshalAsync(Game,() => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show")));
		}
		
		public void tooltipsWheel_tooltipsWheel_top_show_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show")));
			} else {
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show"));
			}
		}
		
		public void tooltipsWheel_tooltipsWheel_top_hide() { 
			Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
			ContextMarshaller.MarshalAsync(Game,() => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide")));
		}
		
		public void tooltipsWheel_tooltipsWheel_top_hide_Sync(bool marshal = true) { 
			if ( marshal ){
				Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide")));
			} else {
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide"));
			}
		}
		
		/// <summary>
		/// This is the only trigger here with no _Sync counterpart. Callers can send
		/// "tooltipsWheel_bottom_hide" only through MarshalAsync, and every call is logged.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_hide() { 
			Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
			ContextMarshaller.MarshalAsync(Game,() => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide")));
		}
	}
}
