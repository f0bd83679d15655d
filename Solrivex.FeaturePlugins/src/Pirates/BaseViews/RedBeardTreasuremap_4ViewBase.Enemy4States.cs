// auto-generated
#pragma warning disable 0169

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	using Pulse.Scene;

	public partial class RedBeardTreasuremap_4ViewBase : Node
	{
		/// <summary>
		/// Gives callers one method per named event for several state-machine fields, so an event
		/// is raised by calling a method instead of building it by hand. Each method wraps a fixed
		/// string in a new ParamEvent&lt;string&gt; and passes it to the StateMachine of one field.
		/// The methods without a suffix always log and hand the send to
		/// Pulse.ContextMarshaller.MarshalAsync with Game as the context. The _Sync variants take a
		/// marshal flag: true logs and goes through ContextMarshaller.Marshal, and false calls
		/// SendEvent directly on the calling thread without logging. The methods keep no state of
		/// their own; they share only the fields and Game, which the lambdas read when they run.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{   
				_enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));;
			}
		}
		/// <summary>
		/// This variant has no flag, so it always writes the log line and always routes the send
		/// through MarshalAsync with Game as the context, whichever thread calls it.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
			// The lambda captures this rather than the field's current value, so
			// _enemyController_3shipGlowController is read only when the marshaller invokes the
			// lambda. A field that is null at that moment throws NullReferenceException inside the
			// marshalled call, not in this method.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
		}
		/// <summary>
		/// marshal defaults to true, so a call with no argument matches the plain variant except
		/// that it goes through Marshal instead of MarshalAsync.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			// The flag is checked once per call, and the log line sits only inside this branch.
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{   
				// Direct path for callers already in the right context. The event is sent on the
				// calling thread and nothing is logged. Any exception from SendEvent, including
				// one from a null field, reaches the caller straight away.
				_enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));;
			}
		}
		/// <summary>
		/// This has the same shape as the other plain methods; only the event string and the target
		/// field change. Adding an event means copying a plain/_Sync pair and changing the string
		/// and the field everywhere in the pair, the log text included.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
		}
		/// <summary>
		/// The log text is the field name without its leading underscore, then the event string.
		/// When marshal is false nothing is logged, so the log alone cannot show every event sent
		/// to this machine.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
				// Marshal is given the same Game context and the same lambda as MarshalAsync in
				// the plain variant, so the two variants differ only in which ContextMarshaller
				// entry point they use.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
			}
			else
			{   
				_enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));;
			}
		}
		/// <summary>
		/// shipGlowController_empty goes to the same glow state machine as the show and hide
		/// events. Whatever state it leads to is decided by that machine, not by this method.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
		}
		/// <summary>
		/// Each call builds a fresh ParamEvent, so two calls in a row send two separate events.
		/// When plain and _Sync calls are mixed on one machine, the order of the marshalled sends
		/// is left to ContextMarshaller.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{   
				// As in every unmarshalled branch, the event object is created and sent inline, so
				// SendEvent runs before this method returns.
				_enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));;
			}
		}
		/// <summary>
		/// From here the events go to _enemyController_4 instead of a glow field; the call pattern
		/// stays the same.
		/// </summary>
		public void enemyController_4_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_4 enemyController_shot_back");
			// Game is passed as the marshalling context in every marshalled call in this class.
			// All events therefore go through one context, whichever state machine receives them.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
		}
		/// <summary>
		/// The _Sync form lets a caller already running in Game's context pass false and avoid a
		/// second trip through the marshaller.
		/// </summary>
		public void enemyController_4_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_shot_back");
				// The lambda reads _enemyController_4 when it runs, so reassigning the field after
				// this call but before the lambda runs sends the event to the new instance.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{   
				_enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"));;
			}
		}
		/// <summary>
		/// The hide event for this controller is separate from the glow machine's hide events
		/// below; sending one does not send the other from this code.
		/// </summary>
		public void enemyController_4_enemyController_hide()
		{
			Log.Info("Sending event enemyController_4 enemyController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
		}
		public void enemyController_4_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_hide");
				// The string literal is the only thing that tells this event apart from its
				// siblings sent to the same field.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
			}
			else
			{   
				_enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"));;
			}
		}
		/// <summary>
		/// shot_front and shot_back are separate events with their own strings. The caller picks
		/// one, and this code does nothing to stop both being sent.
		/// </summary>
		public void enemyController_4_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_4 enemyController_shot_front");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
		}
		public void enemyController_4_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_shot_front");
				// The marshalled send logs before it is handed over. A log entry therefore shows
				// the request was made, not that the state machine accepted the event.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{   
				_enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));;
			}
		}
		/// <summary>
		/// getDamage sends only the event; the ParamEvent carries the event string and no other
		/// data such as an amount.
		/// </summary>
		public void enemyController_4_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_4 enemyController_getDamage");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
		}
		public void enemyController_4_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_getDamage");
				// The same string appears here and in the plain variant above, so both methods
				// raise the same event on the same field.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{   
				_enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));;
			}
		}
		/// <summary>
		/// idle is sent to _enemyController_4 like the other controller events and, like them, is
		/// routed asynchronously with no flag to override it.
		/// </summary>
		public void enemyController_4_enemyController_idle()
		{
			Log.Info("Sending event enemyController_4 enemyController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
		}
		public void enemyController_4_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_idle");
				// Marshal receives the lambda rather than a ready event, so the ParamEvent is
				// constructed only when the lambda runs.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
			}
			else
			{   
				_enemyController_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"));;
			}
		}
		/// <summary>
		/// From here events go to _enemyController_4enemyStates, a different field from
		/// _enemyController_4. Damage and hide events are therefore sent to another state machine
		/// than the controller events above.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
			// Strings in this group have the form enemyStates_<n>_damage_<m> or
			// enemyStates_<n>_hide; for example enemyStates_2_damage_1 combines index 2 with index
			// 1. The code computes nothing from these digits and treats each string as a whole
			// name.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
		}
		public void enemyController_4enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"));;
			}
		}
		/// <summary>
		/// This is the same group index as the method above with the next damage index; one method
		/// exists per combination, and none takes the index as a parameter.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_4enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"));;
			}
		}
		/// <summary>
		/// Callers choose a damage step by picking the method. Adding a step means adding another
		/// pair rather than changing an argument.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
		}
		public void enemyController_4enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));;
			}
		}
		/// <summary>
		/// hide for group 2 is its own event string, separate from the controller-level
		/// enemyController_hide on _enemyController_4.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
		}
		public void enemyController_4enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));;
			}
		}
		/// <summary>
		/// Group 1 repeats group 2's set of events with index 1 in the string; only the literal
		/// changes between the groups.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
		}
		public void enemyController_4enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));;
			}
		}
		/// <summary>
		/// Like every plain method, this returns as soon as the lambda is handed to MarshalAsync,
		/// so the caller should not rely on the state having changed on return.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
		}
		public void enemyController_4enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));;
			}
		}
		/// <summary>
		/// The damage_2 step of group 1; its _Sync variant below takes the same
		/// direct-or-marshalled choice as all the others.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
		}
		public void enemyController_4enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));;
			}
		}
		/// <summary>
		/// This hide event is sent to the same field as the damage events of group 1, not to a
		/// separate hide machine.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
		}
		public void enemyController_4enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));;
			}
		}
		/// <summary>
		/// The method name is built from the event string, so the two share one spelling. The
		/// string is passed unchanged, and editing it changes the event the receiving machine sees.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
		}
		public void enemyController_4enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));;
			}
		}
		/// <summary>
		/// enemyStates_base carries no group or damage index, so one pair serves it instead of one
		/// pair per group.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
		}
		public void enemyController_4enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"));;
			}
		}
		/// <summary>
		/// Group 0 follows groups 2 and 1 with the same damage_0, damage_1, damage_2 and hide
		/// strings, indexed 0.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
		}
		public void enemyController_4enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"));;
			}
		}
		/// <summary>
		/// Sent through MarshalAsync, which runs on whatever schedule ContextMarshaller uses for
		/// Game; nothing here waits for it.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
		}
		public void enemyController_4enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"));;
			}
		}
		/// <summary>
		/// The last damage step for group 0. As with the others, a null
		/// _enemyController_4enemyStates only surfaces when the lambda runs.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
		}
		public void enemyController_4enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"));;
			}
		}
		/// <summary>
		/// hide for group 0, the last event in the enemyStates set that uses an index.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
		}
		public void enemyController_4enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
			}
			else
			{   
				_enemyController_4enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"));;
			}
		}
		/// <summary>
		/// From here events go to _enemyController_4shipGlowController, a separate field from
		/// _enemyController_3shipGlowController at the top, though the event strings are the same.
		/// The field, not the string, decides which machine receives them.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
		}
		public void enemyController_4shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{   
				_enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));;
			}
		}
		/// <summary>
		/// show_anim and show are distinct strings and so distinct events; this code sends exactly
		/// the one named and does not send the other.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
		}
		public void enemyController_4shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{   
				_enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));;
			}
		}
		/// <summary>
		/// This is the same event as the show method for _enemyController_3shipGlowController, but
		/// it goes to another instance, so each glow machine must be told separately.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
		}
		public void enemyController_4shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
			}
			else
			{   
				_enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));;
			}
		}
		/// <summary>
		/// empty for this glow machine; the events differ from the ones at the top only in the
		/// field they target.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
		}
		public void enemyController_4shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{   
				_enemyController_4shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));;
			}
		}
		/// <summary>
		/// From here events go to _enemyController_5, with the same controller event strings used
		/// for _enemyController_4.
		/// </summary>
		public void enemyController_5_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_5 enemyController_shot_back");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
		}
		public void enemyController_5_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5 enemyController_shot_back");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{   
				_enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"));;
			}
		}
		/// <summary>
		/// hide for _enemyController_5 is independent of hide for _enemyController_4; each field
		/// gets its own call.
		/// </summary>
		public void enemyController_5_enemyController_hide()
		{
			Log.Info("Sending event enemyController_5 enemyController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
		}
		public void enemyController_5_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5 enemyController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
			}
			else
			{   
				_enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"));;
			}
		}
		/// <summary>
		/// shot_front for _enemyController_5, sent asynchronously like all the plain variants here.
		/// </summary>
		public void enemyController_5_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_5 enemyController_shot_front");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
		}
		/// <summary>
		/// Passing false is meant for callers already in Game's context. From elsewhere, the event
		/// reaches the state machine on the caller's thread without going through
		/// ContextMarshaller.
		/// </summary>
		public void enemyController_5_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5 enemyController_shot_front");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{   
				// The direct branch ends the method with no return value or status, so the caller
				// cannot learn from this method whether the machine handled the event.
				_enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));;
			}
		}
	}
}
