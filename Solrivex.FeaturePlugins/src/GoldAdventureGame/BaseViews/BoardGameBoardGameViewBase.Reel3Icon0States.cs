/** Generated **/

using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGameBoardGameViewBase : Node
	{
		/// <summary>
		/// Forwards named string events to per-reel-icon state machines held in fields such as
		/// _reel_3icon_0_4, with one public method for each pair of field and event name. Most
		/// events come in two forms: a plain method that logs and passes the send to
		/// ContextMarshaller.MarshalAsync with Game, and a _Sync method whose marshal flag, true by
		/// default, chooses between ContextMarshaller.Marshal with a log line and a direct
		/// SendEvent with no log. The methods keep no state of their own; they only read Game and
		/// the reel fields, and each send builds a fresh ParamEvent&lt;string&gt; whose payload is
		/// the event name. Here, calling with no argument takes the logged, marshalled path, while
		/// passing false sends icon_empty to _reel_3icon_1_0 straight away on the calling thread.
		/// </summary>
		public void reel_3icon_1_0_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_1_0 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}
		/// <summary>
		/// The lambda captures this, not the field's current value, so _reel_3icon_0_4 is read only
		/// when the marshaller invokes the delegate. If the field has been reassigned by then, the
		/// new object gets the event; if it is null, the NullReferenceException is raised inside
		/// the delegate, not in this method.
		/// </summary>
		public void reel_3icon_0_4_icon_wild()
		{
			// The log line is written before the send is handed off, so it records that a send was
			// requested, not that the state machine has handled icon_wild.
			Log.Info($"Sending event reel_3icon_0_4 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		/// <summary>
		/// Sends the same event as reel_3icon_0_4_icon_wild, but the true branch goes through
		/// ContextMarshaller.Marshal instead of MarshalAsync, and the false branch uses neither
		/// Game nor the marshaller.
		/// </summary>
		public void reel_3icon_0_4_icon_wild_Sync(bool marshal = true)
		{
			// Because the default is true, callers that pass no argument get the logged,
			// marshalled branch; only an explicit false reaches the direct send below.
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_4 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// The unmarshalled branch calls SendEvent at once on whatever thread called this
				// method and writes no log, so traces show nothing for sends made this way.
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		/// <summary>
		/// This differs from reel_3icon_0_4_icon_wild only in the event string icon_wild_4; the
		/// target state machine alone decides what that name does.
		/// </summary>
		public void reel_3icon_0_4_icon_wild_4()
		{
			Log.Info($"Sending event reel_3icon_0_4 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		/// <summary>
		/// Example: reel_3icon_0_4_icon_wild_4_Sync() logs "Sending event reel_3icon_0_4
		/// icon_wild_4" and marshals the send, while reel_3icon_0_4_icon_wild_4_Sync(false) skips
		/// both and calls SendEvent directly.
		/// </summary>
		public void reel_3icon_0_4_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_4 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		/// <summary>
		/// The ParamEvent&lt;string&gt; is built inside the lambda, so each invocation of the
		/// delegate allocates its own event object and no event instance is shared between calls.
		/// </summary>
		public void reel_3icon_0_4_icon_wild_5()
		{
			Log.Info($"Sending event reel_3icon_0_4 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_3icon_0_4_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_4 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		/// <summary>
		/// Each numbered suffix, icon_wild_2 through icon_wild_5, has its own method pair here
		/// rather than being passed in as an argument. Adding a suffix therefore means adding a
		/// plain and a _Sync method for every reel field that should receive it.
		/// </summary>
		public void reel_3icon_0_4_icon_wild_2()
		{
			Log.Info($"Sending event reel_3icon_0_4 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_3icon_0_4_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_4 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_3icon_0_4_icon_wild_3()
		{
			Log.Info($"Sending event reel_3icon_0_4 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_3icon_0_4_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_4 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// icon_empty uses exactly the same send path as the wild events, and only the string
		/// payload differs. Any difference in effect comes from the state machine, not from this
		/// class.
		/// </summary>
		public void reel_3icon_0_4_icon_empty()
		{
			Log.Info($"Sending event reel_3icon_0_4 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// When editing, keep the log text and the event string in step. The message is a literal
		/// repeated in this branch and in the async method above, not built from the payload, so a
		/// change to one does not update the other.
		/// </summary>
		public void reel_3icon_0_4_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_4 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_3icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The same set of events now repeats for _reel_3icon_0_3. Only the field read inside each
		/// lambda changes, so a wrong field name in one copy would still compile and would send the
		/// event to another reel's state machine.
		/// </summary>
		public void reel_3icon_0_3_icon_wild()
		{
			Log.Info($"Sending event reel_3icon_0_3 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		/// <summary>
		/// For any one field, the plain and _Sync versions pass the same event name to SendEvent.
		/// The choice between them depends only on whether MarshalAsync, Marshal or no marshalling
		/// is wanted.
		/// </summary>
		public void reel_3icon_0_3_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_3 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// No log line is written on this path, even though the marshalled branch above
				// writes one for the same event.
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_3icon_0_3_icon_wild_4()
		{
			Log.Info($"Sending event reel_3icon_0_3 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_3icon_0_3_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_3 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		/// <summary>
		/// Game is passed to the marshaller on every call, but it is used only on the marshalled
		/// paths. The direct branches of the _Sync methods never touch it.
		/// </summary>
		public void reel_3icon_0_3_icon_wild_5()
		{
			Log.Info($"Sending event reel_3icon_0_3 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_3icon_0_3_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_3 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		/// <summary>
		/// The payload icon_wild_2 is a plain string literal, so a misspelling here is not caught
		/// at compile time and would reach SendEvent unchanged.
		/// </summary>
		public void reel_3icon_0_3_icon_wild_2()
		{
			Log.Info($"Sending event reel_3icon_0_3 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_3icon_0_3_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_3 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_3icon_0_3_icon_wild_3()
		{
			Log.Info($"Sending event reel_3icon_0_3 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_3icon_0_3_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_3 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// The method returns as soon as MarshalAsync returns, so callers cannot tell from this
		/// method whether icon_empty has been delivered yet.
		/// </summary>
		public void reel_3icon_0_3_icon_empty()
		{
			Log.Info($"Sending event reel_3icon_0_3 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// Trace: reel_3icon_0_3_icon_empty_Sync(true) logs, then gives Marshal a delegate that
		/// reads _reel_3icon_0_3 and sends icon_empty; with false, the same SendEvent runs inline
		/// with no log.
		/// </summary>
		public void reel_3icon_0_3_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_3 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The events for _reel_3icon_0_2 follow in the same order as for the fields above:
		/// icon_wild, then suffixes 4, 5, 2 and 3, then icon_empty, each as a plain and a _Sync
		/// method.
		/// </summary>
		public void reel_3icon_0_2_icon_wild()
		{
			Log.Info($"Sending event reel_3icon_0_2 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		public void reel_3icon_0_2_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_2 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// Calling this branch before _reel_3icon_0_2 is assigned throws a
				// NullReferenceException here in the caller. In the marshalled branches, the same
				// failure happens inside the delegate instead.
				_reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_3icon_0_2_icon_wild_4()
		{
			Log.Info($"Sending event reel_3icon_0_2 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_3icon_0_2_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_2 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		public void reel_3icon_0_2_icon_wild_5()
		{
			Log.Info($"Sending event reel_3icon_0_2 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_3icon_0_2_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_2 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		/// <summary>
		/// This and the plain methods below return nothing and take no arguments, so an event
		/// carries no data beyond its name.
		/// </summary>
		public void reel_3icon_0_2_icon_wild_2()
		{
			Log.Info($"Sending event reel_3icon_0_2 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_3icon_0_2_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_2 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_3icon_0_2_icon_wild_3()
		{
			Log.Info($"Sending event reel_3icon_0_2 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_3icon_0_2_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_2 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// Sends icon_empty to _reel_3icon_0_2 the same way reel_3icon_0_3_icon_empty does for its
		/// own field, so the two reels are cleared independently.
		/// </summary>
		public void reel_3icon_0_2_icon_empty()
		{
			Log.Info($"Sending event reel_3icon_0_2 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// Two calls in a row send two separate ParamEvent&lt;string&gt; objects. Nothing here
		/// removes a duplicate, so whether a repeated icon_empty matters is up to the state
		/// machine.
		/// </summary>
		public void reel_3icon_0_2_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_2 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The _reel_3icon_0_1 group uses the same layout; only the field name and the reel label
		/// in the log text change.
		/// </summary>
		public void reel_3icon_0_1_icon_wild()
		{
			Log.Info($"Sending event reel_3icon_0_1 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		public void reel_3icon_0_1_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_1 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// This path sends through the field directly, so its effect is visible as soon as
				// the method returns, unlike the marshalled branch, where delivery timing depends
				// on ContextMarshaller.
				_reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_3icon_0_1_icon_wild_4()
		{
			Log.Info($"Sending event reel_3icon_0_1 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_3icon_0_1_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_1 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		public void reel_3icon_0_1_icon_wild_5()
		{
			Log.Info($"Sending event reel_3icon_0_1 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_3icon_0_1_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_1 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		/// <summary>
		/// Here icon_wild_2 goes to _reel_3icon_0_1. The same string sent through another field
		/// reaches a separate state machine.
		/// </summary>
		public void reel_3icon_0_1_icon_wild_2()
		{
			Log.Info($"Sending event reel_3icon_0_1 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_3icon_0_1_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_1 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_3icon_0_1_icon_wild_3()
		{
			Log.Info($"Sending event reel_3icon_0_1 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_3icon_0_1_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_1 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// MarshalAsync receives a delegate that reads _reel_3icon_0_1 later, so the reel targeted
		/// is whichever object the field holds when the delegate runs.
		/// </summary>
		public void reel_3icon_0_1_icon_empty()
		{
			Log.Info($"Sending event reel_3icon_0_1 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// With marshal true, the log is written before Marshal is called. The message therefore
		/// appears even if the delegate later throws.
		/// </summary>
		public void reel_3icon_0_1_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_1 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// _reel_3icon_0_0 is the last of the _reel_3icon_0_x fields in this file, and it gets the
		/// same set of events as the ones above.
		/// </summary>
		public void reel_3icon_0_0_icon_wild()
		{
			Log.Info($"Sending event reel_3icon_0_0 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		public void reel_3icon_0_0_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_0 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// Passing false here calls SendEvent in the caller's own context, with the same
				// event name the marshalled branch would send.
				_reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_3icon_0_0_icon_wild_4()
		{
			Log.Info($"Sending event reel_3icon_0_0 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_3icon_0_0_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_0 icon_wild_4");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		public void reel_3icon_0_0_icon_wild_5()
		{
			Log.Info($"Sending event reel_3icon_0_0 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_3icon_0_0_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_0 icon_wild_5");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		/// <summary>
		/// The suffix sent is icon_wild_2, while the method order runs 4, 5, 2, 3. Look the method
		/// up by name rather than by its position when changing a particular event.
		/// </summary>
		public void reel_3icon_0_0_icon_wild_2()
		{
			Log.Info($"Sending event reel_3icon_0_0 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_3icon_0_0_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_0 icon_wild_2");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_3icon_0_0_icon_wild_3()
		{
			Log.Info($"Sending event reel_3icon_0_0 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_3icon_0_0_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_0 icon_wild_3");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// Same pattern as the other icon_empty methods; only _reel_3icon_0_0 receives this event.
		/// </summary>
		public void reel_3icon_0_0_icon_empty()
		{
			Log.Info($"Sending event reel_3icon_0_0 icon_empty");
			ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// The marshal flag only chooses the delivery route. The event name and the target field
		/// are the same in both branches.
		/// </summary>
		public void reel_3icon_0_0_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event reel_3icon_0_0 icon_empty");
				ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// Starts the methods for _reel_2icon_2_4. Only icon_wild is sent to it here, through the
		/// same MarshalAsync path as the reel_3icon methods.
		/// </summary>
		public void reel_2icon_2_4_icon_wild()
		{
			Log.Info($"Sending event reel_2icon_2_4 icon_wild");
			ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		/// <summary>
		/// This is the _Sync form for _reel_2icon_2_4 and works like the _reel_3icon _Sync methods.
		/// The default true gives the logged Marshal call, and false gives an immediate, unlogged
		/// send.
		/// </summary>
		public void reel_2icon_2_4_icon_wild_Sync(bool marshal = true)
		{
			// Only this branch goes through Game and ContextMarshaller.Marshal. The else branch
			// below depends on nothing but the field.
			if (marshal)
			{
				Log.Info($"Sending event reel_2icon_2_4 icon_wild");
				ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// The direct send writes no log, so a trace of icon_wild for _reel_2icon_2_4
				// appears only for calls that took the marshalled branch or the async method.
				_reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

	}
}
