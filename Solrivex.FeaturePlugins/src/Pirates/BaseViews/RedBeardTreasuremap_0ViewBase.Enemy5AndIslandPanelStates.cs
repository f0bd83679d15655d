/*
 * Forwards named string events to several child state machines of the scene, with one public
 * method per target node and event. Each call wraps the event name in a new
 * Pulse.Events.ParamEvent<string> and passes it to SendEvent on the StateMachine of a node field,
 * such as _enemyController_5, _enemyController_5enemyStates, _enemyController_5shipGlowController,
 * _enemyController_6, _islandWinPanel or _enemyController_6enemyStates. Methods without the _Sync
 * suffix log the send and hand it to Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync
 * variants use Pulse.ContextMarshaller.Marshal instead, or, when marshal is false, call SendEvent
 * directly on the calling thread without logging. Each method name is the target prefix followed
 * by the event string, but only the string literal reaches the state machine.
 */
using Solrivex.Features;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_0ViewBase : Pulse.Scene.Node
	{
		#region enemyController_5
		/// <summary>
		/// Sends enemyController_getDamage to _enemyController_5. The lambda captures this, so
		/// _enemyController_5 is read when the marshaller runs the lambda, not when this method is
		/// called; if the field is reassigned in between, the new node receives the event.
		/// </summary>
		public void enemyController_5_enemyController_getDamage() {
			Log.Info("Sending event enemyController_5 enemyController_getDamage");
			// The method returns void and does not keep what MarshalAsync returns. Callers
			// therefore get no value telling them when SendEvent ran or what it did.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
		}

		/// <summary>
		/// With the default marshal = true, the send is logged and goes through Marshal with Game.
		/// With marshal = false, both the log and the marshaller are skipped. For example,
		/// enemyController_5_enemyController_getDamage_Sync(false) calls SendEvent at once on
		/// whatever thread made the call.
		/// </summary>
		public void enemyController_5_enemyController_getDamage_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5 enemyController_getDamage");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
			} else {
				// This branch has no Log.Info, so direct sends leave no log line. If
				// _enemyController_5 or its StateMachine is null, the NullReferenceException is
				// thrown straight to the caller here.
				_enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));
			}
		}

		/// <summary>
		/// Targets the same _enemyController_5 machine as the getDamage pair and differs only in
		/// the literal enemyController_idle. Whether that event is accepted in the machine's
		/// current state is decided by the machine, not by this method.
		/// </summary>
		public void enemyController_5_enemyController_idle() {
			Log.Info("Sending event enemyController_5 enemyController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
		}

		/// <summary>
		/// Follows the same pattern as the getDamage _Sync method: a logged Marshal send by
		/// default, or an unlogged direct SendEvent when marshal is false.
		/// </summary>
		public void enemyController_5_enemyController_idle_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5 enemyController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
			} else {
				_enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"));
			}
		}

		#endregion
		#region enemyController_5enemyStates
		/// <summary>
		/// Targets _enemyController_5enemyStates, a separate field from _enemyController_5, so
		/// events sent here go only to that node's machine. In this region the literals follow
		/// enemyStates_&lt;n&gt;_damage_&lt;m&gt; or enemyStates_&lt;n&gt;_hide with n and m from 0
		/// to 2. For example, this method sends the literal enemyStates_2_damage_0.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
		}

		/// <summary>
		/// The event string appears three times in this method and once in its async partner. A
		/// renamed event needs every copy changed, or the log text will disagree with what is
		/// actually sent.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
			} else {
				// The direct path reads the field on the caller's thread with no marshalling, so
				// the caller must already be in a context where touching this node's StateMachine
				// is allowed.
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}

		/// <summary>
		/// Differs from the damage_0 method only in the last digit of the literal. SendEvent
		/// receives the whole string, so enemyStates_2_damage_1 and enemyStates_2_damage_0 are
		/// separate events as far as this code is concerned.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
		}

		/// <summary>
		/// This is the _Sync form of enemyStates_2_damage_1; marshal chooses between the logged
		/// Marshal send and the unlogged direct call.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}

		/// <summary>
		/// Sends enemyStates_2_damage_2 through MarshalAsync; apart from the digit, it is identical
		/// to the two methods above.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_2() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
		}

		/// <summary>
		/// With marshal left at true, this logs and marshals. Passing false sends
		/// enemyStates_2_damage_2 directly with no log entry.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_2_hide, which closes the group of enemyStates_2 events sent to
		/// _enemyController_5enemyStates.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_2_hide. When marshal is false, the only work done is the
		/// SendEvent call.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// Starts the enemyStates_1 group on the same _enemyController_5enemyStates machine. Only
		/// the index in the literal separates it from the enemyStates_2 events, so a typo in that
		/// digit addresses a different event without any compile-time error.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
		}

		/// <summary>
		/// Sends enemyStates_1_damage_0 either through Marshal with Game and a log line, or
		/// directly when marshal is false.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_damage_1 through MarshalAsync.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_1() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_1_damage_1; marshal = false skips both Log.Info and the
		/// marshaller.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_damage_2 through MarshalAsync with Game.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_2() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_1_damage_2, with the same branch on marshal as the other
		/// _Sync methods.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_hide to _enemyController_5enemyStates through MarshalAsync.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_hide() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_1_hide. The marshalled branch logs first and then
		/// marshals; the direct branch only sends.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_1_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// The literal is enemyStates_destoyed exactly as written. The receiving state machine
		/// matches this exact string, so the method name, the log text and both send paths must
		/// keep the same spelling.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_destoyed. Passing marshal = false delivers it immediately
		/// on the caller's thread.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));
			}
		}

		/// <summary>
		/// enemyStates_base has no index in its literal, unlike the numbered events, but it goes to
		/// the same _enemyController_5enemyStates machine through MarshalAsync.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_base() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_base");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_base, using the same default of marshal = true.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_base_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_base");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"));
			}
		}

		/// <summary>
		/// Starts the enemyStates_0 group. Like groups 1 and 2, it has damage_0, damage_1, damage_2
		/// and hide variants, all sent to _enemyController_5enemyStates.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_0() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
		}

		/// <summary>
		/// Sends enemyStates_0_damage_0 through Marshal with Game when marshal is true, otherwise
		/// directly.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"));
			}
		}

		/// <summary>
		/// Sends enemyStates_0_damage_1 through MarshalAsync.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_1() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_0_damage_1.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"));
			}
		}

		/// <summary>
		/// Sends enemyStates_0_damage_2 through MarshalAsync.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_2() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_0_damage_2; only the marshalled branch writes a log line.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_0_hide, the last event of this region, through MarshalAsync.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_hide() {
			Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_0_hide.
		/// </summary>
		public void enemyController_5enemyStates_enemyStates_0_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"));
			}
		}

		#endregion
		#region enemyController_5shipGlowController
		/// <summary>
		/// Targets _enemyController_5shipGlowController, a third node tied to the enemyController_5
		/// prefix. Its literals begin with shipGlowController_, and this method sends
		/// shipGlowController_hide_anim.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim() {
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
		}

		/// <summary>
		/// The _Sync form of shipGlowController_hide_anim; it follows the same logged-marshal or
		/// direct-send choice.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// shipGlowController_show_anim and shipGlowController_show, sent by the next pair, are
		/// different literals. Calling one does not send the other.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_anim() {
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
		}

		/// <summary>
		/// The _Sync form of shipGlowController_show_anim.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

		/// <summary>
		/// Sends shipGlowController_show through MarshalAsync with Game.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show() {
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
		}

		/// <summary>
		/// The _Sync form of shipGlowController_show.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));
			}
		}

		/// <summary>
		/// Sends shipGlowController_empty, the fourth event this file sends to the glow controller.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_empty() {
			Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
		}

		/// <summary>
		/// The _Sync form of shipGlowController_empty. With marshal = false, a null field throws to
		/// the caller here.
		/// </summary>
		public void enemyController_5shipGlowController_shipGlowController_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));
			}
		}

		#endregion
		#region enemyController_6
		/// <summary>
		/// Switches to _enemyController_6 and sends enemyController_shot_front through
		/// MarshalAsync.
		/// </summary>
		public void enemyController_6_enemyController_shot_front() {
			Log.Info("Sending event enemyController_6 enemyController_shot_front");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
		}

		/// <summary>
		/// The _Sync form of enemyController_shot_front, with the same marshal branch as the other
		/// _Sync methods.
		/// </summary>
		public void enemyController_6_enemyController_shot_front_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6 enemyController_shot_front");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
			} else {
				_enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));
			}
		}

		/// <summary>
		/// Sends the same enemyController_getDamage literal as the enemyController_5 methods. The
		/// field named in the lambda, not the string, decides that _enemyController_6 receives it.
		/// </summary>
		public void enemyController_6_enemyController_getDamage() {
			Log.Info("Sending event enemyController_6 enemyController_getDamage");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
		}

		/// <summary>
		/// The _Sync form of getDamage for _enemyController_6. For example, calling it with no
		/// argument logs and marshals, while passing false sends directly.
		/// </summary>
		public void enemyController_6_enemyController_getDamage_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6 enemyController_getDamage");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
			} else {
				_enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));
			}
		}

		/// <summary>
		/// Sends enemyController_idle to _enemyController_6. This is separate from the idle event
		/// sent to _enemyController_5, even though the literal is the same.
		/// </summary>
		public void enemyController_6_enemyController_idle() {
			Log.Info("Sending event enemyController_6 enemyController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
		}

		/// <summary>
		/// The _Sync form of idle for _enemyController_6.
		/// </summary>
		public void enemyController_6_enemyController_idle_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6 enemyController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
			} else {
				_enemyController_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"));
			}
		}

		#endregion
		#region islandWinPanel
		/// <summary>
		/// The method name and log use islandWinPanel, while the literal sent is islandPanel_hide.
		/// The log line shows both names, which helps match a log entry to the event the panel
		/// received.
		/// </summary>
		public void islandWinPanel_islandPanel_hide() {
			Log.Info("Sending event islandWinPanel islandPanel_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("islandPanel_hide")));
		}

		/// <summary>
		/// The _Sync form of islandPanel_hide for _islandWinPanel.
		/// </summary>
		public void islandWinPanel_islandPanel_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event islandWinPanel islandPanel_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("islandPanel_hide")));
			} else {
				_islandWinPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("islandPanel_hide"));
			}
		}

		/// <summary>
		/// Sends islandPanel_default to _islandWinPanel through MarshalAsync.
		/// </summary>
		public void islandWinPanel_islandPanel_default() {
			Log.Info("Sending event islandWinPanel islandPanel_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("islandPanel_default")));
		}

		/// <summary>
		/// The _Sync form of islandPanel_default, with the same marshal default of true.
		/// </summary>
		public void islandWinPanel_islandPanel_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event islandWinPanel islandPanel_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("islandPanel_default")));
			} else {
				_islandWinPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("islandPanel_default"));
			}
		}

		#endregion
		#region enemyController_6enemyStates
		/// <summary>
		/// Targets _enemyController_6enemyStates, whose literals use index 3, for example
		/// enemyStates_3_damage_2. This keeps it apart from _enemyController_5enemyStates, which
		/// uses indexes 0 to 2.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_2() {
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_2")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_3_damage_2.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_2")));
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_3_damage_1 through MarshalAsync.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_1() {
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_1")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_3_damage_1.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_1")));
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_1"));
			}
		}

		/// <summary>
		/// Sends enemyStates_3_damage_0 through MarshalAsync.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_0() {
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_0")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_3_damage_0.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_0")));
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_damage_0"));
			}
		}

		/// <summary>
		/// Sends enemyStates_3_hide to _enemyController_6enemyStates through MarshalAsync.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_hide() {
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_hide")));
		}

		/// <summary>
		/// The _Sync form of enemyStates_3_hide.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_hide")));
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_hide"));
			}
		}

		/// <summary>
		/// Sends enemyStates_3_default to _enemyController_6enemyStates through MarshalAsync with
		/// Game. As with the other async methods, it returns before any result of the send is
		/// visible to the caller.
		/// </summary>
		public void enemyController_6enemyStates_enemyStates_3_default() {
			Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_3_default")));
		}

		#endregion
	}
}
