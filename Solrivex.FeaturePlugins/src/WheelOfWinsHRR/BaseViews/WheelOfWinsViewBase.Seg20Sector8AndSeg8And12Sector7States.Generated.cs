/*
 * Each public method here sends one fixed, named event to the state machine of one of five node
 * fields: _seg_20_sector_8, _seg_8_sector_7, _seg_12_sector_7, and the two sectroController
 * fields. It wraps the event name in a new ParamEvent<String> and calls SendEvent on that node's
 * StateMachine. Most events come as a pair of methods. The plain method always logs and hands the
 * send to ContextMarshaller.MarshalAsync with Game. The _Sync method does the same through
 * ContextMarshaller.Marshal, or sends directly without logging when marshal is false. No state is
 * read or changed besides the node fields, which are read when each send runs.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	using System;
		
	using Pulse;
	using Pulse.Input;
	using Pulse.Scene;
	using Pulse.Events;
	using Pulse.Utils;
	
	using Solrivex.Shared;
	
	using System;
		
	using MetroLog;
	using Autofac;
	public partial class WheelOfWinsViewBase	: Node
	{
		/// <summary>
		/// Sends "sector_white" to _seg_20_sector_8. Because marshal defaults to true, a call
		/// without arguments goes through ContextMarshaller.Marshal rather than the direct send.
		/// </summary>
		public void seg_20_sector_8_sector_white_Sync(bool marshal = true)
		{
			// The flag chooses between giving the send to ContextMarshaller with Game and running
			// it inside this call. Only the marshalled branch writes a log line.
			if(marshal)
			{
				// This log text is the same one the plain variant writes, so a log line alone
				// cannot show which of the two methods delivered the event.
				Log.Info("Sending event seg_20_sector_8 sector_white");
				// The anonymous method captures this, not the node, so _seg_20_sector_8 is read
				// only when the delegate runs. If the field is reassigned before then, the new
				// node gets the event.
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
				});
			}
			else
			{
				// Direct path: SendEvent runs on the calling thread before this method returns. A
				// null _seg_20_sector_8 throws here, straight to the caller.
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		
		/// <summary>
		/// Plain sender: it takes no flag, always logs first and always routes through
		/// ContextMarshaller.MarshalAsync. It has no path that sends directly.
		/// </summary>
		public void seg_20_sector_8_sector_black()
		{
			Log.Info("Sending event seg_20_sector_8 sector_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				// A fresh ParamEvent is created each time the delegate runs, so two calls produce
				// two separate event objects even though the name is the same.
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			});
		}
		
		/// <summary>
		/// Sends the same event as the plain sector_black method just above. The two differ only in
		/// which ContextMarshaller call they use and in the optional direct path.
		/// </summary>
		public void seg_20_sector_8_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
				});
			}
			else
			{
				// With marshal false nothing is logged, so a trace built from Log.Info has no
				// record of this event.
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		
		/// <summary>
		/// The event name is a string literal that is written out again in the _Sync twin. Each
		/// method builds its own event from its own literal, so the two literals must stay
		/// identical.
		/// </summary>
		public void seg_20_sector_8_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			});
		}
		
		/// <summary>
		/// Renaming this event means editing three literals in this method (log, marshalled send,
		/// direct send) and two in the plain variant above.
		/// </summary>
		public void seg_20_sector_8_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		
		/// <summary>
		/// Sends value_white to seg_20_sector_8. Like every sender in this file it returns void, so
		/// the caller gets nothing back from SendEvent.
		/// </summary>
		public void seg_20_sector_8_value_white()
		{
			Log.Info("Sending event seg_20_sector_8 value_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			});
		}
		
		/// <summary>
		/// Callers that leave out the argument take the marshalled branch. Passing false skips both
		/// Game and the log.
		/// </summary>
		public void seg_20_sector_8_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		
		/// <summary>
		/// In the log message the node name and the event name are separated by a space, but the
		/// event itself carries only the event name, "valueAdd_yellow".
		/// </summary>
		public void seg_20_sector_8_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			});
		}
		
		/// <summary>
		/// Same pattern as the other _Sync senders. Only the event literal and the target field
		/// change from one method to the next.
		/// </summary>
		public void seg_20_sector_8_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			}
		}
		
		/// <summary>
		/// Sends value_yellow to seg_20_sector_8 through MarshalAsync, with Game passed as the
		/// first argument just as in every other call here.
		/// </summary>
		public void seg_20_sector_8_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_8 value_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			});
		}
		
		/// <summary>
		/// Choosing marshal false makes the send run on whatever thread called this method. Passing
		/// true leaves that to ContextMarshaller.Marshal.
		/// </summary>
		public void seg_20_sector_8_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_yellow");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_red to seg_20_sector_8. The log call runs before the marshaller is
		/// invoked, so the entry is written even if the delegate later fails.
		/// </summary>
		public void seg_20_sector_8_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			});
		}
		
		/// <summary>
		/// Both branches pass the same string to the same field. They differ only in how the call
		/// reaches SendEvent.
		/// </summary>
		public void seg_20_sector_8_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_red");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			}
		}
		
		/// <summary>
		/// Sends value_red to seg_20_sector_8. The message is always logged, then the send is
		/// queued through MarshalAsync with Game.
		/// </summary>
		public void seg_20_sector_8_value_red()
		{
			Log.Info("Sending event seg_20_sector_8 value_red");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			});
		}
		
		/// <summary>
		/// Sync pair for value_red. A null _seg_20_sector_8 only surfaces when SendEvent runs,
		/// which on the marshalled path happens inside the delegate.
		/// </summary>
		public void seg_20_sector_8_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_red");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_white. Together with valueAdd_black, valueAdd_yellow and valueAdd_red,
		/// this node gets one valueAdd event per colour in this file.
		/// </summary>
		public void seg_20_sector_8_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			});
		}
		
		/// <summary>
		/// Marshalled or direct valueAdd_white send to seg_20_sector_8. The event object is built
		/// inside the branch that sends it.
		/// </summary>
		public void seg_20_sector_8_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		
		/// <summary>
		/// Sends value_black to seg_20_sector_8, which completes the four value_ colour events this
		/// file sends to that node.
		/// </summary>
		public void seg_20_sector_8_value_black()
		{
			Log.Info("Sending event seg_20_sector_8 value_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			});
		}
		
		/// <summary>
		/// Sync pair for value_black. The direct branch does no logging, so it is the only way to
		/// send this event without a log line.
		/// </summary>
		public void seg_20_sector_8_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		
		/// <summary>
		/// Targets _seg_20_sector_8sectroController, a different field from _seg_20_sector_8.
		/// Events sent here go to that node's StateMachine, not the sector node's.
		/// </summary>
		public void seg_20_sector_8sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_8sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, delegate {
				// The controller's events carry the "sectroController_" prefix in the event string
				// itself, not only in the method name.
				_seg_20_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			});
		}
		
		/// <summary>
		/// Sync pair for the controller's increase_prize event. Because the field is read when the
		/// send runs, the controller must be set by then.
		/// </summary>
		public void seg_20_sector_8sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_20_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		
		/// <summary>
		/// Sends sectroController_default to the seg_20 controller. Nothing in this file orders it
		/// against increase_prize; the order is set by the callers and the marshaller.
		/// </summary>
		public void seg_20_sector_8sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_8sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_20_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			});
		}
		
		/// <summary>
		/// Marshalled or direct default event for the seg_20 controller. The direct path runs
		/// within this call.
		/// </summary>
		public void seg_20_sector_8sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_8sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_20_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
				});
			}
			else
			{
				_seg_20_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		
		/// <summary>
		/// From here the target is _seg_8_sector_7. The event strings repeat the seg_20 set, but
		/// each method sends only to its own field.
		/// </summary>
		public void seg_8_sector_7_valueAdd_black()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			});
		}
		
		/// <summary>
		/// Sync pair for valueAdd_black on seg_8_sector_7. Only the marshalled branch logs, and its
		/// text names seg_8_sector_7.
		/// </summary>
		public void seg_8_sector_7_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		
		/// <summary>
		/// Sends value_white to seg_8_sector_7. The delegate reads the field when it runs, not when
		/// this method is called.
		/// </summary>
		public void seg_8_sector_7_value_white()
		{
			Log.Info("Sending event seg_8_sector_7 value_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			});
		}
		
		/// <summary>
		/// Direct mode runs SendEvent before returning. Marshalled mode gives that job to
		/// ContextMarshaller.Marshal with Game.
		/// </summary>
		public void seg_8_sector_7_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_yellow to seg_8_sector_7, logging first and then routing through
		/// MarshalAsync.
		/// </summary>
		public void seg_8_sector_7_valueAdd_yellow()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			});
		}
		
		/// <summary>
		/// Sync pair for valueAdd_yellow. The literal appears in all three places and must match
		/// the plain variant's.
		/// </summary>
		public void seg_8_sector_7_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			}
		}
		
		/// <summary>
		/// Sends value_yellow to seg_8_sector_7. Each call allocates one new ParamEvent when the
		/// delegate runs.
		/// </summary>
		public void seg_8_sector_7_value_yellow()
		{
			Log.Info("Sending event seg_8_sector_7 value_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			});
		}
		
		/// <summary>
		/// Sync pair for value_yellow on seg_8_sector_7. With false, no Game context is involved at
		/// all.
		/// </summary>
		public void seg_8_sector_7_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_yellow");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_red to seg_8_sector_7. Its structure matches its seg_20 counterpart line
		/// for line, apart from the field and the log text.
		/// </summary>
		public void seg_8_sector_7_valueAdd_red()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			});
		}
		
		/// <summary>
		/// Sync pair for valueAdd_red. A null field throws in the caller on the direct path, or
		/// inside the delegate when marshalled.
		/// </summary>
		public void seg_8_sector_7_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_red");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			}
		}
		
		/// <summary>
		/// Sends value_red to seg_8_sector_7 through MarshalAsync after an unconditional log line.
		/// </summary>
		public void seg_8_sector_7_value_red()
		{
			Log.Info("Sending event seg_8_sector_7 value_red");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			});
		}
		
		/// <summary>
		/// Sync pair for value_red. Callers that need no log line must pass false.
		/// </summary>
		public void seg_8_sector_7_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_red");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_white to seg_8_sector_7.
		/// </summary>
		public void seg_8_sector_7_valueAdd_white()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			});
		}
		
		/// <summary>
		/// Sync pair for valueAdd_white. Both branches send the same event string to the same node.
		/// </summary>
		public void seg_8_sector_7_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		
		/// <summary>
		/// Sends value_black to seg_8_sector_7.
		/// </summary>
		public void seg_8_sector_7_value_black()
		{
			Log.Info("Sending event seg_8_sector_7 value_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			});
		}
		
		/// <summary>
		/// Sync pair for value_black on seg_8_sector_7. Marshal defaults to true.
		/// </summary>
		public void seg_8_sector_7_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		
		/// <summary>
		/// seg_8_sector_7 also gets four sector_ colour events: red, yellow, white and black. This
		/// one sends sector_red.
		/// </summary>
		public void seg_8_sector_7_sector_red()
		{
			Log.Info("Sending event seg_8_sector_7 sector_red");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_red. The marshalled branch logs and the direct branch does not.
		/// </summary>
		public void seg_8_sector_7_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_red");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			}
		}
		
		/// <summary>
		/// Sends sector_yellow to seg_8_sector_7 through MarshalAsync.
		/// </summary>
		public void seg_8_sector_7_sector_yellow()
		{
			Log.Info("Sending event seg_8_sector_7 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_yellow. The choice of path is made only by the marshal argument.
		/// </summary>
		public void seg_8_sector_7_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_yellow");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			}
		}
		
		/// <summary>
		/// Sends sector_white to seg_8_sector_7 through MarshalAsync.
		/// </summary>
		public void seg_8_sector_7_sector_white()
		{
			Log.Info("Sending event seg_8_sector_7 sector_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_white, matching the seg_20 version at the top of the file apart
		/// from the target field.
		/// </summary>
		public void seg_8_sector_7_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		
		/// <summary>
		/// Sends sector_black to seg_8_sector_7.
		/// </summary>
		public void seg_8_sector_7_sector_black()
		{
			Log.Info("Sending event seg_8_sector_7 sector_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_black. The direct send runs on the current thread.
		/// </summary>
		public void seg_8_sector_7_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		
		/// <summary>
		/// Targets _seg_8_sector_7sectroController, not the seg_8 sector node. This one sends the
		/// increase_prize event.
		/// </summary>
		public void seg_8_sector_7sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_8_sector_7sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			});
		}
		
		/// <summary>
		/// Sync pair for the seg_8 controller's increase_prize. The delegate reads the controller
		/// field when it runs.
		/// </summary>
		public void seg_8_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		
		/// <summary>
		/// Sends sectroController_default to the seg_8 controller through MarshalAsync.
		/// </summary>
		public void seg_8_sector_7sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_8_sector_7sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			});
		}
		
		/// <summary>
		/// Sync pair for the seg_8 controller's default event. Passing false skips logging and
		/// marshalling.
		/// </summary>
		public void seg_8_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_7sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
				});
			}
			else
			{
				_seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		
		/// <summary>
		/// From here the target is _seg_12_sector_7. This group starts with the four sector_ colour
		/// events; this one sends sector_red.
		/// </summary>
		public void seg_12_sector_7_sector_red()
		{
			Log.Info("Sending event seg_12_sector_7 sector_red");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_red on seg_12_sector_7. The field is read when SendEvent runs.
		/// </summary>
		public void seg_12_sector_7_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_7 sector_red");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
				});
			}
			else
			{
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			}
		}
		
		/// <summary>
		/// Sends sector_yellow to seg_12_sector_7 through MarshalAsync after logging.
		/// </summary>
		public void seg_12_sector_7_sector_yellow()
		{
			Log.Info("Sending event seg_12_sector_7 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_yellow. The direct branch sends before returning.
		/// </summary>
		public void seg_12_sector_7_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_7 sector_yellow");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
				});
			}
			else
			{
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			}
		}
		
		/// <summary>
		/// Sends sector_white to seg_12_sector_7.
		/// </summary>
		public void seg_12_sector_7_sector_white()
		{
			Log.Info("Sending event seg_12_sector_7 sector_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_white on seg_12_sector_7.
		/// </summary>
		public void seg_12_sector_7_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_7 sector_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
				});
			}
			else
			{
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		
		/// <summary>
		/// Sends sector_black to seg_12_sector_7, the last of this node's sector_ events here.
		/// </summary>
		public void seg_12_sector_7_sector_black()
		{
			Log.Info("Sending event seg_12_sector_7 sector_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			});
		}
		
		/// <summary>
		/// Sync pair for sector_black. Only the marshalled branch logs.
		/// </summary>
		public void seg_12_sector_7_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_7 sector_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
				});
			}
			else
			{
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_black to seg_12_sector_7, which starts this node's value events.
		/// </summary>
		public void seg_12_sector_7_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_7 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			});
		}
		
		/// <summary>
		/// Sync pair for valueAdd_black. The three literals must stay in step with the plain
		/// variant's.
		/// </summary>
		public void seg_12_sector_7_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_7 valueAdd_black");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
				});
			}
			else
			{
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		
		/// <summary>
		/// Sends value_white to seg_12_sector_7 through MarshalAsync.
		/// </summary>
		public void seg_12_sector_7_value_white()
		{
			Log.Info("Sending event seg_12_sector_7 value_white");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			});
		}
		
		/// <summary>
		/// Sync pair for value_white on seg_12_sector_7. With the default true it goes through
		/// ContextMarshaller.Marshal.
		/// </summary>
		public void seg_12_sector_7_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_7 value_white");
				ContextMarshaller.Marshal(Game, delegate {
					_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
				});
			}
			else
			{
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		
		/// <summary>
		/// Sends valueAdd_yellow to seg_12_sector_7. Like every plain sender here, it logs, then
		/// hands a closure that reads the field to MarshalAsync with Game.
		/// </summary>
		public void seg_12_sector_7_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_7 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, delegate {
				_seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			});
		}
	}
}
