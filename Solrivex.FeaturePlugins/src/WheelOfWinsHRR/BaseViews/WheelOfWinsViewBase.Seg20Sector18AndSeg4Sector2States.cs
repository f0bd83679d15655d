/*
 * Exposes one public method per state-machine event for the wheel sector nodes seg_20_sector_18,
 * seg_4_sector_2 and seg_20_sector_17, and for the controller nodes paired with the first two.
 * Each method wraps a fixed event name in a new ParamEvent<string> and hands it to the
 * StateMachine of a node field held by this partial class. Most events come as a pair. The plain
 * method logs and passes the send to ContextMarshaller.MarshalAsync with Game. The _Sync method
 * uses its marshal flag to choose between ContextMarshaller.Marshal and a direct send on the
 * calling thread. None of the methods checks its node field for null, so the field must be set
 * before a send runs.
 */
using Solrivex.Features;
using Solrivex.Common;
using Solrivex.Machines;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
	{
        #region Event senders
        /// <summary>
        /// Sends "sector_red" to the _seg_20_sector_18 state machine. With the default marshal of
        /// true it logs and routes the send through ContextMarshaller.Marshal with Game. With
        /// marshal false it neither logs nor marshals, so SendEvent runs inline on whatever thread
        /// made the call.
        /// </summary>
        public void seg_20_sector_18_sector_red_Sync(bool marshal = true)
		{
			// Example: seg_20_sector_18_sector_red_Sync() takes this branch and writes one log
			// line. seg_20_sector_18_sector_red_Sync(false) takes the else branch and writes none,
			// so sends made that way leave no trace in the log.
			if (marshal)
			{
				// The log line is written before Marshal is called, so it records the request even
				// if the marshalled send then throws.
				Log.Info("Sending event seg_20_sector_18 sector_red", null);
				// The ParamEvent is built inside the lambda, so each call sends a new event
				// object. The lambda captures this rather than the node, so _seg_20_sector_18 is
				// read when the lambda runs, not when it is created.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				// Direct path: SendEvent is called synchronously right here, with no Game context
				// involved and no log entry.
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

        /// <summary>
        /// Plain variant: logs, then hands the send to ContextMarshaller.MarshalAsync with Game.
        /// The method returns void, so the caller gets nothing to await and no way to learn whether
        /// the event was handled.
        /// </summary>
        public void seg_20_sector_18_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_18 sector_yellow", null);
            // Because the field is read inside the lambda, reassigning _seg_20_sector_18 before
            // the marshalled call runs sends the event to the newly assigned node.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
		/// <summary>
		/// Same two-branch shape as seg_20_sector_18_sector_red_Sync, for "sector_yellow". Callers
		/// pick this method over the plain one when they want Marshal instead of MarshalAsync, or
		/// no marshalling at all.
		/// </summary>
		public void seg_20_sector_18_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 sector_yellow", null);
				// The event string is only a literal, so the compiler does not check it. Renaming
				// an event means changing the string in the plain method and in both branches of
				// this one.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

        /// <summary>
        /// Each of the four sector colours (red, yellow, white, black) has its own method rather
        /// than one method taking a colour. Adding a colour means adding a plain method, a _Sync
        /// method and three matching literals.
        /// </summary>
        public void seg_20_sector_18_sector_white()
        {
            Log.Info("Sending event seg_20_sector_18 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
		/// <summary>
		/// "sector_white" counterpart of the other _Sync senders. With marshal false, the ordering
		/// relative to other sends is simply the order of the calls on the caller's thread.
		/// </summary>
		public void seg_20_sector_18_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 sector_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

        /// <summary>
        /// Log messages put a space between the node name and the event name, e.g.
        /// "seg_20_sector_18 sector_black", so searching the log for the node name finds every send
        /// to it.
        /// </summary>
        public void seg_20_sector_18_sector_black()
        {
            Log.Info("Sending event seg_20_sector_18 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
		/// <summary>
		/// Passing true explicitly behaves the same as calling with no argument, because true is
		/// the parameter default.
		/// </summary>
		public void seg_20_sector_18_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 sector_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

        /// <summary>
        /// The valueAdd_* and value_* events go to the same _seg_20_sector_18 state machine as the
        /// sector_* events, and only the string differs. Which transition an event triggers is
        /// decided by that state machine, not by anything here.
        /// </summary>
        public void seg_20_sector_18_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
		/// <summary>
		/// "valueAdd_black" sender with the marshal choice. Both branches build the same event, so
		/// the flag changes only logging and the execution context, not what is sent.
		/// </summary>
		public void seg_20_sector_18_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 valueAdd_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

        /// <summary>
        /// "value_white" goes through MarshalAsync like every other plain sender. Two plain calls
        /// made back to back are both queued through ContextMarshaller without either waiting for
        /// the other here.
        /// </summary>
        public void seg_20_sector_18_value_white()
        {
            Log.Info("Sending event seg_20_sector_18 value_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
		/// <summary>
		/// _Sync form of "value_white". Callers on the Game context can pass false to skip the
		/// Marshal hop and the log line.
		/// </summary>
		public void seg_20_sector_18_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 value_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

        /// <summary>
        /// "valueAdd_yellow" sender. It uses the same valueAdd_ prefix as the black and white
        /// variants, so the colour suffix is the only part that varies.
        /// </summary>
        public void seg_20_sector_18_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
		/// <summary>
		/// Marshalled or direct send of "valueAdd_yellow", following the same branch rule as the
		/// other _Sync methods.
		/// </summary>
		public void seg_20_sector_18_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 valueAdd_yellow", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

        /// <summary>
        /// Plain "value_yellow" sender. It logs first, then queues the send with Game through
        /// MarshalAsync.
        /// </summary>
        public void seg_20_sector_18_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_18 value_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
		public void seg_20_sector_18_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 value_yellow", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

        /// <summary>
        /// "valueAdd_red" sender for _seg_20_sector_18.
        /// </summary>
        public void seg_20_sector_18_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
		public void seg_20_sector_18_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 valueAdd_red", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

        /// <summary>
        /// "value_red" sender. Its log text matches the event string, so the log shows exactly
        /// which literal was sent.
        /// </summary>
        public void seg_20_sector_18_value_red()
        {
            Log.Info("Sending event seg_20_sector_18 value_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
		public void seg_20_sector_18_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 value_red", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

        /// <summary>
        /// "valueAdd_white" sender. This is the last valueAdd_ colour for _seg_20_sector_18.
        /// </summary>
        public void seg_20_sector_18_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
		public void seg_20_sector_18_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 valueAdd_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

        /// <summary>
        /// "value_black" is the last sector event for _seg_20_sector_18. The senders after it
        /// target the controller node.
        /// </summary>
        public void seg_20_sector_18_value_black()
        {
            Log.Info("Sending event seg_20_sector_18 value_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
		public void seg_20_sector_18_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18 value_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

        /// <summary>
        /// Targets a separate node, _seg_20_sector_18sectroController, so this event goes to that
        /// node's state machine and not to the sector's. The sectroController spelling appears in
        /// the method name, the log text and the literal. Renaming the method alone would leave the
        /// sent string unchanged.
        /// </summary>
        public void seg_20_sector_18sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_18sectroController sectroController_increase_prize", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
		/// <summary>
		/// _Sync form of the increase_prize event. With marshal false it runs directly on the
		/// controller node's state machine and writes no log entry.
		/// </summary>
		public void seg_20_sector_18sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18sectroController sectroController_increase_prize", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

        /// <summary>
        /// Sends "sectroController_default" to the controller node. Like every plain sender here,
        /// it gives no ordering guarantee relative to a preceding increase_prize call beyond what
        /// MarshalAsync provides.
        /// </summary>
        public void seg_20_sector_18sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_18sectroController sectroController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
		/// <summary>
		/// Marshalled or direct send of "sectroController_default" to
		/// _seg_20_sector_18sectroController.
		/// </summary>
		public void seg_20_sector_18sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_18sectroController sectroController_default", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

        /// <summary>
        /// Sends "sector_red" to _seg_4_sector_2. This uses the same strings as the
        /// seg_20_sector_18 methods but a different field, so the two sectors' state machines
        /// receive their events independently.
        /// </summary>
        public void seg_4_sector_2_sector_red()
        {
            Log.Info("Sending event seg_4_sector_2 sector_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
		/// <summary>
		/// Example: seg_4_sector_2_sector_red_Sync(false) calls SendEvent on _seg_4_sector_2
		/// immediately and logs nothing. The default call logs "seg_4_sector_2 sector_red" and then
		/// goes through Marshal.
		/// </summary>
		public void seg_4_sector_2_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 sector_red", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

        /// <summary>
        /// "sector_yellow" sender for _seg_4_sector_2, with the usual log-then-MarshalAsync order.
        /// </summary>
        public void seg_4_sector_2_sector_yellow()
        {
            Log.Info("Sending event seg_4_sector_2 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
		public void seg_4_sector_2_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 sector_yellow", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

        /// <summary>
        /// "sector_white" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_sector_white()
        {
            Log.Info("Sending event seg_4_sector_2 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
		public void seg_4_sector_2_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 sector_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

        /// <summary>
        /// "sector_black" sender for _seg_4_sector_2. This is the last of its four sector colour
        /// events.
        /// </summary>
        public void seg_4_sector_2_sector_black()
        {
            Log.Info("Sending event seg_4_sector_2 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
		public void seg_4_sector_2_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 sector_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

        /// <summary>
        /// The valueAdd_ and value_ senders for _seg_4_sector_2 follow, using the same literals as
        /// for _seg_20_sector_18.
        /// </summary>
        public void seg_4_sector_2_valueAdd_black()
        {
            Log.Info("Sending event seg_4_sector_2 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
		public void seg_4_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 valueAdd_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

        /// <summary>
        /// "value_white" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_value_white()
        {
            Log.Info("Sending event seg_4_sector_2 value_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
		public void seg_4_sector_2_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 value_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

        /// <summary>
        /// "valueAdd_yellow" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_valueAdd_yellow()
        {
            Log.Info("Sending event seg_4_sector_2 valueAdd_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
		public void seg_4_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 valueAdd_yellow", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

        /// <summary>
        /// "value_yellow" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_value_yellow()
        {
            Log.Info("Sending event seg_4_sector_2 value_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
		public void seg_4_sector_2_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 value_yellow", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

        /// <summary>
        /// "valueAdd_red" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_valueAdd_red()
        {
            Log.Info("Sending event seg_4_sector_2 valueAdd_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
		public void seg_4_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 valueAdd_red", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

        /// <summary>
        /// "value_red" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_value_red()
        {
            Log.Info("Sending event seg_4_sector_2 value_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
		public void seg_4_sector_2_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 value_red", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

        /// <summary>
        /// "valueAdd_white" sender for _seg_4_sector_2.
        /// </summary>
        public void seg_4_sector_2_valueAdd_white()
        {
            Log.Info("Sending event seg_4_sector_2 valueAdd_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
		public void seg_4_sector_2_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 valueAdd_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

        /// <summary>
        /// "value_black" sender for _seg_4_sector_2. It ends this sector's colour events before its
        /// controller senders.
        /// </summary>
        public void seg_4_sector_2_value_black()
        {
            Log.Info("Sending event seg_4_sector_2 value_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
		public void seg_4_sector_2_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2 value_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_4_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

        /// <summary>
        /// Sends "sectroController_increase_prize" to _seg_4_sector_2sectroController, the
        /// controller node paired with _seg_4_sector_2. It uses the same literal as the
        /// seg_20_sector_18 controller but a separate state machine.
        /// </summary>
        public void seg_4_sector_2sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_4_sector_2sectroController sectroController_increase_prize", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
		/// <summary>
		/// Marshal flag chooses between a logged Marshal send and an unlogged direct SendEvent on
		/// the controller node.
		/// </summary>
		public void seg_4_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2sectroController sectroController_increase_prize", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_4_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

        /// <summary>
        /// "sectroController_default" sender for the seg_4_sector_2 controller node.
        /// </summary>
        public void seg_4_sector_2sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_4_sector_2sectroController sectroController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_4_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
		/// <summary>
		/// Marshalled or direct form of the seg_4_sector_2 controller "sectroController_default"
		/// event.
		/// </summary>
		public void seg_4_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_4_sector_2sectroController sectroController_default", null);
				ContextMarshaller.Marshal(Game, () => _seg_4_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_4_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

        /// <summary>
        /// Starts the _seg_20_sector_17 senders, which use the same sector colour literals as the
        /// two sectors above.
        /// </summary>
        public void seg_20_sector_17_sector_red()
        {
            Log.Info("Sending event seg_20_sector_17 sector_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
		/// <summary>
		/// The marshal flag behaves as in the other _Sync methods: true logs and marshals, false
		/// sends inline without logging.
		/// </summary>
		public void seg_20_sector_17_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_17 sector_red", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

        /// <summary>
        /// "sector_yellow" sender for _seg_20_sector_17.
        /// </summary>
        public void seg_20_sector_17_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_17 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
		public void seg_20_sector_17_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_17 sector_yellow", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

        /// <summary>
        /// "sector_white" sender for _seg_20_sector_17.
        /// </summary>
        public void seg_20_sector_17_sector_white()
        {
            Log.Info("Sending event seg_20_sector_17 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
		public void seg_20_sector_17_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_17 sector_white", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

        /// <summary>
        /// "sector_black" sender for _seg_20_sector_17.
        /// </summary>
        public void seg_20_sector_17_sector_black()
        {
            Log.Info("Sending event seg_20_sector_17 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
		public void seg_20_sector_17_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_17 sector_black", null);
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

        /// <summary>
        /// Sends "valueAdd_black" to _seg_20_sector_17 through MarshalAsync, with the same
        /// log-then-marshal order as the other plain senders.
        /// </summary>
        public void seg_20_sector_17_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_17 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
		#endregion


	}
}
