/*
 * Forwards named string events from this scene node to the state machines of six objects held in
 * fields: _templeController and the reel slots _reel_3icon_2_4 down to _reel_3icon_2_0. Each event
 * has a plain method, which logs the event and passes the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game. Each also has a _Sync twin, which by default
 * logs and uses ContextMarshaller.Marshal instead. Passing marshal as false to a _Sync method
 * calls SendEvent directly in the caller's context and writes no log entry. No state is kept here:
 * every call builds a new ParamEvent<string> carrying the event name, and the target field is read
 * only when the delegate runs.
 */
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Audio;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
    {
		/// <summary>
		/// Queues the "4_reel" event for _templeController. The three literals and two spaces are
		/// joined in order, so the log line reads "Sending event templeController 4_reel". Any
		/// value MarshalAsync returns is discarded, so the caller gets no sign of whether or when
		/// the event was delivered.
		/// </summary>
		public void templeController_4_reel()
		{
			// The log entry is written before the send is handed off. It therefore appears even if
			// the delegate has not run yet or later throws.
			Log.Info("Sending event " + "templeController" + " " + "4_reel");
			// The lambda captures this rather than the current value of _templeController. The
			// field is read when the marshalled delegate runs, so reassigning it in between
			// changes which state machine gets the event. A null field at that moment raises
			// NullReferenceException inside the delegate, not in this method.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4_reel")));
		}
		
		/// <summary>
		/// The marshal parameter defaults to true, so a call with no argument logs and sends
		/// through ContextMarshaller.Marshal. The only difference from templeController_4_reel is
		/// which ContextMarshaller method is used.
		/// </summary>
		public void templeController_4_reel_Sync(bool marshal = true)
		{
			// With marshal true, the path logs and marshals the send to Game. With false, the log
			// is skipped and SendEvent is called immediately.
			if (marshal)
			{
				Log.Info("Sending event " + "templeController" + " " + "4_reel");
			    Pulse.ContextMarshaller.Marshal(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4_reel")));
			}
			else
			{
			    // This direct send runs in whatever context called the method. A null
			    // _templeController throws straight back to the caller. Nothing is logged on this
			    // path, so such sends leave no "Sending event" entry.
			    _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4_reel"));
			}
		}

		/// <summary>
		/// Same pattern as templeController_4_reel with the literal "3_reel". The state machine
		/// receives exactly this string, so changing the literal changes which event arrives.
		/// </summary>
		public void templeController_3_reel()
		{
			Log.Info("Sending event " + "templeController" + " " + "3_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3_reel")));
		}
		
		/// <summary>
		/// With marshal true, the log reads "Sending event templeController 3_reel" before Marshal
		/// is called. With false, the "3_reel" event is sent at once and nothing is logged.
		/// </summary>
		public void templeController_3_reel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "templeController" + " " + "3_reel");
			    Pulse.ContextMarshaller.Marshal(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3_reel")));
			}
			else
			{
			    // Calling with marshal false from outside Game's context bypasses
			    // ContextMarshaller entirely. The state machine then receives the event on the
			    // caller's context.
			    _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3_reel"));
			}
		}

		/// <summary>
		/// Sends "2_reel" to _templeController through MarshalAsync. The log text is "Sending event
		/// templeController 2_reel".
		/// </summary>
		public void templeController_2_reel()
		{
			Log.Info("Sending event " + "templeController" + " " + "2_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2_reel")));
		}
		
		/// <summary>
		/// Behaves like the other templeController _Sync methods: logged and marshalled by default,
		/// silent and direct when marshal is false.
		/// </summary>
		public void templeController_2_reel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "templeController" + " " + "2_reel");
			    Pulse.ContextMarshaller.Marshal(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2_reel")));
			}
			else
			{
			    _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2_reel"));
			}
		}

		/// <summary>
		/// Sends "1_reel", the last of the four numbered events this file offers for
		/// _templeController. Each numbered event is its own string, and none is derived from a
		/// number at run time.
		/// </summary>
		public void templeController_1_reel()
		{
			Log.Info("Sending event " + "templeController" + " " + "1_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1_reel")));
		}
		
		/// <summary>
		/// With marshal false, the "1_reel" event reaches _templeController before this method
		/// returns. Nothing in this method waits on the marshalled path or reports its outcome.
		/// </summary>
		public void templeController_1_reel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "templeController" + " " + "1_reel");
			    Pulse.ContextMarshaller.Marshal(Game, () => _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1_reel")));
			}
			else
			{
			    _templeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1_reel"));
			}
		}

		/// <summary>
		/// Starts the _reel_3icon_2_4 group, which has six events. They are icon_wild, icon_wild_4,
		/// icon_wild_5, icon_wild_2, icon_wild_3 and icon_empty. "icon_wild" with no suffix is a
		/// separate string from the suffixed ones, so the state machine treats it as a different
		/// event. Log text: "Sending event reel_3icon_2_4 icon_wild".
		/// </summary>
		public void reel_3icon_2_4_icon_wild()
		{
			Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
		}
		
		/// <summary>
		/// Same three-way behaviour as the templeController _Sync methods, aimed at
		/// _reel_3icon_2_4. With marshal false, a null field throws to the caller instead of inside
		/// the marshalled delegate.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
			}
			else
			{
			    _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_4" to _reel_3icon_2_4. The suffix is part of the literal and does not
		/// refer to the field's own trailing 4. The same "icon_wild_4" string is sent to every reel
		/// field below.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_4()
		{
			Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
		}
		
		/// <summary>
		/// Default call logs "Sending event reel_3icon_2_4 icon_wild_4" and marshals the send. With
		/// marshal false, it sends immediately without a log entry.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_4");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
			}
			else
			{
			    _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_5" to _reel_3icon_2_4 through MarshalAsync. The field is read only when
		/// the delegate runs.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_5()
		{
			Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
		}
		
		/// <summary>
		/// Mirrors reel_3icon_2_4_icon_wild_5, but uses Marshal when marshal is true and a direct,
		/// unlogged SendEvent when it is false.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_5");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
			}
			else
			{
			    _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_2" to _reel_3icon_2_4. The log line is "Sending event reel_3icon_2_4
		/// icon_wild_2".
		/// </summary>
		public void reel_3icon_2_4_icon_wild_2()
		{
			Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_3icon_2_4_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_2");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
			}
			else
			{
			    _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_3" to _reel_3icon_2_4 through MarshalAsync. Each call builds a new
		/// ParamEvent, so repeated calls deliver repeated events rather than one shared instance.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_3()
		{
			Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_3icon_2_4_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_wild_3");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
			}
			else
			{
			    _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// Sends "icon_empty" to _reel_3icon_2_4. It is queued through MarshalAsync like the wild
		/// events, so, as far as this code goes, its order relative to them follows the order in
		/// which calls reach ContextMarshaller.
		/// </summary>
		public void reel_3icon_2_4_icon_empty()
		{
			Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
		}
		
		/// <summary>
		/// With marshal true, the log reads "Sending event reel_3icon_2_4 icon_empty" before
		/// Marshal is called. With false, the empty event is sent directly and nothing is logged.
		/// </summary>
		public void reel_3icon_2_4_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_4" + " " + "icon_empty");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
			}
			else
			{
			    _reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// Starts the _reel_3icon_2_3 group. It uses the same six event strings as _reel_3icon_2_4;
		/// only the target field and the logged name differ. Example log: "Sending event
		/// reel_3icon_2_3 icon_wild".
		/// </summary>
		public void reel_3icon_2_3_icon_wild()
		{
			Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
		}
		
		/// <summary>
		/// Logged and marshalled by default; direct and unlogged when marshal is false. A null
		/// _reel_3icon_2_3 fails in the caller only on the false path.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
			}
			else
			{
			    _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_4" to _reel_3icon_2_3. Log text: "Sending event reel_3icon_2_3
		/// icon_wild_4".
		/// </summary>
		public void reel_3icon_2_3_icon_wild_4()
		{
			Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_3icon_2_3_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_4");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
			}
			else
			{
			    _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_5" to _reel_3icon_2_3 through MarshalAsync. Any value MarshalAsync
		/// returns is dropped.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_5()
		{
			Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_3icon_2_3_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_5");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
			}
			else
			{
			    _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_2" to _reel_3icon_2_3. The field is captured through this, so its value
		/// when the delegate runs is what counts.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_2()
		{
			Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_3icon_2_3_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_2");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
			}
			else
			{
			    _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_3" to _reel_3icon_2_3. The log line is "Sending event reel_3icon_2_3
		/// icon_wild_3".
		/// </summary>
		public void reel_3icon_2_3_icon_wild_3()
		{
			Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_3icon_2_3_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_wild_3");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
			}
			else
			{
			    _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// Sends "icon_empty" to _reel_3icon_2_3 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_3_icon_empty()
		{
			Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
		}
		
		/// <summary>
		/// The false branch skips both the log and ContextMarshaller. A maintainer tracing events
		/// by log entries will therefore not see sends made this way.
		/// </summary>
		public void reel_3icon_2_3_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_3" + " " + "icon_empty");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
			}
			else
			{
			    _reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// Starts the _reel_3icon_2_2 group with the same six event strings. Example log: "Sending
		/// event reel_3icon_2_2 icon_wild".
		/// </summary>
		public void reel_3icon_2_2_icon_wild()
		{
			Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
		}
		
		public void reel_3icon_2_2_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
			}
			else
			{
			    _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_4" to _reel_3icon_2_2 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_4()
		{
			Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_3icon_2_2_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_4");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
			}
			else
			{
			    _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_5" to _reel_3icon_2_2. Log text: "Sending event reel_3icon_2_2
		/// icon_wild_5".
		/// </summary>
		public void reel_3icon_2_2_icon_wild_5()
		{
			Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_3icon_2_2_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_5");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
			}
			else
			{
			    _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_2" to _reel_3icon_2_2. The field is read when the queued delegate
		/// executes, not at the time of the call.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_2()
		{
			Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_3icon_2_2_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_2");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
			}
			else
			{
			    _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_3" to _reel_3icon_2_2 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_3()
		{
			Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_3icon_2_2_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_wild_3");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
			}
			else
			{
			    _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// Sends "icon_empty" to _reel_3icon_2_2. Log text: "Sending event reel_3icon_2_2
		/// icon_empty".
		/// </summary>
		public void reel_3icon_2_2_icon_empty()
		{
			Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
		}
		
		public void reel_3icon_2_2_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_2" + " " + "icon_empty");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
			}
			else
			{
			    _reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// Starts the _reel_3icon_2_1 group with the same six event strings as the groups above.
		/// Example log: "Sending event reel_3icon_2_1 icon_wild".
		/// </summary>
		public void reel_3icon_2_1_icon_wild()
		{
			Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
		}
		
		public void reel_3icon_2_1_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
			}
			else
			{
			    _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_4" to _reel_3icon_2_1 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_1_icon_wild_4()
		{
			Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_3icon_2_1_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_4");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
			}
			else
			{
			    _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_5" to _reel_3icon_2_1. Log text: "Sending event reel_3icon_2_1
		/// icon_wild_5".
		/// </summary>
		public void reel_3icon_2_1_icon_wild_5()
		{
			Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_3icon_2_1_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_5");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
			}
			else
			{
			    _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_2" to _reel_3icon_2_1 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_1_icon_wild_2()
		{
			Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_3icon_2_1_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_2");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
			}
			else
			{
			    _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_3" to _reel_3icon_2_1. The log line is "Sending event reel_3icon_2_1
		/// icon_wild_3".
		/// </summary>
		public void reel_3icon_2_1_icon_wild_3()
		{
			Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_3icon_2_1_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_wild_3");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
			}
			else
			{
			    _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// Sends "icon_empty" to _reel_3icon_2_1 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_1_icon_empty()
		{
			Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
		}
		
		/// <summary>
		/// Logged and marshalled when marshal is true; sent at once with no log entry when it is
		/// false.
		/// </summary>
		public void reel_3icon_2_1_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_1" + " " + "icon_empty");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
			}
			else
			{
			    _reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// Covers _reel_3icon_2_0 with icon_wild, icon_wild_4, icon_wild_5 and icon_wild_2, each
		/// through the same log-and-marshal pattern. Example log: "Sending event reel_3icon_2_0
		/// icon_wild".
		/// </summary>
		public void reel_3icon_2_0_icon_wild()
		{
			Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
		}
		
		public void reel_3icon_2_0_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
			}
			else
			{
			    _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_4" to _reel_3icon_2_0 through MarshalAsync.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_4()
		{
			Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_3icon_2_0_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild_4");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
			}
			else
			{
			    _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_5" to _reel_3icon_2_0. Log text: "Sending event reel_3icon_2_0
		/// icon_wild_5".
		/// </summary>
		public void reel_3icon_2_0_icon_wild_5()
		{
			Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_3icon_2_0_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild_5");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
			}
			else
			{
			    _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));
			}
		}
		
		/// <summary>
		/// Sends "icon_wild_2" to _reel_3icon_2_0. The lambda reads the field when it runs on
		/// Game's context.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_2()
		{
			Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
		}
		
		/// <summary>
		/// With marshal true, logs "Sending event reel_3icon_2_0 icon_wild_2" and calls Marshal.
		/// With false, it sends directly, so a null _reel_3icon_2_0 throws straight to the caller.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "reel_3icon_2_0" + " " + "icon_wild_2");
			    Pulse.ContextMarshaller.Marshal(Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
			}
			else
			{
			    _reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));
			}
		}
    }
}
