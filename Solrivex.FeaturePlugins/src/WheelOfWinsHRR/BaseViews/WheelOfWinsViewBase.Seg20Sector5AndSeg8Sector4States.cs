/*
 * Drives the wheel view's per-sector state machines by sending them named string events, with
 * methods named after the target node and the event. Each event goes to the StateMachine of one of
 * six node fields: the sector nodes _seg_16_sector_5, _seg_20_sector_5 and _seg_8_sector_4, and
 * their matching sectroController nodes. Plain-named methods log the send and hand a delegate to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync twins take a marshal flag:
 * true logs and routes the same delegate through ContextMarshaller.Marshal, while false skips both
 * the log and the marshaller and calls SendEvent directly. No method keeps state of its own or
 * returns a value, so callers see only the effect on the target state machine.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Features;
using Autofac;
using Solrivex.Common;
using Solrivex.Network;
using System.Xml.Serialization;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// Sends valueAdd_red to the seg_16 sector-5 node's state machine. The marshal parameter
		/// defaults to true, so seg_16_sector_5_valueAdd_red_Sync() logs and goes through
		/// ContextMarshaller.Marshal, whereas seg_16_sector_5_valueAdd_red_Sync(false) calls
		/// SendEvent inside this call on the caller's thread and writes no log line.
		/// </summary>
		public void seg_16_sector_5_valueAdd_red_Sync(bool marshal = true)
		{
			// Only the marshalled branch logs; the direct branch below is silent, so events sent
			// with marshal set to false leave no trace from this method in the log.
			if (marshal)
			{
				// The log is written before the delegate is handed over, so it records that a send
				// was requested, not that the state machine accepted the event.
				Log.Info("Sending event seg_16_sector_5 valueAdd_red", null);
				// The anonymous delegate captures this rather than the node, so _seg_16_sector_5
				// is read when the delegate runs; if the field is replaced between this call and
				// that moment, the newer node receives the event.
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				// Direct call with no marshaller: SendEvent is made before this method returns,
				// and a null _seg_16_sector_5 throws a NullReferenceException straight back to the
				// caller.
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
		/// Logs, then hands the send to ContextMarshaller.MarshalAsync with Game; the method
		/// returns void and keeps no handle to the work, so nothing here tells the caller when or
		/// whether value_red was delivered.
		/// </summary>
		public void seg_16_sector_5_value_red()
		{
			Log.Info("Sending event seg_16_sector_5 value_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				// The event name is a string literal repeated in the log text and in every branch
				// of both twins; renaming an event means changing each copy, because the compiler
				// cannot check that they match.
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			});
		}
		/// <summary>
		/// Synchronous twin of seg_16_sector_5_value_red. Both of its branches build a fresh
		/// ParamEvent&lt;string&gt;, so no event object is shared between calls or between the two
		/// forms.
		/// </summary>
		public void seg_16_sector_5_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_5 value_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
		/// Sends valueAdd_white to the same seg_16 sector-5 state machine; valueAdd_* and value_*
		/// events for one colour are separate events, each with its own methods.
		/// </summary>
		public void seg_16_sector_5_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_5 valueAdd_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			});
		}
		/// <summary>
		/// Passing marshal as false is the only way to send this event without a log entry and
		/// without ContextMarshaller; the default true keeps the logged, marshalled path.
		/// </summary>
		public void seg_16_sector_5_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_5 valueAdd_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Like the other asynchronous senders, this method takes no arguments, so the target node
		/// and the event are fixed entirely by which method is called.
		/// </summary>
		public void seg_16_sector_5_value_black()
		{
			Log.Info("Sending event seg_16_sector_5 value_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			});
		}
		public void seg_16_sector_5_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_5 value_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// Targets _seg_16_sector_5sectroController, a node separate from _seg_16_sector_5, so this
		/// event reaches that controller's state machine and not the sector node's.
		/// </summary>
		public void seg_16_sector_5sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_5sectroController sectroController_increase_prize", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_16_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			});
		}
		/// <summary>
		/// Example: seg_16_sector_5sectroController_sectroController_increase_prize_Sync() logs
		/// "Sending event seg_16_sector_5sectroController sectroController_increase_prize" and
		/// marshals, while passing false sends the same event at once with no log line.
		/// </summary>
		public void seg_16_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_5sectroController sectroController_increase_prize", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_16_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_16_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Controller nodes receive only sectroController_* events in this file, and sector nodes
		/// only sector_* and value* colour events, so each event string is always sent to the same
		/// kind of node.
		/// </summary>
		public void seg_16_sector_5sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_5sectroController sectroController_default", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_16_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			});
		}
		/// <summary>
		/// The controller's default event follows the same three-way shape: a log line plus Marshal
		/// when marshal is true, otherwise a bare SendEvent with nothing logged.
		/// </summary>
		public void seg_16_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_5sectroController sectroController_default", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_16_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
				});
			}
			else
			{
				_seg_16_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// Begins the seg_20 sector-5 senders. sector_red, sector_yellow, sector_white and
		/// sector_black are four distinct events for this node, and nothing here stops a caller
		/// from sending several in a row.
		/// </summary>
		public void seg_20_sector_5_sector_red()
		{
			Log.Info("Sending event seg_20_sector_5 sector_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			});
		}
		/// <summary>
		/// Example: seg_20_sector_5_sector_red_Sync(true) produces one log line and one Marshal
		/// call, and seg_20_sector_5_sector_red_Sync(false) produces neither and calls SendEvent
		/// exactly once.
		/// </summary>
		public void seg_20_sector_5_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 sector_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
		/// No method checks the node's current state first; whether sector_yellow applies at that
		/// moment is left to the state machine that receives it.
		/// </summary>
		public void seg_20_sector_5_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_5 sector_yellow", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			});
		}
		public void seg_20_sector_5_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 sector_yellow", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		public void seg_20_sector_5_sector_white()
		{
			Log.Info("Sending event seg_20_sector_5 sector_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			});
		}
		/// <summary>
		/// The marshal flag is read once, on entry; the delegate passed to Marshal itself never
		/// looks at it.
		/// </summary>
		public void seg_20_sector_5_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 sector_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		public void seg_20_sector_5_sector_black()
		{
			Log.Info("Sending event seg_20_sector_5 sector_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			});
		}
		/// <summary>
		/// Each branch repeats the literal sector_black, so the two paths send the same event only
		/// as long as both copies stay identical.
		/// </summary>
		public void seg_20_sector_5_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 sector_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// The value events for seg_20 follow its sector events. valueAdd_black and value_black
		/// differ only by "Add", so when a method is copied to make another, the log text and both
		/// SendEvent literals all need checking.
		/// </summary>
		public void seg_20_sector_5_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_5 valueAdd_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			});
		}
		public void seg_20_sector_5_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 valueAdd_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// The value_white sender uses the same async shape: one log call, then one MarshalAsync
		/// call whose delegate sends a single event.
		/// </summary>
		public void seg_20_sector_5_value_white()
		{
			Log.Info("Sending event seg_20_sector_5 value_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			});
		}
		public void seg_20_sector_5_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 value_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// valueAdd_yellow goes to _seg_20_sector_5 like every other non-controller event in this
		/// block; only the string differs from its neighbours.
		/// </summary>
		public void seg_20_sector_5_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_5 valueAdd_yellow", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			});
		}
		public void seg_20_sector_5_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 valueAdd_yellow", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		public void seg_20_sector_5_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_5 value_yellow", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			});
		}
		/// <summary>
		/// With the default marshal true, calling this twice logs twice and passes two separate
		/// delegates to Marshal, one per call; nothing merges duplicate sends.
		/// </summary>
		public void seg_20_sector_5_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 value_yellow", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
		/// ContextMarshaller.MarshalAsync and ContextMarshaller.Marshal are both given Game rather
		/// than the target node; the node is reached only inside the delegate.
		/// </summary>
		public void seg_20_sector_5_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_5 valueAdd_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			});
		}
		public void seg_20_sector_5_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 valueAdd_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
		/// value_red here goes to _seg_20_sector_5, while the earlier value_red methods target
		/// _seg_16_sector_5; the same event name on different fields drives unrelated state
		/// machines.
		/// </summary>
		public void seg_20_sector_5_value_red()
		{
			Log.Info("Sending event seg_20_sector_5 value_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			});
		}
		public void seg_20_sector_5_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 value_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
		/// valueAdd_white for seg_20 sector 5, asynchronous form; see the
		/// seg_20_sector_5_valueAdd_white_Sync twin below for the unlogged direct path.
		/// </summary>
		public void seg_20_sector_5_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_5 valueAdd_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			});
		}
		public void seg_20_sector_5_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 valueAdd_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Last seg_20 sector event here; like the others, it builds its ParamEvent inside the
		/// delegate, so the event object is created only when the delegate runs.
		/// </summary>
		public void seg_20_sector_5_value_black()
		{
			Log.Info("Sending event seg_20_sector_5 value_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			});
		}
		public void seg_20_sector_5_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5 value_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_20_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// Controller for seg_20 sector 5. Its events go to _seg_20_sector_5sectroController,
		/// independent of the sector_* and value* events above, so updating both the node and its
		/// controller takes two separate calls.
		/// </summary>
		public void seg_20_sector_5sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_5sectroController sectroController_increase_prize", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			});
		}
		public void seg_20_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5sectroController sectroController_increase_prize", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_20_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Each call hands its own new delegate to MarshalAsync; two quick calls give two sends of
		/// sectroController_default, not one.
		/// </summary>
		public void seg_20_sector_5sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_5sectroController sectroController_default", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_20_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			});
		}
		/// <summary>
		/// When marshal is false, this sends sectroController_default to the seg_20 controller
		/// immediately and skips the log line.
		/// </summary>
		public void seg_20_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_5sectroController sectroController_default", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_20_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
				});
			}
			else
			{
				_seg_20_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// Starts the seg_8 sector-4 senders. They mirror the seg_20 sector-5 set event for event
		/// (eight value* and four sector_* events) but target _seg_8_sector_4.
		/// </summary>
		public void seg_8_sector_4_valueAdd_black()
		{
			Log.Info("Sending event seg_8_sector_4 valueAdd_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			});
		}
		public void seg_8_sector_4_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 valueAdd_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// value_white for seg_8 sector 4 uses the logged MarshalAsync path with Game as the
		/// context.
		/// </summary>
		public void seg_8_sector_4_value_white()
		{
			Log.Info("Sending event seg_8_sector_4 value_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			});
		}
		public void seg_8_sector_4_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 value_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// The method name and the log text both say seg_8_sector_4, which matches the
		/// _seg_8_sector_4 field it sends to.
		/// </summary>
		public void seg_8_sector_4_valueAdd_yellow()
		{
			Log.Info("Sending event seg_8_sector_4 valueAdd_yellow", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			});
		}
		public void seg_8_sector_4_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 valueAdd_yellow", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		public void seg_8_sector_4_value_yellow()
		{
			Log.Info("Sending event seg_8_sector_4 value_yellow", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			});
		}
		/// <summary>
		/// Example: seg_8_sector_4_value_yellow_Sync(false) calls
		/// _seg_8_sector_4.StateMachine.SendEvent with "value_yellow" on the caller's thread and
		/// writes nothing to the log.
		/// </summary>
		public void seg_8_sector_4_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 value_yellow", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		public void seg_8_sector_4_valueAdd_red()
		{
			Log.Info("Sending event seg_8_sector_4 valueAdd_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			});
		}
		public void seg_8_sector_4_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 valueAdd_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
		/// value_red for seg_8 sector 4: log first, then MarshalAsync, with the field read inside
		/// the delegate when it runs.
		/// </summary>
		public void seg_8_sector_4_value_red()
		{
			Log.Info("Sending event seg_8_sector_4 value_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			});
		}
		public void seg_8_sector_4_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 value_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		public void seg_8_sector_4_valueAdd_white()
		{
			Log.Info("Sending event seg_8_sector_4 valueAdd_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			});
		}
		public void seg_8_sector_4_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 valueAdd_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// value_black closes the seg_8 value events; the remaining seg_8 methods send sector_*
		/// colour events and then the controller event.
		/// </summary>
		public void seg_8_sector_4_value_black()
		{
			Log.Info("Sending event seg_8_sector_4 value_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			});
		}
		public void seg_8_sector_4_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 value_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// Here the seg_8 sector_* events come after its value events, unlike the seg_20 block;
		/// declaration order has no effect on behaviour because each method stands alone.
		/// </summary>
		public void seg_8_sector_4_sector_red()
		{
			Log.Info("Sending event seg_8_sector_4 sector_red", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			});
		}
		public void seg_8_sector_4_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 sector_red", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		public void seg_8_sector_4_sector_yellow()
		{
			Log.Info("Sending event seg_8_sector_4 sector_yellow", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			});
		}
		public void seg_8_sector_4_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 sector_yellow", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
		/// sector_white for seg_8 sector 4 follows the same async shape; the log line names the
		/// node and the event separated by a space.
		/// </summary>
		public void seg_8_sector_4_sector_white()
		{
			Log.Info("Sending event seg_8_sector_4 sector_white", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			});
		}
		public void seg_8_sector_4_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 sector_white", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		public void seg_8_sector_4_sector_black()
		{
			Log.Info("Sending event seg_8_sector_4 sector_black", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			});
		}
		/// <summary>
		/// With marshal false this skips both the log and ContextMarshaller, so a null
		/// _seg_8_sector_4 throws at the caller here.
		/// </summary>
		public void seg_8_sector_4_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_4 sector_black", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				_seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// Sends sectroController_increase_prize to _seg_8_sector_4sectroController, whose state
		/// machine is separate from the _seg_8_sector_4 node's, by logging and then passing the
		/// delegate to MarshalAsync.
		/// </summary>
		public void seg_8_sector_4sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_8_sector_4sectroController sectroController_increase_prize", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			});
		}
	}
}
