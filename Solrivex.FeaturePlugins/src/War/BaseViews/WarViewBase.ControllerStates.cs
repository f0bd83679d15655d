/*
 * Forwards named string events to the state machines of the view's child controllers, with one
 * public method per controller and event. Each event has a fire-and-forget form and a _Sync form.
 * The fire-and-forget form logs and then passes a delegate to
 * Pulse.ContextMarshaller.MarshalAsync, with Game as the target context. The _Sync form takes a
 * marshal flag that chooses between Pulse.ContextMarshaller.Marshal and a direct SendEvent on the
 * calling thread. The controller fields, such as _tooltips and _dealBtn, come from the rest of the
 * partial class and must be non-null when the send actually runs. Nothing here holds state of its
 * own, so every visible effect comes from the receiving state machine.
 */
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;

#region Using Statements

using MetroLog;
using Pulse.Events;
using Solrivex.BaseViews;

#endregion
namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Node
    {
        #region Methods to Send Events: tooltips

		/// <summary>
		/// Method names follow the pattern field name, underscore, event string. Here tooltips plus
		/// tooltips_grandPrize gives tooltips_tooltips_grandPrize, while only tooltips_grandPrize
		/// is sent. Renaming an event on the state machine side means changing the string literals,
		/// not just the method name.
		/// </summary>
		public void tooltips_tooltips_grandPrize()
		{
			// Logging happens before marshalling, so this line records the request, not the moment
			// the state machine actually receives the event.
			Log.Info("Sending event tooltips tooltips_grandPrize");
			// Game is evaluated immediately as an argument, but _tooltips is read inside the
			// lambda. The controller that receives the event is therefore whichever one the field
			// holds when the delegate runs. If the field is null at that point, the
			// NullReferenceException is raised inside the delegate, not in this method.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize")));
		}

		/// <summary>
		/// The caller picks the delivery path. Calling with no argument takes the default marshal =
		/// true and routes through ContextMarshaller.Marshal rather than MarshalAsync.
		/// </summary>
		public void tooltips_tooltips_grandPrize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_grandPrize");
				// Same delegate as the fire-and-forget form, so the field is again read only when
				// the marshaller invokes it.
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize")));
			}
			else
			{
				// This branch writes no log line and calls SendEvent on the caller's own thread. A
				// null _tooltips throws straight back to the caller here.
				_tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize"));
			}
		}

		/// <summary>
		/// Same shape as the grandPrize pair, differing only in the literal tooltips_getStarted.
		/// The log text and the sent string are separate literals, so they have to be kept in step
		/// by hand.
		/// </summary>
		public void tooltips_tooltips_getStarted()
		{
			Log.Info("Sending event tooltips tooltips_getStarted");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_getStarted")));
		}

		/// <summary>
		/// Example: tooltips_tooltips_getStarted_Sync(false) sends tooltips_getStarted at once with
		/// no log entry. tooltips_tooltips_getStarted_Sync() logs first and hands the send to
		/// Marshal.
		/// </summary>
		public void tooltips_tooltips_getStarted_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_getStarted");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_getStarted")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_getStarted"));
			}
		}

		/// <summary>
		/// tooltips_default is one of several *_default events in this file, one per controller.
		/// Which state it leads to is decided by the receiving state machine, not here.
		/// </summary>
		public void tooltips_tooltips_default()
		{
			Log.Info("Sending event tooltips tooltips_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default")));
		}

		/// <summary>
		/// Only the target string differs from the other tooltips _Sync methods; the branch logic
		/// is identical.
		/// </summary>
		public void tooltips_tooltips_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default"));
			}
		}

        #endregion
        #region Methods to Send Events: poController

		/// <summary>
		/// poController accepts the events poController_big, poController_small and
		/// poController_default. Each call builds a fresh ParamEvent&lt;string&gt;, so repeated
		/// sends never share an event object.
		/// </summary>
		public void poController_poController_big()
		{
			Log.Info("Sending event poController poController_big");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _poController.StateMachine.SendEvent(new ParamEvent<string>("poController_big")));
		}

		/// <summary>
		/// With marshal left at true, the big event goes through Marshal on Game, after the log
		/// line.
		/// </summary>
		public void poController_poController_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poController poController_big");
				Pulse.ContextMarshaller.Marshal(Game, () => _poController.StateMachine.SendEvent(new ParamEvent<string>("poController_big")));
			}
			else
			{
				_poController.StateMachine.SendEvent(new ParamEvent<string>("poController_big"));
			}
		}

		/// <summary>
		/// The small event's delegate reads _poController only when it is invoked, just like the
		/// big one.
		/// </summary>
		public void poController_poController_small()
		{
			Log.Info("Sending event poController poController_small");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _poController.StateMachine.SendEvent(new ParamEvent<string>("poController_small")));
		}

		/// <summary>
		/// Passing false bypasses the marshaller and the log, delivering poController_small
		/// directly on the current thread.
		/// </summary>
		public void poController_poController_small_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poController poController_small");
				Pulse.ContextMarshaller.Marshal(Game, () => _poController.StateMachine.SendEvent(new ParamEvent<string>("poController_small")));
			}
			else
			{
				_poController.StateMachine.SendEvent(new ParamEvent<string>("poController_small"));
			}
		}

		/// <summary>
		/// Sends poController_default; the reset behaviour, if any, belongs to the state machine.
		/// </summary>
		public void poController_poController_default()
		{
			Log.Info("Sending event poController poController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _poController.StateMachine.SendEvent(new ParamEvent<string>("poController_default")));
		}

		/// <summary>
		/// The same flag rule applies: true logs and marshals, false sends immediately.
		/// </summary>
		public void poController_poController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poController poController_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _poController.StateMachine.SendEvent(new ParamEvent<string>("poController_default")));
			}
			else
			{
				_poController.StateMachine.SendEvent(new ParamEvent<string>("poController_default"));
			}
		}

        #endregion
        #region Methods to Send Events: boosterController

		/// <summary>
		/// This event string is prizeController_booster and has no boosterController_ prefix. The
		/// method name keeps that literal as it stands, and the event is delivered to
		/// _boosterController's state machine, not to any other controller.
		/// </summary>
		public void boosterController_prizeController_booster()
		{
			Log.Info("Sending event boosterController prizeController_booster");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
		}

		/// <summary>
		/// Both branches send the same prizeController_booster string; only the route and the
		/// presence of a log entry differ.
		/// </summary>
		public void boosterController_prizeController_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterController prizeController_booster");
				// The log line names boosterController as the target, although the event text
				// begins with prizeController.
				Pulse.ContextMarshaller.Marshal(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
			}
			else
			{
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster"));
			}
		}

		/// <summary>
		/// boosterController_default does carry the controller prefix, unlike the booster event
		/// above.
		/// </summary>
		public void boosterController_boosterController_default()
		{
			Log.Info("Sending event boosterController boosterController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_default")));
		}

		/// <summary>
		/// A null _boosterController surfaces inside the marshalled delegate when marshal is true,
		/// and directly in this method when it is false.
		/// </summary>
		public void boosterController_boosterController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterController boosterController_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_default")));
			}
			else
			{
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_default"));
			}
		}

        #endregion
        #region Methods to Send Events: dealBtn

		/// <summary>
		/// dealBtn events drop the controller prefix. The strings sent are just dis, up, sound_play
		/// and sound_stop, so each method name is the field name plus the bare event.
		/// </summary>
		public void dealBtn_dis()
		{
			Log.Info("Sending event dealBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Sends dis through Marshal by default, or directly when the caller passes false.
		/// </summary>
		public void dealBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dealBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_dealBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends up to _dealBtn through MarshalAsync, after logging.
		/// </summary>
		public void dealBtn_up()
		{
			Log.Info("Sending event dealBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Unlike dis and up in the fire-and-forget form, this form lets the caller avoid
		/// marshalling entirely.
		/// </summary>
		public void dealBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dealBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_dealBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// sound_play and sound_stop are independent events, and nothing here pairs them. A play
		/// sent through MarshalAsync and a stop sent unmarshalled are not ordered relative to each
		/// other by this code.
		/// </summary>
		public void dealBtn_sound_play()
		{
			Log.Info("Sending event dealBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		/// <summary>
		/// The sound_play string is shared with the fire-and-forget form above.
		/// </summary>
		public void dealBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dealBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_dealBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		/// <summary>
		/// sound_stop follows the same async path as sound_play, with its own log line.
		/// </summary>
		public void dealBtn_sound_stop()
		{
			Log.Info("Sending event dealBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		/// <summary>
		/// Calling sound_stop_Sync(false) right after sound_play_Sync(false) delivers both in call
		/// order on the same thread, since neither touches the marshaller.
		/// </summary>
		public void dealBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dealBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _dealBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_dealBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

        #endregion
        #region Methods to Send Events: enemyDeckCards

		/// <summary>
		/// The step events are declared in the order 0, 3, 2, 1 and then default. Declaration order
		/// has no effect; only the order in which callers send them, as delivered, decides the
		/// sequence the state machine sees.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_0()
		{
			Log.Info("Sending event enemyDeckCards enemyDeckCards_step_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_0")));
		}

		/// <summary>
		/// Example: enemyDeckCards_enemyDeckCards_step_0_Sync(false) sends enemyDeckCards_step_0 at
		/// once with no log entry.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyDeckCards enemyDeckCards_step_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_0")));
			}
			else
			{
				_enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_0"));
			}
		}

		/// <summary>
		/// step_3 targets the same _enemyDeckCards field as the other step events; only the literal
		/// changes.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_3()
		{
			Log.Info("Sending event enemyDeckCards enemyDeckCards_step_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_3")));
		}

		/// <summary>
		/// Default marshal = true logs step_3 and then hands the send to Marshal on Game.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyDeckCards enemyDeckCards_step_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_3")));
			}
			else
			{
				_enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_3"));
			}
		}

		/// <summary>
		/// Sends enemyDeckCards_step_2 asynchronously, with the field read when the delegate runs.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_2()
		{
			Log.Info("Sending event enemyDeckCards enemyDeckCards_step_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_2")));
		}

		/// <summary>
		/// The false branch is the only path here where an exception from SendEvent reaches this
		/// method's caller directly.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyDeckCards enemyDeckCards_step_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_2")));
			}
			else
			{
				_enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_2"));
			}
		}

		/// <summary>
		/// step_1 follows the same logging-then-MarshalAsync sequence as the other steps.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_1()
		{
			Log.Info("Sending event enemyDeckCards enemyDeckCards_step_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_1")));
		}

		/// <summary>
		/// Same three-way outcome as the other step _Sync methods, for enemyDeckCards_step_1.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_step_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyDeckCards enemyDeckCards_step_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_1")));
			}
			else
			{
				_enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_step_1"));
			}
		}

		/// <summary>
		/// enemyDeckCards_default is the one non-numbered event for this controller.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_default()
		{
			Log.Info("Sending event enemyDeckCards enemyDeckCards_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_default")));
		}

		/// <summary>
		/// Delivers enemyDeckCards_default by the route the marshal flag selects.
		/// </summary>
		public void enemyDeckCards_enemyDeckCards_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event enemyDeckCards enemyDeckCards_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_default")));
			}
			else
			{
				_enemyDeckCards.StateMachine.SendEvent(new ParamEvent<string>("enemyDeckCards_default"));
			}
		}

        #endregion
        #region Methods to Send Events: grandPrizeController

		/// <summary>
		/// grandPrizeController has two numbered booster events, booster_1 and booster_2, plus a
		/// default. The strings keep the grandPrizeController_ prefix.
		/// </summary>
		public void grandPrizeController_grandPrizeController_booster_1()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
		}

		/// <summary>
		/// Sends grandPrizeController_booster_1; the log text matches the string, so log entries
		/// can be searched by event name.
		/// </summary>
		public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
			}
		}

		/// <summary>
		/// booster_2 is sent the same way as booster_1; the two are separate events, and this code
		/// does not relate them.
		/// </summary>
		public void grandPrizeController_grandPrizeController_booster_2()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
		}

		/// <summary>
		/// When marshal is false, booster_2 goes straight to _grandPrizeController without a log
		/// entry.
		/// </summary>
		public void grandPrizeController_grandPrizeController_booster_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
			}
		}

		/// <summary>
		/// Sends grandPrizeController_default through MarshalAsync.
		/// </summary>
		public void grandPrizeController_grandPrizeController_default()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
		}

		/// <summary>
		/// The flag chooses between a logged, marshalled send and an unlogged direct one.
		/// </summary>
		public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeController grandPrizeController_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
			}
		}

        #endregion
        #region Methods to Send Events: explosionFXController

		/// <summary>
		/// explosionFXController takes three events: default, anim and empty. Each one gets its own
		/// log line and delegate.
		/// </summary>
		public void explosionFXController_explosionFXController_default()
		{
			Log.Info("Sending event explosionFXController explosionFXController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
		}

		/// <summary>
		/// Default marshal = true means an argument-free call logs and marshals
		/// explosionFXController_default.
		/// </summary>
		public void explosionFXController_explosionFXController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event explosionFXController explosionFXController_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
			}
			else
			{
				_explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
			}
		}

		/// <summary>
		/// The anim event is sent asynchronously; whether an animation plays is left to the state
		/// machine.
		/// </summary>
		public void explosionFXController_explosionFXController_anim()
		{
			Log.Info("Sending event explosionFXController explosionFXController_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
		}

		/// <summary>
		/// The false branch delivers explosionFXController_anim on the caller's thread with no log
		/// entry.
		/// </summary>
		public void explosionFXController_explosionFXController_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event explosionFXController explosionFXController_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
			}
			else
			{
				_explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
			}
		}

		/// <summary>
		/// The empty event is a distinct string, explosionFXController_empty, and not an absence of
		/// event.
		/// </summary>
		public void explosionFXController_explosionFXController_empty()
		{
			Log.Info("Sending event explosionFXController explosionFXController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
		}

		/// <summary>
		/// Same branching as the other explosionFX _Sync methods, with the empty literal.
		/// </summary>
		public void explosionFXController_explosionFXController_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event explosionFXController explosionFXController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
			}
			else
			{
				_explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
			}
		}

        #endregion
        #region Methods to Send Events: timerController

		/// <summary>
		/// timerController takes blink, hide and default, and every string carries the
		/// timerController_ prefix.
		/// </summary>
		public void timerController_timerController_blink()
		{
			Log.Info("Sending event timerController timerController_blink");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_blink")));
		}

		/// <summary>
		/// Sends timerController_blink through Marshal unless the caller passes false.
		/// </summary>
		public void timerController_timerController_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerController timerController_blink");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_blink")));
			}
			else
			{
				_timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_blink"));
			}
		}

		/// <summary>
		/// The hide event goes through MarshalAsync after the log line.
		/// </summary>
		public void timerController_timerController_hide()
		{
			Log.Info("Sending event timerController timerController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_hide")));
		}

		/// <summary>
		/// With false, timerController_hide reaches _timerController immediately and unlogged.
		/// </summary>
		public void timerController_timerController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerController timerController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_hide")));
			}
			else
			{
				_timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_hide"));
			}
		}

		/// <summary>
		/// Sends timerController_default asynchronously to _timerController.
		/// </summary>
		public void timerController_timerController_default()
		{
			Log.Info("Sending event timerController timerController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_default")));
		}

		/// <summary>
		/// Last timer _Sync method; it branches on the flag like the others.
		/// </summary>
		public void timerController_timerController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerController timerController_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_default")));
			}
			else
			{
				_timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_default"));
			}
		}

        #endregion
        #region Methods to Send Events: boardLblController

		/// <summary>
		/// boardLblController strings have no controller prefix. They pair Gold_ or White_ with 9,
		/// 8, J and 10, one event per pairing.
		/// </summary>
		public void boardLblController_Gold_9()
		{
			Log.Info("Sending event boardLblController Gold_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_9")));
		}

		/// <summary>
		/// Gold_9 by flag: true logs and marshals, false sends immediately.
		/// </summary>
		public void boardLblController_Gold_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController Gold_9");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_9")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_9"));
			}
		}

		/// <summary>
		/// White_9 is a separate event from Gold_9; sending one does nothing here to cancel the
		/// other.
		/// </summary>
		public void boardLblController_White_9()
		{
			Log.Info("Sending event boardLblController White_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_9")));
		}

		/// <summary>
		/// Same branching for White_9 as the Gold_9 _Sync method above.
		/// </summary>
		public void boardLblController_White_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController White_9");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_9")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_9"));
			}
		}

		/// <summary>
		/// Sends Gold_8 asynchronously after logging.
		/// </summary>
		public void boardLblController_Gold_8()
		{
			Log.Info("Sending event boardLblController Gold_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_8")));
		}

		/// <summary>
		/// Gold_8 through Marshal or directly, depending on the flag.
		/// </summary>
		public void boardLblController_Gold_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController Gold_8");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_8")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_8"));
			}
		}

		/// <summary>
		/// Sends White_8 to _boardLblController via MarshalAsync.
		/// </summary>
		public void boardLblController_White_8()
		{
			Log.Info("Sending event boardLblController White_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_8")));
		}

		/// <summary>
		/// The direct branch for White_8 skips the log line.
		/// </summary>
		public void boardLblController_White_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController White_8");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_8")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_8"));
			}
		}

		/// <summary>
		/// Gold_J uses a letter rather than a number, but it is handled exactly like the numbered
		/// labels.
		/// </summary>
		public void boardLblController_Gold_J()
		{
			Log.Info("Sending event boardLblController Gold_J");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_J")));
		}

		/// <summary>
		/// Gold_J by flag, with the same null behaviour as the other direct sends.
		/// </summary>
		public void boardLblController_Gold_J_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController Gold_J");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_J")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_J"));
			}
		}

		/// <summary>
		/// Sends White_J asynchronously.
		/// </summary>
		public void boardLblController_White_J()
		{
			Log.Info("Sending event boardLblController White_J");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_J")));
		}

		/// <summary>
		/// White_J through Marshal by default, or directly with false.
		/// </summary>
		public void boardLblController_White_J_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController White_J");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_J")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_J"));
			}
		}

		/// <summary>
		/// Gold_10 is sent through MarshalAsync after its log line.
		/// </summary>
		public void boardLblController_Gold_10()
		{
			Log.Info("Sending event boardLblController Gold_10");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_10")));
		}

		/// <summary>
		/// The Gold_10 flag path works the same way as the other label _Sync methods.
		/// </summary>
		public void boardLblController_Gold_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boardLblController Gold_10");
				Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_10")));
			}
			else
			{
				_boardLblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_10"));
			}
		}

		/// <summary>
		/// White_10 is sent only through MarshalAsync, always preceded by a log line.
		/// </summary>
		public void boardLblController_White_10()
		{
			Log.Info("Sending event boardLblController White_10");
			// As elsewhere, _boardLblController is read when the marshaller runs the delegate, not
			// when this method is called.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new ParamEvent<string>("White_10")));
		}

        #endregion
	}
}
