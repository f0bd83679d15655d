/*
 * Forwards named events from callers to the state machines of five enemy-related fields: the two
 * enemy controllers, their two enemyStates machines, and the first controller's
 * shipGlowController. Every method builds a ParamEvent<string> from a fixed event name and passes
 * it to one field's StateMachine.SendEvent. The plain variant logs the event and hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync variant logs and goes through
 * ContextMarshaller.Marshal when marshal is true, and calls SendEvent directly with no log when it
 * is false. No state is kept between calls, and no call order is enforced here.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
	public partial class RedBeardTreasuremap_0ViewBase : Node {

		/// <summary>
		/// With the default marshal = true, a call with no argument logs the event and then routes
		/// the send through ContextMarshaller.Marshal. Passing false skips both the log and the
		/// marshaller, so SendEvent runs on the calling thread at once. Pass false only when the
		/// caller is already in the context that Game's marshaller would otherwise switch to.
		/// </summary>
		public void enemyController_0_enemyController_shot_back_Sync(bool marshal = true) {
			// The log line sits inside this branch, so unmarshalled sends leave no "Sending event"
			// entry. Keep that in mind when tracing events through the log.
			if (marshal) {
			Log.Info("Sending event enemyController_0 enemyController_shot_back", null);
			    // The lambda captures this, not the current value of _enemyController_0. The field
			    // is read when the marshaller runs the delegate. If the field is reassigned before
			    // then, the new instance gets the event. If it is null at that point, the
			    // NullReferenceException is thrown wherever the delegate runs.
			    ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
			} else {
			// Direct path: the field is read right now. A null field throws here in the caller's
			// frame instead of inside a marshalled delegate.
			_enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}


		/// <summary>
		/// Asynchronous counterpart of the _Sync method below. It always logs, and it has no switch
		/// for bypassing the marshaller.
		/// </summary>
		public void enemyController_0_enemyController_hide()
		{
			Log.Info("Sending event enemyController_0 enemyController_hide", null);
		    // SendEvent sits inside the lambda, so ContextMarshaller decides when and on which
		    // thread the hide event reaches the machine. This void method returns nothing that
		    // shows whether the event was handled.
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
		}

		/// <summary>
		/// The event string "enemyController_hide" is identical for _enemyController_0 and
		/// _enemyController_1. Only the field named in the lambda decides which controller reacts.
		/// </summary>
		public void enemyController_0_enemyController_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0 enemyController_hide", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
			} else {
			_enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}


		/// <summary>
		/// Sends "enemyController_shot_front", which is a separate event string from
		/// "enemyController_shot_back". The two are never combined into one send.
		/// </summary>
		public void enemyController_0_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_0 enemyController_shot_front", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}

		/// <summary>
		/// Same three-way shape as the other _Sync methods: log plus Marshal when marshal is true,
		/// or a bare SendEvent when it is false.
		/// </summary>
		public void enemyController_0_enemyController_shot_front_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0 enemyController_shot_front", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			} else {
			_enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}


		/// <summary>
		/// Sends "enemyController_getDamage" to the controller machine. This class does not also
		/// notify the enemyStates machine, so a caller that wants both must call both methods.
		/// </summary>
		public void enemyController_0_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_0 enemyController_getDamage", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}

		/// <summary>
		/// Passing false sends getDamage at once, so no other marshalled work for Game can run in
		/// between.
		/// </summary>
		public void enemyController_0_enemyController_getDamage_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0 enemyController_getDamage", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			} else {
			_enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}


		/// <summary>
		/// The event name travels only as a string inside ParamEvent&lt;string&gt;. A spelling
		/// mismatch with what the state machine expects is not caught at compile time.
		/// </summary>
		public void enemyController_0_enemyController_idle()
		{
			Log.Info("Sending event enemyController_0 enemyController_idle", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}

		/// <summary>
		/// A repeated call sends the event again. Nothing here drops duplicates, so whether a
		/// second "enemyController_idle" changes anything is up to the receiving machine.
		/// </summary>
		public void enemyController_0_enemyController_idle_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0 enemyController_idle", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			} else {
			_enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}


		/// <summary>
		/// From here the target changes to _enemyController_0enemyStates, a separate field with its
		/// own StateMachine. Its events carry the enemyStates_ prefix instead of enemyController_.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1", null);
		    // Event names follow enemyStates_<group>_<kind>_<index>. Here group is 1, kind is
		    // damage and index is 1. The methods send each name independently and do not move from
		    // index 0 to 1 to 2 themselves.
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
		}

		public void enemyController_0enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}


		/// <summary>
		/// Index 0 of group 1. It goes to the same machine as the index 1 and index 2 methods
		/// around it, and each call sends exactly one event.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
		}

		/// <summary>
		/// With marshal false, the event is delivered before this method returns. The marshalled
		/// path instead leaves the timing to ContextMarshaller.Marshal.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}


		/// <summary>
		/// Index 2 of group 1. Calling indexes 0, 1 and 2 one after another through this async
		/// variant queues three separate lambdas, each reading _enemyController_0enemyStates when
		/// it runs.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
		}

		/// <summary>
		/// Mixing this direct path with the async methods can reorder events. For example, an async
		/// damage_1 followed by damage_2_Sync(false) may deliver damage_2 first, because the direct
		/// send does not wait for the queued lambda.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}


		/// <summary>
		/// Hide event for group 1 only. Groups 0 and 2 have their own hide strings, so hiding every
		/// group takes three calls.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
		}

		/// <summary>
		/// Log text and event string are both built from literals. If the event name changes, the
		/// log message has to change with it, or the two will disagree.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}


		/// <summary>
		/// Group 2 uses the same damage_0/1/2 and hide pattern as groups 0 and 1, sent to the same
		/// enemyStates machine.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}

		/// <summary>
		/// Sends "enemyStates_2_damage_0" to controller 0's enemyStates machine. The method of the
		/// same suffix further down targets _enemyController_1enemyStates instead.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}


		/// <summary>
		/// Group 2, index 1, async path through MarshalAsync.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}

		/// <summary>
		/// Only the marshal flag changes the route. The event string is the same on both branches.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}


		/// <summary>
		/// Group 2, index 2, handed to MarshalAsync like every other method of this form.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}

		/// <summary>
		/// Each call allocates a fresh ParamEvent&lt;string&gt;, so no event object is shared
		/// between the branches or between calls.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}


		/// <summary>
		/// Hide event for group 2 of controller 0's enemyStates machine.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
		}

		/// <summary>
		/// As in every _Sync method here, the else branch writes no log entry.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}


		/// <summary>
		/// Sends the literal "enemyStates_destoyed" spelled exactly as written. The receiving
		/// machine must use the identical string for the event to match.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
		}

		/// <summary>
		/// If this spelling is changed here, the log text and both send literals in this method
		/// must change together.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_destoyed_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}


		/// <summary>
		/// Sends "enemyStates_base", which has no group or index part, unlike the numbered damage
		/// and hide events.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_base", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
		}

		/// <summary>
		/// Same marshal switch: logged and marshalled by default, or direct and silent when false.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_base_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_base", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}


		/// <summary>
		/// Group 0 events start here. Index 2 comes before 0 and 1 in the class, but the order of
		/// the methods has no effect on behavior.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
		}

		/// <summary>
		/// Sends "enemyStates_0_damage_2" to _enemyController_0enemyStates.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}


		/// <summary>
		/// Group 0, index 0, async path.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
		}

		/// <summary>
		/// The direct branch reads _enemyController_0enemyStates immediately. A null field throws a
		/// NullReferenceException in this method.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}


		/// <summary>
		/// Group 0, index 1, async path.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
		}

		/// <summary>
		/// Default marshal = true, so existing callers that pass no argument get the logged,
		/// marshalled send.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}


		/// <summary>
		/// Hide event for group 0. It ends the enemyStates methods for controller 0.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
		}

		/// <summary>
		/// Direct or marshalled send of "enemyStates_0_hide", chosen by marshal.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
			} else {
			_enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}


		/// <summary>
		/// The target changes to _enemyController_0shipGlowController, a third machine tied to
		/// controller 0. In this class, no shipGlowController field for controller 1 receives
		/// events.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}

		/// <summary>
		/// Sends "shipGlowController_hide_anim" through Marshal, or directly when marshal is false.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			} else {
			_enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}


		/// <summary>
		/// "shipGlowController_show_anim" and "shipGlowController_show" (below) are two distinct
		/// strings. Sending one does not send the other.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}

		/// <summary>
		/// Same switch as the other _Sync methods, aimed at the ship glow machine.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			} else {
			_enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}


		/// <summary>
		/// Sends the plain "shipGlowController_show" event, the one without the _anim suffix.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}

		/// <summary>
		/// Marshalled by default. Passing false delivers show immediately without a log entry.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_show_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			} else {
			_enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}


		/// <summary>
		/// Sends "shipGlowController_empty" to the ship glow machine.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}

		/// <summary>
		/// Last ship glow method. Its routing matches the earlier ones.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_empty_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			} else {
			_enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}


		/// <summary>
		/// Controller 1 methods reuse controller 0's event strings word for word. Only the captured
		/// field, _enemyController_1, differs, so copying a method between controllers means
		/// changing that field and the log text.
		/// </summary>
		public void enemyController_1_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_1 enemyController_shot_back", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
		}

		/// <summary>
		/// Sends "enemyController_shot_back" to _enemyController_1, marshalled unless marshal is
		/// false.
		/// </summary>
		public void enemyController_1_enemyController_shot_back_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1 enemyController_shot_back", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
			} else {
			_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}


		/// <summary>
		/// Hide for controller 1 only. _enemyController_0 is not touched.
		/// </summary>
		public void enemyController_1_enemyController_hide()
		{
			Log.Info("Sending event enemyController_1 enemyController_hide", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
		}

		/// <summary>
		/// Direct send when marshal is false, reading _enemyController_1 at call time.
		/// </summary>
		public void enemyController_1_enemyController_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1 enemyController_hide", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
			} else {
			_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}


		/// <summary>
		/// shot_front for controller 1, async path.
		/// </summary>
		public void enemyController_1_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_1 enemyController_shot_front", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}

		/// <summary>
		/// Same event string as controller 0's shot_front, delivered to a different machine
		/// instance.
		/// </summary>
		public void enemyController_1_enemyController_shot_front_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1 enemyController_shot_front", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			} else {
			_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}


		/// <summary>
		/// getDamage for controller 1's controller machine. Its enemyStates machine is notified
		/// only through its own methods below.
		/// </summary>
		public void enemyController_1_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_1 enemyController_getDamage", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}

		/// <summary>
		/// Marshalled or direct delivery of getDamage to _enemyController_1.
		/// </summary>
		public void enemyController_1_enemyController_getDamage_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1 enemyController_getDamage", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			} else {
			_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}


		/// <summary>
		/// idle for controller 1, async path.
		/// </summary>
		public void enemyController_1_enemyController_idle()
		{
			Log.Info("Sending event enemyController_1 enemyController_idle", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}

		/// <summary>
		/// Last controller-level method for controller 1.
		/// </summary>
		public void enemyController_1_enemyController_idle_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1 enemyController_idle", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			} else {
			_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}


		/// <summary>
		/// Targets _enemyController_1enemyStates. The string "enemyStates_2_damage_0" is the same
		/// one sent to controller 0's enemyStates machine, so the target field alone decides which
		/// enemy reacts.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}

		/// <summary>
		/// Sends "enemyStates_2_damage_0" to controller 1's enemyStates machine, marshalled unless
		/// marshal is false.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			} else {
			_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}


		/// <summary>
		/// Group 2, index 1, for controller 1, async path.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}

		/// <summary>
		/// Direct send on the caller's thread when marshal is false. Otherwise it is logged and
		/// passed to Marshal.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1", null);
			    ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			} else {
			_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}


		/// <summary>
		/// Group 2, index 2, for controller 1. It is handed to MarshalAsync and logged like every
		/// other async method in this file.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2", null);
		    ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}


	}
}
