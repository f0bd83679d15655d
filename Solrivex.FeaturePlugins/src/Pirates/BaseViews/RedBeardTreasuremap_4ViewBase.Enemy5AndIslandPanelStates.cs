/*
 * Sends named events to the state machines held by the view's fields _enemyController_5,
 * _enemyController_5enemyStates, _enemyController_5shipGlowController, _enemyController_6,
 * _enemyController_6enemyStates and _islandWinPanel. Each event has a method that logs it and
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with Game. Every event except
 * enemyStates_3_default also has a _Sync twin, whose marshal flag chooses between
 * ContextMarshaller.Marshal and calling SendEvent directly on the caller's thread. Every send
 * wraps the event name string in a ParamEvent<string>, and no method reads state back or returns a
 * value. No order of calls is enforced here, so any sequencing of events is up to the callers.
 */
using Solrivex.Common;
using Solrivex.Network;
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    public partial class RedBeardTreasuremap_4ViewBase : Node {

		/// <summary>
		/// Queued form: the log line is written at once on the calling thread, but SendEvent runs
		/// only when the marshaller invokes the lambda for Game. The value MarshalAsync returns is
		/// dropped, so the caller gets no handle to wait on, no completion signal and no exception
		/// from SendEvent.
		/// </summary>
		public void enemyController_5_enemyController_getDamage()
		{
			// The log is written before marshalling. It therefore records that the event was
			// requested, not that the state machine received or handled it.
			Log.Info("Sending event enemyController_5 enemyController_getDamage", null);
			// The lambda captures this, not the current field value, so _enemyController_5 is read
			// when the delegate runs. If the field is reassigned between queuing and running, the
			// new object gets the event; if it is null by then, the send throws inside the
			// marshalled delegate rather than here.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}
		/// <summary>
		/// Same event as the queued form above, with a choice of path. With marshal true it logs
		/// and goes through ContextMarshaller.Marshal; with marshal false it calls SendEvent
		/// straight away with no log line.
		/// </summary>
		public void enemyController_5_enemyController_getDamage_Sync(bool marshal = true)
		{
			// The flag defaults to true, so calling
			// enemyController_5_enemyController_getDamage_Sync() with no argument takes the
			// marshalled path, not the direct one.
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5 enemyController_getDamage", null);
				// This path calls Marshal instead of MarshalAsync, passing the same Game and the
				// same lambda. As in the queued form, the field is read inside the lambda, not at
				// the call.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			}
			else 
			{
                // Direct path: SendEvent runs on whatever thread called this method and finishes
                // before the method returns. Nothing is logged, so events sent this way leave no
                // Log.Info trace, unlike both marshalled paths.
                _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}
		/// <summary>
		/// Same pattern for the idle event on _enemyController_5. _enemyController_6 has methods
		/// that send these same idle and getDamage strings; only the field used picks which state
		/// machine receives them.
		/// </summary>
		public void enemyController_5_enemyController_idle()
		{
			Log.Info("Sending event enemyController_5 enemyController_idle", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}
		public void enemyController_5_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5 enemyController_idle", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			}
			else 
			{
                _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// From here the target is _enemyController_5enemyStates, a separate state machine from
		/// _enemyController_5. Events sent here are not also sent to _enemyController_5 by this
		/// code.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0()
		{
			// The event name appears three times in each method pair: in the log text, in the
			// marshalled lambda and in the direct call. A rename must change every copy, or the
			// logged name and the sent name will differ.
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}
		public void enemyController_5enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}
		/// <summary>
		/// Differs from the damage_0 pair only in the string sent. The suffix number is passed
		/// through as text and is not computed from anything.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_5enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}
		/// <summary>
		/// Third damage event for index 2 on the same target. Which of damage_0, damage_1 and
		/// damage_2 to send is chosen entirely by the caller.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}
		public void enemyController_5enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}
		/// <summary>
		/// Hide event for index 2 on _enemyController_5enemyStates. Whether the target reacts
		/// depends on its state machine, which this method does not check.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
		}
		/// <summary>
		/// With marshal false the hide event reaches the state machine before this call returns.
		/// With true, the timing depends on ContextMarshaller.Marshal.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}
		/// <summary>
		/// Index 1 group on the same target: three damage events and a hide, built the same way as
		/// the index 2 group above.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
		}
		public void enemyController_5enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}
		public void enemyController_5enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
		}
		public void enemyController_5enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}
		/// <summary>
		/// Only the string changes from damage_1. No range check exists, and each index and damage
		/// pair is its own hard-coded method.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
		}
		public void enemyController_5enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}
		/// <summary>
		/// Hide for index 1, sent to the same state machine as the index 2 and index 0 hide events.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
		}
		public void enemyController_5enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}
		/// <summary>
		/// The method name, log text and event string all share this exact spelling. Changing one
		/// copy without the others would make the log disagree with the event actually sent.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
		}
		/// <summary>
		/// Direct or marshalled send of the same enemyStates_destoyed string as the queued method
		/// above, with the log line written only when marshal is true.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}
		/// <summary>
		/// Sends enemyStates_base to the same state machine. Nothing here resets or clears other
		/// state; any effect comes from the receiving state machine.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_base", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
		}
		public void enemyController_5enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_base", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}
		/// <summary>
		/// Index 0 group: damage_0 to damage_2 and hide, the same shape as the index 1 and index 2
		/// groups, all on _enemyController_5enemyStates.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
		}
		public void enemyController_5enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}
		public void enemyController_5enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
		}
		public void enemyController_5enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}
		/// <summary>
		/// Last damage event for index 0; the string is the only difference from its siblings.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
		}
		public void enemyController_5enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}
		/// <summary>
		/// Hide for index 0, the last event this file sends to _enemyController_5enemyStates.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
		}
		public void enemyController_5enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
			}
			else 
			{
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		/// <summary>
		/// From here the target is _enemyController_5shipGlowController, a third state machine
		/// alongside _enemyController_5 and its enemyStates machine.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}
		public void enemyController_5shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else 
			{
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}
		/// <summary>
		/// show_anim and show are separate event strings. Sending one does not send the other, so
		/// the caller must pick the exact name the state machine expects.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}
		public void enemyController_5shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else 
			{
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}
		public void enemyController_5shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}
		/// <summary>
		/// With marshal false, show is delivered on the caller's thread with no log line, like
		/// every other direct path in this file.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else 
			{
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}
		/// <summary>
		/// Sends the literal string shipGlowController_empty; no value is cleared or emptied by
		/// this method itself.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}
		public void enemyController_5shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else 
			{
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

		/// <summary>
		/// First event for _enemyController_6. Among the controller-level events here, shot_front
		/// exists only for this target.
		/// </summary>
		public void enemyController_6_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_6 enemyController_shot_front", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}
		public void enemyController_6_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6 enemyController_shot_front", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			}
			else 
			{
                _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}
		/// <summary>
		/// Same event string as enemyController_5_enemyController_getDamage. The two methods differ
		/// only in the field they send to, so picking the wrong method damages the other target.
		/// </summary>
		public void enemyController_6_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_6 enemyController_getDamage", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}
		public void enemyController_6_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6 enemyController_getDamage", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			}
			else 
			{
                _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}
		/// <summary>
		/// Idle for _enemyController_6, matching the idle pair on _enemyController_5 apart from the
		/// target field.
		/// </summary>
		public void enemyController_6_enemyController_idle()
		{
			Log.Info("Sending event enemyController_6 enemyController_idle", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}
		public void enemyController_6_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6 enemyController_idle", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			}
			else 
			{
                _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// Target field is _islandWinPanel, but its event strings carry the islandPanel_ prefix.
		/// The log text prints both, the field name first and then the event name.
		/// </summary>
		public void islandWinPanel_islandPanel_hide()
		{
			Log.Info("Sending event islandWinPanel islandPanel_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide")));
		}
		public void islandWinPanel_islandPanel_hide_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event islandWinPanel islandPanel_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide")));
			}
			else 
			{
                _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide"));
			}
		}
		/// <summary>
		/// Sends islandPanel_default through the queued path. Any order relative to
		/// islandPanel_hide depends only on the order in which callers queue them.
		/// </summary>
		public void islandWinPanel_islandPanel_default()
		{
			Log.Info("Sending event islandWinPanel islandPanel_default", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default")));
		}
		/// <summary>
		/// Because the marshal flag defaults to true, a plain call uses Marshal. Pass false only
		/// when the send should run immediately on the current thread.
		/// </summary>
		public void islandWinPanel_islandPanel_default_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event islandWinPanel islandPanel_default", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default")));
			}
			else 
			{
                _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default"));
			}
		}

		/// <summary>
		/// Index 3 group for _enemyController_6enemyStates, declared here from damage_2 down to
		/// damage_0. The declaration order has no effect on behaviour.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2")));
		}
		public void enemyController_6enemyStates_enemyStates_3_damage_2_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2")));
			}
			else 
			{
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2"));
			}
		}
		public void enemyController_6enemyStates_enemyStates_3_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1")));
		}
		public void enemyController_6enemyStates_enemyStates_3_damage_1_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1")));
			}
			else 
			{
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1"));
			}
		}
		/// <summary>
		/// Damage_0 for index 3. The index 3 events go only to _enemyController_6enemyStates, while
		/// indices 0 to 2 go to _enemyController_5enemyStates.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0")));
		}
		public void enemyController_6enemyStates_enemyStates_3_damage_0_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0")));
			}
			else 
			{
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0"));
			}
		}
		/// <summary>
		/// Hide for index 3 on _enemyController_6enemyStates, built the same way as the index 0 to
		/// 2 hide methods on the other enemyStates field.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide")));
		}
		public void enemyController_6enemyStates_enemyStates_3_hide_Sync(bool marshal = true)
		{
			if (marshal == true) 
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide")));
			}
			else 
			{
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide"));
			}
		}
		/// <summary>
		/// Sends enemyStates_3_default, the one event in this file with only the queued form. It
		/// logs at once and drops the MarshalAsync result, like the other queued methods.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")));
		}
    }
}
