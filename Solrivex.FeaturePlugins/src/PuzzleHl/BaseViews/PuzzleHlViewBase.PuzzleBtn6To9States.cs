/*
 * Sends fixed string events to the state machines of the puzzle button nodes 6 to 9 and of the
 * shine-state nodes of buttons 6 to 10, with one method per node and event name. The methods come
 * in pairs. The plain form logs and hands the send to ContextMarshaller.MarshalAsync with Game.
 * The _Sync form uses its marshal flag to choose between ContextMarshaller.Marshal with the same
 * log line and a direct SendEvent on the calling thread with no log. Nothing is stored here: the
 * methods share only Game and the node fields they read, and nothing in them enforces an order
 * between events.
 */
using Solrivex.Common;
using Autofac;
using Solrivex.Features;
using Solrivex.Shared;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Events = Pulse.Events;
namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
	public partial class PuzzleHlViewBase : Node {
		/// <summary>
		/// This sender does not wait: whatever MarshalAsync returns is neither kept nor awaited, so
		/// the caller gets no signal of when, or whether, shine_empty reached the state machine.
		/// </summary>
		public void puzzleBtn_10shineStates_shine_empty() {
			Log.Info( "Sending event puzzleBtn_10shineStates shine_empty" );
			// The lambda captures this, not the node, so _puzzleBtn_10shineStates is read when the
			// marshalled work runs. Reassigning that field between this call and execution
			// redirects the event, and a null field at that moment throws a NullReferenceException
			// inside the lambda.
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
		}
		/// <summary>
		/// With the default marshal = true, a bare call behaves like the plain method except that
		/// it goes through Marshal instead of MarshalAsync. Passing false skips ContextMarshaller
		/// entirely and runs SendEvent inline.
		/// </summary>
		public void puzzleBtn_10shineStates_shine_empty_Sync( bool marshal = true ) {
			// Both branches send the same event name and differ only in route. Changing the name
			// means editing both branches and the log text to keep them in step.
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_10shineStates shine_empty" );
				// Log.Info runs before the marshal call, so the line records the request, not a
				// completed transition. If Marshal throws, the log entry has already been written.
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_10shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
			}
			else {
				// The unmarshalled path writes no log line, so marshal=false calls leave no trace
				// in the log output, and no lambda is created for them.
				_puzzleBtn_10shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) );
			}
		}
		/// <summary>
		/// Button 9's group starts here. The up, hide, hideAnim and dis events each get a plain and
		/// a _Sync method that differ only in the string passed to ParamEvent&lt;string&gt;.
		/// </summary>
		public void puzzleBtn_9_up() {
			Log.Info( "Sending event puzzleBtn_9 up" );
			// The ParamEvent<string> is built inside the lambda, so each call creates its own
			// event object when the lambda executes, and no instance is shared between calls.
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}
		/// <summary>
		/// Sends the same event as puzzleBtn_9_up. Use this form when the send must go through
		/// Marshal rather than MarshalAsync, or pass marshal false to bypass ContextMarshaller.
		/// </summary>
		public void puzzleBtn_9_up_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9 up" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			}
			else {
				// In the direct call, the send happens on the calling thread before this method
				// returns, and any exception from SendEvent propagates straight to the caller.
				_puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		/// <summary>
		/// Sends "hide". Hide and hideAnim are separate event names, and this code does nothing to
		/// pick one over the other, so the caller decides which one the state machine receives.
		/// </summary>
		public void puzzleBtn_9_hide() {
			Log.Info( "Sending event puzzleBtn_9 hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
		}
		/// <summary>
		/// The log text and the event string are separate literals. Renaming an event means
		/// touching the log string, the ParamEvent argument in both branches, and the matching
		/// plain method, so that messages keep matching what is sent.
		/// </summary>
		public void puzzleBtn_9_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9 hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
			}
			else {
				_puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
			}
		}
		/// <summary>
		/// Trace: puzzleBtn_9_hideAnim() logs "Sending event puzzleBtn_9 hideAnim" and passes a
		/// lambda to MarshalAsync with Game. When that lambda runs, it calls
		/// _puzzleBtn_9.StateMachine.SendEvent with a ParamEvent&lt;string&gt; carrying "hideAnim".
		/// </summary>
		public void puzzleBtn_9_hideAnim() {
			Log.Info( "Sending event puzzleBtn_9 hideAnim" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
		}
		public void puzzleBtn_9_hideAnim_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9 hideAnim" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
			}
			else {
				_puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) );
			}
		}
		/// <summary>
		/// Sends "dis" to button 9's own state machine and does not touch _puzzleBtn_9shineStates.
		/// The button and its shine node are driven through separate fields and separate methods.
		/// </summary>
		public void puzzleBtn_9_dis() {
			Log.Info( "Sending event puzzleBtn_9 dis" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
		}
		public void puzzleBtn_9_dis_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9 dis" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
			}
			else {
				_puzzleBtn_9.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) );
			}
		}
		/// <summary>
		/// Shine events for button 9 go to _puzzleBtn_9shineStates, a field distinct from
		/// _puzzleBtn_9. The shine_ prefix is part of the event string itself and is not added by
		/// this code.
		/// </summary>
		public void puzzleBtn_9shineStates_shine_show() {
			Log.Info( "Sending event puzzleBtn_9shineStates shine_show" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
		}
		public void puzzleBtn_9shineStates_shine_show_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9shineStates shine_show" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
			}
			else {
				_puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) );
			}
		}
		/// <summary>
		/// Shine_hide and hide are different strings sent to different fields. Calling
		/// puzzleBtn_9_hide does not send shine_hide, so a caller wanting both must call both
		/// methods.
		/// </summary>
		public void puzzleBtn_9shineStates_shine_hide() {
			Log.Info( "Sending event puzzleBtn_9shineStates shine_hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
		}
		public void puzzleBtn_9shineStates_shine_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9shineStates shine_hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
			}
			else {
				_puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) );
			}
		}
		/// <summary>
		/// Two back-to-back plain calls, such as shine_show and then shine_static, hand their
		/// lambdas to ContextMarshaller in that order. This code does not itself guarantee that
		/// they execute in that order.
		/// </summary>
		public void puzzleBtn_9shineStates_shine_static() {
			Log.Info( "Sending event puzzleBtn_9shineStates shine_static" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) ) );
		}
		public void puzzleBtn_9shineStates_shine_static_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9shineStates shine_static" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) ) );
			}
			else {
				_puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) );
			}
		}
		public void puzzleBtn_9shineStates_shine_empty() {
			Log.Info( "Sending event puzzleBtn_9shineStates shine_empty" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
		}
		public void puzzleBtn_9shineStates_shine_empty_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_9shineStates shine_empty" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
			}
			else {
				_puzzleBtn_9shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) );
			}
		}
		/// <summary>
		/// Button 8's methods mirror button 9's, except for the target fields _puzzleBtn_8 and
		/// _puzzleBtn_8shineStates and the node name inside the log text.
		/// </summary>
		public void puzzleBtn_8_up() {
			Log.Info( "Sending event puzzleBtn_8 up" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}
		public void puzzleBtn_8_up_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8 up" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			}
			else {
				_puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		public void puzzleBtn_8_hide() {
			Log.Info( "Sending event puzzleBtn_8 hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
		}
		public void puzzleBtn_8_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8 hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
			}
			else {
				_puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
			}
		}
		public void puzzleBtn_8_hideAnim() {
			Log.Info( "Sending event puzzleBtn_8 hideAnim" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
		}
		public void puzzleBtn_8_hideAnim_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8 hideAnim" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
			}
			else {
				_puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) );
			}
		}
		/// <summary>
		/// The plain dis method returns right after handing off the lambda. Code that inspects
		/// button 8's state right after calling it cannot assume that dis has been processed yet.
		/// </summary>
		public void puzzleBtn_8_dis() {
			Log.Info( "Sending event puzzleBtn_8 dis" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
		}
		public void puzzleBtn_8_dis_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8 dis" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
			}
			else {
				_puzzleBtn_8.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) );
			}
		}
		public void puzzleBtn_8shineStates_shine_show() {
			Log.Info( "Sending event puzzleBtn_8shineStates shine_show" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
		}
		public void puzzleBtn_8shineStates_shine_show_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8shineStates shine_show" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
			}
			else {
				_puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) );
			}
		}
		public void puzzleBtn_8shineStates_shine_hide() {
			Log.Info( "Sending event puzzleBtn_8shineStates shine_hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
		}
		public void puzzleBtn_8shineStates_shine_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8shineStates shine_hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
			}
			else {
				_puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) );
			}
		}
		public void puzzleBtn_8shineStates_shine_static() {
			Log.Info( "Sending event puzzleBtn_8shineStates shine_static" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) ) );
		}
		public void puzzleBtn_8shineStates_shine_static_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8shineStates shine_static" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) ) );
			}
			else {
				_puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) );
			}
		}
		/// <summary>
		/// Like the other shine_empty senders, this targets one shine node only. Clearing several
		/// buttons means calling each button's method in turn.
		/// </summary>
		public void puzzleBtn_8shineStates_shine_empty() {
			Log.Info( "Sending event puzzleBtn_8shineStates shine_empty" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
		}
		public void puzzleBtn_8shineStates_shine_empty_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_8shineStates shine_empty" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
			}
			else {
				_puzzleBtn_8shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) );
			}
		}
		/// <summary>
		/// Button 7's group sends the same four button events and four shine events, routed to
		/// _puzzleBtn_7 and _puzzleBtn_7shineStates.
		/// </summary>
		public void puzzleBtn_7_up() {
			Log.Info( "Sending event puzzleBtn_7 up" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}
		public void puzzleBtn_7_up_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7 up" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			}
			else {
				_puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		public void puzzleBtn_7_hide() {
			Log.Info( "Sending event puzzleBtn_7 hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
		}
		public void puzzleBtn_7_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7 hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
			}
			else {
				_puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
			}
		}
		public void puzzleBtn_7_hideAnim() {
			Log.Info( "Sending event puzzleBtn_7 hideAnim" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
		}
		public void puzzleBtn_7_hideAnim_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7 hideAnim" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
			}
			else {
				_puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) );
			}
		}
		public void puzzleBtn_7_dis() {
			Log.Info( "Sending event puzzleBtn_7 dis" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
		}
		/// <summary>
		/// When marshal is true, using Marshal here instead of MarshalAsync is the only difference
		/// from puzzleBtn_7_dis. Both pass Game as the first argument.
		/// </summary>
		public void puzzleBtn_7_dis_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7 dis" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
			}
			else {
				_puzzleBtn_7.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) );
			}
		}
		public void puzzleBtn_7shineStates_shine_show() {
			Log.Info( "Sending event puzzleBtn_7shineStates shine_show" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
		}
		public void puzzleBtn_7shineStates_shine_show_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7shineStates shine_show" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
			}
			else {
				_puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) );
			}
		}
		public void puzzleBtn_7shineStates_shine_hide() {
			Log.Info( "Sending event puzzleBtn_7shineStates shine_hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
		}
		public void puzzleBtn_7shineStates_shine_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7shineStates shine_hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
			}
			else {
				_puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) );
			}
		}
		public void puzzleBtn_7shineStates_shine_static() {
			Log.Info( "Sending event puzzleBtn_7shineStates shine_static" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) ) );
		}
		public void puzzleBtn_7shineStates_shine_static_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7shineStates shine_static" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) ) );
			}
			else {
				_puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_static" ) );
			}
		}
		public void puzzleBtn_7shineStates_shine_empty() {
			Log.Info( "Sending event puzzleBtn_7shineStates shine_empty" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
		}
		public void puzzleBtn_7shineStates_shine_empty_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_7shineStates shine_empty" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) ) );
			}
			else {
				_puzzleBtn_7shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_empty" ) );
			}
		}
		/// <summary>
		/// Button 6's group sends up, hide, hideAnim and dis to _puzzleBtn_6, then shine_show and
		/// shine_hide to _puzzleBtn_6shineStates.
		/// </summary>
		public void puzzleBtn_6_up() {
			Log.Info( "Sending event puzzleBtn_6 up" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}
		public void puzzleBtn_6_up_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_6 up" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			}
			else {
				_puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		public void puzzleBtn_6_hide() {
			Log.Info( "Sending event puzzleBtn_6 hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
		}
		public void puzzleBtn_6_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_6 hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
			}
			else {
				_puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
			}
		}
		public void puzzleBtn_6_hideAnim() {
			Log.Info( "Sending event puzzleBtn_6 hideAnim" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
		}
		public void puzzleBtn_6_hideAnim_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_6 hideAnim" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) ) );
			}
			else {
				_puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "hideAnim" ) );
			}
		}
		public void puzzleBtn_6_dis() {
			Log.Info( "Sending event puzzleBtn_6 dis" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
		}
		public void puzzleBtn_6_dis_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_6 dis" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
			}
			else {
				_puzzleBtn_6.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) );
			}
		}
		public void puzzleBtn_6shineStates_shine_show() {
			Log.Info( "Sending event puzzleBtn_6shineStates shine_show" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
		}
		public void puzzleBtn_6shineStates_shine_show_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_6shineStates shine_show" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) ) );
			}
			else {
				_puzzleBtn_6shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_show" ) );
			}
		}
		public void puzzleBtn_6shineStates_shine_hide() {
			Log.Info( "Sending event puzzleBtn_6shineStates shine_hide" );
			ContextMarshaller.MarshalAsync( Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
		}
		/// <summary>
		/// As with the other pairs, the plain shine_hide form returns without waiting. This _Sync
		/// form is the one to use when the event must go through Marshal or run inline.
		/// </summary>
		public void puzzleBtn_6shineStates_shine_hide_Sync( bool marshal = true ) {
			if ( marshal ) {
				Log.Info( "Sending event puzzleBtn_6shineStates shine_hide" );
				ContextMarshaller.Marshal( Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) ) );
			}
			else {
				// With marshal false, shine_hide is sent directly on the caller's thread and,
				// unlike the marshalled branch, leaves no log entry.
				_puzzleBtn_6shineStates.StateMachine.SendEvent( new ParamEvent<string>( "shine_hide" ) );
			}
		}
	}
}
