/*
 * Gives callers named entry points that push fixed string events into the state machines of
 * several reel icon nodes held by the popup view. Each pairing of a node and an event name gets
 * two methods. The plain one logs and then routes the send through
 * Pulse.ContextMarshaller.MarshalAsync with Game. Its _Sync twin either routes through
 * ContextMarshaller.Marshal or, when its flag is false, calls SendEvent directly. Every send wraps
 * the event name in a new Pulse.Events.ParamEvent<string>. The methods keep no state of their own
 * and rely only on the node fields and Game from the rest of the partial class.
 */
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGamePopupsCompletedRoundViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Marshalled form for the node _reel_3icon_2_4 and the event name icon_wild_3. It writes a
		/// log line on the calling thread, then hands the marshaller a lambda that does the send,
		/// so the state machine sees the event only when the marshaller invokes that lambda.
		/// Nothing is returned, so the caller cannot tell whether the event was delivered or
		/// accepted.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_3()
		{
			// The log line is written before the hand-off, so it appears even if the later send
			// throws or never runs. The text uses a space, not an underscore, between the node and
			// the event name.
			Log.Info("Sending event reel_3icon_2_4 icon_wild_3");
			// The lambda captures this rather than the node itself, so _reel_3icon_2_4 is read
			// when the lambda runs, not when this method is called. If the field is reassigned or
			// cleared in between, the later value is the one used.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
		}
		/// <summary>
		/// Same send as the method above, but the caller picks the route. True, the default, goes
		/// through ContextMarshaller.Marshal; false skips the marshaller and the log line entirely.
		/// </summary>
		public void reel_3icon_2_4_icon_wild_3_Sync(bool marshal = true)
		{
			// Omitting the argument lands here, so callers that pass nothing always get the
			// logged, marshalled route.
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_4 icon_wild_3");
				// The only difference from the plain method's route is Marshal instead of
				// MarshalAsync; both pass Game as the context and build an identical lambda.
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
			}
			else
			{
				// Direct path: no log line is written, and SendEvent runs synchronously on the
				// caller's own thread. Any exception from SendEvent, including one from a null
				// node field, propagates straight to this caller.
				_reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3"));
			}
		}
		/// <summary>
		/// Sends icon_empty to the same node. Like every event in this file it is a bare string
		/// literal, so the compiler cannot catch a misspelt event name.
		/// </summary>
		public void reel_3icon_2_4_icon_empty()
		{
			Log.Info("Sending event reel_3icon_2_4 icon_empty");
			// A new ParamEvent is built inside the lambda on every call, so no event object is
			// shared between calls or between nodes.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
		}
		/// <summary>
		/// Twin of the icon_empty method above. Passing true gives the same log text and event as
		/// that method, differing only in Marshal versus MarshalAsync.
		/// </summary>
		public void reel_3icon_2_4_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_4 icon_empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
			}
			else
			{
				// With marshal set to false, this line is the whole method body that executes.
				_reel_3icon_2_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty"));
			}
		}
		/// <summary>
		/// This group targets _reel_3icon_2_3 and covers icon_wild, icon_wild_2 through
		/// icon_wild_5, and icon_empty. It follows the same pattern as the _reel_3icon_2_4 methods,
		/// with only the field and the literal changed.
		/// </summary>
		public void reel_3icon_2_3_icon_wild()
		{
			Log.Info("Sending event reel_3icon_2_3 icon_wild");
			// The same deferred read applies: _reel_3icon_2_3 is looked up when the marshaller
			// runs the lambda.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
		}
		/// <summary>
		/// When changing a node or event name, the log literal and the event literal must be edited
		/// together, both here and in the plain method. Otherwise the log will report an event that
		/// was never sent.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_3 icon_wild");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
			}
			else
			{
				// Unlogged, unmarshalled send. A trace built from the log will show no entry for
				// calls that take this branch.
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild"));
			}
		}
		/// <summary>
		/// Plain form for icon_wild_4 on _reel_3icon_2_3; the numbered wild events differ from each
		/// other only in the suffix of the string.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_4()
		{
			Log.Info("Sending event reel_3icon_2_3 icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
		}
		public void reel_3icon_2_3_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_3 icon_wild_4");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4"));
			}
		}
		/// <summary>
		/// icon_wild_5 for _reel_3icon_2_3, using the same log-then-MarshalAsync order.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_5()
		{
			Log.Info("Sending event reel_3icon_2_3 icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
		}
		public void reel_3icon_2_3_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_3 icon_wild_5");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5"));
			}
		}
		/// <summary>
		/// icon_wild_2 for _reel_3icon_2_3. The methods are not ordered by suffix, so look members
		/// up by name rather than by position.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_2()
		{
			Log.Info("Sending event reel_3icon_2_3 icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
		}
		public void reel_3icon_2_3_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_3 icon_wild_2");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2"));
			}
		}
		/// <summary>
		/// icon_wild_3 for _reel_3icon_2_3.
		/// </summary>
		public void reel_3icon_2_3_icon_wild_3()
		{
			Log.Info("Sending event reel_3icon_2_3 icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
		}
		public void reel_3icon_2_3_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_3 icon_wild_3");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3"));
			}
		}
		/// <summary>
		/// icon_empty for _reel_3icon_2_3 is the last event in this node's group.
		/// </summary>
		public void reel_3icon_2_3_icon_empty()
		{
			Log.Info("Sending event reel_3icon_2_3 icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
		}
		/// <summary>
		/// For example, calling this with false sends icon_empty to _reel_3icon_2_3 immediately and
		/// writes no "Sending event reel_3icon_2_3 icon_empty" line.
		/// </summary>
		public void reel_3icon_2_3_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_3 icon_empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
			}
			else
			{
				_reel_3icon_2_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty"));
			}
		}
		/// <summary>
		/// Group for _reel_3icon_2_2 with the same seven event names as the previous node. Each
		/// method still addresses exactly one node, so updating several icons means one call per
		/// node.
		/// </summary>
		public void reel_3icon_2_2_icon_wild()
		{
			Log.Info("Sending event reel_3icon_2_2 icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
		}
		/// <summary>
		/// The default argument makes the no-argument call and passing true behave identically.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_2 icon_wild");
				// The send happens inside the lambda given to Marshal, so any effect of the event
				// follows whatever Marshal does with that lambda.
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
			}
			else
			{
				// Direct send to _reel_3icon_2_2 with no log line.
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild"));
			}
		}
		/// <summary>
		/// icon_wild_4 for _reel_3icon_2_2.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_4()
		{
			Log.Info("Sending event reel_3icon_2_2 icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
		}
		public void reel_3icon_2_2_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_2 icon_wild_4");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4"));
			}
		}
		/// <summary>
		/// icon_wild_5 for _reel_3icon_2_2.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_5()
		{
			Log.Info("Sending event reel_3icon_2_2 icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
		}
		public void reel_3icon_2_2_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_2 icon_wild_5");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5"));
			}
		}
		/// <summary>
		/// icon_wild_2 for _reel_3icon_2_2.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_2()
		{
			Log.Info("Sending event reel_3icon_2_2 icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
		}
		public void reel_3icon_2_2_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_2 icon_wild_2");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2"));
			}
		}
		/// <summary>
		/// icon_wild_3 for _reel_3icon_2_2.
		/// </summary>
		public void reel_3icon_2_2_icon_wild_3()
		{
			Log.Info("Sending event reel_3icon_2_2 icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
		}
		public void reel_3icon_2_2_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_2 icon_wild_3");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3"));
			}
		}
		/// <summary>
		/// icon_empty for _reel_3icon_2_2.
		/// </summary>
		public void reel_3icon_2_2_icon_empty()
		{
			Log.Info("Sending event reel_3icon_2_2 icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
		}
		/// <summary>
		/// Same route choice as the other _Sync methods. The flag affects only the path taken,
		/// never the event name or the target node.
		/// </summary>
		public void reel_3icon_2_2_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_2 icon_empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
			}
			else
			{
				_reel_3icon_2_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty"));
			}
		}
		/// <summary>
		/// Group for _reel_3icon_2_1, again with icon_wild, the four numbered wild events and
		/// icon_empty. The event string travels as the ParamEvent parameter and is the only data
		/// sent.
		/// </summary>
		public void reel_3icon_2_1_icon_wild()
		{
			Log.Info("Sending event reel_3icon_2_1 icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
		}
		public void reel_3icon_2_1_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_1 icon_wild");
				// Game is passed on every marshalled call, so it must already be set on the
				// instance before any of these methods is used.
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
			}
			else
			{
				// Runs without Game, so this branch works only as far as the node field is set.
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild"));
			}
		}
		/// <summary>
		/// icon_wild_4 for _reel_3icon_2_1.
		/// </summary>
		public void reel_3icon_2_1_icon_wild_4()
		{
			Log.Info("Sending event reel_3icon_2_1 icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
		}
		public void reel_3icon_2_1_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_1 icon_wild_4");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4"));
			}
		}
		/// <summary>
		/// icon_wild_5 for _reel_3icon_2_1.
		/// </summary>
		public void reel_3icon_2_1_icon_wild_5()
		{
			Log.Info("Sending event reel_3icon_2_1 icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
		}
		public void reel_3icon_2_1_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_1 icon_wild_5");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5"));
			}
		}
		/// <summary>
		/// icon_wild_2 for _reel_3icon_2_1.
		/// </summary>
		public void reel_3icon_2_1_icon_wild_2()
		{
			Log.Info("Sending event reel_3icon_2_1 icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
		}
		public void reel_3icon_2_1_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_1 icon_wild_2");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2"));
			}
		}
		/// <summary>
		/// icon_wild_3 for _reel_3icon_2_1.
		/// </summary>
		public void reel_3icon_2_1_icon_wild_3()
		{
			Log.Info("Sending event reel_3icon_2_1 icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
		}
		public void reel_3icon_2_1_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_1 icon_wild_3");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3"));
			}
		}
		/// <summary>
		/// icon_empty for _reel_3icon_2_1.
		/// </summary>
		public void reel_3icon_2_1_icon_empty()
		{
			Log.Info("Sending event reel_3icon_2_1 icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
		}
		/// <summary>
		/// Twin of the icon_empty method for _reel_3icon_2_1.
		/// </summary>
		public void reel_3icon_2_1_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_1 icon_empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
			}
			else
			{
				_reel_3icon_2_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty"));
			}
		}
		/// <summary>
		/// Group for _reel_3icon_2_0, the last of the index-2 nodes here, with the same seven
		/// events.
		/// </summary>
		public void reel_3icon_2_0_icon_wild()
		{
			Log.Info("Sending event reel_3icon_2_0 icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
		}
		public void reel_3icon_2_0_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_0 icon_wild");
				// Logged, marshalled send of icon_wild to _reel_3icon_2_0.
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
			}
			else
			{
				// Unmarshalled send. Several _Sync(false) calls in a row reach the state machines
				// in exactly the order they are made.
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild"));
			}
		}
		/// <summary>
		/// icon_wild_4 for _reel_3icon_2_0.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_4()
		{
			Log.Info("Sending event reel_3icon_2_0 icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
		}
		public void reel_3icon_2_0_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_0 icon_wild_4");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4"));
			}
		}
		/// <summary>
		/// icon_wild_5 for _reel_3icon_2_0.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_5()
		{
			Log.Info("Sending event reel_3icon_2_0 icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
		}
		public void reel_3icon_2_0_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_0 icon_wild_5");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5"));
			}
		}
		/// <summary>
		/// icon_wild_2 for _reel_3icon_2_0.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_2()
		{
			Log.Info("Sending event reel_3icon_2_0 icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
		}
		public void reel_3icon_2_0_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_0 icon_wild_2");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2"));
			}
		}
		/// <summary>
		/// icon_wild_3 for _reel_3icon_2_0.
		/// </summary>
		public void reel_3icon_2_0_icon_wild_3()
		{
			Log.Info("Sending event reel_3icon_2_0 icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
		}
		public void reel_3icon_2_0_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_0 icon_wild_3");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3"));
			}
		}
		/// <summary>
		/// icon_empty for _reel_3icon_2_0.
		/// </summary>
		public void reel_3icon_2_0_icon_empty()
		{
			Log.Info("Sending event reel_3icon_2_0 icon_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
		}
		/// <summary>
		/// Twin of the icon_empty method for _reel_3icon_2_0; the default argument again means
		/// marshalled and logged.
		/// </summary>
		public void reel_3icon_2_0_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_2_0 icon_empty");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
			}
			else
			{
				_reel_3icon_2_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty"));
			}
		}
		/// <summary>
		/// Group for _reel_3icon_1_4, which switches the first index from 2 to 1. The send pattern
		/// is unchanged.
		/// </summary>
		public void reel_3icon_1_4_icon_wild()
		{
			Log.Info("Sending event reel_3icon_1_4 icon_wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
		}
		/// <summary>
		/// Marshalled or direct icon_wild for _reel_3icon_1_4, chosen by the flag.
		/// </summary>
		public void reel_3icon_1_4_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_1_4 icon_wild");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild")));
			}
			else
			{
				// Direct, unlogged send of icon_wild to _reel_3icon_1_4.
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild"));
			}
		}
		/// <summary>
		/// icon_wild_4 for _reel_3icon_1_4.
		/// </summary>
		public void reel_3icon_1_4_icon_wild_4()
		{
			Log.Info("Sending event reel_3icon_1_4 icon_wild_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
		}
		public void reel_3icon_1_4_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_1_4 icon_wild_4");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4")));
			}
			else
			{
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_4"));
			}
		}
		/// <summary>
		/// icon_wild_5 for _reel_3icon_1_4.
		/// </summary>
		public void reel_3icon_1_4_icon_wild_5()
		{
			Log.Info("Sending event reel_3icon_1_4 icon_wild_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
		}
		public void reel_3icon_1_4_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_1_4 icon_wild_5");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5")));
			}
			else
			{
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_5"));
			}
		}
		/// <summary>
		/// icon_wild_2 for _reel_3icon_1_4.
		/// </summary>
		public void reel_3icon_1_4_icon_wild_2()
		{
			Log.Info("Sending event reel_3icon_1_4 icon_wild_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
		}
		public void reel_3icon_1_4_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_1_4 icon_wild_2");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2")));
			}
			else
			{
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_2"));
			}
		}
		/// <summary>
		/// icon_wild_3 for _reel_3icon_1_4.
		/// </summary>
		public void reel_3icon_1_4_icon_wild_3()
		{
			Log.Info("Sending event reel_3icon_1_4 icon_wild_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
		}
		public void reel_3icon_1_4_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_3icon_1_4 icon_wild_3");
				Pulse.ContextMarshaller.Marshal(Game, () =>
					_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3")));
			}
			else
			{
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_wild_3"));
			}
		}
		/// <summary>
		/// icon_empty for _reel_3icon_1_4, marshalled through MarshalAsync like every other method
		/// without the _Sync suffix.
		/// </summary>
		public void reel_3icon_1_4_icon_empty()
		{
			Log.Info("Sending event reel_3icon_1_4 icon_empty");
			// As in every plain method, _reel_3icon_1_4 is read only when the lambda runs, so the
			// field must still be set at that point.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_reel_3icon_1_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("icon_empty")));
		}
	}
}
