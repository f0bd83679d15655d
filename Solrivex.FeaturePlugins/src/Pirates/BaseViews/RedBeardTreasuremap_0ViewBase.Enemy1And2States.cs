/*
 * Forwards fixed string events to the StateMachine of four components held in fields:
 * _enemyController_1enemyStates, _enemyController_1shipGlowController, _enemyController_2 and
 * _enemyController_2enemyStates. Each public method hard-codes one target field and one event
 * name, wrapped in a new ParamEvent<string>. Methods without a suffix log the request, then hand a
 * lambda to ContextMarshaller.MarshalAsync with Game as the context. The _Sync methods take a
 * marshal flag that defaults to true. When the flag is true they log and pass the same lambda to
 * ContextMarshaller.Marshal; when it is false they call SendEvent directly in the caller's context
 * and write no log line.
 */
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_0ViewBase: Pulse.Scene.Node
    {
		/// <summary>
		/// With marshal left at its default of true, a bare call takes the logged Marshal path.
		/// Passing false skips both the log and the marshaller, so the caller, not
		/// ContextMarshaller, decides where SendEvent runs.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			// The flag is the only branch. Both arms build an identical ParamEvent<string> with
			// the same name, so the two paths differ only in logging and in who invokes SendEvent.
			if (marshal)
			{
				// The message is written before the handoff, so it records that a send was
				// requested, not that the state machine has handled it.
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_2");
				// The lambda captures this, not the field's current value, so
				// _enemyController_1enemyStates is read only when the delegate runs. If the field
				// is replaced between this call and that run, the replacement receives the event.
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"))
				);
			}
			else
			{
				// SendEvent runs at once on whatever thread called the method. This branch writes
				// nothing to the log, so a send made with marshal set to false leaves no trace in
				// the MetroLog output.
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

		/// <summary>
		/// The method is void and does not await, so any value MarshalAsync returns is discarded.
		/// The caller gets no signal of when, or whether, enemyStates_2_hide reached the state
		/// machine.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_hide()
		{
			// The text matches what the _Sync variant below logs for the same event, so the log
			// alone cannot tell which of the two methods sent it.
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
			);
		}
		/// <summary>
		/// Sends the same event string as the method above. Use this variant when the caller wants
		/// Marshal instead of MarshalAsync, or wants to bypass marshalling by passing false.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_hide");
				// Marshal receives the same Game context and an identical delegate to the one
				// MarshalAsync gets in the unsuffixed method, so the delegate body cannot differ
				// between the two paths.
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
				);
			}
			else
			{
				// Unmarshalled path. Any exception SendEvent throws here propagates straight to
				// the caller, because no delegate or marshaller stands in between.
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// Events for _enemyController_1enemyStates follow the shapes
		/// enemyStates_&lt;n&gt;_damage_&lt;m&gt; and enemyStates_&lt;n&gt;_hide. The literal is
		/// the only thing that identifies the event, and nothing here checks it against the state
		/// machine's own event names.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_0()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_damage_0");
			// Every marshalled call in this file passes Game as the context. Whatever Game holds
			// when the call is made is what the marshaller receives.
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
			);
		}
		/// <summary>
		/// This is the counterpart of the method above for the same enemyStates_1_damage_0 string.
		/// The default argument lets existing callers write the call without an argument and still
		/// get marshalling.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_damage_0");
				// The delegate is built fresh on each call. Two quick calls therefore hand the
				// marshaller two separate delegates and two separate ParamEvent instances, one per
				// send, rather than sharing one.
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
				);
			}
			else
			{
				// This is the same direct send as in the other _Sync methods: the event object is
				// created and delivered in one step, with no log entry.
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

		/// <summary>
		/// The damage_0, damage_1 and damage_2 methods differ only in the trailing digit of the
		/// event string. Adding another step means adding a new pair of methods with a new literal,
		/// because no method builds the name from a parameter.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_1()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_damage_1");
			// Asynchronous handoff for enemyStates_1_damage_1. Calling this and then the damage_2
			// method does not, from the code here alone, show which event the state machine
			// processes first.
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
			);
		}
		/// <summary>
		/// Calling this with true and then the unsuffixed damage_2 method uses two different
		/// marshaller entry points, Marshal and then MarshalAsync, for one target machine.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_damage_1");
				// Marshalled path for enemyStates_1_damage_1, the same ParamEvent<string>
				// construction as the other methods with only the literal changed.
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

		/// <summary>
		/// This is the highest damage step shown for enemyStates_1 on this target. It uses the same
		/// log-then-MarshalAsync sequence as the lower steps.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_2()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
			);
		}
		/// <summary>
		/// The flag makes the log line conditional: with marshal false, a damage_2 send is silent
		/// even though the unsuffixed variant always logs.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_damage_2");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_hide to the first states target. A method further down sends the
		/// same string to _enemyController_2enemyStates, and neither call affects the other field.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_hide()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
			);
		}
		/// <summary>
		/// When this is called with false, SendEvent runs before the method returns. With true,
		/// whether it has run by then depends on what ContextMarshaller.Marshal does.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_1_hide");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// The literal enemyStates_destoyed is sent exactly as written. Any transition meant to
		/// react to it must be keyed to this exact text.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_destoyed()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_destoyed");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
			);
		}
		/// <summary>
		/// This is the synchronous-capable version of the enemyStates_destoyed send for
		/// _enemyController_1enemyStates, with the same flag handling as the other _Sync methods.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_destoyed");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));
			}
		}

		/// <summary>
		/// Unlike the numbered events, enemyStates_base has no index. It still goes to the same
		/// _enemyController_1enemyStates machine as the numbered ones.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_base()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_base");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"))
			);
		}
		/// <summary>
		/// The marshal flag works here as everywhere else in the file: true logs and marshals,
		/// false delivers directly.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_base");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"));
			}
		}

		/// <summary>
		/// enemyStates_0_* events make up the third numbered group for this target. Together with
		/// the 1 and 2 groups, each group has damage_0 to damage_2 and a hide event.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_0_damage_0()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"))
			);
		}
		/// <summary>
		/// There are no guards on the field. If _enemyController_1enemyStates or its StateMachine
		/// is null, the direct branch fails in the caller, while the marshalled branch fails
		/// wherever the delegate runs.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_damage_0");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}

		/// <summary>
		/// The only difference from the damage_0 method above is the final digit of the event
		/// literal.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_0_damage_1()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"))
			);
		}
		public void enemyController_1enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_damage_1");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}

		/// <summary>
		/// This completes the damage sequence for enemyStates_0, matching the damage_2 entries of
		/// the 1 and 2 groups.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_0_damage_2()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"))
			);
		}
		public void enemyController_1enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_damage_2");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}

		/// <summary>
		/// This is the hide event for enemyStates_0, sent asynchronously through the marshaller
		/// with Game as the context.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_0_hide()
		{
			Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"))
			);
		}
		/// <summary>
		/// The direct branch below needs the caller to already be in a context where sending to
		/// _enemyController_1enemyStates is acceptable. This code does not check that.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1enemyStates enemyStates_0_hide");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"))
				);
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		/// <summary>
		/// From here the target is _enemyController_1shipGlowController. This is a separate field
		/// whose StateMachine receives shipGlowController_* events, so glow events never pass
		/// through _enemyController_1enemyStates.
		/// </summary>
		public void enemyController_1shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"))
			);
		}
		/// <summary>
		/// Same pattern as the state methods, but routed to the glow component. The log prefix
		/// names _enemyController_1shipGlowController so its entries can be told apart from the
		/// state events.
		/// </summary>
		public void enemyController_1shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"))
				);
			}
			else
			{
				_enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// shipGlowController_show_anim and shipGlowController_show are distinct strings. Calling
		/// one sends nothing under the other's name.
		/// </summary>
		public void enemyController_1shipGlowController_shipGlowController_show_anim()
		{
			Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_show_anim");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"))
			);
		}
		public void enemyController_1shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_show_anim");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"))
				);
			}
			else
			{
				_enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

		/// <summary>
		/// Sends the plain shipGlowController_show event without the _anim suffix, through the same
		/// asynchronous route as the _anim variant.
		/// </summary>
		public void enemyController_1shipGlowController_shipGlowController_show()
		{
			Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_show");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"))
			);
		}
		public void enemyController_1shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_show");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"))
				);
			}
			else
			{
				_enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));
			}
		}

		/// <summary>
		/// shipGlowController_empty is the last glow event in this group. Like the others, it is
		/// created fresh as a ParamEvent&lt;string&gt; on each call.
		/// </summary>
		public void enemyController_1shipGlowController_shipGlowController_empty()
		{
			Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_empty");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"))
			);
		}
		/// <summary>
		/// With marshal false, the glow machine receives shipGlowController_empty before this
		/// method returns.
		/// </summary>
		public void enemyController_1shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_1shipGlowController shipGlowController_empty");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"))
				);
			}
			else
			{
				_enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));
			}
		}

		/// <summary>
		/// Events for _enemyController_2 use enemyController_* names instead of enemyStates_*. The
		/// target is the _enemyController_2 field itself, not a field with a states or glow suffix.
		/// </summary>
		public void enemyController_2_enemyController_shot_back()
		{
			Log.Info($"Sending event enemyController_2 enemyController_shot_back");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"))
			);
		}
		/// <summary>
		/// Both branches reach _enemyController_2.StateMachine. The marshalled one reads the field
		/// when its delegate runs, the direct one reads it immediately.
		/// </summary>
		public void enemyController_2_enemyController_shot_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2 enemyController_shot_back");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"))
				);
			}
			else
			{
				_enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"));
			}
		}

		/// <summary>
		/// enemyController_hide goes to _enemyController_2, while the hide events further up go to
		/// the states fields. The two sends hit different state machines.
		/// </summary>
		public void enemyController_2_enemyController_hide()
		{
			Log.Info($"Sending event enemyController_2 enemyController_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"))
			);
		}
		public void enemyController_2_enemyController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2 enemyController_hide");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"))
				);
			}
			else
			{
				_enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"));
			}
		}

		/// <summary>
		/// shot_front and shot_back are separate literals sent to the same machine. Which one
		/// applies is decided only by which method the caller picks.
		/// </summary>
		public void enemyController_2_enemyController_shot_front()
		{
			Log.Info($"Sending event enemyController_2 enemyController_shot_front");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"))
			);
		}
		public void enemyController_2_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2 enemyController_shot_front");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"))
				);
			}
			else
			{
				_enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));
			}
		}

		/// <summary>
		/// Sends enemyController_getDamage to _enemyController_2. The states fields are not
		/// touched, so any per-state damage event must be sent separately through its own method.
		/// </summary>
		public void enemyController_2_enemyController_getDamage()
		{
			Log.Info($"Sending event enemyController_2 enemyController_getDamage");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"))
			);
		}
		public void enemyController_2_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2 enemyController_getDamage");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"))
				);
			}
			else
			{
				_enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));
			}
		}

		/// <summary>
		/// enemyController_idle is the last _enemyController_2 event here, handed off through
		/// MarshalAsync like the rest.
		/// </summary>
		public void enemyController_2_enemyController_idle()
		{
			Log.Info($"Sending event enemyController_2 enemyController_idle");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"))
			);
		}
		/// <summary>
		/// Passing false gives direct delivery of enemyController_idle with no log entry, the same
		/// trade-off as in every other _Sync method.
		/// </summary>
		public void enemyController_2_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2 enemyController_idle");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"))
				);
			}
			else
			{
				_enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// These use the same event names as the _enemyController_1enemyStates methods but target
		/// _enemyController_2enemyStates. Because the strings match, calling the wrong method still
		/// sends a valid event, only to the other state machine.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_2_damage_0()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"))
			);
		}
		/// <summary>
		/// Only the field in the delegate and the log prefix separate this method from its
		/// first-target twin. Changing one without the other would make the log name a different
		/// target from the one that actually receives the event.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_damage_0");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}

		public void enemyController_2enemyStates_enemyStates_2_damage_1()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_damage_1");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}

		public void enemyController_2enemyStates_enemyStates_2_damage_2()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_damage_2");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

		/// <summary>
		/// Sends the hide event for enemyStates_2 on the second states target, through MarshalAsync
		/// with Game as the context.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_2_hide()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_2_hide");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// The enemyStates_1 damage sequence for the second states target follows, mirroring the
		/// first target's literals one for one.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_1_damage_0()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_damage_0");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

		public void enemyController_2enemyStates_enemyStates_1_damage_1()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_damage_1");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

		public void enemyController_2enemyStates_enemyStates_1_damage_2()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_damage_2");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_hide to _enemyController_2enemyStates. The same literal sent earlier
		/// to _enemyController_1enemyStates has no effect on this machine.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_1_hide()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
			);
		}
		public void enemyController_2enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event enemyController_2enemyStates enemyStates_1_hide");
				Pulse.ContextMarshaller.Marshal(
				Game,
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
				);
			}
			else
			{
				_enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// Sends enemyStates_destoyed to _enemyController_2enemyStates by the same
		/// log-then-MarshalAsync route used for the first target. As with every unsuffixed method,
		/// the caller cannot tell when delivery happens.
		/// </summary>
		public void enemyController_2enemyStates_enemyStates_destoyed()
		{
			Log.Info($"Sending event enemyController_2enemyStates enemyStates_destoyed");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
			);
		}
	} // class
} // namespace
