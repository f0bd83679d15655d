/*
 * Forwards named string events to the state machines held by this view's pumpkin nodes and their
 * ghost timer and ghost light state holders, one public method per target and event. Each event
 * can be sent in one of two ways. The plain method logs and passes the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync variant logs and uses
 * ContextMarshaller.Marshal when marshal is true, and calls SendEvent directly, without logging,
 * when it is false. Every send wraps the event name in a new ParamEvent<string>, so the receiving
 * state machine sees only that literal string. The target fields and Game belong to the other
 * parts of this partial class and must be non-null by the time a send executes.
 */
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	/// <summary>
	/// Base View class for view HalloweenHlMapmap_3.
	/// </summary>	
	public partial class HalloweenHlMapmap_3ViewBase: Pulse.Scene.Node
	{
		/// <summary>
		/// Send event: timer_off
		/// 
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			// The flag picks the path. True, the default, logs the event and routes it through
			// Game's marshaller; false skips both the marshaller and the log line.
			if (marshal)
			{
				// The log entry is written before the marshaller is called, so it appears even if
				// the marshalled send then throws.
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_off");
				// The lambda captures this, not the field value, so _pumpkin_1ghostTimerStates is
				// read only when the marshaller runs the lambda; whatever the field holds at that
				// moment receives timer_off.
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				// On this path SendEvent is called before the method returns. A null
				// _pumpkin_1ghostTimerStates throws right here in the caller rather than inside a
				// marshalled lambda.
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Send event: light_hide
		/// 
		/// </summary>
		public void pumpkin_1ghostLightStates_light_hide()
		{
			// The plain variant takes no flag, so logging cannot be skipped. Every call leaves
			// exactly one log line before the send is handed over.
			Log.Info("Sending event pumpkin_1ghostLightStates light_hide");
			// MarshalAsync takes the same Game context and lambda shape as Marshal in the _Sync
			// twin below. Choosing between the two methods only changes which marshaller call is
			// made.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		/// <summary>
		/// Send event: light_hide
		/// 
		/// </summary>
		public void pumpkin_1ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			// With marshal true, this behaves like the plain light_hide method apart from using
			// Marshal instead of MarshalAsync.
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1ghostLightStates light_hide");
				// The event object is created inside the lambda, so a new
				// ParamEvent<string>("light_hide") is built each time the marshaller runs it.
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				// Unlogged direct send. Callers that pick this path must keep their own record if
				// they need one, because nothing in this method writes to the log.
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// Send event: light_show
		/// 
		/// </summary>
		public void pumpkin_1ghostLightStates_light_show()
		{
			// The log text puts the target and the event name together, for example
			// "pumpkin_1ghostLightStates light_show", so a log search for either word finds it.
			Log.Info("Sending event pumpkin_1ghostLightStates light_show");
			// light_show goes to the same _pumpkin_1ghostLightStates machine as light_hide and
			// light_off. Their order is decided by the order in which callers invoke these
			// methods.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		/// <summary>
		/// Send event: light_show
		/// 
		/// </summary>
		public void pumpkin_1ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// Logged only on the marshalled branch. A stream of calls with marshal false for
				// this event leaves no trace in the log.
				Log.Info("Sending event pumpkin_1ghostLightStates light_show");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				// Direct send of light_show. Any exception raised by SendEvent reaches the caller
				// unchanged, since no try block surrounds it.
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Send event: light_off
		/// 
		/// </summary>
		public void pumpkin_1ghostLightStates_light_off()
		{
			// Same message shape as the other light events; only the last word, light_off, tells
			// the entries apart.
			Log.Info("Sending event pumpkin_1ghostLightStates light_off");
			// The event string here and the one in the log message are separate literals. Renaming
			// the event means changing both, plus the _Sync twin.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		/// <summary>
		/// Send event: light_off
		/// 
		/// </summary>
		public void pumpkin_1ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1ghostLightStates light_off");
				// The marshalled light_off goes to the same machine through the same Game context
				// as the light_show and light_hide variants above.
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				// With marshal false nothing protects against a null target: the dereference of
				// _pumpkin_1ghostLightStates happens immediately.
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// Send event: miniGame_active
		/// 
		/// </summary>
		public void pumpkin_5_miniGame_active()
		{
			// From here the methods target _pumpkin_5 itself rather than its ghost timer or light
			// holders, so these events reach a separate state machine.
			Log.Info("Sending event pumpkin_5 miniGame_active");
			// miniGame_active is passed as a plain string. A machine with no transition for that
			// name gets the event anyway; what it then does is up to the state machine.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}

		/// <summary>
		/// Send event: miniGame_active
		/// 
		/// </summary>
		public void pumpkin_5_miniGame_active_Sync(bool marshal = true)
		{
			// The marshal parameter defaults to true, so a call without arguments takes the
			// logged, marshalled path.
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 miniGame_active");
				// The closure reads the _pumpkin_5 field when it runs, so replacing that node
				// before the marshaller executes the lambda redirects the event to the new node.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				// Direct send to _pumpkin_5. Nothing on this path involves Game, so it works even
				// where the Game context is not used.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Send event: active_static
		/// 
		/// </summary>
		public void pumpkin_5_active_static()
		{
			// active_static and active are distinct event names, so they are two separate triggers
			// for the state machine.
			Log.Info("Sending event pumpkin_5 active_static");
			// The send is handed to MarshalAsync as a lambda, and this method returns whatever the
			// marshaller does with it.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Send event: active_static
		/// 
		/// </summary>
		public void pumpkin_5_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 active_static");
				// The marshalled path gives active_static the same logging as the plain method;
				// only the marshaller call differs.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				// Unlogged direct active_static send to _pumpkin_5.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Send event: pumpkin_miniGame
		/// 
		/// </summary>
		public void pumpkin_5_pumpkin_miniGame()
		{
			// pumpkin_miniGame and miniGame_pumpkin, further down, use the same words in opposite
			// order and are different strings, so a mix-up sends a different event.
			Log.Info("Sending event pumpkin_5 pumpkin_miniGame");
			// The plain variant always goes through MarshalAsync with Game and gives the caller no
			// choice of path.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}

		/// <summary>
		/// Send event: pumpkin_miniGame
		/// 
		/// </summary>
		public void pumpkin_5_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 pumpkin_miniGame");
				// With marshal true, Marshal receives the same lambda shape the plain method gives
				// MarshalAsync.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				// Direct path for pumpkin_miniGame: SendEvent is called immediately, and no log
				// entry is written.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Send event: miniGame_pumpkin
		/// 
		/// </summary>
		public void pumpkin_5_miniGame_pumpkin()
		{
			// The counterpart of pumpkin_miniGame, with the words reversed in the event string.
			Log.Info("Sending event pumpkin_5 miniGame_pumpkin");
			// Builds ParamEvent<string>("miniGame_pumpkin") inside the lambda and hands it to
			// MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}

		/// <summary>
		/// Send event: miniGame_pumpkin
		/// 
		/// </summary>
		public void pumpkin_5_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 miniGame_pumpkin");
				// Marshalled and logged send of miniGame_pumpkin to _pumpkin_5.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				// Unlogged direct send. The string here must match the marshalled branch above for
				// both paths to deliver the same event.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Send event: active
		/// 
		/// </summary>
		public void pumpkin_5_active()
		{
			// active is the shortest _pumpkin_5 event name. The log line differs from
			// active_static only by that suffix, so read the full name when searching the log.
			Log.Info("Sending event pumpkin_5 active");
			// Like the other plain methods, this queues the send through MarshalAsync after
			// logging.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Send event: active
		/// 
		/// </summary>
		public void pumpkin_5_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 active");
				// Same target and event as the plain active method, sent with Marshal instead of
				// MarshalAsync.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				// Direct active send to _pumpkin_5 without logging.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Send event: miniGame
		/// 
		/// </summary>
		public void pumpkin_5_miniGame()
		{
			// miniGame on its own is a different string from miniGame_active and pumpkin_miniGame,
			// so each reaches the machine as its own event.
			Log.Info("Sending event pumpkin_5 miniGame");
			// The lambda reads _pumpkin_5 only when the marshaller runs it, not when this method
			// is called.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		/// <summary>
		/// Send event: miniGame
		/// 
		/// </summary>
		public void pumpkin_5_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 miniGame");
				// Logged, marshalled miniGame send.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				// Direct, unlogged miniGame send.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Send event: dis
		/// 
		/// </summary>
		public void pumpkin_5_dis()
		{
			// dis is sent exactly as written; the string is passed on unchanged.
			Log.Info("Sending event pumpkin_5 dis");
			// As with every plain method here, the log line comes before the marshaller call.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Send event: dis
		/// 
		/// </summary>
		public void pumpkin_5_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5 dis");
				// Marshalled dis send to _pumpkin_5 through Game.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				// Direct dis send. A null _pumpkin_5 throws at this call.
				_pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Send event: timer_on
		/// 
		/// </summary>
		public void pumpkin_5ghostTimerStates_timer_on()
		{
			// The _pumpkin_5 ghost timer holder gets timer_on, timer_anim and timer_off, the same
			// three names the _pumpkin_1 and _pumpkin_6 timer holders receive.
			Log.Info("Sending event pumpkin_5ghostTimerStates timer_on");
			// Sending timer_on to _pumpkin_5ghostTimerStates does not touch _pumpkin_5's own state
			// machine, which is a different field.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		/// <summary>
		/// Send event: timer_on
		/// 
		/// </summary>
		public void pumpkin_5ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5ghostTimerStates timer_on");
				// Marshalled timer_on, logged first.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				// Direct timer_on without logging.
				_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// Send event: timer_anim
		/// 
		/// </summary>
		public void pumpkin_5ghostTimerStates_timer_anim()
		{
			// timer_anim sits between timer_on and timer_off in these methods, but the code puts
			// no order on them; the machine receives whatever sequence callers send.
			Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim");
			// Queued through MarshalAsync with Game, like every plain method in the file.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		/// <summary>
		/// Send event: timer_anim
		/// 
		/// </summary>
		public void pumpkin_5ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim");
				// Marshalled timer_anim send.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				// Direct timer_anim send, unlogged.
				_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// Send event: timer_off
		/// 
		/// </summary>
		public void pumpkin_5ghostTimerStates_timer_off()
		{
			// timer_off for the _pumpkin_5 timer holder. The _pumpkin_1 and _pumpkin_6 holders
			// have their own timer_off methods that send the same string to their own machines.
			Log.Info("Sending event pumpkin_5ghostTimerStates timer_off");
			// The lambda reads _pumpkin_5ghostTimerStates when it executes.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		/// <summary>
		/// Send event: timer_off
		/// 
		/// </summary>
		public void pumpkin_5ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5ghostTimerStates timer_off");
				// Marshalled, logged timer_off.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				// Direct timer_off.
				_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Send event: light_hide
		/// 
		/// </summary>
		public void pumpkin_5ghostLightStates_light_hide()
		{
			// The light holder for _pumpkin_5 takes light_hide, light_show and light_off, the same
			// names as the _pumpkin_1 light holder.
			Log.Info("Sending event pumpkin_5ghostLightStates light_hide");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		/// <summary>
		/// Send event: light_hide
		/// 
		/// </summary>
		public void pumpkin_5ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5ghostLightStates light_hide");
				// Marshalled light_hide.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				// Direct light_hide without a log line.
				_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// Send event: light_show
		/// 
		/// </summary>
		public void pumpkin_5ghostLightStates_light_show()
		{
			// Logged before the handoff, like the other plain methods.
			Log.Info("Sending event pumpkin_5ghostLightStates light_show");
			// light_show for _pumpkin_5ghostLightStates, passed to MarshalAsync inside a lambda.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		/// <summary>
		/// Send event: light_show
		/// 
		/// </summary>
		public void pumpkin_5ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5ghostLightStates light_show");
				// Marshalled light_show.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				// Direct light_show.
				_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Send event: light_off
		/// 
		/// </summary>
		public void pumpkin_5ghostLightStates_light_off()
		{
			// light_off for the _pumpkin_5 light holder.
			Log.Info("Sending event pumpkin_5ghostLightStates light_off");
			// Queued through MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		/// <summary>
		/// Send event: light_off
		/// 
		/// </summary>
		public void pumpkin_5ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_5ghostLightStates light_off");
				// Marshalled, logged light_off.
				ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				// Direct, unlogged light_off.
				_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// Send event: miniGame_active
		/// 
		/// </summary>
		public void pumpkin_6_miniGame_active()
		{
			// The _pumpkin_6 methods repeat the _pumpkin_5 event set name for name, aimed at
			// _pumpkin_6's own state machine.
			Log.Info("Sending event pumpkin_6 miniGame_active");
			// Only the target field changes from the _pumpkin_5 version; the event string and
			// marshaller call are the same.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}

		/// <summary>
		/// Send event: miniGame_active
		/// 
		/// </summary>
		public void pumpkin_6_miniGame_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 miniGame_active");
				// Marshalled miniGame_active for _pumpkin_6.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				// Direct miniGame_active for _pumpkin_6.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Send event: active_static
		/// 
		/// </summary>
		public void pumpkin_6_active_static()
		{
			// active_static for _pumpkin_6.
			Log.Info("Sending event pumpkin_6 active_static");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Send event: active_static
		/// 
		/// </summary>
		public void pumpkin_6_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 active_static");
				// Marshalled active_static.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				// Direct active_static.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Send event: pumpkin_miniGame
		/// 
		/// </summary>
		public void pumpkin_6_pumpkin_miniGame()
		{
			// pumpkin_miniGame for _pumpkin_6.
			Log.Info("Sending event pumpkin_6 pumpkin_miniGame");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}

		/// <summary>
		/// Send event: pumpkin_miniGame
		/// 
		/// </summary>
		public void pumpkin_6_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 pumpkin_miniGame");
				// Marshalled pumpkin_miniGame.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				// Direct pumpkin_miniGame.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Send event: miniGame_pumpkin
		/// 
		/// </summary>
		public void pumpkin_6_miniGame_pumpkin()
		{
			// miniGame_pumpkin for _pumpkin_6; note the word order differs from pumpkin_miniGame.
			Log.Info("Sending event pumpkin_6 miniGame_pumpkin");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}

		/// <summary>
		/// Send event: miniGame_pumpkin
		/// 
		/// </summary>
		public void pumpkin_6_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 miniGame_pumpkin");
				// Marshalled miniGame_pumpkin.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				// Direct miniGame_pumpkin.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Send event: active
		/// 
		/// </summary>
		public void pumpkin_6_active()
		{
			// active for _pumpkin_6.
			Log.Info("Sending event pumpkin_6 active");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Send event: active
		/// 
		/// </summary>
		public void pumpkin_6_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 active");
				// Marshalled active.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				// Direct active.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Send event: miniGame
		/// 
		/// </summary>
		public void pumpkin_6_miniGame()
		{
			// miniGame for _pumpkin_6.
			Log.Info("Sending event pumpkin_6 miniGame");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		/// <summary>
		/// Send event: miniGame
		/// 
		/// </summary>
		public void pumpkin_6_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 miniGame");
				// Marshalled miniGame.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				// Direct miniGame.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Send event: dis
		/// 
		/// </summary>
		public void pumpkin_6_dis()
		{
			// dis for _pumpkin_6.
			Log.Info("Sending event pumpkin_6 dis");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Send event: dis
		/// 
		/// </summary>
		public void pumpkin_6_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6 dis");
				// Marshalled dis.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				// Direct dis; a null _pumpkin_6 throws here.
				_pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Send event: timer_on
		/// 
		/// </summary>
		public void pumpkin_6ghostTimerStates_timer_on()
		{
			// The _pumpkin_6 timer holder takes the same three timer events as the _pumpkin_5 one.
			Log.Info("Sending event pumpkin_6ghostTimerStates timer_on");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		/// <summary>
		/// Send event: timer_on
		/// 
		/// </summary>
		public void pumpkin_6ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6ghostTimerStates timer_on");
				// Marshalled timer_on.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				// Direct timer_on.
				_pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// Send event: timer_anim
		/// 
		/// </summary>
		public void pumpkin_6ghostTimerStates_timer_anim()
		{
			// timer_anim for _pumpkin_6ghostTimerStates.
			Log.Info("Sending event pumpkin_6ghostTimerStates timer_anim");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		/// <summary>
		/// Send event: timer_anim
		/// 
		/// </summary>
		public void pumpkin_6ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6ghostTimerStates timer_anim");
				// Marshalled timer_anim.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				// Direct timer_anim.
				_pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// Send event: timer_off
		/// 
		/// </summary>
		public void pumpkin_6ghostTimerStates_timer_off()
		{
			// timer_off for _pumpkin_6ghostTimerStates.
			Log.Info("Sending event pumpkin_6ghostTimerStates timer_off");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		/// <summary>
		/// Send event: timer_off
		/// 
		/// </summary>
		public void pumpkin_6ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6ghostTimerStates timer_off");
				// Marshalled timer_off.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				// Direct timer_off.
				_pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Send event: light_hide
		/// 
		/// </summary>
		public void pumpkin_6ghostLightStates_light_hide()
		{
			// The _pumpkin_6 light holder takes the same three light events as the _pumpkin_5 one.
			Log.Info("Sending event pumpkin_6ghostLightStates light_hide");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		/// <summary>
		/// Send event: light_hide
		/// 
		/// </summary>
		public void pumpkin_6ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6ghostLightStates light_hide");
				// Marshalled light_hide.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				// Direct light_hide.
				_pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// Send event: light_show
		/// 
		/// </summary>
		public void pumpkin_6ghostLightStates_light_show()
		{
			// light_show for _pumpkin_6ghostLightStates.
			Log.Info("Sending event pumpkin_6ghostLightStates light_show");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		/// <summary>
		/// Send event: light_show
		/// 
		/// </summary>
		public void pumpkin_6ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6ghostLightStates light_show");
				// Marshalled light_show.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				// Direct light_show.
				_pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Send event: light_off
		/// 
		/// </summary>
		public void pumpkin_6ghostLightStates_light_off()
		{
			// light_off for _pumpkin_6ghostLightStates.
			Log.Info("Sending event pumpkin_6ghostLightStates light_off");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		/// <summary>
		/// Send event: light_off
		/// 
		/// </summary>
		public void pumpkin_6ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_6ghostLightStates light_off");
				// Marshalled light_off.
				ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				// Direct light_off.
				_pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// Send event: miniGame_active
		/// 
		/// </summary>
		public void pumpkin_7_miniGame_active()
		{
			// The _pumpkin_7 methods start with the same event names used for _pumpkin_5 and
			// _pumpkin_6, sent to _pumpkin_7's state machine.
			Log.Info("Sending event pumpkin_7 miniGame_active");
			// Queued via MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}

		/// <summary>
		/// Send event: miniGame_active
		/// 
		/// </summary>
		public void pumpkin_7_miniGame_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7 miniGame_active");
				// Marshalled miniGame_active for _pumpkin_7.
				ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				// Direct miniGame_active for _pumpkin_7.
				_pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Send event: active_static
		/// 
		/// </summary>
		public void pumpkin_7_active_static()
		{
			// active_static for _pumpkin_7.
			Log.Info("Sending event pumpkin_7 active_static");
			// Queued via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Send event: active_static
		/// 
		/// </summary>
		public void pumpkin_7_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7 active_static");
				// Marshalled active_static.
				ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				// Direct active_static.
				_pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Send event: pumpkin_miniGame
		/// 
		/// </summary>
		public void pumpkin_7_pumpkin_miniGame()
		{
			// pumpkin_miniGame for _pumpkin_7; in this file it has only the plain marshalled form,
			// with no _Sync twin.
			Log.Info("Sending event pumpkin_7 pumpkin_miniGame");
			// Queued via MarshalAsync; _pumpkin_7 is read only when the lambda runs.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}
	}
}
