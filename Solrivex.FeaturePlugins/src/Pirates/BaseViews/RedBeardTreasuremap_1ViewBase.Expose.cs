/*
 * Exposes named events of this view as public methods that each send one fixed string trigger,
 * wrapped in a new ParamEvent<string>, to the StateMachine of one child component field. Most
 * events come as a pair. The plain method logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as the context. The _Sync method with marshal
 * true logs and uses ContextMarshaller.Marshal instead, and with marshal false it calls SendEvent
 * directly and logs nothing. Because the marshaled sends run inside lambdas, the component field
 * is read when the lambda runs, so it must be non-null by then rather than at call time.
 */
using Solrivex.Features;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_1ViewBase : Node
    {
        //COMPONENT EVENTS

		public void enemyController_3shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			// The default is true, so a call with no argument takes the logged, ContextMarshaller
			// route. Only an explicit false reaches the direct branch, so calling this method with
			// no argument and calling it with true behave the same.
			if (marshal) 
			{
				// The log line is written before the send is handed to ContextMarshaller, so it
				// appears whatever SendEvent later does with the event.
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
				// The lambda captures this, not the field's value, so
				// _enemyController_3shipGlowController is read when ContextMarshaller runs it. If
				// the field is reassigned or null at that moment, that value is what gets used.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
				// Nothing here switches context, so SendEvent runs in whatever thread the caller
				// is in. No log line is written on this path.
				_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

					
		/// <summary>
		/// There is no flag, so every call logs and goes through MarshalAsync. Only the _Sync form
		/// below lets the caller pick Marshal or skip marshaling altogether.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
			// The string literal is the only link between this method and the trigger defined on
			// the target state machine, so renaming one side means renaming the other to keep them
			// matched.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}

		/// <summary>
		/// This method sends the same trigger and target as the method above. With marshal true it
		/// differs only in using Marshal rather than MarshalAsync, and with false it also drops the
		/// log line.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
				// The event object is created inside the lambda, so it is built only when
				// ContextMarshaller runs the delegate, not when this method is entered.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
				_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}

					
		/// <summary>
		/// The same shipGlowController_empty literal is sent further down to the fourth enemy's
		/// glow controller. The field used, not the string, decides which component receives it.
		/// </summary>
		public void enemyController_3shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
			// Queuing this through MarshalAsync means the method returns without any result from
			// SendEvent, and a failure inside the lambda is not seen by this caller's code.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}

		public void enemyController_3shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
				// This marshaled route and the direct route below send the identical literal, so
				// the state machine cannot tell which path was taken.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
				// This direct branch writes no log line, unlike the marshaled branch above.
				_enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

					
		/// <summary>
		/// The target changes here from a glow controller to _enemyController_4 itself. Its
		/// triggers use the enemyController_ prefix, and the same five names are later sent to
		/// _enemyController_5.
		/// </summary>
		public void enemyController_4_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_4 enemyController_shot_back");
			// A fresh ParamEvent<string> is built on every run of the lambda, so queued sends
			// never share an event object.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
		}

		public void enemyController_4_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4 enemyController_shot_back");
				// On this path, Marshal is the only difference from the plain method above, with
				// the same target and event name.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{
				_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}

					
		/// <summary>
		/// The hide trigger is sent to _enemyController_4. The enemyStates hide triggers further
		/// down go to a different field and state machine.
		/// </summary>
		public void enemyController_4_enemyController_hide()
		{
			Log.Info("Sending event enemyController_4 enemyController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
		}

		public void enemyController_4_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4 enemyController_hide");
				// This marshaled send still dereferences _enemyController_4 only inside the
				// lambda, so a null field fails when the delegate runs, not here.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
			}
			else
			{
				_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}

					
		/// <summary>
		/// shot_front and shot_back are separate triggers. The three routes for each differ only in
		/// how SendEvent is dispatched and whether a log line is written.
		/// </summary>
		public void enemyController_4_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_4 enemyController_shot_front");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}

		public void enemyController_4_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4 enemyController_shot_front");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
				_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}

					
		/// <summary>
		/// Each call sends one getDamage trigger. Two calls queue two separate events through
		/// MarshalAsync rather than being merged.
		/// </summary>
		public void enemyController_4_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_4 enemyController_getDamage");
			// Game is the context object given to ContextMarshaller here, the same one passed on
			// every marshaled send in this file.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}

		public void enemyController_4_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4 enemyController_getDamage");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{
				// The unlogged direct send happens before this method returns, since SendEvent is
				// called in line with no delegate.
				_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}

					
		/// <summary>
		/// The idle trigger for the fourth enemy can be sent through MarshalAsync here or through
		/// the _Sync form below.
		/// </summary>
		public void enemyController_4_enemyController_idle()
		{
			Log.Info("Sending event enemyController_4 enemyController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}

		public void enemyController_4_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4 enemyController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			}
			else
			{
				_enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// The enemyStates triggers form a grid. Groups 0, 1 and 2 each have damage_0, damage_1,
		/// damage_2 and hide, and there are also the standalone destoyed and base. Group 2 comes
		/// first here, then group 1, destoyed, base and group 0.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
			// The target is _enemyController_4enemyStates, a different field from
			// _enemyController_4. These triggers reach a separate state machine even though both
			// names start with enemyController_4.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}

		public void enemyController_4enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
				// This marshaled path reads _enemyController_4enemyStates inside the lambda, like
				// every other marshaled send here.
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}

					
		/// <summary>
		/// Only the digit after damage_ differs from the group 2 method above. Each digit is its
		/// own literal trigger, and nothing here computes or checks the value.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}

		public void enemyController_4enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}

					
		/// <summary>
		/// To find a method, join the field name without its underscore, an underscore, and the
		/// trigger. For example, enemyController_4enemyStates plus enemyStates_2_damage_2 gives
		/// enemyController_4enemyStates_enemyStates_2_damage_2.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}

		public void enemyController_4enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

					
		/// <summary>
		/// enemyStates_2_hide is a separate literal from enemyController_hide and is sent to the
		/// enemyStates machine, not to the controller.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
		}

		public void enemyController_4enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// Group 1 repeats group 2's four trigger names with the digit changed, so
		/// enemyStates_1_damage_0 and enemyStates_2_damage_0 are different triggers to the state
		/// machine.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
		}

		public void enemyController_4enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

					
		public void enemyController_4enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
		}

		public void enemyController_4enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

					
		public void enemyController_4enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
		}

		public void enemyController_4enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

					
		/// <summary>
		/// The hide trigger for group 1 does not send any of the group's damage triggers; each
		/// method sends exactly one event.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
		}

		public void enemyController_4enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// The literal enemyStates_destoyed is sent exactly as written. The state machine's trigger
		/// must use the same spelling for this send to match it.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
			// This trigger carries no group digit, unlike the grid triggers around it, and the
			// send itself is the same MarshalAsync pattern.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
		}

		public void enemyController_4enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}

		/// <summary>
		/// enemyStates_base is sent only on demand. Nothing in this file sends it automatically
		/// before or after the other enemyStates triggers.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
		}

		public void enemyController_4enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}

		/// <summary>
		/// Group 0 follows the same four-trigger layout as groups 1 and 2, ending with its hide
		/// trigger below.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
		}

		public void enemyController_4enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}

					
		public void enemyController_4enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
		}

		public void enemyController_4enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}

					
		public void enemyController_4enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
		}

		public void enemyController_4enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}

					
		/// <summary>
		/// enemyStates_0_hide goes to the same _enemyController_4enemyStates machine as the other
		/// two groups' hide triggers.
		/// </summary>
		public void enemyController_4enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
		}

		public void enemyController_4enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
			}
			else
			{
				_enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		/// <summary>
		/// The fourth enemy's glow controller gets four triggers here: hide_anim, show_anim, show
		/// and empty. In this file, the third enemy's glow controller gets show_anim only through
		/// its _Sync form.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
			// The target is _enemyController_4shipGlowController, distinct from the third enemy's
			// glow field, so the same trigger name affects only this component.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}

		public void enemyController_4shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{
				_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

					
		/// <summary>
		/// show_anim and show are separate literals, so sending one does not send the other.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}

		public void enemyController_4shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
				_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

					
		/// <summary>
		/// show is sent to the fourth enemy's glow field here. The third enemy's show methods above
		/// use the same literal on their own field.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}

		public void enemyController_4shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
				_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}

					
		/// <summary>
		/// empty is the last glow trigger for the fourth enemy. Its _Sync form below follows the
		/// same marshal rules.
		/// </summary>
		public void enemyController_4shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}

		public void enemyController_4shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
				_enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

					
		/// <summary>
		/// _enemyController_5 receives the same enemyController_ trigger names as
		/// _enemyController_4. Only the field differs, so the two enemies are driven independently
		/// with the same trigger vocabulary.
		/// </summary>
		public void enemyController_5_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_5 enemyController_shot_back");
			// The log text names enemyController_5, which tells these sends apart from the fourth
			// enemy's identical trigger names in the log.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
		}

		public void enemyController_5_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_5 enemyController_shot_back");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{
				_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}

					
		public void enemyController_5_enemyController_hide()
		{
			Log.Info("Sending event enemyController_5 enemyController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
		}

		public void enemyController_5_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_5 enemyController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
			}
			else
			{
				_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}

					
		/// <summary>
		/// The fifth enemy's shot_front uses the same literal as the fourth enemy's. Each reaches
		/// only the state machine of its own field.
		/// </summary>
		public void enemyController_5_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_5 enemyController_shot_front");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}

		public void enemyController_5_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_5 enemyController_shot_front");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
				_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}

					
		/// <summary>
		/// getDamage for the fifth enemy is a single trigger send, and nothing here updates any
		/// group in _enemyController_4enemyStates.
		/// </summary>
		public void enemyController_5_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_5 enemyController_getDamage");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}

		public void enemyController_5_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info("Sending event enemyController_5 enemyController_getDamage");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{
				_enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}

					
		/// <summary>
		/// This method takes no flag, so every call logs and goes through MarshalAsync for the
		/// fifth enemy's idle trigger.
		/// </summary>
		public void enemyController_5_enemyController_idle()
		{
			Log.Info("Sending event enemyController_5 enemyController_idle");
			// As everywhere in this file, Game is the context passed to ContextMarshaller, and
			// _enemyController_5 is read only when the delegate runs.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}

    }
}
