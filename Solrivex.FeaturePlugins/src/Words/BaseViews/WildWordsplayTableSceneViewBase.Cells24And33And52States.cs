/*
 * Sends named string events to the state machines of four table cells (42, 33, 24, 52). Each cell
 * has a main node and a separate miniGiftStates node. Most events have two entry points. The plain
 * method always logs, then hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * method's marshal flag chooses between logging plus ContextMarshaller.Marshal and a direct,
 * unlogged SendEvent in the caller's context. Nothing is returned and nothing is stored here. Each
 * send wraps the event name in a fresh ParamEvent<string> and reads the target cell field only
 * when the send actually runs.
 */
using Pulse.Events;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends holder_on to the cell_42 node. When marshal is left at its default of true, the
		/// send is logged and given to ContextMarshaller.Marshal with Game. Passing false skips
		/// both the log line and the marshaller and calls SendEvent right here, in whatever context
		/// the caller is running.
		/// </summary>
		public void cell_42_holder_on_Sync (bool marshal = true)
		{
			// The branch is chosen per call. For example, cell_42_holder_on_Sync() takes this
			// path, while cell_42_holder_on_Sync(false) takes the else branch.
			if (marshal)
			{
				// Logging happens only on the marshalled path. The direct branch below writes
				// nothing, so a direct send leaves no log entry.
				Log.Info("Sending event cell_42 holder_on");

				// The lambda reads the _cell_42 field when it runs, not when this method is
				// called. If the field is reassigned before then, the newer node receives the
				// event. A null field throws when the lambda executes.
				ContextMarshaller.Marshal(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
			}
			else
			{
				// In the direct path the event is created and sent in the caller's context. Any
				// exception from SendEvent, including one from a null _cell_42, reaches the caller
				// at once.
				_cell_42.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
			}
		}

		/// <summary>
		/// Entry point with no marshal flag. It always logs, then passes the send to
		/// ContextMarshaller.MarshalAsync, so callers cannot bypass the marshaller through this
		/// method.
		/// </summary>
		public void cell_42_holder_show ()
		{
			Log.Info("Sending event cell_42 holder_show");
			// A new ParamEvent<string> is built inside the lambda, so every call, even a repeated
			// one, produces its own event object carrying holder_show.
			ContextMarshaller.MarshalAsync(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
		}

		/// <summary>
		/// Sends the same event as cell_42_holder_show, but through Marshal instead of MarshalAsync
		/// when marshal is true, or directly when it is false.
		/// </summary>
		public void cell_42_holder_show_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_42 holder_show");

				ContextMarshaller.Marshal(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
			}
			else
			{
				// The unmarshalled send skips the log line above.
				_cell_42.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
			}
		}

		/// <summary>
		/// Sends the event named default to the cell_42 node. The name is an ordinary string
		/// literal, so a misspelling still compiles and the state machine receives a different
		/// name.
		/// </summary>
		public void cell_42_default ()
		{
			Log.Info("Sending event cell_42 default");
			// The lambda captures this, so _cell_42 is looked up when MarshalAsync runs the
			// lambda.
			ContextMarshaller.MarshalAsync(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// Sync counterpart of cell_42_default. Calling it with no argument behaves like marshal:
		/// true.
		/// </summary>
		public void cell_42_default_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_42 default");

				ContextMarshaller.Marshal(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				// Direct send of default with no logging.
				_cell_42.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Targets _cell_42miniGiftStates, whose StateMachine is separate from the one on _cell_42.
		/// Gift events sent here never reach the main cell machine, and main-cell events never
		/// reach this one.
		/// </summary>
		public void cell_42miniGiftStates_show_gift ()
		{
			Log.Info("Sending event cell_42miniGiftStates show_gift");
			// show_gift is queued through MarshalAsync. Nothing here checks the gift node's
			// current state before sending.
			ContextMarshaller.MarshalAsync(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
		}

		/// <summary>
		/// Sync form of show_gift for the cell_42 gift node. A marshal value of false sends
		/// straight away without a log line.
		/// </summary>
		public void cell_42miniGiftStates_show_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_42miniGiftStates show_gift");

				ContextMarshaller.Marshal(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
			}
			else
			{
				_cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
			}
		}

		/// <summary>
		/// Sends anim_gift_tutorial to the cell_42 gift node. It is a separate event from
		/// anim_gift, and nothing in this class chooses between the two.
		/// </summary>
		public void cell_42miniGiftStates_anim_gift_tutorial ()
		{
			Log.Info("Sending event cell_42miniGiftStates anim_gift_tutorial");
			ContextMarshaller.MarshalAsync(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
		}

		/// <summary>
		/// Sync form of anim_gift_tutorial. The marshalled branch logs and goes through Marshal;
		/// the other branch sends directly.
		/// </summary>
		public void cell_42miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_42miniGiftStates anim_gift_tutorial");

				ContextMarshaller.Marshal(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
			}
			else
			{
				_cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
			}
		}

		/// <summary>
		/// Sends anim_gift to the cell_42 gift node through MarshalAsync, after logging.
		/// </summary>
		public void cell_42miniGiftStates_anim_gift ()
		{
			Log.Info("Sending event cell_42miniGiftStates anim_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
		}

		/// <summary>
		/// Sync form of anim_gift. The default of true routes through ContextMarshaller.Marshal
		/// with Game.
		/// </summary>
		public void cell_42miniGiftStates_anim_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_42miniGiftStates anim_gift");

				ContextMarshaller.Marshal(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
			}
			else
			{
				_cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
			}
		}

		/// <summary>
		/// Sends hide_gift to the cell_42 gift node. No order among show_gift, anim_gift and
		/// hide_gift is enforced here; callers decide the sequence.
		/// </summary>
		public void cell_42miniGiftStates_hide_gift ()
		{
			Log.Info("Sending event cell_42miniGiftStates hide_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
		}

		/// <summary>
		/// Sync form of hide_gift. With false, SendEvent runs directly and nothing is logged.
		/// </summary>
		public void cell_42miniGiftStates_hide_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_42miniGiftStates hide_gift");

				ContextMarshaller.Marshal(Game, () => _cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
			}
			else
			{
				_cell_42miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
			}
		}

		/// <summary>
		/// Starts the cell_33 group, which repeats the same pattern and adds a blackout_turn_on and
		/// blackout_turn_off pair. The two are independent sends. Nothing here checks that on comes
		/// before off, or stops the same one from being sent twice.
		/// </summary>
		public void cell_33_blackout_turn_on ()
		{
			Log.Info("Sending event cell_33 blackout_turn_on");
			// blackout_turn_on for _cell_33, handed to MarshalAsync once the log line is written.
			ContextMarshaller.MarshalAsync(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
		}

		/// <summary>
		/// Sync form of blackout_turn_on for cell_33. marshal picks Marshal with logging, or a
		/// silent direct send.
		/// </summary>
		public void cell_33_blackout_turn_on_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33 blackout_turn_on");

				ContextMarshaller.Marshal(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
			}
			else
			{
				_cell_33.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
			}
		}

		/// <summary>
		/// Sends blackout_turn_off to the cell_33 node through MarshalAsync.
		/// </summary>
		public void cell_33_blackout_turn_off ()
		{
			Log.Info("Sending event cell_33 blackout_turn_off");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
		}

		/// <summary>
		/// Sync form of blackout_turn_off for cell_33, with the same two branches as every other
		/// _Sync method here.
		/// </summary>
		public void cell_33_blackout_turn_off_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33 blackout_turn_off");

				ContextMarshaller.Marshal(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
			}
			else
			{
				_cell_33.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
			}
		}

		/// <summary>
		/// Sends holder_on to _cell_33 through MarshalAsync. The _cell_33 field is read inside the
		/// lambda when it runs.
		/// </summary>
		public void cell_33_holder_on ()
		{
			Log.Info("Sending event cell_33 holder_on");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
		}

		/// <summary>
		/// Sync form of holder_on for cell_33.
		/// </summary>
		public void cell_33_holder_on_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33 holder_on");

				ContextMarshaller.Marshal(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
			}
			else
			{
				_cell_33.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
			}
		}

		/// <summary>
		/// Sends holder_show to the cell_33 node through MarshalAsync.
		/// </summary>
		public void cell_33_holder_show ()
		{
			Log.Info("Sending event cell_33 holder_show");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
		}

		public void cell_33_holder_show_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33 holder_show");

				ContextMarshaller.Marshal(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
			}
			else
			{
				_cell_33.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
			}
		}

		/// <summary>
		/// Sends default to the cell_33 node through MarshalAsync.
		/// </summary>
		public void cell_33_default ()
		{
			Log.Info("Sending event cell_33 default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void cell_33_default_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33 default");

				ContextMarshaller.Marshal(Game, () => _cell_33.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_cell_33.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// The cell_33 gift events go to _cell_33miniGiftStates, a machine separate from _cell_33.
		/// The four names are show_gift, anim_gift_tutorial, anim_gift and hide_gift, matching
		/// those used for cell_42.
		/// </summary>
		public void cell_33miniGiftStates_show_gift ()
		{
			Log.Info("Sending event cell_33miniGiftStates show_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
		}

		/// <summary>
		/// Sync form of show_gift for the cell_33 gift node.
		/// </summary>
		public void cell_33miniGiftStates_show_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33miniGiftStates show_gift");

				ContextMarshaller.Marshal(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
			}
			else
			{
				_cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
			}
		}

		/// <summary>
		/// Sends anim_gift_tutorial to the cell_33 gift node through MarshalAsync.
		/// </summary>
		public void cell_33miniGiftStates_anim_gift_tutorial ()
		{
			Log.Info("Sending event cell_33miniGiftStates anim_gift_tutorial");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
		}

		public void cell_33miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33miniGiftStates anim_gift_tutorial");

				ContextMarshaller.Marshal(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
			}
			else
			{
				_cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
			}
		}

		/// <summary>
		/// Sends anim_gift to the cell_33 gift node through MarshalAsync.
		/// </summary>
		public void cell_33miniGiftStates_anim_gift ()
		{
			Log.Info("Sending event cell_33miniGiftStates anim_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
		}

		public void cell_33miniGiftStates_anim_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33miniGiftStates anim_gift");

				ContextMarshaller.Marshal(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
			}
			else
			{
				_cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
			}
		}

		/// <summary>
		/// Sends hide_gift to the cell_33 gift node through MarshalAsync.
		/// </summary>
		public void cell_33miniGiftStates_hide_gift ()
		{
			Log.Info("Sending event cell_33miniGiftStates hide_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
		}

		/// <summary>
		/// Sync form of hide_gift for cell_33. Passing false sends without logging.
		/// </summary>
		public void cell_33miniGiftStates_hide_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_33miniGiftStates hide_gift");

				ContextMarshaller.Marshal(Game, () => _cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
			}
			else
			{
				_cell_33miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
			}
		}

		/// <summary>
		/// Starts the cell_24 group, which has the same event set as cell_33: a blackout pair,
		/// holder_on, holder_show and default on _cell_24, plus four gift events on
		/// _cell_24miniGiftStates.
		/// </summary>
		public void cell_24_blackout_turn_on ()
		{
			Log.Info("Sending event cell_24 blackout_turn_on");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
		}

		/// <summary>
		/// Sync form of blackout_turn_on for cell_24.
		/// </summary>
		public void cell_24_blackout_turn_on_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24 blackout_turn_on");

				ContextMarshaller.Marshal(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
			}
			else
			{
				_cell_24.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
			}
		}

		/// <summary>
		/// Sends blackout_turn_off to _cell_24 through MarshalAsync.
		/// </summary>
		public void cell_24_blackout_turn_off ()
		{
			Log.Info("Sending event cell_24 blackout_turn_off");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
		}

		public void cell_24_blackout_turn_off_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24 blackout_turn_off");

				ContextMarshaller.Marshal(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
			}
			else
			{
				_cell_24.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
			}
		}

		/// <summary>
		/// Sends holder_on to _cell_24 through MarshalAsync.
		/// </summary>
		public void cell_24_holder_on ()
		{
			Log.Info("Sending event cell_24 holder_on");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
		}

		/// <summary>
		/// Sync form of holder_on for cell_24. The direct branch throws in the caller if _cell_24
		/// is null.
		/// </summary>
		public void cell_24_holder_on_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24 holder_on");

				ContextMarshaller.Marshal(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
			}
			else
			{
				_cell_24.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
			}
		}

		/// <summary>
		/// Sends holder_show to _cell_24 through MarshalAsync.
		/// </summary>
		public void cell_24_holder_show ()
		{
			Log.Info("Sending event cell_24 holder_show");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
		}

		public void cell_24_holder_show_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24 holder_show");

				ContextMarshaller.Marshal(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
			}
			else
			{
				_cell_24.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
			}
		}

		/// <summary>
		/// Sends default to _cell_24 through MarshalAsync.
		/// </summary>
		public void cell_24_default ()
		{
			Log.Info("Sending event cell_24 default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void cell_24_default_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24 default");

				ContextMarshaller.Marshal(Game, () => _cell_24.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_cell_24.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Gift events for cell_24 go to _cell_24miniGiftStates, not to _cell_24.
		/// </summary>
		public void cell_24miniGiftStates_show_gift ()
		{
			Log.Info("Sending event cell_24miniGiftStates show_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
		}

		public void cell_24miniGiftStates_show_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24miniGiftStates show_gift");

				ContextMarshaller.Marshal(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
			}
			else
			{
				_cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
			}
		}

		/// <summary>
		/// Sends anim_gift_tutorial to the cell_24 gift node through MarshalAsync.
		/// </summary>
		public void cell_24miniGiftStates_anim_gift_tutorial ()
		{
			Log.Info("Sending event cell_24miniGiftStates anim_gift_tutorial");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
		}

		public void cell_24miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24miniGiftStates anim_gift_tutorial");

				ContextMarshaller.Marshal(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
			}
			else
			{
				_cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
			}
		}

		/// <summary>
		/// Sends anim_gift to the cell_24 gift node through MarshalAsync.
		/// </summary>
		public void cell_24miniGiftStates_anim_gift ()
		{
			Log.Info("Sending event cell_24miniGiftStates anim_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
		}

		public void cell_24miniGiftStates_anim_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24miniGiftStates anim_gift");

				ContextMarshaller.Marshal(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
			}
			else
			{
				_cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
			}
		}

		/// <summary>
		/// Sends hide_gift to the cell_24 gift node through MarshalAsync.
		/// </summary>
		public void cell_24miniGiftStates_hide_gift ()
		{
			Log.Info("Sending event cell_24miniGiftStates hide_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
		}

		/// <summary>
		/// Sync form of hide_gift for cell_24.
		/// </summary>
		public void cell_24miniGiftStates_hide_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_24miniGiftStates hide_gift");

				ContextMarshaller.Marshal(Game, () => _cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
			}
			else
			{
				_cell_24miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
			}
		}

		/// <summary>
		/// Starts the cell_52 group, with the same eleven events as cell_33 and cell_24, targeting
		/// _cell_52 and _cell_52miniGiftStates.
		/// </summary>
		public void cell_52_blackout_turn_on ()
		{
			Log.Info("Sending event cell_52 blackout_turn_on");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
		}

		/// <summary>
		/// Sync form of blackout_turn_on for cell_52. Calling it with no argument takes the logged,
		/// marshalled path.
		/// </summary>
		public void cell_52_blackout_turn_on_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52 blackout_turn_on");

				ContextMarshaller.Marshal(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
			}
			else
			{
				_cell_52.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
			}
		}

		/// <summary>
		/// Sends blackout_turn_off to _cell_52 through MarshalAsync.
		/// </summary>
		public void cell_52_blackout_turn_off ()
		{
			Log.Info("Sending event cell_52 blackout_turn_off");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
		}

		public void cell_52_blackout_turn_off_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52 blackout_turn_off");

				ContextMarshaller.Marshal(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
			}
			else
			{
				_cell_52.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
			}
		}

		/// <summary>
		/// Sends holder_on to _cell_52 through MarshalAsync.
		/// </summary>
		public void cell_52_holder_on ()
		{
			Log.Info("Sending event cell_52 holder_on");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
		}

		public void cell_52_holder_on_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52 holder_on");

				ContextMarshaller.Marshal(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
			}
			else
			{
				_cell_52.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
			}
		}

		/// <summary>
		/// Sends holder_show to _cell_52 through MarshalAsync.
		/// </summary>
		public void cell_52_holder_show ()
		{
			Log.Info("Sending event cell_52 holder_show");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
		}

		public void cell_52_holder_show_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52 holder_show");

				ContextMarshaller.Marshal(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
			}
			else
			{
				_cell_52.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
			}
		}

		/// <summary>
		/// Sends default to _cell_52 through MarshalAsync.
		/// </summary>
		public void cell_52_default ()
		{
			Log.Info("Sending event cell_52 default");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void cell_52_default_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52 default");

				ContextMarshaller.Marshal(Game, () => _cell_52.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_cell_52.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Sends show_gift to _cell_52miniGiftStates, separate from the main _cell_52 machine.
		/// </summary>
		public void cell_52miniGiftStates_show_gift ()
		{
			Log.Info("Sending event cell_52miniGiftStates show_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
		}

		public void cell_52miniGiftStates_show_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52miniGiftStates show_gift");

				ContextMarshaller.Marshal(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
			}
			else
			{
				_cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
			}
		}

		/// <summary>
		/// Sends anim_gift_tutorial to the cell_52 gift node through MarshalAsync.
		/// </summary>
		public void cell_52miniGiftStates_anim_gift_tutorial ()
		{
			Log.Info("Sending event cell_52miniGiftStates anim_gift_tutorial");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
		}

		public void cell_52miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52miniGiftStates anim_gift_tutorial");

				ContextMarshaller.Marshal(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
			}
			else
			{
				_cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
			}
		}

		/// <summary>
		/// Sends anim_gift to the cell_52 gift node through MarshalAsync.
		/// </summary>
		public void cell_52miniGiftStates_anim_gift ()
		{
			Log.Info("Sending event cell_52miniGiftStates anim_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
		}

		public void cell_52miniGiftStates_anim_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52miniGiftStates anim_gift");

				ContextMarshaller.Marshal(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
			}
			else
			{
				_cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
			}
		}

		/// <summary>
		/// Sends hide_gift to the cell_52 gift node through MarshalAsync.
		/// </summary>
		public void cell_52miniGiftStates_hide_gift ()
		{
			Log.Info("Sending event cell_52miniGiftStates hide_gift");
			ContextMarshaller.MarshalAsync(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
		}

		/// <summary>
		/// Sync form of hide_gift for cell_52. true logs and goes through Marshal with Game; false
		/// sends directly.
		/// </summary>
		public void cell_52miniGiftStates_hide_gift_Sync (bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cell_52miniGiftStates hide_gift");

				ContextMarshaller.Marshal(Game, () => _cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
			}
			else
			{
				// The direct send uses a fresh ParamEvent<string> and writes no log line, just
				// like every other unmarshalled branch in this class.
				_cell_52miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
			}
		}
	}
}
