/*
 * Forwards named show and hide events to the state machines of line nodes held in WarViewBase
 * fields. Each method builds a new ParamEvent<string> that carries the event name and passes it to
 * the target node's StateMachine.SendEvent. Methods without a suffix log first and then hand the
 * send to ContextMarshaller.MarshalAsync with Game. Methods ending in _Sync hand it to
 * ContextMarshaller.Marshal when marshal is true, which is the default. When marshal is false they
 * call SendEvent directly on the calling thread and write no log line. The methods keep no state
 * of their own and only read the line fields and Game.
 */
namespace Solrivex.FeaturePlugins.War.BaseViews
{
	using MetroLog;
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;

	public partial class WarViewBase : Node
	{
		/// <summary>
		/// Sends lineHorizontal_hide to _line_Q. With marshal left at true, the send goes through
		/// ContextMarshaller.Marshal together with Game; with false, it runs immediately on
		/// whatever thread called this method.
		/// </summary>
		public void Line_Q_lineHorizontal_hide_Sync(bool marshal = true)
		{
			// Passing false skips both ContextMarshaller and the log line, so those sends leave no
			// Info entry, and the caller decides which thread SendEvent runs on.
			if (marshal)
			{
				// The logged text is a separate literal from the event string on the next line. If
				// an event name changes, both literals must be edited or the log will no longer
				// match what is sent.
				Log.Info("Sending event Line_Q lineHorizontal_hide");
				// The lambda reads _line_Q when it runs, not when it is created. A node assigned
				// to the field before the marshalled call runs is the one that receives the event,
				// and a null field at that moment throws inside the lambda.
				ContextMarshaller.Marshal(Game, () => _line_Q.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				// Sends the same event as the marshalled branch, built as a new ParamEvent,
				// synchronously on the caller's thread.
				_line_Q.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Asynchronous form for _line_J. It logs, passes the send to
		/// ContextMarshaller.MarshalAsync, and neither waits on nor inspects anything that call
		/// returns.
		/// </summary>
		public void Line_J_lineHorizontal_show()
		{
			Log.Info("Sending event Line_J lineHorizontal_show");
			// Game is the context argument on every marshalled path in this file, for MarshalAsync
			// and Marshal alike.
			ContextMarshaller.MarshalAsync(Game, () => _line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Counterpart of Line_J_lineHorizontal_show with the same log text and event. It uses
		/// Marshal instead of MarshalAsync, or sends directly when marshal is false.
		/// </summary>
		public void Line_J_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_J lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				// The unmarshalled branch needs _line_J to be non-null at call time, because the
				// field is dereferenced right here rather than later inside a lambda.
				_line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// lineHorizontal_show_static is a different event name from lineHorizontal_show. Which
		/// transition each one drives is decided by _line_J's state machine, not by this class.
		/// </summary>
		public void Line_J_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_J lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous variant of the static show for _line_J, with the same marshal switch as the
		/// other _Sync methods.
		/// </summary>
		public void Line_J_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_J lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_J through MarshalAsync. Like its show counterparts, it only delivers the
		/// event name and does not check the node's current state first.
		/// </summary>
		public void Line_J_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_J lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// The marshal flag here works the same way as in Line_Q_lineHorizontal_hide_Sync: true
		/// marshals and logs, false sends inline without logging.
		/// </summary>
		public void Line_J_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_J lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_J.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Line_10 gets the same three events as Line_J: lineHorizontal_show,
		/// lineHorizontal_show_static and lineHorizontal_hide, each in an async and a _Sync form.
		/// </summary>
		public void Line_10_lineHorizontal_show()
		{
			Log.Info("Sending event Line_10 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// With the default marshal = true, a call such as Line_10_lineHorizontal_show_Sync() logs
		/// "Sending event Line_10 lineHorizontal_show" and then calls Marshal.
		/// </summary>
		public void Line_10_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_10 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				// Taken only when marshal is false. No log line is written, so this send cannot be
				// traced through the Info log.
				_line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_10, queued through MarshalAsync after the log line.
		/// </summary>
		public void Line_10_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_10 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_10, routed like the other _Sync methods.
		/// </summary>
		public void Line_10_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_10 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_10 through MarshalAsync. The event name must match a name _line_10's
		/// state machine accepts, because this method passes the string on unchecked.
		/// </summary>
		public void Line_10_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_10 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_10, logged only on the marshalled path.
		/// </summary>
		public void Line_10_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_10 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_10.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// _line_9 follows the same six-method pattern. Adding another line means copying all six
		/// and changing both the field name and the log text in each.
		/// </summary>
		public void Line_9_lineHorizontal_show()
		{
			Log.Info("Sending event Line_9 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_9. Marshal is used when marshal is true, and SendEvent is
		/// called inline when it is false.
		/// </summary>
		public void Line_9_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_9 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_9, queued through MarshalAsync.
		/// </summary>
		public void Line_9_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_9 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_9.
		/// </summary>
		public void Line_9_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_9 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_9 through MarshalAsync.
		/// </summary>
		public void Line_9_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_9 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_9. Only the marshalled branch logs.
		/// </summary>
		public void Line_9_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_9 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_9.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_8. The method returns after handing off the lambda, so the caller
		/// cannot rely on the node's state having changed yet.
		/// </summary>
		public void Line_8_lineHorizontal_show()
		{
			Log.Info("Sending event Line_8 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_8, with the same branch rules as every _Sync method here.
		/// </summary>
		public void Line_8_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_8 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_8 through MarshalAsync.
		/// </summary>
		public void Line_8_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_8 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_8.
		/// </summary>
		public void Line_8_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_8 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_8 through MarshalAsync.
		/// </summary>
		public void Line_8_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_8 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_8.
		/// </summary>
		public void Line_8_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_8 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_8.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_7. Each call creates a fresh ParamEvent, so two quick calls deliver
		/// two separate events.
		/// </summary>
		public void Line_7_lineHorizontal_show()
		{
			Log.Info("Sending event Line_7 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_7.
		/// </summary>
		public void Line_7_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_7 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_7 through MarshalAsync.
		/// </summary>
		public void Line_7_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_7 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_7.
		/// </summary>
		public void Line_7_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_7 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_7 through MarshalAsync.
		/// </summary>
		public void Line_7_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_7 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_7.
		/// </summary>
		public void Line_7_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_7 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_7.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_6, with the same log-then-MarshalAsync sequence as the other
		/// plain-named methods.
		/// </summary>
		public void Line_6_lineHorizontal_show()
		{
			Log.Info("Sending event Line_6 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_6.
		/// </summary>
		public void Line_6_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_6 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_6 through MarshalAsync.
		/// </summary>
		public void Line_6_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_6 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_6.
		/// </summary>
		public void Line_6_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_6 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_6 through MarshalAsync.
		/// </summary>
		public void Line_6_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_6 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_6.
		/// </summary>
		public void Line_6_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_6 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_6.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_5.
		/// </summary>
		public void Line_5_lineHorizontal_show()
		{
			Log.Info("Sending event Line_5 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_5.
		/// </summary>
		public void Line_5_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_5 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_5 through MarshalAsync.
		/// </summary>
		public void Line_5_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_5 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_5.
		/// </summary>
		public void Line_5_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_5 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_5 through MarshalAsync.
		/// </summary>
		public void Line_5_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_5 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_5.
		/// </summary>
		public void Line_5_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_5 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_5.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_4.
		/// </summary>
		public void Line_4_lineHorizontal_show()
		{
			Log.Info("Sending event Line_4 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_4.
		/// </summary>
		public void Line_4_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_4 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_4 through MarshalAsync.
		/// </summary>
		public void Line_4_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_4 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_4.
		/// </summary>
		public void Line_4_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_4 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_4 through MarshalAsync.
		/// </summary>
		public void Line_4_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_4 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_4.
		/// </summary>
		public void Line_4_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_4 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_4.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_3.
		/// </summary>
		public void Line_3_lineHorizontal_show()
		{
			Log.Info("Sending event Line_3 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_3.
		/// </summary>
		public void Line_3_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_3 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_3 through MarshalAsync.
		/// </summary>
		public void Line_3_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_3 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_3.
		/// </summary>
		public void Line_3_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_3 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_3 through MarshalAsync.
		/// </summary>
		public void Line_3_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_3 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_3.
		/// </summary>
		public void Line_3_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_3 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_3.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// Async show for _line_2.
		/// </summary>
		public void Line_2_lineHorizontal_show()
		{
			Log.Info("Sending event Line_2 lineHorizontal_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
		}

		/// <summary>
		/// Synchronous show for _line_2.
		/// </summary>
		public void Line_2_lineHorizontal_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_2 lineHorizontal_show");
				ContextMarshaller.Marshal(Game, () => _line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"))); 
			}
			else
			{
				_line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show"));
			}
		}
		/// <summary>
		/// Static show for _line_2 through MarshalAsync.
		/// </summary>
		public void Line_2_lineHorizontal_show_static()
		{
			Log.Info("Sending event Line_2 lineHorizontal_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
		}

		/// <summary>
		/// Synchronous static show for _line_2.
		/// </summary>
		public void Line_2_lineHorizontal_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_2 lineHorizontal_show_static");
				ContextMarshaller.Marshal(Game, () => _line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"))); 
			}
			else
			{
				_line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_show_static"));
			}
		}
		/// <summary>
		/// Hide for _line_2 through MarshalAsync.
		/// </summary>
		public void Line_2_lineHorizontal_hide()
		{
			Log.Info("Sending event Line_2 lineHorizontal_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
		}

		/// <summary>
		/// Synchronous hide for _line_2.
		/// </summary>
		public void Line_2_lineHorizontal_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_2 lineHorizontal_hide");
				ContextMarshaller.Marshal(Game, () => _line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"))); 
			}
			else
			{
				_line_2.StateMachine.SendEvent(new ParamEvent<string>("lineHorizontal_hide"));
			}
		}
		/// <summary>
		/// _line_Diamonds receives lineVertical_* events, not lineHorizontal_*. Sending it a
		/// horizontal name from here would pass a string its state machine may not define.
		/// </summary>
		public void Line_Diamonds_lineVertical_show()
		{
			Log.Info("Sending event Line_Diamonds lineVertical_show");
			ContextMarshaller.MarshalAsync(Game, () => _line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show"))); 
		}

		/// <summary>
		/// Synchronous vertical show for _line_Diamonds, with the same marshal switch as the
		/// horizontal _Sync methods.
		/// </summary>
		public void Line_Diamonds_lineVertical_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Diamonds lineVertical_show");
				ContextMarshaller.Marshal(Game, () => _line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show"))); 
			}
			else
			{
				_line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show"));
			}
		}
		/// <summary>
		/// Static vertical show for _line_Diamonds, queued through MarshalAsync.
		/// </summary>
		public void Line_Diamonds_lineVertical_show_static()
		{
			Log.Info("Sending event Line_Diamonds lineVertical_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static"))); 
		}

		/// <summary>
		/// Synchronous static vertical show for _line_Diamonds. Only the marshalled branch logs.
		/// </summary>
		public void Line_Diamonds_lineVertical_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Line_Diamonds lineVertical_show_static");
				ContextMarshaller.Marshal(Game, () => _line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static"))); 
			}
			else
			{
				_line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_show_static"));
			}
		}
		/// <summary>
		/// Vertical hide for _line_Diamonds, logged and then handed to MarshalAsync with Game.
		/// </summary>
		public void Line_Diamonds_lineVertical_hide()
		{
			Log.Info("Sending event Line_Diamonds lineVertical_hide");
			ContextMarshaller.MarshalAsync(Game, () => _line_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("lineVertical_hide"))); 
		}
	}
}
