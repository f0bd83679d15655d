/*
 * Sends named string events to the state machines of icon nodes held in fields such as
 * _reel_3icon_1_3 and _reel_3icon_0_4. Most field and event pairs come as two methods. The plain
 * one logs, then hands a lambda to ContextMarshaller.MarshalAsync together with Game. The _Sync
 * one uses its marshal flag to choose between logging and going through ContextMarshaller.Marshal,
 * or calling SendEvent directly with no log line. The event names used here are "icon_empty",
 * "icon_wild" and "icon_wild_2" to "icon_wild_5". The methods share no state beyond the node
 * fields and Game, and nothing here requires them to be called in any order.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using System;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_4. marshal defaults to true, so a call with no
        /// argument logs and goes through ContextMarshaller.Marshal with Game. Passing false skips
        /// both the log and the marshaller.
        /// </summary>
        public void reel_3icon_1_4_icon_empty_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_4 icon_empty");
				// The lambda reads _reel_3icon_1_4 when it runs, not when it is built, so if that
				// field is reassigned in between, the node assigned last receives the event.
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
			}
			else {
				// This is a direct call on whatever thread invoked the method, and nothing here
				// checks that thread or context.
				_reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
			}
		}		

        /// <summary>
        /// Delivers "icon_wild" to _reel_3icon_1_3 by passing a lambda to
        /// ContextMarshaller.MarshalAsync with Game rather than calling SendEvent here. The log
        /// line is written before the lambda is handed over.
        /// </summary>
        public void reel_3icon_1_3_icon_wild() {
			Log.Info("Sending event reel_3icon_1_3 icon_wild");
			// A new ParamEvent<String> is built inside the lambda, so each invocation creates its
			// own event object and none is shared between calls.
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
		}		

        /// <summary>
        /// Sends the same event as reel_3icon_1_3_icon_wild, but lets the caller pick the path.
        /// true, the default, uses ContextMarshaller.Marshal instead of MarshalAsync, and false
        /// sends immediately.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_3 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
			}
			else {
				// Unlike the marshalled branch, this path writes no log entry, so direct sends
				// leave no "Sending event" trace.
				_reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_3 through MarshalAsync. The event string must be
        /// spelled exactly as here for the same event to be sent, since the event is identified
        /// only by that text.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_4() {
			Log.Info("Sending event reel_3icon_1_3 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
		}		

        /// <summary>
        /// Example: reel_3icon_1_3_icon_wild_4_Sync(false) takes the else branch, logs nothing, and
        /// calls SendEvent on _reel_3icon_1_3 with ParamEvent&lt;String&gt;("icon_wild_4") at once.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_4_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_3 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
			}
			else {
				_reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_1_3 and returns once the lambda has been passed to
        /// ContextMarshaller.MarshalAsync.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_5() {
			Log.Info("Sending event reel_3icon_1_3 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
		}		

        /// <summary>
        /// With marshal true, the log and the ContextMarshaller.Marshal call happen in that order.
        /// With false, only the SendEvent call remains.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_5_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_3 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
			}
			else {
				_reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_3 through MarshalAsync with Game. The log text
        /// joins the field name without its underscore prefix and the event name with a space.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_2() {
			Log.Info("Sending event reel_3icon_1_3 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
		}		

        /// <summary>
        /// Same two-path pattern as the other _Sync methods, here for "icon_wild_2" on
        /// _reel_3icon_1_3.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_2_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_3 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
			}
			else {
				_reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_3 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_3() {
			Log.Info("Sending event reel_3icon_1_3 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
		}		

        /// <summary>
        /// Only the marshal flag decides the branch. Both branches send an identical "icon_wild_3"
        /// event to the same node.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_3_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_3 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
			}
			else {
				_reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
			}
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_3 through MarshalAsync. Any of the wild events and
        /// this one are sent the same way and differ only in the string.
        /// </summary>
        public void reel_3icon_1_3_icon_empty() {
			Log.Info("Sending event reel_3icon_1_3 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
		}		

        /// <summary>
        /// A call with no argument, reel_3icon_1_3_icon_empty_Sync(), is the same as passing true:
        /// it logs, then goes through ContextMarshaller.Marshal.
        /// </summary>
        public void reel_3icon_1_3_icon_empty_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_3 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
			}
			else {
				_reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
			}
		}		

        /// <summary>
        /// Starts the group for _reel_3icon_1_2, which repeats the event set used for
        /// _reel_3icon_1_3 against a different node field. This method sends "icon_wild" through
        /// MarshalAsync.
        /// </summary>
        public void reel_3icon_1_2_icon_wild() {
			Log.Info("Sending event reel_3icon_1_2 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
		}		

        /// <summary>
        /// Chooses between ContextMarshaller.Marshal, which is the default, and a direct SendEvent
        /// for "icon_wild" on _reel_3icon_1_2.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_2 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
			}
			else {
				// Direct send with no log and no marshaller.
				_reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_2 through MarshalAsync with Game.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_4() {
			Log.Info("Sending event reel_3icon_1_2 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_2, either through Marshal with a log line or
        /// directly when marshal is false.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_4_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_2 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
			}
			else {
				_reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_1_2 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_5() {
			Log.Info("Sending event reel_3icon_1_2 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
		}		

        /// <summary>
        /// Same branch rule as the other _Sync methods, here for "icon_wild_5" on _reel_3icon_1_2.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_5_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_2 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
			}
			else {
				_reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_2 through MarshalAsync. Naming follows reel field,
        /// then event, so the method name alone tells which node gets which string.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_2() {
			Log.Info("Sending event reel_3icon_1_2 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_2, marshalled by default or direct when marshal is
        /// false.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_2_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_2 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
			}
			else {
				_reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_2 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_3() {
			Log.Info("Sending event reel_3icon_1_2 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_2, either through Marshal with a log line or
        /// directly.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_3_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_2 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
			}
			else {
				_reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
			}
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_2 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_2_icon_empty() {
			Log.Info("Sending event reel_3icon_1_2 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_2, either through Marshal with a log line or
        /// directly without one.
        /// </summary>
        public void reel_3icon_1_2_icon_empty_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_2 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
			}
			else {
				_reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
			}
		}		

        /// <summary>
        /// Starts the group for _reel_3icon_1_1, which uses the same six event strings. This method
        /// sends "icon_wild" through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_1_icon_wild() {
			Log.Info("Sending event reel_3icon_1_1 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
		}		

        /// <summary>
        /// The marshal flag selects ContextMarshaller.Marshal (default true) or an unlogged direct
        /// SendEvent of "icon_wild" to _reel_3icon_1_1.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_1 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
			}
			else {
				_reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_4() {
			Log.Info("Sending event reel_3icon_1_1 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_1, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_4_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_1 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
			}
			else {
				_reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_5() {
			Log.Info("Sending event reel_3icon_1_1 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_1_1, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_5_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_1 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
			}
			else {
				_reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_2() {
			Log.Info("Sending event reel_3icon_1_1 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_1, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_2_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_1 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
			}
			else {
				_reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_3() {
			Log.Info("Sending event reel_3icon_1_1 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_1, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_3_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_1 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
			}
			else {
				_reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
			}
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_1_icon_empty() {
			Log.Info("Sending event reel_3icon_1_1 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_1, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_1_icon_empty_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_1 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
			}
			else {
				_reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
			}
		}		

        /// <summary>
        /// Starts the group for _reel_3icon_1_0, with the same event strings as the groups above.
        /// This method sends "icon_wild" through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_0_icon_wild() {
			Log.Info("Sending event reel_3icon_1_0 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
		}		

        /// <summary>
        /// Sends "icon_wild" to _reel_3icon_1_0. Leaving marshal at its default logs and uses
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_0 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
			}
			else {
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_4() {
			Log.Info("Sending event reel_3icon_1_0 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_1_0, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_4_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_0 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
			}
			else {
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_5() {
			Log.Info("Sending event reel_3icon_1_0 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_1_0, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_5_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_0 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
			}
			else {
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_2() {
			Log.Info("Sending event reel_3icon_1_0 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_1_0, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_2_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_0 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
			}
			else {
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_3() {
			Log.Info("Sending event reel_3icon_1_0 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_1_0, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_3_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_0 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
			}
			else {
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
			}
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_3icon_1_0_icon_empty() {
			Log.Info("Sending event reel_3icon_1_0 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_1_0, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_1_0_icon_empty_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_1_0 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
			}
			else {
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
			}
		}		

        /// <summary>
        /// Moves from the _reel_3icon_1_x fields to _reel_3icon_0_4, with the same event strings.
        /// This method sends "icon_wild" through MarshalAsync with Game.
        /// </summary>
        public void reel_3icon_0_4_icon_wild() {
			Log.Info("Sending event reel_3icon_0_4 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
		}		

        /// <summary>
        /// Sends "icon_wild" to _reel_3icon_0_4, marshalled by default or direct when marshal is
        /// false.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_4 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
			}
			else {
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_4() {
			Log.Info("Sending event reel_3icon_0_4 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
		}		

        /// <summary>
        /// Sends "icon_wild_4" to _reel_3icon_0_4, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_4_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_4 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
			}
			else {
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_5() {
			Log.Info("Sending event reel_3icon_0_4 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
		}		

        /// <summary>
        /// Sends "icon_wild_5" to _reel_3icon_0_4, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_5_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_4 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
			}
			else {
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_2() {
			Log.Info("Sending event reel_3icon_0_4 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
		}		

        /// <summary>
        /// Sends "icon_wild_2" to _reel_3icon_0_4, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_2_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_4 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
			}
			else {
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_3() {
			Log.Info("Sending event reel_3icon_0_4 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
		}		

        /// <summary>
        /// Sends "icon_wild_3" to _reel_3icon_0_4, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_0_4_icon_wild_3_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_4 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
			}
			else {
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
			}
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_3icon_0_4_icon_empty() {
			Log.Info("Sending event reel_3icon_0_4 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
		}		

        /// <summary>
        /// Sends "icon_empty" to _reel_3icon_0_4, marshalled or direct depending on marshal.
        /// </summary>
        public void reel_3icon_0_4_icon_empty_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_4 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
			}
			else {
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
			}
		}		

        /// <summary>
        /// Sends "icon_wild" to _reel_3icon_0_3 through ContextMarshaller.MarshalAsync with Game,
        /// logging first.
        /// </summary>
        public void reel_3icon_0_3_icon_wild() {
			Log.Info("Sending event reel_3icon_0_3 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
		}		

        /// <summary>
        /// Sends "icon_wild" to _reel_3icon_0_3. true, the default, logs and calls
        /// ContextMarshaller.Marshal, while false calls SendEvent right away with no log.
        /// </summary>
        public void reel_3icon_0_3_icon_wild_Sync(bool marshal = true) {
		    if (marshal) {
				Log.Info("Sending event reel_3icon_0_3 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
			}
			else {
				// Unlogged direct send to _reel_3icon_0_3 on the calling thread.
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
			}
		}		

    }
}
