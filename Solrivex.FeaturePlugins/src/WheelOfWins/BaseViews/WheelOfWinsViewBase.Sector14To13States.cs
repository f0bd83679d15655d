/*
 * Pairs each named state-machine event on six scene nodes with two public methods. The plain one
 * dispatches through ContextMarshaller.MarshalAsync; the _Sync one dispatches through
 * ContextMarshaller.Marshal, or calls SendEvent directly when its marshal flag is false. The
 * targets are _seg_16_sector_14, _seg_20_sector_14 and _seg_16_sector_13 plus their
 * sectroController companions. Every event is a ParamEvent<string> whose text (sector_*, value_*,
 * valueAdd_*, sectroController_*) is all that tells one event from another. No method keeps state
 * of its own: Game and the node fields, held elsewhere in the partial class, are the shared state
 * every call relies on.
 */
#region

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Video;
using Solrivex.Common;
using Solrivex.Features;
using Solrivex.Machines;
using Solrivex.FeaturePlugins.WheelOfWins;
using MetroLog;

#endregion

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
	public partial class WheelOfWinsViewBase : Node
	{
		#region MANUAL SYNC PLAY/STOP EVENTS

		//SEG_16_SECTOR_14 Plays
		//==============================================================================================
		public void seg_16_sector_14_valueAdd_red_Sync(bool marshal = true)
		{
			// The flag chooses the route. True, the default, hands a delegate to
			// ContextMarshaller.Marshal with Game as the context; false sends on the caller's own
			// thread right away. Callers that leave out the argument get the marshalled route, so
			// the direct route has to be asked for explicitly.
			if (marshal)
			{
				// Only the marshalled branch logs, so a call made with marshal: false leaves no
				// "Sending event" line behind. Log-based tracing of this node misses every direct
				// send.
				Log.Info($"Sending event seg_16_sector_14 valueAdd_red");
				// The lambda captures this rather than the node, so _seg_16_sector_14 is read and
				// the ParamEvent is built only when the marshaller runs the delegate. If the field
				// is reassigned before then, the newer node receives "valueAdd_red".
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				// Here the field is read during the call itself, so it must already be assigned.
				// If it is null, the NullReferenceException is thrown straight to this method's
				// caller instead of wherever the marshaller runs its delegate.
				_seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_14_value_red()
		{
			// This variant has no flag. The log line is written before the delegate is handed
			// over, so it records that the send was requested, not that the state machine has
			// handled it.
			Log.Info($"Sending event seg_16_sector_14 value_red");
			// This is the same "value_red" payload that seg_16_sector_14_value_red_Sync sends. The
			// only differences are the MarshalAsync entry point and the lack of a direct-send
			// option.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		//==============================================================================================
		public void seg_16_sector_14_value_red_Sync(bool marshal = true)
		{
			// Trace: seg_16_sector_14_value_red_Sync() takes marshal = true, logs, and passes Game
			// plus the delegate to Marshal. seg_16_sector_14_value_red_Sync(false) skips both and
			// calls SendEvent before returning.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_14 value_red");
				// A fresh ParamEvent<string> is created inside the delegate on each call, so
				// repeated calls never share an event instance.
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				// Use this branch only from code already running on the context that Game is
				// passed for, because nothing here checks the current thread.
				_seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_14_valueAdd_white()
		{
			// valueAdd_white and value_black on this node are separate strings from value_red and
			// valueAdd_red. The state machine gets four distinct events, and only their text
			// separates them.
			Log.Info($"Sending event seg_16_sector_14 valueAdd_white");
			// The event text appears twice in each method pair, once per dispatch route. Renaming
			// an event means editing the MarshalAsync lambda here and both sends in the _Sync twin
			// below.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		//==============================================================================================
		public void seg_16_sector_14_valueAdd_white_Sync(bool marshal = true)
		{
			// With marshal left at true this behaves like the plain method except for the entry
			// point: Marshal instead of MarshalAsync, same Game context, same "valueAdd_white"
			// text.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_14 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				// This direct send builds the event on the calling thread and writes no log entry.
				_seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_14_value_black()
		{
			// Plain variant for "value_black"; it logs first, then queues the delegate through
			// MarshalAsync with Game.
			Log.Info($"Sending event seg_16_sector_14 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		//==============================================================================================
		public void seg_16_sector_14_value_black_Sync(bool marshal = true)
		{
			// The body follows the same three-step pattern as the other _Sync methods: test the
			// flag, log and marshal, or send directly. A change to one route usually has to be
			// copied to all of them.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_14 value_black");
				// The delegate reads _seg_16_sector_14 when it runs, not when Marshal is called.
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				// Direct send: no marshalling, no log, and any exception from SendEvent propagates
				// to this caller.
				_seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_14sectroController_sectroController_increase_prize()
		{
			// This targets _seg_16_sector_14sectroController, a field separate from
			// _seg_16_sector_14, so the event never reaches the sector node's own state machine.
			// The spelling "sectroController" is shared by the field, the method name and the
			// event text.
			Log.Info($"Sending event seg_16_sector_14sectroController sectroController_increase_prize");
			// The event text repeats the sectroController_ prefix already present in the method
			// name. Only the string inside ParamEvent is sent; the method name plays no part in
			// dispatch.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		//==============================================================================================
		public void seg_16_sector_14sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			// Same flag rule as the sector methods: true marshals through Game, false calls the
			// controller's machine at once.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_14sectroController sectroController_increase_prize");
				// The lambda captures this, so if _seg_16_sector_14sectroController is replaced
				// before the delegate runs, the replacement gets
				// "sectroController_increase_prize".
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				// The controller field is dereferenced immediately here, so it must be non-null at
				// the moment of the call.
				_seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_14sectroController_sectroController_default()
		{
			// "sectroController_default" goes to the same controller machine as increase_prize.
			// Which event arrives last depends on the order in which the marshaller runs the
			// queued delegates.
			Log.Info($"Sending event seg_16_sector_14sectroController sectroController_default");
			// Plain variant: the log is written, then the delegate is handed to MarshalAsync with
			// Game as context.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		//==============================================================================================
		public void seg_16_sector_14sectroController_sectroController_default_Sync(bool marshal = true)
		{
			// Default argument true means
			// seg_16_sector_14sectroController_sectroController_default_Sync() marshals; pass
			// false only from the Game context.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_14sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				// The direct route logs nothing, unlike both marshalled routes for this event.
				_seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		//SEG_20_SECTOR_14 Plays
		//==============================================================================================
		public void seg_20_sector_14_sector_red()
		{
			// The second node, _seg_20_sector_14, also accepts sector_* events (red, yellow,
			// white, black) besides value_* and valueAdd_*. Each is a plain string inside
			// ParamEvent<string>.
			Log.Info($"Sending event seg_20_sector_14 sector_red");
			// The delegate is built here and handed to MarshalAsync; the field and event are
			// resolved only when it runs.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_red_Sync(bool marshal = true)
		{
			// Trace for sector_red: seg_20_sector_14_sector_red_Sync(true) logs and calls Marshal;
			// seg_20_sector_14_sector_red_Sync(false) sends "sector_red" immediately and returns
			// without logging.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				// Any exception from SendEvent surfaces in this method's caller on the direct
				// route.
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_yellow()
		{
			// "sector_yellow" uses the same node and pattern as sector_red; only the event text
			// differs.
			Log.Info($"Sending event seg_20_sector_14 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_yellow_Sync(bool marshal = true)
		{
			// Flag true routes through Marshal with Game; false sends on the calling thread.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 sector_yellow");
				// The new ParamEvent is constructed inside the lambda, when the marshaller invokes
				// it rather than at call time.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_white()
		{
			// Plain variant for "sector_white", routed through MarshalAsync after logging.
			Log.Info($"Sending event seg_20_sector_14 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// This log line matches the one in seg_20_sector_14_sector_white, so the log alone
				// cannot tell which of the two methods made the request.
				Log.Info($"Sending event seg_20_sector_14 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_black()
		{
			// "sector_black" completes the four sector_* colours on this node.
			Log.Info($"Sending event seg_20_sector_14 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		//==============================================================================================
		public void seg_20_sector_14_sector_black_Sync(bool marshal = true)
		{
			// Omitting the argument gives the marshalled route, because marshal defaults to true.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				// The direct call reads _seg_20_sector_14 immediately, so the field must be
				// assigned before this line runs.
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_black()
		{
			// valueAdd_black and value_black are separate events on this node; the code sends them
			// independently, and nothing here enforces an order between them.
			Log.Info($"Sending event seg_20_sector_14 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_black_Sync(bool marshal = true)
		{
			// Same two routes: Marshal with Game when true, direct SendEvent when false.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 valueAdd_black");
				// The lambda reads the field at run time; a replaced node receives the event.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_value_white()
		{
			// "value_white" travels the MarshalAsync route after the log entry.
			Log.Info($"Sending event seg_20_sector_14 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		//==============================================================================================
		public void seg_20_sector_14_value_white_Sync(bool marshal = true)
		{
			// With the default true this logs and marshals; false sends immediately and stays
			// silent in the log.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				// Direct path: no context switch, no log, and the field is read on this thread.
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_yellow()
		{
			// valueAdd_yellow and value_yellow follow the same valueAdd_/value_ split used for
			// every other colour on this node.
			Log.Info($"Sending event seg_20_sector_14 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_yellow_Sync(bool marshal = true)
		{
			// Flag semantics match the other _Sync methods, with true as the default.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				// On the direct route, a null _seg_20_sector_14 throws NullReferenceException
				// here, in the caller.
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_value_yellow()
		{
			// Plain variant: logs "value_yellow", then passes the delegate to MarshalAsync with
			// Game.
			Log.Info($"Sending event seg_20_sector_14 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		//==============================================================================================
		public void seg_20_sector_14_value_yellow_Sync(bool marshal = true)
		{
			// Trace: value_yellow_Sync() marshals, while value_yellow_Sync(false) calls SendEvent
			// on the spot.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_red()
		{
			// "valueAdd_red" goes to _seg_20_sector_14, not to _seg_16_sector_14, even though the
			// event text is the same string. The node field, not the text, decides which machine
			// receives it.
			Log.Info($"Sending event seg_20_sector_14 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_red_Sync(bool marshal = true)
		{
			// The default true picks Marshal; false bypasses both the marshaller and the log.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				// The direct send happens before this method returns.
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_value_red()
		{
			// Same text, "value_red", as the seg_16 sector_14 method, but delivered to the seg_20
			// node's machine.
			Log.Info($"Sending event seg_20_sector_14 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		//==============================================================================================
		public void seg_20_sector_14_value_red_Sync(bool marshal = true)
		{
			// True logs and marshals with Game; false sends directly and writes no log line.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				// The field is dereferenced on the calling thread here.
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_white()
		{
			// Plain variant for "valueAdd_white"; the delegate resolves the field when the
			// marshaller runs it.
			Log.Info($"Sending event seg_20_sector_14 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		//==============================================================================================
		public void seg_20_sector_14_valueAdd_white_Sync(bool marshal = true)
		{
			// Standard flag switch: the marshalled route by default, the direct route when false.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14_value_black()
		{
			// "value_black" is logged before the delegate is queued, so the log entry comes before
			// the event is delivered.
			Log.Info($"Sending event seg_20_sector_14 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		//==============================================================================================
		public void seg_20_sector_14_value_black_Sync(bool marshal = true)
		{
			// With marshal false, any exception from SendEvent reaches this caller directly.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14sectroController_sectroController_increase_prize()
		{
			// Targets _seg_20_sector_14sectroController, which is distinct from both
			// _seg_20_sector_14 and the seg_16 controller field.
			Log.Info($"Sending event seg_20_sector_14sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		//==============================================================================================
		public void seg_20_sector_14sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			// True marshals the controller event through Game; false sends it immediately.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				// The controller field must be assigned before a direct call, because it is read
				// here and not deferred.
				_seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		//==============================================================================================
		public void seg_20_sector_14sectroController_sectroController_default()
		{
			// "sectroController_default" is sent to the seg_20 controller through MarshalAsync
			// after logging.
			Log.Info($"Sending event seg_20_sector_14sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		//==============================================================================================
		public void seg_20_sector_14sectroController_sectroController_default_Sync(bool marshal = true)
		{
			// The default argument gives the marshalled route; pass false only when already on the
			// Game context.
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_14sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				// The direct route writes no log entry for this controller event.
				_seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		//SEG_16_SECTOR_13 Plays
		//==============================================================================================
		public void seg_16_sector_13_sector_red()
		{
			// The third node, _seg_16_sector_13, receives the same event texts as
			// _seg_20_sector_14. Only the field used in the lambda and the direct call tells these
			// methods apart.
			Log.Info($"Sending event seg_16_sector_13 sector_red");
			// The delegate reads _seg_16_sector_13 when it runs, so reassigning the field before
			// then changes the receiver.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_red_Sync(bool marshal = true)
		{
			// Trace: seg_16_sector_13_sector_red_Sync() logs and calls Marshal;
			// seg_16_sector_13_sector_red_Sync(false) sends "sector_red" directly.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				// Direct path: the event is constructed and sent on the calling thread.
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_yellow()
		{
			// "sector_yellow" for this node follows the same log-then-MarshalAsync order.
			Log.Info($"Sending event seg_16_sector_13 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_yellow_Sync(bool marshal = true)
		{
			// True is the default and routes through Marshal; false skips marshalling and logging.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_white()
		{
			// Plain variant for "sector_white" on _seg_16_sector_13.
			Log.Info($"Sending event seg_16_sector_13 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_white_Sync(bool marshal = true)
		{
			// Same flag rule as every other _Sync method in this region.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				// A null field fails here in the caller, not inside a marshalled delegate.
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_black()
		{
			// "sector_black" is the last sector_* colour sent to this node.
			Log.Info($"Sending event seg_16_sector_13 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		//==============================================================================================
		public void seg_16_sector_13_sector_black_Sync(bool marshal = true)
		{
			// The default true gives the marshalled route; false sends immediately.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_black()
		{
			// valueAdd_black here and value_black further down are independent sends; no ordering
			// between them is enforced in this code.
			Log.Info($"Sending event seg_16_sector_13 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_black_Sync(bool marshal = true)
		{
			// Marshal with Game when true, direct SendEvent when false.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_value_white()
		{
			// "value_white" is logged, then queued through MarshalAsync.
			Log.Info($"Sending event seg_16_sector_13 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		//==============================================================================================
		public void seg_16_sector_13_value_white_Sync(bool marshal = true)
		{
			// The flag selects the route exactly as in the seg_20 methods of the same name.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_yellow()
		{
			// "valueAdd_yellow" is sent to _seg_16_sector_13 through MarshalAsync.
			Log.Info($"Sending event seg_16_sector_13 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_yellow_Sync(bool marshal = true)
		{
			// The default true marshals; false dispatches on the calling thread with no log.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_value_yellow()
		{
			// Plain variant for "value_yellow"; the log entry precedes the hand-off.
			Log.Info($"Sending event seg_16_sector_13 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		//==============================================================================================
		public void seg_16_sector_13_value_yellow_Sync(bool marshal = true)
		{
			// Trace: value_yellow_Sync(false) calls SendEvent before returning; the default call
			// goes through Marshal.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_red()
		{
			// "valueAdd_red" on this node is independent of the identically named events on the
			// other two nodes.
			Log.Info($"Sending event seg_16_sector_13 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_red_Sync(bool marshal = true)
		{
			// True routes through Marshal with Game; false sends directly.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_value_red()
		{
			// "value_red" is logged, then queued via MarshalAsync for _seg_16_sector_13.
			Log.Info($"Sending event seg_16_sector_13 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		//==============================================================================================
		public void seg_16_sector_13_value_red_Sync(bool marshal = true)
		{
			// The direct branch reads the field immediately, so it must be assigned first.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_white()
		{
			// Plain variant for "valueAdd_white" on this node.
			Log.Info($"Sending event seg_16_sector_13 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		//==============================================================================================
		public void seg_16_sector_13_valueAdd_white_Sync(bool marshal = true)
		{
			// Default true marshals; false skips both the log and the marshaller.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13_value_black()
		{
			// "value_black" goes through MarshalAsync after the log line.
			Log.Info($"Sending event seg_16_sector_13 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		//==============================================================================================
		public void seg_16_sector_13_value_black_Sync(bool marshal = true)
		{
			// Same three-step flag pattern; a change to one route belongs in both.
			if (marshal)
			{
				Log.Info($"Sending event seg_16_sector_13 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		//==============================================================================================
		public void seg_16_sector_13sectroController_sectroController_increase_prize()
		{
			// Targets _seg_16_sector_13sectroController, separate from the sector_13 node itself
			// and from the other two controller fields.
			Log.Info($"Sending event seg_16_sector_13sectroController sectroController_increase_prize");
			// The controller field is read when the delegate runs, not when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		#endregion

	}
}
