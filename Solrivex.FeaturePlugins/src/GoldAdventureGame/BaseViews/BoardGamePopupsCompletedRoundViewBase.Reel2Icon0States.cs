/*
 * Sends named string events to the state machines of six icon nodes held in fields of this partial
 * class, with one public method per pair of node and event name. Each event has up to two entry
 * points. The plain method logs, then hands the send to ContextMarshaller.MarshalAsync along with
 * Game. The _Sync method uses its marshal flag to choose between ContextMarshaller.Marshal and a
 * direct SendEvent call on the caller's thread. None of the methods keeps state of its own, and no
 * call order is required: each call builds one ParamEvent<string> carrying the event name, so
 * repeated calls produce repeated events.
 */
using Pulse;
using Pulse.Audio;
using Pulse.Internal;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGamePopupsCompletedRoundViewBase: Node
	{
		/// <summary>
		/// The marshal flag picks the path. True, the default, logs and passes the send to
		/// ContextMarshaller.Marshal with Game; false calls SendEvent directly and writes no log
		/// line. Every _Sync method in this class follows this shape and differs only in the node
		/// field and the event string.
		/// </summary>
		public void reel_2icon_0_3_icon_wild_3_Sync(bool marshal = true)
		{
			// When marshal is false, the else branch calls SendEvent on the caller's thread with
			// no context hand-off and no log entry, so any exception from the state machine, or
			// from a null node field, reaches the caller directly.
			if(marshal)
			{
				// The log is written before the hand-off, so it records that the event was
				// requested, not that the state machine handled it; a failure inside the
				// marshalled lambda still leaves this entry behind.
				Log.Info("Sending event reel_2icon_0_3 icon_wild_3");
				// The lambda reads _reel_2icon_0_3 through this when it runs, not when it is
				// created, so if the field is reassigned in between, the newer node receives the
				// event, and a null field throws only when the lambda executes.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
				_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
			
		/// <summary>
		/// The plain variant takes no flag and goes through MarshalAsync rather than the Marshal
		/// call the _Sync variant makes by default; it returns nothing, so the caller gets no
		/// handle on when or whether the event is processed.
		/// </summary>
		public void reel_2icon_0_3_icon_empty()
		{
			Log.Info("Sending event reel_2icon_0_3 icon_empty");
			// The ParamEvent is constructed inside the lambda, so a fresh event object exists only
			// once the send actually runs; the string "icon_empty" is its sole payload and is
			// exactly what the state machine receives.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		/// <summary>
		/// Calling this twice, in either variant, sends two separate events; nothing here checks
		/// the node's current state or drops duplicates.
		/// </summary>
		public void reel_2icon_0_3_icon_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				// The message format is "Sending event", the node name without its leading
				// underscore, then the event string, so "reel_2icon_0_3 icon_empty" here matches
				// the field and string used on the next line.
				Log.Info("Sending event reel_2icon_0_3 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
				_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}

		/// <summary>
		/// Methods for _reel_2icon_0_2 start here and cover six event names: icon_wild,
		/// icon_wild_4, icon_wild_5, icon_wild_2, icon_wild_3 and icon_empty, each with a plain and
		/// a _Sync entry point, matching the set used for the nodes that follow.
		/// </summary>
		public void reel_2icon_0_2_icon_wild()
		{
			Log.Info("Sending event reel_2icon_0_2 icon_wild");
			// Game is evaluated at call time and passed as the marshaller's context argument,
			// while the node field inside the lambda is read only when the lambda executes.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		public void reel_2icon_0_2_icon_wild_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_2 icon_wild");
				// For example, reel_2icon_0_2_icon_wild_Sync() with no argument logs "Sending
				// event reel_2icon_0_2 icon_wild" and goes through Marshal, whereas
				// reel_2icon_0_2_icon_wild_Sync(false) skips both and sends straight away.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
				_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}

		public void reel_2icon_0_2_icon_wild_4()
		{
			Log.Info("Sending event reel_2icon_0_2 icon_wild_4");
			// The string "icon_wild_4" is passed unchanged as the event parameter; changing it
			// here changes which event the node's state machine is asked to handle, while the
			// method name stays the same.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		/// <summary>
		/// As with every _Sync method, the unmarshalled branch makes the send happen before this
		/// method returns, which callers may rely on when ordering several events on the same node.
		/// </summary>
		public void reel_2icon_0_2_icon_wild_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_2 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
				_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}

		public void reel_2icon_0_2_icon_wild_5()
		{
			Log.Info("Sending event reel_2icon_0_2 icon_wild_5");
			// The async variants for different events on the same node each schedule an
			// independent lambda; this class imposes no ordering between them beyond whatever
			// ContextMarshaller.MarshalAsync provides.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_2icon_0_2_icon_wild_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_2 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
				_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}

		public void reel_2icon_0_2_icon_wild_2()
		{
			Log.Info("Sending event reel_2icon_0_2 icon_wild_2");
			// The node and event here differ from the methods above only by the string
			// "icon_wild_2"; the logging and marshalling steps are identical.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_2icon_0_2_icon_wild_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_2 icon_wild_2");
				// Marshalled and unmarshalled sends of the same event produce equal event objects,
				// so the only differences between the two branches are which thread runs SendEvent
				// and whether a log entry is written.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
				_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}

		public void reel_2icon_0_2_icon_wild_3()
		{
			Log.Info("Sending event reel_2icon_0_2 icon_wild_3");
			// Each call allocates a new ParamEvent<string>; no event instance is cached or shared
			// between calls or between nodes.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_2icon_0_2_icon_wild_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_2 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
				_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
			
		public void reel_2icon_0_2_icon_empty()
		{
			Log.Info("Sending event reel_2icon_0_2 icon_empty");
			// Sending icon_empty follows the same path as the wild events; this method adds no
			// clearing or resetting of its own beyond the event it sends.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		public void reel_2icon_0_2_icon_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_2 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
				_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}

		/// <summary>
		/// Methods for _reel_2icon_0_1 begin here and repeat the same six event names and two
		/// variants per event as the block for _reel_2icon_0_2 above.
		/// </summary>
		public void reel_2icon_0_1_icon_wild()
		{
			Log.Info("Sending event reel_2icon_0_1 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		public void reel_2icon_0_1_icon_wild_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_1 icon_wild");
				// If Game is null, the call is still made with a null context argument; this
				// method does no check, and the outcome depends on ContextMarshaller.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
				_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}

		public void reel_2icon_0_1_icon_wild_4()
		{
			Log.Info("Sending event reel_2icon_0_1 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_2icon_0_1_icon_wild_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_1 icon_wild_4");
				// Only the node field and the event string separate this method from its
				// _reel_2icon_0_2 counterpart; a change to the logging or marshalling pattern has
				// to be repeated in every method to keep them consistent.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
				_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}

		public void reel_2icon_0_1_icon_wild_5()
		{
			Log.Info("Sending event reel_2icon_0_1 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_2icon_0_1_icon_wild_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_1 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
				_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}

		public void reel_2icon_0_1_icon_wild_2()
		{
			Log.Info("Sending event reel_2icon_0_1 icon_wild_2");
			// The fire-and-forget call means this method can return before the state machine
			// receives "icon_wild_2"; code that needs the transition to have taken effect should
			// use the _Sync variant instead.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_2icon_0_1_icon_wild_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_1 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
				_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}

		public void reel_2icon_0_1_icon_wild_3()
		{
			Log.Info("Sending event reel_2icon_0_1 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_2icon_0_1_icon_wild_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_1 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
				_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
			
		public void reel_2icon_0_1_icon_empty()
		{
			Log.Info("Sending event reel_2icon_0_1 icon_empty");
			// As elsewhere, the log is written on the calling thread before the asynchronous
			// hand-off, so log order reflects call order, not processing order.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		public void reel_2icon_0_1_icon_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_1 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
				_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}

		/// <summary>
		/// Methods for _reel_2icon_0_0 begin here, with the same six events; the event strings do
		/// not encode the node, so the field the lambda uses is the only thing that decides which
		/// icon changes.
		/// </summary>
		public void reel_2icon_0_0_icon_wild()
		{
			Log.Info("Sending event reel_2icon_0_0 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		public void reel_2icon_0_0_icon_wild_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_0 icon_wild");
				// A copy-paste slip that pairs a method name with the wrong field would still
				// compile and log the name shown in the message string, so field, log text and
				// method name have to be kept in step by hand.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
				_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}

		public void reel_2icon_0_0_icon_wild_4()
		{
			Log.Info("Sending event reel_2icon_0_0 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_2icon_0_0_icon_wild_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_0 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
				_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}

		public void reel_2icon_0_0_icon_wild_5()
		{
			Log.Info("Sending event reel_2icon_0_0 icon_wild_5");
			// The lambda captures this rather than the node, so the object holding these fields
			// stays reachable until the scheduled send has run.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_2icon_0_0_icon_wild_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_0 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
				_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}

		public void reel_2icon_0_0_icon_wild_2()
		{
			Log.Info("Sending event reel_2icon_0_0 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_2icon_0_0_icon_wild_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_0 icon_wild_2");
				// With marshal true, the result depends on ContextMarshaller.Marshal; this method
				// adds no error handling around it, so anything Marshal propagates passes to the
				// caller.
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
				_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}

		public void reel_2icon_0_0_icon_wild_3()
		{
			Log.Info("Sending event reel_2icon_0_0 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_2icon_0_0_icon_wild_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_0 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
				_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
			
		public void reel_2icon_0_0_icon_empty()
		{
			Log.Info("Sending event reel_2icon_0_0 icon_empty");
			// The same "icon_empty" string is sent to each node that has an icon_empty method;
			// each node's own state machine decides what that event means for it.
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		public void reel_2icon_0_0_icon_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_2icon_0_0 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
				_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}

		/// <summary>
		/// Methods for the two _reel_1icon_2 nodes, _reel_1icon_2_4 and then _reel_1icon_2_3,
		/// follow the same six events and two variants per event as the _reel_2icon_0 nodes above.
		/// </summary>
		public void reel_1icon_2_4_icon_wild()
		{
			Log.Info("Sending event reel_1icon_2_4 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		public void reel_1icon_2_4_icon_wild_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_4 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
				_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}

		public void reel_1icon_2_4_icon_wild_4()
		{
			Log.Info("Sending event reel_1icon_2_4 icon_wild_4");
			// For example, calling reel_1icon_2_4_icon_wild_4 three times in a row logs three
			// lines and schedules three independent sends of "icon_wild_4" to _reel_1icon_2_4.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_1icon_2_4_icon_wild_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_4 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
				_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}

		public void reel_1icon_2_4_icon_wild_5()
		{
			Log.Info("Sending event reel_1icon_2_4 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_1icon_2_4_icon_wild_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_4 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
				_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}

		public void reel_1icon_2_4_icon_wild_2()
		{
			Log.Info("Sending event reel_1icon_2_4 icon_wild_2");
			// The plain and _Sync entry points share no state, so mixing them for the same node
			// can interleave a directly sent event with ones still queued through the marshaller.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_1icon_2_4_icon_wild_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_4 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
				_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}

		public void reel_1icon_2_4_icon_wild_3()
		{
			Log.Info("Sending event reel_1icon_2_4 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_1icon_2_4_icon_wild_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_4 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
				_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
			
		public void reel_1icon_2_4_icon_empty()
		{
			Log.Info("Sending event reel_1icon_2_4 icon_empty");
			// The log text and the event string are separate literals; renaming one does not
			// rename the other.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		public void reel_1icon_2_4_icon_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_4 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
				_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}

		/// <summary>
		/// The _reel_1icon_2_3 block is the last group of methods in this file and uses the same
		/// pattern unchanged.
		/// </summary>
		public void reel_1icon_2_3_icon_wild()
		{
			Log.Info("Sending event reel_1icon_2_3 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		public void reel_1icon_2_3_icon_wild_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_3 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
				_reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
		}

		public void reel_1icon_2_3_icon_wild_4()
		{
			Log.Info("Sending event reel_1icon_2_3 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_1icon_2_3_icon_wild_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_3 icon_wild_4");
				// The default parameter value true is written into each calling method when it is
				// compiled, so callers that omit the argument keep the marshalled path unless they
				// are rebuilt after a default change.
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
				_reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
		}

		public void reel_1icon_2_3_icon_wild_5()
		{
			Log.Info("Sending event reel_1icon_2_3 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_1icon_2_3_icon_wild_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_3 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
				_reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
		}

		public void reel_1icon_2_3_icon_wild_2()
		{
			Log.Info("Sending event reel_1icon_2_3 icon_wild_2");
			// Nothing is awaited or returned, so exceptions thrown inside the scheduled lambda do
			// not surface through this method.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_1icon_2_3_icon_wild_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_3 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
				_reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
		}

		public void reel_1icon_2_3_icon_wild_3()
		{
			Log.Info("Sending event reel_1icon_2_3 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_1icon_2_3_icon_wild_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_3 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
				_reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
		}
			
		public void reel_1icon_2_3_icon_empty()
		{
			Log.Info("Sending event reel_1icon_2_3 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		/// <summary>
		/// As in every _Sync method, passing false skips both the log and the marshaller and
		/// delivers "icon_empty" to _reel_1icon_2_3 immediately on the calling thread.
		/// </summary>
		public void reel_1icon_2_3_icon_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_3 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
				_reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
		}
	}
}
