/*
 * Sends named string events to three state machines held in fields of this scene node:
 * _enemyController_6enemyStates, _enemyController_6shipGlowController and _lighthouseAnimStates.
 * Each event has two wrappers. The plain method logs, then queues the send through
 * ContextMarshaller.MarshalAsync on Game and returns. The _Sync method logs and goes through
 * ContextMarshaller.Marshal by default, or calls SendEvent directly with no log when marshal is
 * false. Within one controller, only the event string differs between methods, so that string is
 * the whole contract with the state machine. A protected virtual handler at the end logs a tooltip
 * click and raises the tooltipWheelBtnClicked delegate.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_1ViewBase : Pulse.Scene.Node
	{

		/// <summary>
		/// Each method name is the controller field name without its leading underscore, then an
		/// underscore, then the event string. This one targets _enemyController_6enemyStates with
		/// "enemyStates_4_damage_2". It returns once the delegate is handed to MarshalAsync, so the
		/// caller gets no signal that the event was delivered or handled.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_2()
		{
			// The log is written on the caller's side before marshalling, so it records the
			// request rather than the delivery. Its text separates controller and event with a
			// space, not the underscore used in the method name.
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
			// The lambda captures this, not the controller object, so
			// _enemyController_6enemyStates is read only when the delegate runs under Game. The
			// ParamEvent<string> is also built at that moment, a new one on every call.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_2")));
		}
		/// <summary>
		/// This is the synchronous twin. With the default marshal=true it logs and passes the same
		/// send to ContextMarshaller.Marshal instead of MarshalAsync. With marshal=false it skips
		/// both the log and the marshaller.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_2_Sync(bool marshal = true)
		{
			// marshal is tested here and again on the next line. Because it is a by-value
			// parameter it cannot change between the two tests, so the log line and the marshalled
			// send always happen together or not at all.
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
			// With marshal=false the else branch calls SendEvent in the caller's own context
			// before this method returns. For example, enemyStates_4_damage_2_Sync(false) writes
			// no log and sends "enemyStates_4_damage_2" at once.
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_2")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_2"));
		}
		/// <summary>
		/// This follows the same pattern for the damage_0 event of group 4. The async method and
		/// its _Sync twin differ only in the marshaller call and the optional direct path.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
			// Each event string appears four times across a pair: two logs, the async send and the
			// sync sends. Renaming an event means editing every copy, or the log will name a
			// different event from the one actually sent.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_4_damage_0_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_0")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_0"));
		}
		/// <summary>
		/// Sends damage_1 to group 4. The damage events are named by suffixes 0, 1 and 2, and the
		/// wrappers are not ordered by that suffix: damage_2 comes before damage_0 here.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
			// As in every async wrapper, Game is the context handed to the marshaller. The send
			// therefore runs wherever ContextMarshaller schedules work for Game, not on the
			// calling thread.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_4_damage_1_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_1")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_damage_1"));
		}
		/// <summary>
		/// Sends "enemyStates_4_default" to the same enemy state machine. It shares the field and
		/// the marshalling path with the damage events of group 4.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_default")));
		}
		/// <summary>
		/// For default as for every other event, only the _Sync variant can bypass the marshaller.
		/// Callers that never pass false get marshalled delivery from both methods of the pair.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_default_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_default")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_4_default"));
		}
		/// <summary>
		/// Group 1 starts here on the same _enemyController_6enemyStates field. The number in the
		/// event string is part of the literal name and is never computed, so each group needs its
		/// own wrapper pair.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
		}
		/// <summary>
		/// Sends "enemyStates_1_hide". Hide wrappers exist in this file for groups 1, 2 and 0.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
		}
		/// <summary>
		/// Calling enemyStates_1_hide_Sync() with no argument gives marshal=true. That logs
		/// "Sending event enemyController_6enemyStates enemyStates_1_hide" and routes the send
		/// through Marshal.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
		}
		public void enemyController_6enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
		}
		/// <summary>
		/// Sends damage_0 to group 1. Like each wrapper, it takes no parameters, so the event
		/// carries only its string name.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
		}
		/// <summary>
		/// Sends "enemyStates_1_default" to the enemy state machine.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_1_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_default")));
		}
		public void enemyController_6enemyStates_enemyStates_1_default_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_default")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_default"));
		}
		/// <summary>
		/// Group 2 follows with the same set of events as group 1: damage_0 to damage_2, hide and
		/// default.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"));
		}
		/// <summary>
		/// Sends "enemyStates_2_damage_1". Nothing here checks the machine's current state; whether
		/// the event has any effect is left to the state machine.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));
		}
		/// <summary>
		/// Sends "enemyStates_2_hide" through the asynchronous marshaller.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
		}
		public void enemyController_6enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
		}
		/// <summary>
		/// Sends "enemyStates_2_default".
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_2_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_default")));
		}
		public void enemyController_6enemyStates_enemyStates_2_default_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_default")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_default"));
		}
		/// <summary>
		/// Sends "enemyStates_destoyed" without a group number. The spelling is passed through
		/// verbatim in all three places, so the state machine sees exactly this string.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
		}
		/// <summary>
		/// With marshal=false the destoyed event reaches SendEvent immediately and without a log
		/// entry. That leaves no log line to show that it was sent.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));
		}
		/// <summary>
		/// Sends "enemyStates_base", which is also ungrouped. It uses the same field and the same
		/// two delivery paths as the numbered events.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
		}
		public void enemyController_6enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"));
		}
		/// <summary>
		/// Group 0 starts here. Its wrappers send damage_2, hide, damage_0, damage_1 and default,
		/// in that order in the file.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"));
		}
		/// <summary>
		/// Sends "enemyStates_0_hide" to _enemyController_6enemyStates.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
		}
		public void enemyController_6enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"));
		}
		/// <summary>
		/// Sends "enemyStates_0_damage_0".
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"));
		}
		/// <summary>
		/// Sends "enemyStates_0_damage_1".
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"));
		}
		/// <summary>
		/// Sends "enemyStates_0_default". It is the last wrapper that targets
		/// _enemyController_6enemyStates.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_0_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_default")));
		}
		public void enemyController_6enemyStates_enemyStates_0_default_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_default")));
			else _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_default"));
		}
		/// <summary>
		/// From here on, events go to the separate _enemyController_6shipGlowController field. Its
		/// event strings carry the "shipGlowController_" prefix, and this one sends
		/// "shipGlowController_hide_anim".
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
			// The lambda now reads _enemyController_6shipGlowController when it runs. Events in
			// this group cannot reach the enemyStates machine, even though the method names share
			// the enemyController_6 prefix.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
		}
		public void enemyController_6shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
			else _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));
		}
		/// <summary>
		/// Sends "shipGlowController_show_anim". It is distinct from the plain
		/// "shipGlowController_show" event below, and the two are separate strings to the state
		/// machine.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
		}
		public void enemyController_6shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
			else _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));
		}
		/// <summary>
		/// Sends "shipGlowController_show".
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
		}
		public void enemyController_6shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
			else _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));
		}
		/// <summary>
		/// Sends "shipGlowController_empty" to the glow controller.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
		}
		/// <summary>
		/// Passing false sends "shipGlowController_empty" at once in the caller's context. The
		/// default true marshals it through Game as the other _Sync methods do.
		/// </summary>
		public void enemyController_6shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
			else _enemyController_6shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));
		}
		/// <summary>
		/// The lighthouse group targets _lighthouseAnimStates. Its events have no controller
		/// prefix, so the method name is lighthouseAnimStates_ followed by the bare event string,
		/// here "lighthouse_off".
		/// </summary>
		public void lighthouseAnimStates_lighthouse_off()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_off");
			// As with the enemy fields, _lighthouseAnimStates is read inside the delegate. Its
			// value when the marshalled delegate runs decides which state machine receives
			// "lighthouse_off".
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_off")));
		}
		public void lighthouseAnimStates_lighthouse_off_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event lighthouseAnimStates lighthouse_off");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_off")));
			else _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_off"));
		}
		/// <summary>
		/// Sends "lighthouse_anim".
		/// </summary>
		public void lighthouseAnimStates_lighthouse_anim()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_anim")));
		}
		public void lighthouseAnimStates_lighthouse_anim_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_anim")));
			else _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_anim"));
		}
		/// <summary>
		/// Sends "lighthouse_on".
		/// </summary>
		public void lighthouseAnimStates_lighthouse_on()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_on");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_on")));
		}
		public void lighthouseAnimStates_lighthouse_on_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event lighthouseAnimStates lighthouse_on");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_on")));
			else _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_on"));
		}
		/// <summary>
		/// Sends "lighthouse_regular". It is the last event wrapper before the click handler.
		/// </summary>
		public void lighthouseAnimStates_lighthouse_regular()
		{
			Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_regular")));
		}
		/// <summary>
		/// Passing false delivers "lighthouse_regular" directly and without logging. The default
		/// true logs and marshals it through Game.
		/// </summary>
		public void lighthouseAnimStates_lighthouse_regular_Sync(bool marshal = true)
		{
			if (marshal) Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
			if (marshal) Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_regular")));
			else _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_regular"));
		}
		/// <summary>
		/// Raises the tooltipWheelBtnClicked delegate. Because the method is protected virtual, a
		/// subclass that overrides it without calling the base version loses both the log line and
		/// the delegate call.
		/// </summary>
		protected virtual void OntooltipWheelBtnClicked()
		{
			// The click is logged before the subscriber check, so it is recorded even when nothing
			// is subscribed.
			Log.Info("tooltipWheelBtnClicked");
			// With no subscribers the delegate is null and nothing is invoked. When it is set,
			// every handler in the delegate runs synchronously on the calling thread, with no
			// marshalling through Game.
			if (tooltipWheelBtnClicked != null)
				tooltipWheelBtnClicked();
		}
	}
}
