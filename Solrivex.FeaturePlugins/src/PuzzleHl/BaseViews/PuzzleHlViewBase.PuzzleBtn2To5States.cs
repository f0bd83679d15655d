/*
 * Forwards named string events to the state machines of several puzzle button nodes and their
 * shine-state nodes, with one pair of public methods for each node and event. The plain method of
 * each pair writes a log line and passes a lambda that calls SendEvent to
 * ContextMarshaller.MarshalAsync, together with Game. The _Sync method, by default, writes the
 * same log line and passes the same lambda to ContextMarshaller.Marshal. When a caller passes
 * false, the _Sync method skips both the log and the marshaller and calls SendEvent directly on
 * the calling thread. Button nodes receive up, hide, hideAnim and dis, and shine-state nodes
 * receive shine_show, shine_hide, shine_static and shine_empty.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public partial class PuzzleHlViewBase : Node
	{
		/// <summary>
		/// Sends shine_static to _puzzleBtn_6shineStates through MarshalAsync. The method is void
		/// and does not await, so nothing here waits on or inspects what MarshalAsync gives back.
		/// </summary>
		public void puzzleBtn_6shineStates_shine_static()
		{
			// The log line is written before the marshaller is called, so it appears even if the
			// later send throws.
			Log.Info("Sending event puzzleBtn_6shineStates shine_static");
			// The lambda reads _puzzleBtn_6shineStates when the marshaller invokes it, not when
			// the lambda is created. A reassignment in between is therefore seen, and a null field
			// throws only when the lambda runs.
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
		}
		/// <summary>
		/// marshal defaults to true, which makes a plain call behave like the non-Sync method
		/// except that Marshal is used instead of MarshalAsync. Passing false bypasses Game
		/// entirely.
		/// </summary>
		public void puzzleBtn_6shineStates_shine_static_Sync(bool marshal = true)
		{
			// For example, puzzleBtn_6shineStates_shine_static_Sync() logs and marshals, while
			// puzzleBtn_6shineStates_shine_static_Sync(false) goes straight to SendEvent and
			// leaves no log line.
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_6shineStates shine_static");
				// Apart from the marshaller method, this is the same target, event string and Game
				// argument as the plain method, so switching between the two does not change which
				// event is delivered.
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
			}
			else
			{
				// The direct path runs SendEvent on whichever thread called this method, and the
				// caller takes responsibility for that thread being a valid place to drive the
				// state machine.
				_puzzleBtn_6shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
			}
		}

		/// <summary>
		/// The event name is written out by hand in every literal. This pair holds five copies of
		/// shine_empty: two log texts and three SendEvent calls, and renaming the event means
		/// editing all five.
		/// </summary>
		public void puzzleBtn_6shineStates_shine_empty()
		{
			Log.Info("Sending event puzzleBtn_6shineStates shine_empty");
			// A new ParamEvent<string> is allocated on each call, and no event instance is cached
			// or shared between calls or nodes.
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
		}
		/// <summary>
		/// The log text is only written on the marshalled branch, so a log search for shine_empty
		/// on this node misses every call made with marshal set to false.
		/// </summary>
		public void puzzleBtn_6shineStates_shine_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_6shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_6shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
			}
			else
			{
				// Because this branch skips the marshaller, this call and a concurrent call that
				// was marshalled are not ordered against each other by anything in this class.
				_puzzleBtn_6shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
			}
		}

		/// <summary>
		/// The _puzzleBtn_5 button group covers four events (up, hide, hideAnim, dis). They share
		/// one node field and differ only in the string they send.
		/// </summary>
		public void puzzleBtn_5_up()
		{
			Log.Info("Sending event puzzleBtn_5 up");
			// As with every plain method here, the send is handed to MarshalAsync with Game, and
			// any exception from SendEvent surfaces wherever the marshaller runs the lambda.
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// The synchronous counterpart of puzzleBtn_5_up. With the default argument it logs and
		/// then passes the send to ContextMarshaller.Marshal.
		/// </summary>
		public void puzzleBtn_5_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5 up");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				// Unmarshalled path: SendEvent is called directly with no Game context involved.
				_puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// hide and hideAnim are separate event strings, so each reaches the state machine as its
		/// own event. Which transition either one triggers is decided by the node's state machine,
		/// not here.
		/// </summary>
		public void puzzleBtn_5_hide()
		{
			Log.Info("Sending event puzzleBtn_5 hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void puzzleBtn_5_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5 hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends hideAnim through MarshalAsync. The literal must match the event name the state
		/// machine of _puzzleBtn_5 is configured with, because nothing here checks it.
		/// </summary>
		public void puzzleBtn_5_hideAnim()
		{
			Log.Info("Sending event puzzleBtn_5 hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
		}
		public void puzzleBtn_5_hideAnim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5 hideAnim");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
			}
			else
			{
				_puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
			}
		}

		/// <summary>
		/// Sends dis to _puzzleBtn_5 through MarshalAsync. Like the others, it returns nothing and
		/// reports no outcome to the caller.
		/// </summary>
		public void puzzleBtn_5_dis()
		{
			Log.Info("Sending event puzzleBtn_5 dis");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// With marshal set to true it logs and uses Marshal. With false it calls SendEvent
		/// directly without logging.
		/// </summary>
		public void puzzleBtn_5_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5 dis");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_puzzleBtn_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The shine-state group for _puzzleBtn_5 is a separate node with its own state machine.
		/// Events sent here do not pass through _puzzleBtn_5's machine unless that machine itself
		/// links them.
		/// </summary>
		public void puzzleBtn_5shineStates_shine_show()
		{
			Log.Info("Sending event puzzleBtn_5shineStates shine_show");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
		}
		/// <summary>
		/// Synchronous variant of shine_show for _puzzleBtn_5shineStates. The marshal flag picks
		/// between Marshal with logging and a direct SendEvent without logging.
		/// </summary>
		public void puzzleBtn_5shineStates_shine_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5shineStates shine_show");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
			}
			else
			{
				_puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
			}
		}

		/// <summary>
		/// Sends shine_hide through MarshalAsync. Two calls in a row create two independent events,
		/// and this class neither merges nor deduplicates them.
		/// </summary>
		public void puzzleBtn_5shineStates_shine_hide()
		{
			Log.Info("Sending event puzzleBtn_5shineStates shine_hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
		}
		public void puzzleBtn_5shineStates_shine_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5shineStates shine_hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
			}
			else
			{
				_puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
			}
		}

		/// <summary>
		/// shine_static for _puzzleBtn_5shineStates follows the same pattern as the
		/// _puzzleBtn_6shineStates version above, with only the target field changed.
		/// </summary>
		public void puzzleBtn_5shineStates_shine_static()
		{
			Log.Info("Sending event puzzleBtn_5shineStates shine_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
		}
		public void puzzleBtn_5shineStates_shine_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5shineStates shine_static");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
			}
			else
			{
				_puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
			}
		}

		/// <summary>
		/// Sends shine_empty to _puzzleBtn_5shineStates through MarshalAsync.
		/// </summary>
		public void puzzleBtn_5shineStates_shine_empty()
		{
			Log.Info("Sending event puzzleBtn_5shineStates shine_empty");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
		}
		public void puzzleBtn_5shineStates_shine_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_5shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
			}
			else
			{
				_puzzleBtn_5shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
			}
		}

		/// <summary>
		/// The _puzzleBtn_4 button group repeats the _puzzleBtn_5 set of events up, hide, hideAnim
		/// and dis, each as a plain and a _Sync method.
		/// </summary>
		public void puzzleBtn_4_up()
		{
			Log.Info("Sending event puzzleBtn_4 up");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// The default argument gives logging plus Marshal. Passing false gives a direct SendEvent
		/// with no Game involvement.
		/// </summary>
		public void puzzleBtn_4_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4 up");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends hide to _puzzleBtn_4 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_4_hide()
		{
			Log.Info("Sending event puzzleBtn_4 hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void puzzleBtn_4_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4 hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends hideAnim to _puzzleBtn_4 through MarshalAsync. It is a separate event string from
		/// hide.
		/// </summary>
		public void puzzleBtn_4_hideAnim()
		{
			Log.Info("Sending event puzzleBtn_4 hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
		}
		public void puzzleBtn_4_hideAnim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4 hideAnim");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
			}
			else
			{
				_puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
			}
		}

		/// <summary>
		/// Sends dis to _puzzleBtn_4 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_4_dis()
		{
			Log.Info("Sending event puzzleBtn_4 dis");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void puzzleBtn_4_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4 dis");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_puzzleBtn_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The shine-state group for _puzzleBtn_4 covers shine_show, shine_hide, shine_static and
		/// shine_empty.
		/// </summary>
		public void puzzleBtn_4shineStates_shine_show()
		{
			Log.Info("Sending event puzzleBtn_4shineStates shine_show");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
		}
		public void puzzleBtn_4shineStates_shine_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4shineStates shine_show");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
			}
			else
			{
				_puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
			}
		}

		/// <summary>
		/// Sends shine_hide to _puzzleBtn_4shineStates through MarshalAsync.
		/// </summary>
		public void puzzleBtn_4shineStates_shine_hide()
		{
			Log.Info("Sending event puzzleBtn_4shineStates shine_hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
		}
		public void puzzleBtn_4shineStates_shine_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4shineStates shine_hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
			}
			else
			{
				_puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
			}
		}

		public void puzzleBtn_4shineStates_shine_static()
		{
			Log.Info("Sending event puzzleBtn_4shineStates shine_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
		}
		/// <summary>
		/// The marshal flag has the same meaning here as in every _Sync method: true logs and
		/// marshals, false sends directly.
		/// </summary>
		public void puzzleBtn_4shineStates_shine_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4shineStates shine_static");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
			}
			else
			{
				_puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
			}
		}

		/// <summary>
		/// Sends shine_empty to _puzzleBtn_4shineStates through MarshalAsync.
		/// </summary>
		public void puzzleBtn_4shineStates_shine_empty()
		{
			Log.Info("Sending event puzzleBtn_4shineStates shine_empty");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
		}
		public void puzzleBtn_4shineStates_shine_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_4shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
			}
			else
			{
				_puzzleBtn_4shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
			}
		}

		/// <summary>
		/// The _puzzleBtn_3 button group has the same four events, each sent to _puzzleBtn_3's
		/// state machine.
		/// </summary>
		public void puzzleBtn_3_up()
		{
			Log.Info("Sending event puzzleBtn_3 up");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void puzzleBtn_3_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3 up");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends hide to _puzzleBtn_3 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_3_hide()
		{
			Log.Info("Sending event puzzleBtn_3 hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void puzzleBtn_3_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3 hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends hideAnim to _puzzleBtn_3 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_3_hideAnim()
		{
			Log.Info("Sending event puzzleBtn_3 hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
		}
		public void puzzleBtn_3_hideAnim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3 hideAnim");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
			}
			else
			{
				_puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
			}
		}

		/// <summary>
		/// Sends dis to _puzzleBtn_3 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_3_dis()
		{
			Log.Info("Sending event puzzleBtn_3 dis");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void puzzleBtn_3_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3 dis");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_puzzleBtn_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The shine-state group for _puzzleBtn_3 sends its four shine events to
		/// _puzzleBtn_3shineStates.
		/// </summary>
		public void puzzleBtn_3shineStates_shine_show()
		{
			Log.Info("Sending event puzzleBtn_3shineStates shine_show");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
		}
		public void puzzleBtn_3shineStates_shine_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3shineStates shine_show");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
			}
			else
			{
				_puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
			}
		}

		public void puzzleBtn_3shineStates_shine_hide()
		{
			Log.Info("Sending event puzzleBtn_3shineStates shine_hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
		}
		public void puzzleBtn_3shineStates_shine_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3shineStates shine_hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
			}
			else
			{
				_puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
			}
		}

		/// <summary>
		/// Sends shine_static to _puzzleBtn_3shineStates through MarshalAsync.
		/// </summary>
		public void puzzleBtn_3shineStates_shine_static()
		{
			Log.Info("Sending event puzzleBtn_3shineStates shine_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
		}
		public void puzzleBtn_3shineStates_shine_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3shineStates shine_static");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
			}
			else
			{
				_puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
			}
		}

		public void puzzleBtn_3shineStates_shine_empty()
		{
			Log.Info("Sending event puzzleBtn_3shineStates shine_empty");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
		}
		/// <summary>
		/// The default argument logs and marshals. Passing false sends shine_empty directly with no
		/// log line.
		/// </summary>
		public void puzzleBtn_3shineStates_shine_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_3shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
			}
			else
			{
				_puzzleBtn_3shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
			}
		}

		/// <summary>
		/// The _puzzleBtn_2 button group has the same four events, targeting _puzzleBtn_2.
		/// </summary>
		public void puzzleBtn_2_up()
		{
			Log.Info("Sending event puzzleBtn_2 up");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void puzzleBtn_2_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_2 up");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void puzzleBtn_2_hide()
		{
			Log.Info("Sending event puzzleBtn_2 hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void puzzleBtn_2_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_2 hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends hideAnim to _puzzleBtn_2 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_2_hideAnim()
		{
			Log.Info("Sending event puzzleBtn_2 hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
		}
		public void puzzleBtn_2_hideAnim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_2 hideAnim");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
			}
			else
			{
				_puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
			}
		}

		/// <summary>
		/// Sends dis to _puzzleBtn_2 through MarshalAsync.
		/// </summary>
		public void puzzleBtn_2_dis()
		{
			Log.Info("Sending event puzzleBtn_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void puzzleBtn_2_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_2 dis");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_puzzleBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// For _puzzleBtn_2shineStates this file defines only shine_show, as a plain and a _Sync
		/// method.
		/// </summary>
		public void puzzleBtn_2shineStates_shine_show()
		{
			Log.Info("Sending event puzzleBtn_2shineStates shine_show");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
		}
		/// <summary>
		/// Like the other _Sync methods, marshal set to true logs and uses Marshal, and false calls
		/// SendEvent on the current thread.
		/// </summary>
		public void puzzleBtn_2shineStates_shine_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event puzzleBtn_2shineStates shine_show");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
			}
			else
			{
				// Direct send with no log entry and no marshalling.
				_puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
			}
		}

	}
}
