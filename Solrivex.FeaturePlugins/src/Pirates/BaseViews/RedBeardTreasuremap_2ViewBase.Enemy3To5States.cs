/*
 * Forwards fixed string events to five state machines reached through fields of this node:
 * _enemyController_3shipGlowController, _enemyController_4, _enemyController_4enemyStates,
 * _enemyController_4shipGlowController and _enemyController_5. Most events come as a pair of
 * methods. The plain method logs and hands a lambda to ContextMarshaller.MarshalAsync with Game.
 * The _Sync method's marshal flag picks between logging and handing the same lambda to
 * ContextMarshaller.Marshal, or calling SendEvent straight away with no log. Every send builds a
 * new ParamEvent<string> around a literal. No state is kept here, and calls can come in any order
 * because each method stands alone.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Machines;
using reelengine;
using Solrivex;
using Pulse.Utils;
using Solrivex.Features;
using Solrivex.Common;
using Solrivex.Network;
using Pulse.Audio;

namespace  Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_2ViewBase : Node
	{
		/// <summary>
		/// The marshal parameter defaults to true, so a bare call takes the logged, marshalled
		/// path, the same as passing true.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			// With marshal false the else branch skips both Game's marshaller and the log line, so
			// SendEvent runs on whichever thread called this method and leaves no log entry.
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
         		// The lambda captures this, so _enemyController_3shipGlowController is read when
         		// Marshal runs the delegate, not when this method is entered; if the field is
         		// reassigned in between, the newer object receives the event.
         		ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{
         		// Here the field is read at once, so any exception from reaching StateMachine or
         		// from SendEvent surfaces directly in the caller rather than inside a marshalled
         		// delegate.
         		_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}
		/// <summary>
		/// This form takes no flag and always routes through MarshalAsync, so a caller cannot ask
		/// for a direct send; use the _Sync variant for that choice.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
      		// The log entry is written before the delegate is handed over, so it records that the
      		// send was requested, not that the state machine has handled show_anim.
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}
		/// <summary>
		/// Same three-way shape as the hide_anim _Sync method above; only the event literal
		/// differs, and the log text repeats that literal so log lines and event names match.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
         		// A fresh ParamEvent<string> is created inside the lambda, so each marshalled send
         		// carries its own event object even if the method is called several times in a
         		// row.
         		ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
         		// Unmarshalled sends never log, so tracing only the log shows marshalled sends and
         		// can miss events delivered through this branch.
         		_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}
		/// <summary>
		/// Sends shipGlowController_show, a separate literal from shipGlowController_show_anim; the
		/// two strings are distinct events to the state machine, and nothing here maps one onto the
		/// other.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
      		// The delegate is passed along with Game, the node's context that both marshaller
      		// calls in this file receive.
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}
		/// <summary>
		/// With marshal true this matches the plain show method except that it uses Marshal instead
		/// of MarshalAsync; with false it bypasses the marshaller entirely.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
         		ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
         		// Direct path for show; the caller must already be in a context where calling
         		// SendEvent on this state machine is acceptable, since no hop is made.
         		_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}
		/// <summary>
		/// Completes the glow controller's set of four events for this target: hide_anim,
		/// show_anim, show and empty, each with a plain and a _Sync form.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
      		// As in every plain method here, the literal appears twice, once in the log and once
      		// in the ParamEvent, so changing the event name means editing both strings.
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}
		/// <summary>
		/// Flag-driven twin of the empty method; passing false gives an immediate, unlogged send of
		/// shipGlowController_empty.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
         		ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
         		_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}
		/// <summary>
		/// The target switches to _enemyController_4, and the events now carry the enemyController_
		/// prefix rather than shipGlowController_; the field name is part of each method name, so
		/// callers select the target by the method they call.
		/// </summary>
		public void enemyController_4_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_4 enemyController_shot_back");
      		// Sends enemyController_shot_back through MarshalAsync; only the literal and the
      		// target field tie this method to its state machine, and nothing here checks that the
      		// event is known.
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
		}
		/// <summary>
		/// The marshal flag chooses between Marshal with a log line and a direct SendEvent without
		/// one; the default is the marshalled path.
		/// </summary>
		public void enemyController_4_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_shot_back");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{
         		// The direct branch reads _enemyController_4 at call time, unlike the marshalled
         		// lambdas, which read it when the delegate executes.
         		_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}
		/// <summary>
		/// enemyController_hide goes to _enemyController_4; it is a different string from
		/// enemyStates_*_hide, which targets the separate _enemyController_4enemyStates machine.
		/// </summary>
		public void enemyController_4_enemyController_hide()
		{
			Log.Info("Sending event enemyController_4 enemyController_hide");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
		}
		/// <summary>
		/// Marshalled or direct delivery of enemyController_hide, chosen by the flag as in the
		/// other _Sync methods.
		/// </summary>
		public void enemyController_4_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_hide");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
			}
			else
			{
         		_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}
		/// <summary>
		/// Sends enemyController_shot_front, the counterpart literal to shot_back; both go to the
		/// same _enemyController_4 state machine.
		/// </summary>
		public void enemyController_4_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_4 enemyController_shot_front");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}
		/// <summary>
		/// The flag decides the route; with true the log line is written before Marshal is called,
		/// and with false nothing is logged.
		/// </summary>
		public void enemyController_4_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_shot_front");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
         		_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}
		/// <summary>
		/// enemyController_getDamage is a controller-level event on _enemyController_4; the
		/// numbered enemyStates_*_damage_* events further down go to a different field.
		/// </summary>
		public void enemyController_4_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_4 enemyController_getDamage");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}
		/// <summary>
		/// Pick marshal false only when the caller is already where this state machine may be
		/// driven, because the else branch makes no context hop.
		/// </summary>
		public void enemyController_4_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_getDamage");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{
         		_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}
		/// <summary>
		/// enemyController_idle is the last of the five controller events shown for
		/// _enemyController_4: shot_back, hide, shot_front, getDamage and idle.
		/// </summary>
		public void enemyController_4_enemyController_idle()
		{
			Log.Info("Sending event enemyController_4 enemyController_idle");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}
		/// <summary>
		/// Synchronous-choice form of idle; the default true sends through Marshal with Game and a
		/// log entry.
		/// </summary>
		public void enemyController_4_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4 enemyController_idle");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			}
			else
			{
         		_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}
		/// <summary>
		/// The target is now _enemyController_4enemyStates, whose events are named
		/// enemyStates_&lt;n&gt;_damage_&lt;m&gt; and enemyStates_&lt;n&gt;_hide; in this file n
		/// and m each run from 0 to 2, and every combination has its own pair of methods rather
		/// than a parameter.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
      		// Because the numbers are baked into the literal, sending a combination with no method
      		// of its own would need a new pair of methods with a matching string.
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}
		/// <summary>
		/// Same flag logic as the other _Sync methods, carrying enemyStates_2_damage_0.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}
		/// <summary>
		/// Example of the naming: n=2 and m=1 produce the literal enemyStates_2_damage_1, used in
		/// both the log text and the event.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_4enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}
		/// <summary>
		/// m=2 is the highest damage index given for n=2; the next method moves on to the hide
		/// event for the same n.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}
		public void enemyController_4enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}
		/// <summary>
		/// enemyStates_2_hide closes the n=2 group; the groups for n=1 and n=0 below follow the
		/// same four-event pattern.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
		}
		/// <summary>
		/// Flag-driven send of enemyStates_2_hide; the else branch sends immediately without
		/// logging.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}
		/// <summary>
		/// Starts the n=1 group: three damage events, m from 0 to 2, and one hide, each with a
		/// plain and a _Sync method.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
		}
		public void enemyController_4enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}
		/// <summary>
		/// The literal enemyStates_1_damage_1 differs from the n=2 version only in its first digit,
		/// so the two are easy to swap by mistake.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
		}
		public void enemyController_4enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}
		/// <summary>
		/// Last damage event for n=1; the log string and the event string are identical by
		/// construction.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
		}
		public void enemyController_4enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}
		/// <summary>
		/// enemyStates_1_hide ends the n=1 group; it goes to the enemyStates machine, not to
		/// _enemyController_4.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
		}
		public void enemyController_4enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}
		/// <summary>
		/// Two events, enemyStates_destoyed and enemyStates_base, have no numeric part; the literal
		/// enemyStates_destoyed is passed exactly as written, and any code matching on it must use
		/// the same characters.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
		}
		/// <summary>
		/// The marshal flag decides the route for enemyStates_destoyed as for every other event
		/// here.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}
		/// <summary>
		/// enemyStates_base takes no numbers and sits between the n=1 and n=0 groups, but the order
		/// of methods in this file has no effect on when events are sent.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
		}
		public void enemyController_4enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}
		/// <summary>
		/// Starts the n=0 group, which mirrors the n=2 and n=1 groups: damage m=0..2, then hide.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
		}
		public void enemyController_4enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}
		/// <summary>
		/// Trace: enemyController_4enemyStates_enemyStates_0_damage_1() logs that literal, then
		/// MarshalAsync later runs SendEvent with
		/// ParamEvent&lt;string&gt;("enemyStates_0_damage_1") on
		/// _enemyController_4enemyStates.StateMachine.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
		}
		public void enemyController_4enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}
		/// <summary>
		/// Final damage event of the n=0 group.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
		}
		public void enemyController_4enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}
		/// <summary>
		/// enemyStates_0_hide completes the fourteen events shown for the enemyStates machine: nine
		/// damage, three hide, destoyed and base.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
		}
		/// <summary>
		/// With marshal false the event reaches the enemyStates machine immediately and unlogged.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
			}
			else
			{
         		_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}
		/// <summary>
		/// The target is now _enemyController_4shipGlowController, which gets the same four glow
		/// events used for _enemyController_3shipGlowController; this plain hide_anim form exists
		/// here alongside its _Sync twin.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}
		/// <summary>
		/// The pattern matches the _enemyController_3shipGlowController version, aimed at the other
		/// glow field.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{
         		_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}
		/// <summary>
		/// The show_anim literal is shared with the other glow controller; only the receiving field
		/// separates the two.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}
		public void enemyController_4shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
         		_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}
		/// <summary>
		/// shipGlowController_show for this glow field, delivered through MarshalAsync after the
		/// log line.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}
		public void enemyController_4shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
         		_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}
		/// <summary>
		/// shipGlowController_empty completes the glow set for
		/// _enemyController_4shipGlowController.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}
		/// <summary>
		/// Marshalled or direct delivery of shipGlowController_empty, chosen by the flag.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
         		ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
         		_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}
		/// <summary>
		/// The target switches to _enemyController_5; only three of the controller events appear
		/// for it here: shot_back, hide and shot_front.
		/// </summary>
		public void enemyController_5_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_5 enemyController_shot_back");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
		}
		/// <summary>
		/// Same flag rules as for _enemyController_4's shot_back, sent to the _enemyController_5
		/// field.
		/// </summary>
		public void enemyController_5_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5 enemyController_shot_back");
         		ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{
         		_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}
		/// <summary>
		/// enemyController_hide for _enemyController_5; each controller field has its own method,
		/// so hiding both needs two calls.
		/// </summary>
		public void enemyController_5_enemyController_hide()
		{
			Log.Info("Sending event enemyController_5 enemyController_hide");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
		}
		public void enemyController_5_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5 enemyController_hide");
         		ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
			}
			else
			{
         		_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}
		/// <summary>
		/// Sends enemyController_shot_front to _enemyController_5.
		/// </summary>
		public void enemyController_5_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_5 enemyController_shot_front");
      		ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}
		/// <summary>
		/// The last _Sync method in the file; with marshal false it calls SendEvent directly on
		/// _enemyController_5.StateMachine and skips the log line.
		/// </summary>
		public void enemyController_5_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5 enemyController_shot_front");
         		ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
         		_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}
	}
}
