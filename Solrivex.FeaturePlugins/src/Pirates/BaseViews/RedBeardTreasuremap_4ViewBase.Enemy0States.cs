/*
 * Forwards named string events from public methods to the state machines of five child nodes held
 * in fields of this view: two enemy controllers, the states node under each, and a glow controller
 * under the first. Most events come as a pair: a plain method that logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game, and a _Sync method whose marshal flag chooses between
 * ContextMarshaller.Marshal and calling SendEvent directly. Nothing is stored here beyond those
 * fields; each call builds a fresh ParamEvent<string> holding the event name, and the receiving
 * state machine decides what that name does.
 */
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_4ViewBase : Node
	{
		/// <summary>
		/// Sends "enemyController_shot_back" to the first enemy controller. The default marshal =
		/// true takes the logged, marshalled path, so a bare call and a call with true behave the
		/// same way.
		/// </summary>
		public void enemyController_0_enemyController_shot_back_Sync(bool marshal = true)
		{
			// The flag picks the route for the same event. True passes the send through
			// ContextMarshaller with Game; false calls SendEvent on the caller's own thread and
			// skips the log line.
			if(marshal)
			{
				// Logging happens only on the marshalled path. The message gives the target node
				// and the event name separated by a space, so the log can be matched to the method
				// that sent it.
				Log.Info("Sending event enemyController_0 enemyController_shot_back");
				// The lambda reads _enemyController_0 through the captured this when the
				// marshaller runs it, not when this method is called. If the field is reassigned
				// or set to null in between, the newer value is used, and a null fails inside the
				// marshalled call instead of here.
				ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{
				// The direct path reads the field right away, so a null _enemyController_0 throws
				// a NullReferenceException to the caller. The event reaches the state machine
				// before this method returns.
				_enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_back"));
			}
		}
		/// <summary>
		/// The plain method has no flag and always takes the logged MarshalAsync route. It returns
		/// without handing anything back to the caller, so the caller cannot tell from here when or
		/// whether the event was handled.
		/// </summary>
		public void enemyController_0_enemyController_hide()
		{
			Log.Info("Sending event enemyController_0 enemyController_hide");
			// Uses MarshalAsync where the _Sync variant uses Marshal; apart from that choice, both
			// build the same ParamEvent<string> with the same name for the same controller.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_hide")));
		}
		/// <summary>
		/// Same three-way shape as the other _Sync methods: the flag defaults to true, and only the
		/// true branch writes the log line.
		/// </summary>
		public void enemyController_0_enemyController_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0 enemyController_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_hide")));
			}
			else
			{
				_enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_hide"));
			}
		}
		/// <summary>
		/// The event name is passed as written and is matched against the names the target state
		/// machine knows, so renaming the string here without changing the machine changes which
		/// transition, if any, fires.
		/// </summary>
		public void enemyController_0_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_0 enemyController_shot_front");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_front")));
		}
		public void enemyController_0_enemyController_shot_front_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0 enemyController_shot_front");
				ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
				_enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_front"));
			}
		}
		/// <summary>
		/// "enemyController_getDamage" goes only to the first controller. The second controller
		/// gets the same string from its own method further down, because the target is chosen by
		/// the field and not by the event name.
		/// </summary>
		public void enemyController_0_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_0 enemyController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_getDamage")));
		}
		public void enemyController_0_enemyController_getDamage_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0 enemyController_getDamage");
				ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{
				_enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_getDamage"));
			}
		}
		/// <summary>
		/// Completes the set of events for _enemyController_0 with the idle event. The controller
		/// takes these five names: shot_back, hide, shot_front, getDamage and idle.
		/// </summary>
		public void enemyController_0_enemyController_idle()
		{
			Log.Info("Sending event enemyController_0 enemyController_idle");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_idle")));
		}
		public void enemyController_0_enemyController_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0 enemyController_idle");
				ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_idle")));
			}
			else
			{
				_enemyController_0.StateMachine.SendEvent (new ParamEvent<string>("enemyController_idle"));
			}
		}
		/// <summary>
		/// From here the target moves to _enemyController_0enemyStates, a separate node with its
		/// own state machine. Events sent to it do not pass through _enemyController_0's machine in
		/// this code.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_1()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1");
			// The states-node names carry two indexes, as in enemyStates_1_damage_1. Each
			// combination is a separate literal string with its own method, and nothing here
			// builds the name from numbers.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_1")));
		}
		/// <summary>
		/// Calling with false sends "enemyStates_1_damage_1" at once on the caller's thread, with
		/// no log entry and no ContextMarshaller involved.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_1")));
			}
			else
			{
				// As on every direct path, a null _enemyController_0enemyStates throws here, in
				// the caller's call stack.
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}
		/// <summary>
		/// Method order follows no numeric sequence (1_damage_1, then 1_damage_0, then 1_damage_2),
		/// so searching by event name is more reliable than relying on position.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_0()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_0")));
		}
		public void enemyController_0enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_0")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}
		/// <summary>
		/// Completes the three damage events for group 1 on the first states node. Group 1 also has
		/// a hide event, which follows.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_damage_2()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_2")));
		}
		public void enemyController_0enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_2")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}
		/// <summary>
		/// The hide events are per group (enemyStates_0_hide, enemyStates_1_hide,
		/// enemyStates_2_hide) and are distinct from the controller-level "enemyController_hide"
		/// sent to _enemyController_0.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_1_hide()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_hide")));
		}
		public void enemyController_0enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_hide")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_1_hide"));
			}
		}
		/// <summary>
		/// Group 2 events for the first states node. The same strings are also sent to
		/// _enemyController_1enemyStates by methods later in this file, and each method reaches
		/// only its own node.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_0")));
		}
		public void enemyController_0enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}
		public void enemyController_0enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_0enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}
		/// <summary>
		/// A _Sync call with marshal = true logs and calls Marshal, so its log line cannot be told
		/// apart from the plain method's line for the same event.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_2")));
		}
		public void enemyController_0enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_2")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}
		public void enemyController_0enemyStates_enemyStates_2_hide()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_hide")));
		}
		public void enemyController_0enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_hide")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_hide"));
			}
		}
		/// <summary>
		/// "enemyStates_destoyed" is matched as written by the receiving state machine; the method
		/// name repeats the same spelling, so callers and the string stay aligned.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_destoyed()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed");
			// Unlike the numbered events, this name and "enemyStates_base" carry no group index
			// and are sent to the first states node as single events.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_destoyed")));
		}
		public void enemyController_0enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_destoyed")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_destoyed"));
			}
		}
		/// <summary>
		/// Sends "enemyStates_base" to the first states node. What state that produces depends on
		/// the machine's own definition and is not decided here.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_base()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_base");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_base")));
		}
		public void enemyController_0enemyStates_enemyStates_base_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_base");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_base")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_base"));
			}
		}
		/// <summary>
		/// Group 0 events start here. With groups 1 and 2 above, the first states node receives
		/// damage_0 to damage_2 plus hide for each of groups 0, 1 and 2, along with destoyed and
		/// base.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_damage_2()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_2")));
		}
		public void enemyController_0enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_2")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}
		public void enemyController_0enemyStates_enemyStates_0_damage_0()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_0")));
		}
		public void enemyController_0enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_0")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}
		public void enemyController_0enemyStates_enemyStates_0_damage_1()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_1")));
		}
		public void enemyController_0enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_1")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}
		/// <summary>
		/// Group 0 hide, the last event for _enemyController_0enemyStates in this file.
		/// </summary>
		public void enemyController_0enemyStates_enemyStates_0_hide()
		{
			Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_hide")));
		}
		public void enemyController_0enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_hide")));
			}
			else
			{
				_enemyController_0enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_0_hide"));
			}
		}
		/// <summary>
		/// Target moves to _enemyController_0shipGlowController. Its four event names carry the
		/// prefix "shipGlowController_" instead of the enemy prefixes.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_hide_anim()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_hide_anim")));
		}
		public void enemyController_0shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else
			{
				_enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}
		/// <summary>
		/// "shipGlowController_show_anim" and "shipGlowController_show" are separate strings and
		/// separate methods; sending one does not send the other.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_show_anim()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_show_anim")));
		}
		public void enemyController_0shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else
			{
				_enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}
		/// <summary>
		/// Every glow method reads _enemyController_0shipGlowController. No method in this file
		/// sends glow events to a node under _enemyController_1.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_show()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_show")));
		}
		public void enemyController_0shipGlowController_shipGlowController_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_show")));
			}
			else
			{
				_enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_show"));
			}
		}
		/// <summary>
		/// Sends "shipGlowController_empty". As with the other events, whatever it does is decided
		/// by the glow node's state machine.
		/// </summary>
		public void enemyController_0shipGlowController_shipGlowController_empty()
		{
			Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_empty")));
		}
		public void enemyController_0shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_empty")));
			}
			else
			{
				_enemyController_0shipGlowController.StateMachine.SendEvent (new ParamEvent<string>("shipGlowController_empty"));
			}
		}
		/// <summary>
		/// The second controller's events start here. The five names match the first controller's,
		/// but the lambda reads _enemyController_1, so the two controllers' machines are driven
		/// independently.
		/// </summary>
		public void enemyController_1_enemyController_shot_back()
		{
			Log.Info("Sending event enemyController_1 enemyController_shot_back");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_back")));
		}
		/// <summary>
		/// A caller that already runs where the state machine may be touched can pass false to send
		/// the event directly and skip both the marshaller and the log.
		/// </summary>
		public void enemyController_1_enemyController_shot_back_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1 enemyController_shot_back");
				ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_back")));
			}
			else
			{
				_enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_back"));
			}
		}
		/// <summary>
		/// Hiding this controller does not send any event to the states node or glow node; each
		/// node only gets what its own methods send.
		/// </summary>
		public void enemyController_1_enemyController_hide()
		{
			Log.Info("Sending event enemyController_1 enemyController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_hide")));
		}
		public void enemyController_1_enemyController_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1 enemyController_hide");
				ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_hide")));
			}
			else
			{
				_enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_hide"));
			}
		}
		public void enemyController_1_enemyController_shot_front()
		{
			Log.Info("Sending event enemyController_1 enemyController_shot_front");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_front")));
		}
		public void enemyController_1_enemyController_shot_front_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1 enemyController_shot_front");
				ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_front")));
			}
			else
			{
				_enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_shot_front"));
			}
		}
		/// <summary>
		/// Damage to the second controller goes only to its own state machine. This method sends
		/// nothing to _enemyController_1enemyStates.
		/// </summary>
		public void enemyController_1_enemyController_getDamage()
		{
			Log.Info("Sending event enemyController_1 enemyController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_getDamage")));
		}
		public void enemyController_1_enemyController_getDamage_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1 enemyController_getDamage");
				ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_getDamage")));
			}
			else
			{
				_enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_getDamage"));
			}
		}
		/// <summary>
		/// Idle event for the second controller, which closes its set of five controller-level
		/// events.
		/// </summary>
		public void enemyController_1_enemyController_idle()
		{
			Log.Info("Sending event enemyController_1 enemyController_idle");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_idle")));
		}
		public void enemyController_1_enemyController_idle_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1 enemyController_idle");
				ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_idle")));
			}
			else
			{
				_enemyController_1.StateMachine.SendEvent (new ParamEvent<string>("enemyController_idle"));
			}
		}
		/// <summary>
		/// Target moves to _enemyController_1enemyStates. The event strings match the group 2
		/// strings sent to the first states node, but they reach a different machine.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_0()
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0");
			// Same MarshalAsync route as the plain methods above, reading
			// _enemyController_1enemyStates inside the lambda when the marshaller runs it.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_0")));
		}
		public void enemyController_1enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0");
				ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_0")));
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}
		/// <summary>
		/// Sends "enemyStates_2_damage_1" to the second states node. A _Sync call with false would
		/// send it directly on the caller's thread.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_1()
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_1")));
		}
		public void enemyController_1enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1");
				ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_1")));
			}
			else
			{
				_enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}
		/// <summary>
		/// Plain form of "enemyStates_2_damage_2" for the second states node. It logs first and
		/// then hands the send to MarshalAsync with Game.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_2()
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2");
			// The event object is created inside the lambda, so a new ParamEvent<string> is built
			// each time the marshaller runs it, not when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent (new ParamEvent<string>("enemyStates_2_damage_2")));
		}
	}
}
