/*
 * Forwards named string events to the state machines held by six fields of this view:
 * `_enemyController_5`, `_enemyController_5enemyStates`, `_enemyController_5shipGlowController`,
 * `_enemyController_6`, `_islandWinPanel` and `_enemyController_6enemyStates`. Most events come as
 * a pair of methods. The parameterless method wraps the send in a lambda and hands it, with
 * `Game`, to `ContextMarshaller.MarshalAsync`. The `_Sync` method hands it to
 * `ContextMarshaller.Marshal` by default, or with `marshal` set to false calls `SendEvent`
 * straight away. No state is kept here beyond those fields, and the lambdas read them when they
 * are invoked, not when the method is called.
 */
using System.Xml.Schema;
using Solrivex.Common;
using Solrivex.Shared;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_1ViewBase : Node
    {
        /// <summary>
        /// Sends `enemyController_idle` to `_enemyController_5`'s state machine. With the default
        /// `marshal = true` the send goes through `ContextMarshaller.Marshal` with `Game`. Passing
        /// false calls `SendEvent` immediately on the calling path and writes no log line.
        /// </summary>
        public void enemyController_5_enemyController_idle_Sync(bool marshal = true)
		{
			// The branch only chooses how the send is delivered. Both arms build a
			// `ParamEvent<string>` from the same literal, so the state machine receives the same
			// event string either way.
			if (marshal)
			{
				// The log entry is written before `Marshal` is even called, so it appears even if
				// the marshalled send later throws or is delayed.
				Log.Info("Sending event enemyController_5 enemyController_idle");
				// The lambda captures `this`, not the field's current value. `_enemyController_5`
				// is read only when `ContextMarshaller` invokes the delegate, so if the field is
				// replaced or cleared in between, the value at that moment is used.
				ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			}
			else
			{
				 // Direct call on the caller's path: any exception from `SendEvent` propagates to
				 // whoever called this method, instead of surfacing inside the marshaller.
				 _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}
		/// <summary>
		/// Fire-and-forget form. The method returns void after handing the lambda to
		/// `MarshalAsync`, so the caller gets nothing from it to learn when or whether
		/// `enemyStates_2_damage_0` was delivered.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0()
		{
			// The log text pairs the target name with the event string, as in
			// "enemyController_5enemyStates enemyStates_2_damage_0". It is identical to the text
			// in the `_Sync` variant, so the log alone does not show which path sent the event.
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0");
			// The `ParamEvent<string>` is constructed inside the lambda. Each delivery therefore
			// gets its own event object, created when the delegate runs rather than when this
			// method is called.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
		}

		/// <summary>
		/// `marshal` defaults to true, so callers that omit the argument get the marshalled path;
		/// only an explicit false bypasses `ContextMarshaller`.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0");
				// Uses `Marshal` where the parameterless sibling uses `MarshalAsync`. Apart from
				// the optional direct arm, that is the only difference between the two methods.
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{
				 // Same literal as the marshalled arm. Nothing ties the two copies together, so a
				 // rename must touch both, or the two paths will send different events.
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}

		/// <summary>
		/// Second of three `enemyStates_2_damage_N` senders (N = 0, 1, 2). The digit exists only
		/// inside the string literal, so these senders share no code and each must be edited on its
		/// own.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1");
			// Targets the same `_enemyController_5enemyStates` field as the other `enemyStates_2`
			// senders. All of these events feed one state machine.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
		}

		/// <summary>
		/// For example, `enemyController_5enemyStates_enemyStates_2_damage_1_Sync()` goes through
		/// `ContextMarshaller.Marshal`, while `..._Sync(false)` calls `SendEvent` at once and logs
		/// nothing.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{
				 // Unlogged direct send; the log therefore shows only marshalled sends of
				 // `enemyStates_2_damage_1`.
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}

		/// <summary>
		/// When callers on one thread invoke the damage senders in sequence, the delegates reach
		/// `MarshalAsync` in call order. When each delegate actually runs is decided by
		/// `ContextMarshaller`.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2");
			// Only the last character of the literal differs from the two preceding senders:
			// "enemyStates_2_damage_2" versus "_0" and "_1".
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
		}

		public void enemyController_5enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

		/// <summary>
		/// Sends `enemyStates_2_hide` to the same state machine as the damage events. The method
		/// checks nothing about the machine's current state; it only forwards the string.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
		}

		/// <summary>
		/// The default argument keeps existing parameterless calls on the marshalled path. Only a
		/// caller passing false takes on calling `SendEvent` directly.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// The `enemyStates_1` group mirrors `enemyStates_2` above: the same target field, the same
		/// three damage digits and a hide event, differing only in the number inside each literal.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
		}

		/// <summary>
		/// `_Sync` pair for `enemyStates_1_damage_0`. With `marshal` left at true it follows the
		/// same `Marshal` path as every other `_Sync` method in this class.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

		public void enemyController_5enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1");
			// The delegate passed to `MarshalAsync` is created anew on each call, so calling this
			// method twice queues two independent sends of `enemyStates_1_damage_1`.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
		}

		public void enemyController_5enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1");
				// Marshalled synchronous variant; the log line is emitted before the delegate is
				// handed to `Marshal`.
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

		public void enemyController_5enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2");
			// Third `enemyStates_1` damage sender. Its literal ends in "_2", and that suffix alone
			// distinguishes it from the other two.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
		}

		public void enemyController_5enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

		/// <summary>
		/// Hide event for the `enemyStates_1` group, sent to `_enemyController_5enemyStates` like
		/// the group's damage events.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
		}

		public void enemyController_5enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
			}
			else
			{
				 // Direct path: `_enemyController_5enemyStates` is read at this moment, on the
				 // caller's path, rather than when a marshalled delegate runs.
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// Sends the literal "enemyStates_destoyed" exactly as spelled. Changing the spelling here
		/// changes which string the state machine receives, and the `_Sync` copy below would have
		/// to change with it.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
		}

		public void enemyController_5enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
			}
			else
			{
				 // Same literal as the two marshalled sends of this event; the three copies must
				 // stay identical.
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}

		/// <summary>
		/// `enemyStates_base` is a separate event string from the numbered groups and goes to the
		/// same `_enemyController_5enemyStates` state machine.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_base");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
		}

		public void enemyController_5enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_base");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
			}
		}

		/// <summary>
		/// The `enemyStates_0` group repeats the damage_0..2 and hide pattern of groups 1 and 2 for
		/// the same target field.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
		}

		public void enemyController_5enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}

		public void enemyController_5enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1");
			// Asynchronous send of `enemyStates_0_damage_1`. As in the other parameterless
			// methods, the result of `MarshalAsync` is not kept.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
		}

		public void enemyController_5enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}

		public void enemyController_5enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
		}

		/// <summary>
		/// As with every `_Sync` method here, passing false gives up both the log line and the
		/// marshaller for this one call only; the next call decides again.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}

		/// <summary>
		/// Last event of the `enemyStates_0` group sent to `_enemyController_5enemyStates`.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
		}

		public void enemyController_5enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
			}
			else
			{
				 _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		/// <summary>
		/// The target switches to `_enemyController_5shipGlowController`, a separate field from the
		/// `enemyStates` one. Glow events and enemy-state events therefore go to different state
		/// machines, and this code imposes no order between them.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}

		/// <summary>
		/// The log prefix changes to "enemyController_5shipGlowController", so glow sends can be
		/// told apart from `enemyStates` sends in the log.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{
				 _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// "shipGlowController_show_anim" and "shipGlowController_show" below are distinct strings.
		/// This class sends whichever one is called and does not relate them to each other.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}

		public void enemyController_5shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
				 _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

		/// <summary>
		/// Non-animated show counterpart. It is sent through the same field and marshaller as
		/// `show_anim`, with only the literal differing.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}

		public void enemyController_5shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
				 _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}

		/// <summary>
		/// Sends `shipGlowController_empty`. The name is only a string here; this method does no
		/// clearing of its own.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}

		public void enemyController_5shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
				 _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

		/// <summary>
		/// From here the methods address the second controller. `_enemyController_6` receives
		/// controller-level events (`shot_front`, `getDamage`, `idle`), while its `enemyStates`
		/// events go to `_enemyController_6enemyStates` further down.
		/// </summary>
		public void enemyController_6_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_6 enemyController_shot_front");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
		}

		public void enemyController_6_enemyController_shot_front_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6 enemyController_shot_front");
				ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
				 _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}

		/// <summary>
		/// Each call forwards exactly one `enemyController_getDamage` event. The method carries no
		/// amount or count, so repeated damage means repeated calls.
		/// </summary>
		public void enemyController_6_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_6 enemyController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
		}

		public void enemyController_6_enemyController_getDamage_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6 enemyController_getDamage");
				ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{
				 _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}

		/// <summary>
		/// This is the same `enemyController_idle` string that the first method sends to
		/// `_enemyController_5`. The target field, not the string, decides which controller's state
		/// machine receives it.
		/// </summary>
		public void enemyController_6_enemyController_idle()
		{
			Log.Info("Sending event enemyController_6 enemyController_idle");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
		}

		public void enemyController_6_enemyController_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6 enemyController_idle");
				ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
			}
			else
			{
				 // Direct send to `_enemyController_6`. If the field is null at this point, the
				 // exception is raised here on the caller's path.
				 _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// The field is `_islandWinPanel` while the events use the `islandPanel_` prefix; the log
		/// shows both, as in "islandWinPanel islandPanel_hide".
		/// </summary>
		public void islandWinPanel_islandPanel_hide()
		{
			Log.Info("Sending event islandWinPanel islandPanel_hide");
			ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide")));
		}

		public void islandWinPanel_islandPanel_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event islandWinPanel islandPanel_hide");
				ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide")));
			}
			else
			{
				 _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide"));
			}
		}

		/// <summary>
		/// `islandPanel_default` is the panel's only other event in this class, and it is sent the
		/// same two ways as `islandPanel_hide`.
		/// </summary>
		public void islandWinPanel_islandPanel_default()
		{
			Log.Info("Sending event islandWinPanel islandPanel_default");
			ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default")));
		}

		public void islandWinPanel_islandPanel_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event islandWinPanel islandPanel_default");
				ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default")));
			}
			else
			{
				 _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default"));
			}
		}

		/// <summary>
		/// The `enemyStates_3` damage senders are declared from 2 down to 0, the reverse of the
		/// `enemyController_5` groups. Declaration order has no effect on behaviour.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_2()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2")));
		}

		public void enemyController_6enemyStates_enemyStates_3_damage_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2")));
			}
			else
			{
				 _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2"));
			}
		}

		/// <summary>
		/// Goes to `_enemyController_6enemyStates`, not `_enemyController_5enemyStates`. Sends to
		/// one field never reach the other field's state machine.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_1()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1")));
		}

		public void enemyController_6enemyStates_enemyStates_3_damage_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1")));
			}
			else
			{
				 _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1"));
			}
		}

		/// <summary>
		/// Lowest-numbered `enemyStates_3` damage event; its literal differs from the two above
		/// only in the final digit.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_0()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0")));
		}

		public void enemyController_6enemyStates_enemyStates_3_damage_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0")));
			}
			else
			{
				 _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0"));
			}
		}

		/// <summary>
		/// Hide event for the `enemyStates_3` group, sent to the same state machine as that group's
		/// damage events.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide")));
		}

		public void enemyController_6enemyStates_enemyStates_3_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide")));
			}
			else
			{
				 _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide"));
			}
		}

		/// <summary>
		/// `enemyStates_3` has a "default" event where the `enemyController_5` groups have a
		/// separate "base" event. The string sent is exactly the one in the literal.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_default()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")));
		}

		public void enemyController_6enemyStates_enemyStates_3_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")));
			}
			else
			{
				 _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default"));
			}
		}

		/// <summary>
		/// The single `enemyStates_4` event in this class. It goes to the same
		/// `_enemyController_6enemyStates` state machine as the `enemyStates_3` events.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_4_hide()
		{
			Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")));
		}

		public void enemyController_6enemyStates_enemyStates_4_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")));
			}
			else
			{
				 // Unmarshalled, unlogged send of `enemyStates_4_hide`, made immediately on the
				 // caller's path.
				 _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide"));
			}
		}
    }
}
